/*
 * Holds one flat record of machine, operating system, audio, display and network readings, and
 * moves it through three formats. In the file format, Serialize(IFileWriter) and
 * Deserialize(IFileReader) walk every member in one fixed positional order. In the packet format,
 * the reader accepts a sparse stream of index-tagged values and has no writer. Data contract
 * (JSON) output uses the DataMember Order numbers, and the three enum members take part in it only
 * through string wrapper properties. The Order numbers, the packet indexes and the positional file
 * order all follow the same sequence.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Gibbed.Cryptic.FileFormats;
using Gibbed.Cryptic.FileFormats.Serialization;

namespace Gibbed.StarTrekOnline.Serialization
{
	[DataContract(Namespace = "http://datacontract.example/startrekonline")]
	public partial class SystemSpecs : IStructure
	{
		/// <summary>
		/// Order values on the DataMember attributes run from 2 to 59 and match the packet field
		/// indexes, so physicalMemoryMax is Order 2 and also packet case 2. A new member needs the
		/// same number in both places. With EmitDefaultValue false, the JSON writer leaves out any
		/// member whose value is its type default, so a reading of 0 is absent from the output.
		/// </summary>
		[DefaultValue(0), DataMember(Name = "physicalMemoryMax", Order = 2, EmitDefaultValue = false)]
		public System.Int64 physicalMemoryMax;

		[DefaultValue(0), DataMember(Name = "physicalMemoryAvailable", Order = 3, EmitDefaultValue = false)]
		public System.Int64 physicalMemoryAvailable;

		[DefaultValue(0), DataMember(Name = "virtualAddressSpace", Order = 4, EmitDefaultValue = false)]
		public System.Int64 virtualAddressSpace;

		/// <summary>
		/// Flag-like values such as this one are stored as a single Byte and go through the byte
		/// read and write calls rather than boolean ones, so any value from 0 to 255 survives a
		/// round trip.
		/// </summary>
		[DefaultValue(0), DataMember(Name = "textureAllocsConsumeVirtualAddressSpace", Order = 5, EmitDefaultValue = false)]
		public System.Byte textureAllocsConsumeVirtualAddressSpace;

		/// <summary>
		/// A string member defaults to null, so with EmitDefaultValue false a null name is simply
		/// left out of the JSON output.
		/// </summary>
		[DataMember(Name = "videoCardName", Order = 6, EmitDefaultValue = false)]
		public System.String videoCardName;

		[DefaultValue(0), DataMember(Name = "VideoCardVendorID", Order = 7, EmitDefaultValue = false)]
		public System.Int32 VideoCardVendorID;

		[DefaultValue(0), DataMember(Name = "VideoCardDeviceID", Order = 8, EmitDefaultValue = false)]
		public System.Int32 VideoCardDeviceID;

		/// <summary>
		/// CPUSpeed and RAMSpeedGBs are Single and use the float calls in every path; a value of
		/// 0.0 counts as the default and is omitted from JSON.
		/// </summary>
		[DefaultValue(0), DataMember(Name = "CPUSpeed", Order = 9, EmitDefaultValue = false)]
		public System.Single CPUSpeed;

		[DefaultValue(0), DataMember(Name = "RAMSpeedGBs", Order = 10, EmitDefaultValue = false)]
		public System.Single RAMSpeedGBs;

		[DefaultValue(0), DataMember(Name = "numVirtualCPUs", Order = 11, EmitDefaultValue = false)]
		public System.Int32 numVirtualCPUs;

		[DefaultValue(0), DataMember(Name = "numRealCPUs", Order = 12, EmitDefaultValue = false)]
		public System.Int32 numRealCPUs;

		[DefaultValue(0), DataMember(Name = "cpuCacheSize", Order = 13, EmitDefaultValue = false)]
		public System.Int32 cpuCacheSize;

		[DataMember(Name = "cpuIdentifier", Order = 14, EmitDefaultValue = false)]
		public System.String cpuIdentifier;

		[DataMember(Name = "videoDriverVersion", Order = 15, EmitDefaultValue = false)]
		public System.String videoDriverVersion;

		[DefaultValue(0), DataMember(Name = "videoMemoryDedicated", Order = 16, EmitDefaultValue = false)]
		public System.Int64 videoMemoryDedicated;

		[DefaultValue(0), DataMember(Name = "videoMemoryTotal", Order = 17, EmitDefaultValue = false)]
		public System.Int64 videoMemoryTotal;

		[DefaultValue(0), DataMember(Name = "videoDriverState", Order = 18, EmitDefaultValue = false)]
		public System.Int32 videoDriverState;

		[DefaultValue(0), DataMember(Name = "isUsingD3DDebug", Order = 19, EmitDefaultValue = false)]
		public System.Int32 isUsingD3DDebug;

		[DefaultValue(0), DataMember(Name = "OSVER0_LowVersion", Order = 20, EmitDefaultValue = false)]
		public System.Int32 OSVER0_LowVersion;

		[DefaultValue(0), DataMember(Name = "OSVER1_HighVersion", Order = 21, EmitDefaultValue = false)]
		public System.Int32 OSVER1_HighVersion;

		[DefaultValue(0), DataMember(Name = "OSVER2_Build", Order = 22, EmitDefaultValue = false)]
		public System.Int32 OSVER2_Build;

		[DefaultValue(0), DataMember(Name = "OSVER3_ServicePackMajor", Order = 23, EmitDefaultValue = false)]
		public System.Int32 OSVER3_ServicePackMajor;

		[DefaultValue(0), DataMember(Name = "OSVER4_ServicePackMinor", Order = 24, EmitDefaultValue = false)]
		public System.Int32 OSVER4_ServicePackMinor;

		[DataMember(Name = "OSVER5_HostVersion", Order = 25, EmitDefaultValue = false)]
		public System.String OSVER5_HostVersion;

		[DefaultValue(0), DataMember(Name = "isWinServer", Order = 26, EmitDefaultValue = false)]
		public System.Byte isWinServer;

		[DefaultValue(0), DataMember(Name = "fmodVersion", Order = 27, EmitDefaultValue = false)]
		public System.Int32 fmodVersion;

		[DataMember(Name = "audioDriverName", Order = 28, EmitDefaultValue = false)]
		public System.String audioDriverName;

		[DataMember(Name = "audioDriverOutput", Order = 29, EmitDefaultValue = false)]
		public System.String audioDriverOutput;

		[DataMember(Name = "audioDriverVersion", Order = 30, EmitDefaultValue = false)]
		public System.String audioDriverVersion;

		[DataMember(Name = "ComputerName", Order = 31, EmitDefaultValue = false)]
		public System.String ComputerName;

		[DataMember(Name = "hostName", Order = 32, EmitDefaultValue = false)]
		public System.String hostName;

		[DataMember(Name = "systemLanguage", Order = 33, EmitDefaultValue = false)]
		public System.String systemLanguage;

		[DataMember(Name = "userLanguage", Order = 34, EmitDefaultValue = false)]
		public System.String userLanguage;

		[DefaultValue(0), DataMember(Name = "SVNBuildNumber", Order = 35, EmitDefaultValue = false)]
		public System.Int32 SVNBuildNumber;

		[DefaultValue(0), DataMember(Name = "numMonitors", Order = 36, EmitDefaultValue = false)]
		public System.Int32 numMonitors;

		[DefaultValue(0), DataMember(Name = "atiCrossfireGPUCount", Order = 37, EmitDefaultValue = false)]
		public System.Int32 atiCrossfireGPUCount;

		[DefaultValue(0), DataMember(Name = "nvidiaSLIGPUCount", Order = 38, EmitDefaultValue = false)]
		public System.Int32 nvidiaSLIGPUCount;

		[DefaultValue(0), DataMember(Name = "nvidiaAftermathState", Order = 39, EmitDefaultValue = false)]
		public System.Int32 nvidiaAftermathState;

		/// <summary>
		/// This field has no DataMember of its own. JSON sees it only through
		/// __wrapper_RenderingHacks at Order 40, as a name, while the file and packet paths handle
		/// it directly as an Int32-backed enum.
		/// </summary>
		public StaticDefineList.RenderingHacks RenderingHacks;

		[DefaultValue(0), DataMember(Name = "isX64", Order = 41, EmitDefaultValue = false)]
		public System.Byte isX64;

		[DataMember(Name = "sse", Order = 42, EmitDefaultValue = false)]
		public System.String sse;

		[DataMember(Name = "avx", Order = 43, EmitDefaultValue = false)]
		public System.String avx;

		/// <summary>
		/// Both ShaderGraphFeatures fields reach JSON through wrappers at Orders 44 and 45. That
		/// places them between avx (43) and supportedDXVersion (46), the same slot they hold in the
		/// binary sequence.
		/// </summary>
		public StaticDefineList.ShaderGraphFeatures material_hardware_supported_features;

		public StaticDefineList.ShaderGraphFeatures material_supported_features;

		[DefaultValue(0), DataMember(Name = "supportedDXVersion", Order = 46, EmitDefaultValue = false)]
		public System.Single supportedDXVersion;

		[DefaultValue(0), DataMember(Name = "supportedDXVersionHResult", Order = 47, EmitDefaultValue = false)]
		public System.Int32 supportedDXVersionHResult;

		[DefaultValue(0), DataMember(Name = "dxgiEnumAdaptersHResult", Order = 48, EmitDefaultValue = false)]
		public System.Int32 dxgiEnumAdaptersHResult;

		[DefaultValue(0), DataMember(Name = "createdDXVersion", Order = 49, EmitDefaultValue = false)]
		public System.Single createdDXVersion;

		[DefaultValue(0), DataMember(Name = "DiskFree", Order = 50, EmitDefaultValue = false)]
		public System.Int64 DiskFree;

		[DefaultValue(0), DataMember(Name = "diskTotal", Order = 51, EmitDefaultValue = false)]
		public System.Int64 diskTotal;

		[DefaultValue(0), DataMember(Name = "isWine", Order = 52, EmitDefaultValue = false)]
		public System.Byte isWine;

		[DataMember(Name = "wineVersion", Order = 53, EmitDefaultValue = false)]
		public System.String wineVersion;

		[DefaultValue(0), DataMember(Name = "isUnsupportedSpecs", Order = 54, EmitDefaultValue = false)]
		public System.Byte isUnsupportedSpecs;

		/// <summary>
		/// macAddr is kept as text, while LocalIP and PublicIP are plain Int32 values. No code
		/// shown formats or validates them.
		/// </summary>
		[DataMember(Name = "macAddr", Order = 55, EmitDefaultValue = false)]
		public System.String macAddr;

		[DefaultValue(0), DataMember(Name = "NumIPs", Order = 56, EmitDefaultValue = false)]
		public System.Int32 NumIPs;

		[DefaultValue(0), DataMember(Name = "LocalIP", Order = 57, EmitDefaultValue = false)]
		public System.Int32 LocalIP;

		[DefaultValue(0), DataMember(Name = "PublicIP", Order = 58, EmitDefaultValue = false)]
		public System.Int32 PublicIP;

		[DefaultValue(0), DataMember(Name = "SystemStartupTime", Order = 59, EmitDefaultValue = false)]
		public System.Int32 SystemStartupTime;

		/// <summary>
		/// Writes every member positionally, with no names, tags or lengths, in the same sequence
		/// as the Order numbers. The file reader cannot skip to or locate a value, so this list and
		/// the one in Deserialize(IFileReader) must match entry for entry, in both order and type.
		/// Moving or retyping one entry shifts every value after it. The state argument is not
		/// consulted.
		/// </summary>
		public override void Serialize(IFileWriter writer, object state)
		{
			// The check runs before any write, so a null writer fails without emitting a partial
			// record.
			if (writer == null)
				throw new ArgumentNullException("writer");
			writer.WriteValueInt64(physicalMemoryMax, null);
			writer.WriteValueInt64(physicalMemoryAvailable, null);
			writer.WriteValueInt64(virtualAddressSpace, null);
			writer.WriteValueByte(textureAllocsConsumeVirtualAddressSpace, null);
			writer.WriteValueString(videoCardName, null);
			writer.WriteValueInt32(VideoCardVendorID, null);
			writer.WriteValueInt32(VideoCardDeviceID, null);
			writer.WriteValueFloat(CPUSpeed, null);
			writer.WriteValueFloat(RAMSpeedGBs, null);
			writer.WriteValueInt32(numVirtualCPUs, null);
			writer.WriteValueInt32(numRealCPUs, null);
			writer.WriteValueInt32(cpuCacheSize, null);
			writer.WriteValueString(cpuIdentifier, null);
			writer.WriteValueString(videoDriverVersion, null);
			writer.WriteValueInt64(videoMemoryDedicated, null);
			writer.WriteValueInt64(videoMemoryTotal, null);
			writer.WriteValueInt32(videoDriverState, null);
			writer.WriteValueInt32(isUsingD3DDebug, null);
			writer.WriteValueInt32(OSVER0_LowVersion, null);
			writer.WriteValueInt32(OSVER1_HighVersion, null);
			writer.WriteValueInt32(OSVER2_Build, null);
			writer.WriteValueInt32(OSVER3_ServicePackMajor, null);
			writer.WriteValueInt32(OSVER4_ServicePackMinor, null);
			writer.WriteValueString(OSVER5_HostVersion, null);
			writer.WriteValueByte(isWinServer, null);
			writer.WriteValueInt32(fmodVersion, null);
			writer.WriteValueString(audioDriverName, null);
			writer.WriteValueString(audioDriverOutput, null);
			writer.WriteValueString(audioDriverVersion, null);
			writer.WriteValueString(ComputerName, null);
			writer.WriteValueString(hostName, null);
			writer.WriteValueString(systemLanguage, null);
			writer.WriteValueString(userLanguage, null);
			writer.WriteValueInt32(SVNBuildNumber, null);
			writer.WriteValueInt32(numMonitors, null);
			writer.WriteValueInt32(atiCrossfireGPUCount, null);
			writer.WriteValueInt32(nvidiaSLIGPUCount, null);
			writer.WriteValueInt32(nvidiaAftermathState, null);
			// Enum members are written in their Int32 form, so the file holds the number, not the
			// name used in JSON.
			writer.WriteValueInt32Enum<StaticDefineList.RenderingHacks>(RenderingHacks, null);
			writer.WriteValueByte(isX64, null);
			writer.WriteValueString(sse, null);
			writer.WriteValueString(avx, null);
			writer.WriteValueInt32Enum<StaticDefineList.ShaderGraphFeatures>(material_hardware_supported_features, null);
			writer.WriteValueInt32Enum<StaticDefineList.ShaderGraphFeatures>(material_supported_features, null);
			writer.WriteValueFloat(supportedDXVersion, null);
			writer.WriteValueInt32(supportedDXVersionHResult, null);
			writer.WriteValueInt32(dxgiEnumAdaptersHResult, null);
			writer.WriteValueFloat(createdDXVersion, null);
			writer.WriteValueInt64(DiskFree, null);
			writer.WriteValueInt64(diskTotal, null);
			writer.WriteValueByte(isWine, null);
			writer.WriteValueString(wineVersion, null);
			writer.WriteValueByte(isUnsupportedSpecs, null);
			writer.WriteValueString(macAddr, null);
			writer.WriteValueInt32(NumIPs, null);
			writer.WriteValueInt32(LocalIP, null);
			writer.WriteValueInt32(PublicIP, null);
			// SystemStartupTime is the last value. No terminator or count follows it, so the next
			// data in the stream starts right after it.
			writer.WriteValueInt32(SystemStartupTime, null);
		}
		
		/// <summary>
		/// Reads the record back in exactly the order Serialize(IFileWriter) wrote it, each call
		/// taking the next value. A type mismatch at one position, such as reading an Int32 where a
		/// Byte was written, misaligns every later read. Unlike the packet path, this method
		/// overwrites every member.
		/// </summary>
		public override void Deserialize(IFileReader reader, object state)
		{
			// Checked before any read, so a null reader leaves the instance untouched.
			if (reader == null)
				throw new ArgumentNullException("reader");
			this.physicalMemoryMax = reader.ReadValueInt64(null);
			this.physicalMemoryAvailable = reader.ReadValueInt64(null);
			this.virtualAddressSpace = reader.ReadValueInt64(null);
			this.textureAllocsConsumeVirtualAddressSpace = reader.ReadValueByte(null);
			this.videoCardName = reader.ReadValueString(null);
			this.VideoCardVendorID = reader.ReadValueInt32(null);
			this.VideoCardDeviceID = reader.ReadValueInt32(null);
			this.CPUSpeed = reader.ReadValueFloat(null);
			this.RAMSpeedGBs = reader.ReadValueFloat(null);
			this.numVirtualCPUs = reader.ReadValueInt32(null);
			this.numRealCPUs = reader.ReadValueInt32(null);
			this.cpuCacheSize = reader.ReadValueInt32(null);
			this.cpuIdentifier = reader.ReadValueString(null);
			this.videoDriverVersion = reader.ReadValueString(null);
			this.videoMemoryDedicated = reader.ReadValueInt64(null);
			this.videoMemoryTotal = reader.ReadValueInt64(null);
			this.videoDriverState = reader.ReadValueInt32(null);
			this.isUsingD3DDebug = reader.ReadValueInt32(null);
			this.OSVER0_LowVersion = reader.ReadValueInt32(null);
			this.OSVER1_HighVersion = reader.ReadValueInt32(null);
			this.OSVER2_Build = reader.ReadValueInt32(null);
			this.OSVER3_ServicePackMajor = reader.ReadValueInt32(null);
			this.OSVER4_ServicePackMinor = reader.ReadValueInt32(null);
			this.OSVER5_HostVersion = reader.ReadValueString(null);
			this.isWinServer = reader.ReadValueByte(null);
			this.fmodVersion = reader.ReadValueInt32(null);
			this.audioDriverName = reader.ReadValueString(null);
			this.audioDriverOutput = reader.ReadValueString(null);
			this.audioDriverVersion = reader.ReadValueString(null);
			this.ComputerName = reader.ReadValueString(null);
			this.hostName = reader.ReadValueString(null);
			this.systemLanguage = reader.ReadValueString(null);
			this.userLanguage = reader.ReadValueString(null);
			this.SVNBuildNumber = reader.ReadValueInt32(null);
			this.numMonitors = reader.ReadValueInt32(null);
			this.atiCrossfireGPUCount = reader.ReadValueInt32(null);
			this.nvidiaSLIGPUCount = reader.ReadValueInt32(null);
			this.nvidiaAftermathState = reader.ReadValueInt32(null);
			// This is the counterpart of the Int32 enum write and keeps position 40 in the
			// sequence, between nvidiaAftermathState and isX64.
			this.RenderingHacks = reader.ReadValueInt32Enum<StaticDefineList.RenderingHacks>(null);
			this.isX64 = reader.ReadValueByte(null);
			this.sse = reader.ReadValueString(null);
			this.avx = reader.ReadValueString(null);
			this.material_hardware_supported_features = reader.ReadValueInt32Enum<StaticDefineList.ShaderGraphFeatures>(null);
			this.material_supported_features = reader.ReadValueInt32Enum<StaticDefineList.ShaderGraphFeatures>(null);
			this.supportedDXVersion = reader.ReadValueFloat(null);
			this.supportedDXVersionHResult = reader.ReadValueInt32(null);
			this.dxgiEnumAdaptersHResult = reader.ReadValueInt32(null);
			this.createdDXVersion = reader.ReadValueFloat(null);
			this.DiskFree = reader.ReadValueInt64(null);
			this.diskTotal = reader.ReadValueInt64(null);
			this.isWine = reader.ReadValueByte(null);
			this.wineVersion = reader.ReadValueString(null);
			this.isUnsupportedSpecs = reader.ReadValueByte(null);
			this.macAddr = reader.ReadValueString(null);
			this.NumIPs = reader.ReadValueInt32(null);
			this.LocalIP = reader.ReadValueInt32(null);
			this.PublicIP = reader.ReadValueInt32(null);
			// After this last read the reader stands just past the record; nothing here reads or
			// checks an end marker.
			this.SystemStartupTime = reader.ReadValueInt32(null);
		}
		
		/// <summary>
		/// Packet output is not provided for this type. Any call throws, so only packet input is
		/// possible.
		/// </summary>
		public override void Serialize(IPacketWriter writer, object state)
		{
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Reads a sparse, tagged record. After the leading flag, each true continuation flag is
		/// followed by a packed field index and that field's value, and a false flag ends the
		/// record. Only fields present in the stream are assigned; the rest keep whatever this
		/// instance already held, and a repeated index lets the later value win. For example,
		/// false, true, 6, "X", true, 35, 1200, false sets only videoCardName and SVNBuildNumber.
		/// </summary>
		public override void Deserialize(IPacketReader reader, object state)
		{
			// Only a false leading flag is accepted, so leadingFlag is always false past the check below
			// and every value read receives true.
			var leadingFlag = reader.ReadNativeBoolean();
			
			// A true leading flag is rejected with a FormatException before any field is read.
			if (leadingFlag == true)
			{
				throw new FormatException();
			}
			
			// Each pass starts by reading a continuation flag, and the loop stops at the first
			// false. An empty record is therefore the leading false followed by one more false.
			while (reader.ReadNativeBoolean() == true)
			{
				// The index uses the reader's packed integer form, so its encoded size varies with
				// the value.
				int fieldIndex = reader.ReadNativeInt32Packed();
				// Indexes outside 0 to 61 mean a malformed stream and stop with a FormatException
				// before the switch. An in-range index with nothing to store raises an
				// InvalidOperationException instead, so the two exception types tell those
				// failures apart.
				if (fieldIndex < 0 || fieldIndex >= 62)
					throw new FormatException("invalid field index");
				switch (fieldIndex)
				{
					// Indexes 0 and 1, like 60 and 61 further down, are in range but have no
					// member here. Reaching them throws rather than skipping their bytes, so a
					// stream containing them cannot be read by this method.
					case 0:
						throw new InvalidOperationException("cannot serialize SystemSpecs");
					case 1:
						throw new InvalidOperationException("cannot serialize {");
					case 2:
						// Cases 2 through 59 map one to one onto the DataMember Order numbers, and
						// each uses the same value type as the file path uses for that member.
						this.physicalMemoryMax = reader.ReadValueInt64(!leadingFlag);
						break;
					case 3:
						this.physicalMemoryAvailable = reader.ReadValueInt64(!leadingFlag);
						break;
					case 4:
						this.virtualAddressSpace = reader.ReadValueInt64(!leadingFlag);
						break;
					case 5:
						this.textureAllocsConsumeVirtualAddressSpace = reader.ReadValueByte(!leadingFlag);
						break;
					case 6:
						this.videoCardName = reader.ReadValueString(!leadingFlag);
						break;
					case 7:
						this.VideoCardVendorID = reader.ReadValueInt32(!leadingFlag);
						break;
					case 8:
						this.VideoCardDeviceID = reader.ReadValueInt32(!leadingFlag);
						break;
					case 9:
						this.CPUSpeed = reader.ReadValueFloat(!leadingFlag);
						break;
					case 10:
						this.RAMSpeedGBs = reader.ReadValueFloat(!leadingFlag);
						break;
					case 11:
						this.numVirtualCPUs = reader.ReadValueInt32(!leadingFlag);
						break;
					case 12:
						this.numRealCPUs = reader.ReadValueInt32(!leadingFlag);
						break;
					case 13:
						this.cpuCacheSize = reader.ReadValueInt32(!leadingFlag);
						break;
					case 14:
						this.cpuIdentifier = reader.ReadValueString(!leadingFlag);
						break;
					case 15:
						this.videoDriverVersion = reader.ReadValueString(!leadingFlag);
						break;
					case 16:
						this.videoMemoryDedicated = reader.ReadValueInt64(!leadingFlag);
						break;
					case 17:
						this.videoMemoryTotal = reader.ReadValueInt64(!leadingFlag);
						break;
					case 18:
						this.videoDriverState = reader.ReadValueInt32(!leadingFlag);
						break;
					case 19:
						this.isUsingD3DDebug = reader.ReadValueInt32(!leadingFlag);
						break;
					case 20:
						this.OSVER0_LowVersion = reader.ReadValueInt32(!leadingFlag);
						break;
					case 21:
						this.OSVER1_HighVersion = reader.ReadValueInt32(!leadingFlag);
						break;
					case 22:
						this.OSVER2_Build = reader.ReadValueInt32(!leadingFlag);
						break;
					case 23:
						this.OSVER3_ServicePackMajor = reader.ReadValueInt32(!leadingFlag);
						break;
					case 24:
						this.OSVER4_ServicePackMinor = reader.ReadValueInt32(!leadingFlag);
						break;
					case 25:
						this.OSVER5_HostVersion = reader.ReadValueString(!leadingFlag);
						break;
					case 26:
						this.isWinServer = reader.ReadValueByte(!leadingFlag);
						break;
					case 27:
						this.fmodVersion = reader.ReadValueInt32(!leadingFlag);
						break;
					case 28:
						this.audioDriverName = reader.ReadValueString(!leadingFlag);
						break;
					case 29:
						this.audioDriverOutput = reader.ReadValueString(!leadingFlag);
						break;
					case 30:
						this.audioDriverVersion = reader.ReadValueString(!leadingFlag);
						break;
					case 31:
						this.ComputerName = reader.ReadValueString(!leadingFlag);
						break;
					case 32:
						this.hostName = reader.ReadValueString(!leadingFlag);
						break;
					case 33:
						this.systemLanguage = reader.ReadValueString(!leadingFlag);
						break;
					case 34:
						this.userLanguage = reader.ReadValueString(!leadingFlag);
						break;
					case 35:
						this.SVNBuildNumber = reader.ReadValueInt32(!leadingFlag);
						break;
					case 36:
						this.numMonitors = reader.ReadValueInt32(!leadingFlag);
						break;
					case 37:
						this.atiCrossfireGPUCount = reader.ReadValueInt32(!leadingFlag);
						break;
					case 38:
						this.nvidiaSLIGPUCount = reader.ReadValueInt32(!leadingFlag);
						break;
					case 39:
						this.nvidiaAftermathState = reader.ReadValueInt32(!leadingFlag);
						break;
					case 40:
						// Index 40 fills the enum field directly; JSON reaches the same member
						// through the RenderingHacks wrapper.
						this.RenderingHacks = reader.ReadValueInt32Enum<StaticDefineList.RenderingHacks>(!leadingFlag);
						break;
					case 41:
						this.isX64 = reader.ReadValueByte(!leadingFlag);
						break;
					case 42:
						this.sse = reader.ReadValueString(!leadingFlag);
						break;
					case 43:
						this.avx = reader.ReadValueString(!leadingFlag);
						break;
					case 44:
						this.material_hardware_supported_features = reader.ReadValueInt32Enum<StaticDefineList.ShaderGraphFeatures>(!leadingFlag);
						break;
					case 45:
						this.material_supported_features = reader.ReadValueInt32Enum<StaticDefineList.ShaderGraphFeatures>(!leadingFlag);
						break;
					case 46:
						this.supportedDXVersion = reader.ReadValueFloat(!leadingFlag);
						break;
					case 47:
						this.supportedDXVersionHResult = reader.ReadValueInt32(!leadingFlag);
						break;
					case 48:
						this.dxgiEnumAdaptersHResult = reader.ReadValueInt32(!leadingFlag);
						break;
					case 49:
						this.createdDXVersion = reader.ReadValueFloat(!leadingFlag);
						break;
					case 50:
						this.DiskFree = reader.ReadValueInt64(!leadingFlag);
						break;
					case 51:
						this.diskTotal = reader.ReadValueInt64(!leadingFlag);
						break;
					case 52:
						this.isWine = reader.ReadValueByte(!leadingFlag);
						break;
					case 53:
						this.wineVersion = reader.ReadValueString(!leadingFlag);
						break;
					case 54:
						this.isUnsupportedSpecs = reader.ReadValueByte(!leadingFlag);
						break;
					case 55:
						this.macAddr = reader.ReadValueString(!leadingFlag);
						break;
					case 56:
						this.NumIPs = reader.ReadValueInt32(!leadingFlag);
						break;
					case 57:
						this.LocalIP = reader.ReadValueInt32(!leadingFlag);
						break;
					case 58:
						this.PublicIP = reader.ReadValueInt32(!leadingFlag);
						break;
					case 59:
						this.SystemStartupTime = reader.ReadValueInt32(!leadingFlag);
						break;
					case 60:
						// Index 60 names a value with no member in this class, so it is refused
						// the same way as indexes 0, 1 and 61.
						throw new InvalidOperationException("cannot serialize audioX64CheckSkipped");
					case 61:
						throw new InvalidOperationException("cannot serialize }");
					default:
						throw new InvalidOperationException("cannot serialize unknown field");
				}
			}
		}

		/// <summary>
		/// Exposes RenderingHacks to the data contract as text. The getter turns the enum into its
		/// name through EnumParser, and the setter parses a name back, so JSON carries names while
		/// the binary paths keep numbers. Because the property is a string, EmitDefaultValue
		/// compares against null rather than the DefaultValue text, so this entry is written unless
		/// the conversion yields null.
		/// </summary>
		[DefaultValue("REHA_NONE")]
		[DataMember(Name = "RenderingHacks", Order = 40, EmitDefaultValue = false)]
		public string __wrapper_RenderingHacks
		{
			get { return EnumParser<StaticDefineList.RenderingHacks>.ToStringValue(RenderingHacks); }
			set { RenderingHacks = EnumParser<StaticDefineList.RenderingHacks>.FromStringValue(value); }
		}

		/// <summary>
		/// The same string bridge serves material_hardware_supported_features at Order 44. Renaming
		/// an enum value changes the JSON text but not the stored binary number.
		/// </summary>
		[DefaultValue("SM20_PLUS")]
		[DataMember(Name = "material_hardware_supported_features", Order = 44, EmitDefaultValue = false)]
		public string __wrapper_material_hardware_supported_features
		{
			get { return EnumParser<StaticDefineList.ShaderGraphFeatures>.ToStringValue(material_hardware_supported_features); }
			set { material_hardware_supported_features = EnumParser<StaticDefineList.ShaderGraphFeatures>.FromStringValue(value); }
		}

		/// <summary>
		/// The bridge for material_supported_features sits at Order 45. It shares the
		/// ShaderGraphFeatures enum with the field above, but each is converted and stored on its
		/// own.
		/// </summary>
		[DefaultValue("SM20_PLUS")]
		[DataMember(Name = "material_supported_features", Order = 45, EmitDefaultValue = false)]
		public string __wrapper_material_supported_features
		{
			get { return EnumParser<StaticDefineList.ShaderGraphFeatures>.ToStringValue(material_supported_features); }
			set { material_supported_features = EnumParser<StaticDefineList.ShaderGraphFeatures>.FromStringValue(value); }
		}
	}
}

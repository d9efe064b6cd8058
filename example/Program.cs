using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Gibbed.Cryptic.FileFormats.Serialization;
using Gibbed.StarTrekOnline.Serialization;
using Gibbed.StarTrekOnline.Serialization.StaticDefineList;

// A caller's part: make a record, write it in file form, read it back, apply a packet to it and
// print its XML.
var error = new CxError
{
    Key = 7,
    ErrorString = "texture missing",
    Category = CxErrorCategory.NONE,
    BlameStatus = (CxErrorBlameStatus)2,
    SourceFileName = "world.c",
    SourceLineNum = 120,
    ErrorArgs = new List<NameValuePair> { new NameValuePair(), new NameValuePair() },
};

var file = new MemoryStream();
error.Serialize(new FileWriter(file, true), null);
Console.WriteLine("file form: {0} bytes", file.Length);

var copy = new CxError();
copy.Deserialize(new FileReader(new MemoryStream(file.ToArray()), true), null);
Console.WriteLine("read back: Key={0} ErrorString={1} SourceLineNum={2} ErrorArgs={3}",
    copy.Key, copy.ErrorString, copy.SourceLineNum, copy.ErrorArgs.Count);

// A packet: a false leading flag, then for each field a true flag, the packed field index and the
// value, then a false flag. Field 2 is Key and field 5 is ErrorString.
var packet = new MemoryStream();
var bytes = new BinaryWriter(packet, Encoding.UTF8);
var values = new FileWriter(packet, false);
bytes.Write((byte)0);
bytes.Write((byte)1);
bytes.Write7BitEncodedInt(2);
values.WriteValueInt32(99);
bytes.Write((byte)1);
bytes.Write7BitEncodedInt(5);
values.WriteValueString("texture found");
bytes.Write((byte)0);
copy.Deserialize(new PacketReader(packet.ToArray(), false), null);
Console.WriteLine("after packet: Key={0} ErrorString={1}", copy.Key, copy.ErrorString);

var xml = new StringBuilder();
using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
{
    new DataContractSerializer(typeof(CxError)).WriteObject(writer, copy);
}
Console.WriteLine(xml);

/*
 * Hand-written protobuf-net serializers for guild message types in the Cmd namespace, added as
 * static Write/Read overload pairs on a partial TypeModel class. Each Write checks the exact
 * runtime type, then emits every non-default field with its header in field-number order, then any
 * extension data. Each Read loops over field headers and switches on the field number. It creates
 * and registers the instance the first time a field arrives, and sends unknown fields to extension
 * data. List types call the element overloads for each nested length-delimited item, so the field
 * numbers on both sides must stay in step.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

sealed public partial class SerializeInterface : ProtoBuf.Meta.TypeModel{
 
/// <summary>
/// Builds a Guild_Response from the reader, or merges into the instance passed in: only fields
/// present on the wire are assigned, and the rest keep their current values.
/// </summary>
static Cmd.Guild_Response Read(Cmd.Guild_Response instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the loop.
  // Each positive value is a field number handled by the switch.
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 // Every case repeats this lazy creation so that whichever field arrives first creates the object.
 // NoteObject registers it with the reader before any of its fields are stored.
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val1 = protoReader.ReadInt32();
                  instance.guildidx = val1;
                  

 
 break;
 case 2:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 string val2 = protoReader.ReadString();
                  // The string is assigned only when the read value is non-null, so guildname
                  // otherwise keeps whatever it held before.
                  if(val2 != null) instance.guildname = val2;
                  

 
 break;
 case 3:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val3 = protoReader.ReadInt32();
                  instance.chairmanuid = val3;
                  

 
 break;
 case 4:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 string val4 = protoReader.ReadString();
                  if(val4 != null) instance.chairmanname = val4;
                  

 
 break;
 case 5:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val5 = protoReader.ReadInt32();
                  instance.memnum = val5;
                  

 
 break;
 case 6:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val6 = protoReader.ReadInt32();
                  instance.guildlv = val6;
                  

 
 break;
 case 7:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 string val7 = protoReader.ReadString();
                  if(val7 != null) instance.notice = val7;
                  

 
 break;
 case 8:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val8 = protoReader.ReadInt32();
                  instance.guildrank = val8;
                  

 
 break;
 case 9:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val9 = protoReader.ReadInt32();
                  instance.guildexp = val9;
                  

 
 break;
 case 10:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val10 = protoReader.ReadInt32();
                  instance.vicechairmannum = val10;
                  

 
 break;
 case 11:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val11 = protoReader.ReadInt32();
                  instance.elitistnum = val11;
                  

 
 break;
 case 12:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val12 = protoReader.ReadInt32();
                  instance.convfblv = val12;
                  

 
 break;
 case 13:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val13 = protoReader.ReadInt32();
                  instance.bosslv = val13;
                  

 
 break;
 case 14:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val14 = protoReader.ReadInt32();
                  instance.bossexp = val14;
                  

 
 break;
 case 15:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val15 = protoReader.ReadInt32();
                  instance.shoplv = val15;
                  

 
 break;
 case 16:
 if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val16 = protoReader.ReadInt32();
                  instance.shopexp = val16;
                  

 
 break;
// A field number outside 1 to 16 is not dropped. AppendExtensionData keeps its bytes on the
// instance, so a Write that appends extension data can emit them again and a round trip preserves
// fields this reader does not know.
default:
if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
// An empty payload never enters the loop. This guard still returns a new, registered instance
// instead of null, so a list reader calling Read(null) always gets an element to add.
if(instance == null) {instance = new Cmd.Guild_Response(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Writes guildidx as field 1 and username as field 2, then the extension data. These numbers must
/// match the cases in the GuildApply_Request Read below or values land in the wrong members.
/// </summary>
static void Write(Cmd.GuildApply_Request instance, ProtoWriter protoWriter)
 
{

 // Only the exact type is accepted. A subclass instance throws through ThrowUnexpectedSubtype,
 // because this writer knows only this type's fields.
 if(instance.GetType()!=typeof(Cmd.GuildApply_Request)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildApply_Request), instance.GetType());} 
 int val1 = instance.guildidx;
 // Zero counts as the default and is omitted. For example, guildidx 5 writes header (1, Variant)
 // and then varint 5, while guildidx 0 writes nothing and a reader leaves the member at its
 // initial value.
 if(val1 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val1, protoWriter);
 
 }
 
 

 string val2 = instance.username;

 // Null and "" both skip field 2, so the two cannot be told apart after a round trip.
 if(val2 != null && val2 != "")
 
 {
  ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
  ProtoWriter.WriteString(val2, protoWriter);
 
 }
 
 

 
 
 // Extension data collected by Read goes after all known fields.
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Same loop as the Guild_Response reader, with cases 1 and 2 only. Any other field number becomes
/// extension data.
/// </summary>
static Cmd.GuildApply_Request Read(Cmd.GuildApply_Request instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildApply_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val1 = protoReader.ReadInt32();
                  instance.guildidx = val1;
                  

 
 break;
 case 2:
 if(instance == null) {instance = new Cmd.GuildApply_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 string val2 = protoReader.ReadString();
                  if(val2 != null) instance.username = val2;
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildApply_Request(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildApply_Request(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Writes seven fields in order 1 to 7: username as a string and the other six as Variant int32.
/// Each one is omitted when it is 0, or null or empty for the string.
/// </summary>
static void Write(Cmd.GuildApplyData instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildApplyData)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildApplyData), instance.GetType());} 
 int val1 = instance.uid;
 if(val1 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val1, protoWriter);
 
 }
 
 

 string val2 = instance.username;

 if(val2 != null && val2 != "")
 
 {
  ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
  ProtoWriter.WriteString(val2, protoWriter);
 
 }
 
 

 int val3 = instance.guildidx;
 if(val3 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val3, protoWriter);
 
 }
 
 

 // applytime is an int32 like the others, so it is written as a plain varint and has no special
 // time encoding here.
 int val4 = instance.applytime;
 if(val4 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val4, protoWriter);
 
 }
 
 

 int val5 = instance.avatar;
 if(val5 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(5, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val5, protoWriter);
 
 }
 
 

 int val6 = instance.mclv;
 if(val6 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(6, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val6, protoWriter);
 
 }
 
 

 int val7 = instance.ftcapacity;
 if(val7 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(7, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val7, protoWriter);
 
 }
 
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Also reached through the GuildApplyList reader's Read((Cmd.GuildApplyData)null, ...) call. There
/// the null argument makes it create a new object for each list element.
/// </summary>
static Cmd.GuildApplyData Read(Cmd.GuildApplyData instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val1 = protoReader.ReadInt32();
                  instance.uid = val1;
                  

 
 break;
 case 2:
 if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 
 string val2 = protoReader.ReadString();
                  if(val2 != null) instance.username = val2;
                  

 
 break;
 case 3:
 if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val3 = protoReader.ReadInt32();
                  instance.guildidx = val3;
                  

 
 break;
 case 4:
 if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val4 = protoReader.ReadInt32();
                  instance.applytime = val4;
                  

 
 break;
 case 5:
 if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val5 = protoReader.ReadInt32();
                  instance.avatar = val5;
                  

 
 break;
 case 6:
 if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val6 = protoReader.ReadInt32();
                  instance.mclv = val6;
                  

 
 break;
 case 7:
 if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val7 = protoReader.ReadInt32();
                  instance.ftcapacity = val7;
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildApplyData(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Writes each GuildApplyData in the list as its own field-1 item, one header per element, in list
/// order.
/// </summary>
static void Write(Cmd.GuildApplyList instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildApplyList)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildApplyList), instance.GetType());} 
 // A null list writes no field 1 at all, and an empty list writes nothing either. A reader
 // therefore never reaches case 1 for such a message.
 if(instance.list != null) 
 
{
  foreach(Cmd.GuildApplyData val1 in instance.list)

  
  {
   // WireType.String marks a length-delimited item. StartSubItem opens it, the GuildApplyData
   // Write fills it, and EndSubItem uses the token to close it so the length prefix covers exactly
   // this element. The Start/End pair must stay balanced and in this order.
   ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
   SubItemToken directField_1 = ProtoWriter.StartSubItem(val1, protoWriter);
   Write(val1, protoWriter);
   ProtoWriter.EndSubItem(directField_1, protoWriter);
  }
 
 }
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Reads a GuildApplyList. Field 1 may be repeated, and each occurrence is one nested
/// GuildApplyData.
/// </summary>
static Cmd.GuildApplyList Read(Cmd.GuildApplyList instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildApplyList(); ProtoReader.NoteObject(instance, protoReader);}
 
 // If instance.list already exists, elements are appended to it rather than replacing its entries.
 // Otherwise a new list is created here to receive them.
 System.Collections.Generic.List<Cmd.GuildApplyData> val1 = instance.list;

                        if (val1 == null) val1 = new System.Collections.Generic.List<Cmd.GuildApplyData>();
 Cmd.GuildApplyData val1_outer;
 // Saves the field number of the header just read (1) so the loop can recognise further elements
 // of the same field.
 int directField_1 = protoReader.FieldNumber;
                        // Each pass reads one element between StartSubItem and EndSubItem. The
                        // cast on null selects the GuildApplyData overload and makes it create a
                        // new element.
                        do { val1_outer = null; SubItemToken directField_1_token;
 directField_1_token = ProtoReader.StartSubItem(protoReader); val1_outer = Read((Cmd.GuildApplyData)null, protoReader);
 
  // Adds the element once its sub-item is closed. TryReadFieldHeader then consumes the next header
  // only if it is field 1 again, so three adjacent elements are read in one visit to this case. A
  // field-1 item that comes after another field enters through the outer switch again.
  ProtoReader.EndSubItem(directField_1_token, protoReader); val1.Add(val1_outer);
                        }
                        while (protoReader.TryReadFieldHeader(directField_1));
 
 
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildApplyList(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildApplyList(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Writes the single int field type as field 1. When type is 0, only extension data is written,
/// possibly nothing at all.
/// </summary>
static void Write(Cmd.GuildApplyList_Request instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildApplyList_Request)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildApplyList_Request), instance.GetType());} 
 int val1 = instance.type;
 if(val1 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val1, protoWriter);
 
 }
 
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// A message with no field 1 leaves type at its initial value on the returned instance.
/// </summary>
static Cmd.GuildApplyList_Request Read(Cmd.GuildApplyList_Request instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildApplyList_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val1 = protoReader.ReadInt32();
                  instance.type = val1;
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildApplyList_Request(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildApplyList_Request(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Same single-field layout as GuildApplyList_Request, using num as field 1.
/// </summary>
static void Write(Cmd.GuildConvFB_Request instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildConvFB_Request)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildConvFB_Request), instance.GetType());} 
 int val1 = instance.num;
 if(val1 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val1, protoWriter);
 
 }
 
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Reads num from field 1. Any other field number is kept as extension data.
/// </summary>
static Cmd.GuildConvFB_Request Read(Cmd.GuildConvFB_Request instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildConvFB_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val1 = protoReader.ReadInt32();
                  instance.num = val1;
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildConvFB_Request(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildConvFB_Request(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Same repeated-message pattern as GuildApplyList, with GuildDonate_Request elements each nested
/// as a length-delimited field 1.
/// </summary>
static void Write(Cmd.GuildDonate_List instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildDonate_List)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildDonate_List), instance.GetType());} 
 if(instance.list != null) 
 
{
  // Each element goes through the GuildDonate_Request Write, so its own zero fields are omitted
  // inside its sub-item.
  foreach(Cmd.GuildDonate_Request val1 in instance.list)

  
  {
   ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
   SubItemToken directField_1 = ProtoWriter.StartSubItem(val1, protoWriter);
   Write(val1, protoWriter);
   ProtoWriter.EndSubItem(directField_1, protoWriter);
  }
 
 }
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Reads repeated field 1 into GuildDonate_Request elements, appending to an existing list when
/// instance.list is set.
/// </summary>
static Cmd.GuildDonate_List Read(Cmd.GuildDonate_List instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildDonate_List(); ProtoReader.NoteObject(instance, protoReader);}
 
 System.Collections.Generic.List<Cmd.GuildDonate_Request> val1 = instance.list;

                        if (val1 == null) val1 = new System.Collections.Generic.List<Cmd.GuildDonate_Request>();
 Cmd.GuildDonate_Request val1_outer;
 int directField_1 = protoReader.FieldNumber;
                        do { val1_outer = null; SubItemToken directField_1_token;
 // One sub-item per element: the null cast creates a new GuildDonate_Request, and the loop
 // continues while the next header is field 1 again.
 directField_1_token = ProtoReader.StartSubItem(protoReader); val1_outer = Read((Cmd.GuildDonate_Request)null, protoReader);
 
  ProtoReader.EndSubItem(directField_1_token, protoReader); val1.Add(val1_outer);
                        }
                        while (protoReader.TryReadFieldHeader(directField_1));
 
 
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildDonate_List(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildDonate_List(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Writes tid as field 1 and num as field 2. For example, tid 3 with num 0 writes only field 1, and
/// reading it back gives tid 3 with num at its initial value.
/// </summary>
static void Write(Cmd.GuildDonate_Request instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildDonate_Request)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildDonate_Request), instance.GetType());} 
 int val1 = instance.tid;
 if(val1 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val1, protoWriter);
 
 }
 
 

 int val2 = instance.num;
 if(val2 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val2, protoWriter);
 
 }
 
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Fills tid and num by field number. A repeated field overwrites the earlier value, so the last
/// one on the wire wins.
/// </summary>
static Cmd.GuildDonate_Request Read(Cmd.GuildDonate_Request instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildDonate_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val1 = protoReader.ReadInt32();
                  instance.tid = val1;
                  

 
 break;
 case 2:
 if(instance == null) {instance = new Cmd.GuildDonate_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val2 = protoReader.ReadInt32();
                  instance.num = val2;
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildDonate_Request(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildDonate_Request(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Writes each Guild_Response in the list as a nested field 1 through the Guild_Response Write
/// overload. Each element's zero and empty fields are omitted inside its sub-item.
/// </summary>
static void Write(Cmd.GuildList instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildList)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildList), instance.GetType());} 
 if(instance.list != null) 
 
{
  foreach(Cmd.Guild_Response val1 in instance.list)

  
  {
   ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
   SubItemToken directField_1 = ProtoWriter.StartSubItem(val1, protoWriter);
   Write(val1, protoWriter);
   ProtoWriter.EndSubItem(directField_1, protoWriter);
  }
 
 }
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Reads a GuildList. Each nested field-1 item is built by the Guild_Response Read at the top of
/// this file.
/// </summary>
static Cmd.GuildList Read(Cmd.GuildList instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildList(); ProtoReader.NoteObject(instance, protoReader);}
 
 System.Collections.Generic.List<Cmd.Guild_Response> val1 = instance.list;

                        if (val1 == null) val1 = new System.Collections.Generic.List<Cmd.Guild_Response>();
 Cmd.Guild_Response val1_outer;
 int directField_1 = protoReader.FieldNumber;
                        do { val1_outer = null; SubItemToken directField_1_token;
 // Read is passed null, so every element is a new Guild_Response created and registered inside
 // that Read, even when the sub-item is empty.
 directField_1_token = ProtoReader.StartSubItem(protoReader); val1_outer = Read((Cmd.Guild_Response)null, protoReader);
 
  ProtoReader.EndSubItem(directField_1_token, protoReader); val1.Add(val1_outer);
                        }
                        while (protoReader.TryReadFieldHeader(directField_1));
 
 
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildList(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildList(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Writes idx as field 1 and num as field 2, each skipped when 0.
/// </summary>
static void Write(Cmd.GuildList_Request instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildList_Request)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildList_Request), instance.GetType());} 
 int val1 = instance.idx;
 if(val1 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val1, protoWriter);
 
 }
 
 

 int val2 = instance.num;
 if(val2 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val2, protoWriter);
 
 }
 
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Reads idx and num. Unknown field numbers are kept as extension data for a later Write.
/// </summary>
static Cmd.GuildList_Request Read(Cmd.GuildList_Request instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildList_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val1 = protoReader.ReadInt32();
                  instance.idx = val1;
                  

 
 break;
 case 2:
 if(instance == null) {instance = new Cmd.GuildList_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val2 = protoReader.ReadInt32();
                  instance.num = val2;
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildList_Request(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
if(instance == null) {instance = new Cmd.GuildList_Request(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}

/// <summary>
/// Same layout as GuildList_Request: idx as field 1 and num as field 2. Equal values without
/// extension data produce identical bytes for the two types.
/// </summary>
static void Write(Cmd.GuildLog_Request instance, ProtoWriter protoWriter)
 
{

 if(instance.GetType()!=typeof(Cmd.GuildLog_Request)){TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildLog_Request), instance.GetType());} 
 int val1 = instance.idx;
 if(val1 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val1, protoWriter);
 
 }
 
 

 int val2 = instance.num;
 if(val2 != 0)
 
 {
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
  ProtoWriter.WriteInt32(val2, protoWriter);
 
 }
 
 

 
 
 ProtoWriter.AppendExtensionData(instance, protoWriter);

}
/// <summary>
/// Reads idx and num for GuildLog_Request with the same lazy creation and extension-data fallback
/// as the other readers.
/// </summary>
static Cmd.GuildLog_Request Read(Cmd.GuildLog_Request instance, ProtoReader protoReader)
 
{

  int fieldNumber;
  while((fieldNumber = protoReader.ReadFieldHeader()) > 0)
 
 {
 switch(fieldNumber)
 
 {
 case 1:
 if(instance == null) {instance = new Cmd.GuildLog_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val1 = protoReader.ReadInt32();
                  instance.idx = val1;
                  

 
 break;
 case 2:
 if(instance == null) {instance = new Cmd.GuildLog_Request(); ProtoReader.NoteObject(instance, protoReader);}
 
 int val2 = protoReader.ReadInt32();
                  instance.num = val2;
                  

 
 break;
default:
if(instance == null) {instance = new Cmd.GuildLog_Request(); ProtoReader.NoteObject(instance, protoReader);}
 protoReader.AppendExtensionData(instance);
break;
 }
 }
// Ensures an empty GuildLog_Request payload still yields a registered instance rather than null.
if(instance == null) {instance = new Cmd.GuildLog_Request(); ProtoReader.NoteObject(instance, protoReader);}
 return instance;
}
}

/*
 * Converts a group of Cmd message types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with a Write and a Read overload per type inside a
 * TypeModel. The message writers emit every non-default field as a tag followed by its value. They
 * skip zero numbers and null or empty strings, and they write list elements one at a time as
 * length-delimited sub-messages by calling the overload for the element type. The readers loop
 * over field headers, create the target object when it is first needed, assign known fields and
 * store unknown fields as extension data, which the writers append again so unknown fields survive
 * a round trip. Nested messages recurse between these overloads, and every nested Write or Read
 * sits between a StartSubItem and EndSubItem pair that must match.
 */
using System;
using System.Collections.Generic;

public sealed partial class SerializeInterface : global::ProtoBuf.Meta.TypeModel
{
  #region Read/Write Methods
    /// <summary>
    /// Writes a NewActivityConf as fields 1 to 17 in ascending field order, then any stored unknown
    /// fields. obj must not be null, because the first thing the method does is call obj.GetType().
    /// </summary>
    private static void Write(global::Cmd.NewActivityConf obj,global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact type is accepted: this writer knows only NewActivityConf's own fields, so
      // any field a derived class adds would be lost silently, and ThrowUnexpectedSubtype stops
      // that.
      if (obj.GetType()!=typeof(global::Cmd.NewActivityConf)) { ThrowUnexpectedSubtype(typeof(global::Cmd.NewActivityConf), obj.GetType()); }
  
          // serialize tid:
          if(obj.tid != default(int))
            {
              // A field equal to its default is left off the wire entirely, and a reader that
              // never sees field 1 keeps the value 0. For field 1 with wire type Variant (0), the
              // tag is (1 << 3) | 0 = 8, which is written as the single byte 0x08.
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
              // WriteInt32 uses a plain varint, not zigzag. For example, tid 150 becomes the bytes
              // 0x96 0x01, while a negative value is sign-extended and takes 10 bytes.
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.tid, dest);
            }
      
          // serialize title_type:
          if(obj.title_type != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.title_type, dest);
            }
      
          // serialize repeat:
          if(obj.repeat != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.repeat, dest);
            }
      
          // serialize cycle:
          if(obj.cycle != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.cycle, dest);
            }
      
          // serialize show_type:
          if(obj.show_type != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.show_type, dest);
            }
      
          // serialize title:
          if(obj.title != null && obj.title != "")
          {
            // Strings are written only when non-null and non-empty, with wire type String (2),
            // meaning a varint byte length followed by UTF-8 bytes. The tag for field 6 is (6 <<
            // 3) | 2 = 0x32.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.title, dest);
          }
      
          // serialize begin_time:
          if(obj.begin_time != default(ulong))
            {
              // An unsigned 64-bit varint uses 7 bits per byte, low bits first. For example,
              // begin_time 300 is written as 0xAC 0x02, and the largest values take 10 bytes.
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteUInt64(obj.begin_time, dest);
            }
      
          // serialize end_time:
          if(obj.end_time != default(ulong))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteUInt64(obj.end_time, dest);
            }
      
          // serialize time_show:
          if(obj.time_show != null && obj.time_show != "")
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.time_show, dest);
          }
      
          // serialize message:
          if(obj.message != null && obj.message != "")
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.message, dest);
          }
      
          // serialize condition_word:
          if(obj.condition_word != null && obj.condition_word != "")
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.condition_word, dest);
          }
      
          // serialize condition_list:
          if(obj.condition_list != null)
            {
              // The repeated field is not packed: each element gets its own header and length
              // prefix. A null list and an empty list both produce no bytes, so a reader cannot
              // tell them apart.
              foreach(global::Cmd.NewActivityCondition t in obj.condition_list)
              {
                // For field 12 with wire type String, the tag is (12 << 3) | 2 = 98, which is the
                // single byte 0x62.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed region for the nested message, and
                // EndSubItem with the same token closes it and settles the length. The two calls
                // must pair up in this order, or the output is corrupted.
                global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(t, dest);
                      // The overload chosen here depends on the element's static type, so each
                      // element is written as a NewActivityCondition inside the region opened
                      // above.
                      Write(t, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
              }
            }
          
      
          // serialize jump_ui:
          if(obj.jump_ui != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.jump_ui, dest);
            }
      
          // serialize before_text:
          if(obj.before_text != null && obj.before_text != "")
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.before_text, dest);
          }
      
          // serialize after_text:
          if(obj.after_text != null && obj.after_text != "")
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.after_text, dest);
          }
      
          // serialize reward_list:
          if(obj.reward_list != null)
            {
              foreach(global::Cmd.NewActivityReward t in obj.reward_list)
              {
                // Field numbers of 16 and above no longer fit a one-byte tag: (16 << 3) | 2 = 130,
                // which is written as the two bytes 0x82 0x01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(t, dest);
                      Write(t, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
              }
            }
          
      
          // serialize server:
          if(obj.server != default(int))
            {
              // For field 17, the tag is (17 << 3) | 0 = 136, which is written as 0x88 0x01.
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.server, dest);
            }
      // This re-emits, after all known fields, the unknown fields that Read stored on this object,
      // so data from fields this code does not know is passed through rather than dropped.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}
    
      /// <summary>
      /// Reads one NewActivityConf from the current message or sub-item. Fields are merged into obj
      /// when a caller passes an existing instance: fields absent from the wire keep their current
      /// values. When obj is null, a new instance is created, and the method never returns null.
      /// </summary>
      private static global::Cmd.NewActivityConf Read(global::Cmd.NewActivityConf obj,global::ProtoBuf.ProtoReader source)
      {
          int num;
          // ReadFieldHeader returns 0 when the enclosing message or sub-item has no more data,
          // which ends the loop. Headers may arrive in any order and may repeat.
          while((num = source.ReadFieldHeader()) > 0)
          {
      // tmpnum holds the decoded int value for scalar fields, and for list fields it is reused to
      // hold the current field number.
      int tmpnum;
              switch(num)
              {
              
                  //read tid
                  case 1:
                    // The instance is created only when a field is actually present and is then
                    // registered with the reader through NoteObject. The same guard repeats in
                    // every case, so whichever field arrives first causes the creation.
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    // If the same field appears twice, each occurrence overwrites the last, so the
                    // final value on the wire wins.
                    tmpnum = source.ReadInt32();
                    obj.tid = tmpnum;
                    break;
      
              
                  //read title_type
                  case 2:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    tmpnum = source.ReadInt32();
                    obj.title_type = tmpnum;
                    break;
      
              
                  //read repeat
                  case 3:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    tmpnum = source.ReadInt32();
                    obj.repeat = tmpnum;
                    break;
      
              
                  //read cycle
                  case 4:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    tmpnum = source.ReadInt32();
                    obj.cycle = tmpnum;
                    break;
      
              
                  //read show_type
                  case 5:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    tmpnum = source.ReadInt32();
                    obj.show_type = tmpnum;
                    break;
      
              
                  //read title
                  case 6:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    // The value is assigned only when ReadString returns non-null, so obj.title
                    // keeps its previous value otherwise.
                    string tmptitle = source.ReadString();
                    if(tmptitle != null)
                      obj.title = tmptitle;
                    break;
      
              
                  //read begin_time
                  case 7:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    // This is read as an unsigned varint, matching WriteUInt64 in Write: the bytes
                    // 0xAC 0x02 decode back to 300.
                    ulong tmpbegin_time = source.ReadUInt64();
                    obj.begin_time = tmpbegin_time;
                    break;
      
              
                  //read end_time
                  case 8:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    ulong tmpend_time = source.ReadUInt64();
                    obj.end_time = tmpend_time;
                    break;
      
              
                  //read time_show
                  case 9:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    string tmptime_show = source.ReadString();
                    if(tmptime_show != null)
                      obj.time_show = tmptime_show;
                    break;
      
              
                  //read message
                  case 10:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    string tmpmessage = source.ReadString();
                    if(tmpmessage != null)
                      obj.message = tmpmessage;
                    break;
      
              
                  //read condition_word
                  case 11:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    string tmpcondition_word = source.ReadString();
                    if(tmpcondition_word != null)
                      obj.condition_word = tmpcondition_word;
                    break;
      
              
                  //read condition_list
                  case 12:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    // The list already on obj is taken, so newly read elements are appended after
                    // any it holds rather than replacing them.
                    global::System.Collections.Generic.List<global::Cmd.NewActivityCondition> tmpcondition_list = obj.condition_list;
                    if(tmpcondition_list == null) tmpcondition_list = new System.Collections.Generic.List<global::Cmd.NewActivityCondition>();
                    // The current field number is remembered so that the do-while below keeps
                    // consuming only headers for this same field.
                    tmpnum = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested Read therefore stops at the element's end, because
                        // ReadFieldHeader returns 0 there.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read build a fresh NewActivityCondition
                        // for each element instead of merging into an earlier one.
                        global::Cmd.NewActivityCondition item = Read((global::Cmd.NewActivityCondition) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Elements are added in wire order. TryReadFieldHeader consumes the next
                        // header only if it is field 12 again. For example, tags 12, 12, 13 read
                        // two items and leave field 13 for the outer switch, and a later field 12
                        // re-enters this case and appends again.
                        tmpcondition_list.Add(item);
                    } while (source.TryReadFieldHeader(tmpnum));
                    break;
      
              
                  //read jump_ui
                  case 13:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    tmpnum = source.ReadInt32();
                    obj.jump_ui = tmpnum;
                    break;
      
              
                  //read before_text
                  case 14:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    string tmpbefore_text = source.ReadString();
                    if(tmpbefore_text != null)
                      obj.before_text = tmpbefore_text;
                    break;
      
              
                  //read after_text
                  case 15:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    string tmpafter_text = source.ReadString();
                    if(tmpafter_text != null)
                      obj.after_text = tmpafter_text;
                    break;
      
              
                  //read reward_list
                  case 16:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    // The reward list is read in the same way as condition_list, field 16 with
                    // NewActivityReward elements: existing entries are kept and new ones are
                    // appended.
                    global::System.Collections.Generic.List<global::Cmd.NewActivityReward> tmpreward_list = obj.reward_list;
                    if(tmpreward_list == null) tmpreward_list = new System.Collections.Generic.List<global::Cmd.NewActivityReward>();
                    tmpnum = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Cmd.NewActivityReward item = Read((global::Cmd.NewActivityReward) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmpreward_list.Add(item);
                    } while (source.TryReadFieldHeader(tmpnum));
                    break;
      
              
                  //read server
                  case 17:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    tmpnum = source.ReadInt32();
                    obj.server = tmpnum;
                    break;
      
                // Any field number not listed above is kept rather than skipped. The object is
                // created first so that AppendExtensionData has an IExtensible target to store the
                // raw field in.
                default:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
              }
          }
          // A message with no fields still yields a new, registered instance, so callers always
          // receive a non-null result.
          if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityConf(), source);}
          return obj;
      }
      
      /// <summary>
      /// Writes a NewActivityReward as two optional int fields. Because zeros are omitted, a reward
      /// with item_idx 0 and item_num 0 encodes to no bytes apart from any extension data.
      /// </summary>
      private static void Write(global::Cmd.NewActivityReward obj,global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType()!=typeof(global::Cmd.NewActivityReward)) { ThrowUnexpectedSubtype(typeof(global::Cmd.NewActivityReward), obj.GetType()); }
  
          // serialize item_idx:
          if(obj.item_idx != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.item_idx, dest);
            }
      
          // serialize item_num:
          if(obj.item_num != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.item_num, dest);
            }
      // Unknown fields captured by the matching Read are written back after fields 1 and 2.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}
    
      /// <summary>
      /// Reads a NewActivityReward field by field. When the sub-item is empty, the loop does not
      /// run and the final guard returns a new instance with both fields at 0.
      /// </summary>
      private static global::Cmd.NewActivityReward Read(global::Cmd.NewActivityReward obj,global::ProtoBuf.ProtoReader source)
      {
          int num;
          while((num = source.ReadFieldHeader()) > 0)
          {
      int tmpnum;
              switch(num)
              {
              
                  //read item_idx
                  case 1:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityReward(), source);}
                    tmpnum = source.ReadInt32();
                    obj.item_idx = tmpnum;
                    break;
      
              
                  //read item_num
                  case 2:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityReward(), source);}
                    tmpnum = source.ReadInt32();
                    obj.item_num = tmpnum;
                    break;
      
                default:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityReward(), source);}
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
              }
          }
          if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityReward(), source);}
          return obj;
      }
      
      /// <summary>
      /// Writes a NewActivityState: tid, state and repeat_count as int32 varints, time as a ulong
      /// varint, and condition_list as repeated nested messages under field 4.
      /// </summary>
      private static void Write(global::Cmd.NewActivityState obj,global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType()!=typeof(global::Cmd.NewActivityState)) { ThrowUnexpectedSubtype(typeof(global::Cmd.NewActivityState), obj.GetType()); }
  
          // serialize tid:
          if(obj.tid != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.tid, dest);
            }
      
          // serialize state:
          if(obj.state != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.state, dest);
            }
      
          // serialize time:
          if(obj.time != default(ulong))
            {
              // For field 3 with wire type Variant, the tag is (3 << 3) | 0 = 0x18, and the ulong
              // value follows as an unsigned varint.
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteUInt64(obj.time, dest);
            }
      
          // serialize condition_list:
          if(obj.condition_list != null)
            {
              // Each condition gets its own header with the tag (4 << 3) | 2 = 0x22 and its own
              // length-prefixed body. The same NewActivityCondition overload is used here as for
              // NewActivityConf field 12.
              foreach(global::Cmd.NewActivityCondition t in obj.condition_list)
              {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(t, dest);
                      Write(t, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
              }
            }
          
      
          // serialize repeat_count:
          if(obj.repeat_count != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.repeat_count, dest);
            }
      // Unknown fields that Read kept on this NewActivityState are appended last.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}
    
      /// <summary>
      /// Reads a NewActivityState, merging into obj when it is non-null. State is read as a plain
      /// int32 here, not through the STATE enum overload below.
      /// </summary>
      private static global::Cmd.NewActivityState Read(global::Cmd.NewActivityState obj,global::ProtoBuf.ProtoReader source)
      {
          int num;
          while((num = source.ReadFieldHeader()) > 0)
          {
      int tmpnum;
              switch(num)
              {
              
                  //read tid
                  case 1:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityState(), source);}
                    tmpnum = source.ReadInt32();
                    obj.tid = tmpnum;
                    break;
      
              
                  //read state
                  case 2:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityState(), source);}
                    tmpnum = source.ReadInt32();
                    obj.state = tmpnum;
                    break;
      
              
                  //read time
                  case 3:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityState(), source);}
                    ulong tmptime = source.ReadUInt64();
                    obj.time = tmptime;
                    break;
      
              
                  //read condition_list
                  case 4:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityState(), source);}
                    global::System.Collections.Generic.List<global::Cmd.NewActivityCondition> tmpcondition_list = obj.condition_list;
                    if(tmpcondition_list == null) tmpcondition_list = new System.Collections.Generic.List<global::Cmd.NewActivityCondition>();
                    // Only consecutive field-4 headers are consumed in the loop below. A field-4
                    // header that appears later goes back through the switch and appends to the
                    // same list taken from obj.
                    tmpnum = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Cmd.NewActivityCondition item = Read((global::Cmd.NewActivityCondition) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmpcondition_list.Add(item);
                    } while (source.TryReadFieldHeader(tmpnum));
                    break;
      
              
                  //read repeat_count
                  case 5:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityState(), source);}
                    tmpnum = source.ReadInt32();
                    obj.repeat_count = tmpnum;
                    break;
      
                default:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityState(), source);}
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
              }
          }
          if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewActivityState(), source);}
          return obj;
      }
      /// <summary>
      /// Writes a STATE value under field 1, mapping NOT_BEGIN to 1 and BEGIN to 2. For example,
      /// BEGIN produces the bytes 0x08 0x02.
      /// </summary>
      private static void Write(global::Cmd.NewActivityState.STATE obj,global::ProtoBuf.ProtoWriter dest)
    {
      // The header is written before the value is checked, so for an unmapped value the header is
      // already in the output when ThrowEnumException is called.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(obj)
      {
          case global::Cmd.NewActivityState.STATE.NOT_BEGIN:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
          case global::Cmd.NewActivityState.STATE.BEGIN:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
          default:
            // Any value other than the two listed members is passed to ThrowEnumException instead
            // of being written as a raw number.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
            break;
      }
   }
      
      /// <summary>
      /// Maps a wire int back to STATE, with 1 becoming NOT_BEGIN and 2 becoming BEGIN. The obj
      /// argument is not read, and the result depends only on the decoded value.
      /// </summary>
      private static global::Cmd.NewActivityState.STATE Read(global::Cmd.NewActivityState.STATE obj, global::ProtoBuf.ProtoReader source)
      {
          // The caller is expected to have already consumed the field header, since only the value
          // is read here.
          int value = source.ReadInt32();
          switch(value)
          {
              case 1: return global::Cmd.NewActivityState.STATE.NOT_BEGIN;
              case 2: return global::Cmd.NewActivityState.STATE.BEGIN;
              default:
                  // For example, a wire value of 0 or 3 matches no member and is passed to
                  // ThrowEnumException with the enum type and the raw value.
                  source.ThrowEnumException(typeof(global::Cmd.NewActivityState.STATE), value);
                  // This return is reached only if ThrowEnumException returns, and it yields the
                  // enum's default value.
                  return default(global::Cmd.NewActivityState.STATE);
          }
      }
      /// <summary>
      /// Writes a NewbieGuideData pair: a string key under field 1 and an int value under field 2.
      /// Each is omitted when null, empty or zero.
      /// </summary>
      private static void Write(global::Cmd.NewbieGuideData obj,global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType()!=typeof(global::Cmd.NewbieGuideData)) { ThrowUnexpectedSubtype(typeof(global::Cmd.NewbieGuideData), obj.GetType()); }
  
          // serialize key:
          if(obj.key != null && obj.key != "")
          {
            // For field 1 as a length-delimited string, the tag is 0x0A. For example, a
            // two-character ASCII key is written as 0x0A 0x02 followed by its two bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.key, dest);
          }
      
          // serialize value:
          if(obj.value != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.value, dest);
            }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}
    
      /// <summary>
      /// Reads a NewbieGuideData. If a duplicate key or value field appears, the later occurrence
      /// wins, and a null string from ReadString leaves key unchanged.
      /// </summary>
      private static global::Cmd.NewbieGuideData Read(global::Cmd.NewbieGuideData obj,global::ProtoBuf.ProtoReader source)
      {
          int num;
          while((num = source.ReadFieldHeader()) > 0)
          {
      int tmpnum;
              switch(num)
              {
              
                  //read key
                  case 1:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewbieGuideData(), source);}
                    string tmpkey = source.ReadString();
                    if(tmpkey != null)
                      obj.key = tmpkey;
                    break;
      
              
                  //read value
                  case 2:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewbieGuideData(), source);}
                    tmpnum = source.ReadInt32();
                    obj.value = tmpnum;
                    break;
      
                default:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewbieGuideData(), source);}
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
              }
          }
          if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewbieGuideData(), source);}
          return obj;
      }
      
      /// <summary>
      /// Writes a NewbieGuideList as repeated field 1. Each entry is written as its own
      /// length-prefixed sub-message through the NewbieGuideData overload.
      /// </summary>
      private static void Write(global::Cmd.NewbieGuideList obj,global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType()!=typeof(global::Cmd.NewbieGuideList)) { ThrowUnexpectedSubtype(typeof(global::Cmd.NewbieGuideList), obj.GetType()); }
  
          // serialize list:
          if(obj.list != null)
            {
              foreach(global::Cmd.NewbieGuideData t in obj.list)
              {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(t, dest);
                      Write(t, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
              }
            }
          
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}
    
      /// <summary>
      /// Reads a NewbieGuideList. Entries are appended to the list already on obj, and unknown
      /// fields go to extension data.
      /// </summary>
      private static global::Cmd.NewbieGuideList Read(global::Cmd.NewbieGuideList obj,global::ProtoBuf.ProtoReader source)
      {
          int num;
          while((num = source.ReadFieldHeader()) > 0)
          {
              switch(num)
              {
              
                  //read list
                  case 1:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewbieGuideList(), source);}
                    global::System.Collections.Generic.List<global::Cmd.NewbieGuideData> tmplist = obj.list;
                    if(tmplist == null) tmplist = new System.Collections.Generic.List<global::Cmd.NewbieGuideData>();
                    // field1 records the current field number, which is always 1 here, so that
                    // TryReadFieldHeader continues only while further list entries follow
                    // directly.
                    int field1 = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry is read into a new NewbieGuideData, bounded by the sub-item
                        // that StartSubItem opened.
                        global::Cmd.NewbieGuideData item = Read((global::Cmd.NewbieGuideData) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmplist.Add(item);
                    } while (source.TryReadFieldHeader(field1));
                    break;
      
                default:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewbieGuideList(), source);}
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
              }
          }
          if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.NewbieGuideList(), source);}
          return obj;
      }
      
      /// <summary>
      /// Writes an OnlineReward with its single int field templateidx under field 1. The field is
      /// omitted when it is 0.
      /// </summary>
      private static void Write(global::Cmd.OnlineReward obj,global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType()!=typeof(global::Cmd.OnlineReward)) { ThrowUnexpectedSubtype(typeof(global::Cmd.OnlineReward), obj.GetType()); }
  
          // serialize templateidx:
          if(obj.templateidx != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.templateidx, dest);
            }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}
    
      /// <summary>
      /// Reads an OnlineReward. templateidx is set from field 1, and every other field number is
      /// kept as extension data.
      /// </summary>
      private static global::Cmd.OnlineReward Read(global::Cmd.OnlineReward obj,global::ProtoBuf.ProtoReader source)
      {
          int num;
          while((num = source.ReadFieldHeader()) > 0)
          {
      int tmpnum;
              switch(num)
              {
              
                  //read templateidx
                  case 1:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.OnlineReward(), source);}
                    tmpnum = source.ReadInt32();
                    obj.templateidx = tmpnum;
                    break;
      
                default:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.OnlineReward(), source);}
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
              }
          }
          if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.OnlineReward(), source);}
          return obj;
      }
      
      /// <summary>
      /// Writes an OnlineRewardTime with difftime as a plain int32 varint under field 1. A negative
      /// difftime therefore takes 10 bytes.
      /// </summary>
      private static void Write(global::Cmd.OnlineRewardTime obj,global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType()!=typeof(global::Cmd.OnlineRewardTime)) { ThrowUnexpectedSubtype(typeof(global::Cmd.OnlineRewardTime), obj.GetType()); }
  
          // serialize difftime:
          if(obj.difftime != default(int))
            {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
              global::ProtoBuf.ProtoWriter.WriteInt32(obj.difftime, dest);
            }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}
    
      /// <summary>
      /// Reads an OnlineRewardTime. An empty message yields a new instance whose difftime is 0.
      /// </summary>
      private static global::Cmd.OnlineRewardTime Read(global::Cmd.OnlineRewardTime obj,global::ProtoBuf.ProtoReader source)
      {
          int num;
          while((num = source.ReadFieldHeader()) > 0)
          {
      int tmpnum;
              switch(num)
              {
              
                  //read difftime
                  case 1:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.OnlineRewardTime(), source);}
                    tmpnum = source.ReadInt32();
                    obj.difftime = tmpnum;
                    break;
      
                default:
                    if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.OnlineRewardTime(), source);}
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
              }
          }
          if(obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.OnlineRewardTime(), source);}
          return obj;
      }
      
      /// <summary>
      /// Writes an OtherTower_List as repeated field 1, with each OtherTower_Response written as
      /// its own length-prefixed sub-message.
      /// </summary>
      private static void Write(global::Cmd.OtherTower_List obj,global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType()!=typeof(global::Cmd.OtherTower_List)) { ThrowUnexpectedSubtype(typeof(global::Cmd.OtherTower_List), obj.GetType()); }
  
          // serialize list:
          if(obj.list != null)
            {
              foreach(global::Cmd.OtherTower_Response t in obj.list)
              {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(t, dest);
                      // The overload is chosen by the element type OtherTower_Response, and it is
                      // called between StartSubItem and EndSubItem so that its bytes fall inside
                      // this element's length.
                      Write(t, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
              }
            }
          
      // Unknown fields stored on the list object are written after all list entries.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}
    
  #endregion
    
}

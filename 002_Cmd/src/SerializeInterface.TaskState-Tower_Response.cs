/*
 * Converts several Cmd message types to and from the protobuf wire format, with one static Write
 * and one Read overload per type on a partial TypeModel subclass. Each Write emits a field header
 * plus value only when the value differs from its default (0, false or default enum), then appends
 * any extension data stored on the object. Each Read loops over field headers until none remain.
 * It creates the object lazily on the first field, registers it with NoteObject, and hands
 * unrecognised field numbers to the object's extension data. Tower_Expedition_Result nests
 * HeroHPInfo messages through the HeroHPInfo overloads of Write and Read, and TeamType values are
 * mapped explicitly to the wire numbers 0 to 3.
 */
using ProtoBuf.Meta;
public sealed partial class SerializeInterface : TypeModel {
  /// <summary>
  /// Writes TaskState's two int fields as varints with field numbers 1 and 2. obj must be non-null,
  /// because obj.GetType() on null throws a NullReferenceException before anything is written.
  /// </summary>
  private static void Write(global::Cmd.TaskState obj, ProtoBuf.ProtoWriter writer) {
    // Only the exact TaskState type is accepted. A derived instance is rejected, since this method
    // knows only the declared fields and would silently drop any subtype data.
    if(obj.GetType() != typeof(global::Cmd.TaskState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.TaskState), obj.GetType());
    {
      int val = obj.taskidx;
      // Zero is skipped, so on the wire a zero value and an absent field look the same. For
      // example, taskidx = 0 and state = 3 produces only the header byte 0x10 (field 2, varint)
      // followed by 0x03.
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.state;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    // Runs after the known fields so that unknown fields captured by an earlier Read are written
    // back. This lets a message pass through this code without losing data it does not understand.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// obj may be null or an existing instance. In the second case, fields present in the stream
  /// overwrite the matching members and absent fields keep their current values.
  /// </summary>
  private static global::Cmd.TaskState Read(global::Cmd.TaskState obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    // ReadFieldHeader returns zero or less once the current message or stream has no more fields,
    // which ends the loop. Field order on the wire does not matter because each header is
    // dispatched by number.
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1:
          // The instance is created only when the first field arrives and is registered with the
          // reader right away, so later references to it during this read can be resolved.
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TaskState(), reader);
          }
          // If field 1 appears more than once, each occurrence overwrites the last, so the final
          // value wins.
          obj.taskidx = reader.ReadInt32();
          continue;
        case 2:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TaskState(), reader);
          }
          obj.state = reader.ReadInt32();
          continue;
        // Any field number other than 1 or 2 is kept as extension data rather than discarded, so a
        // later Write can re-emit it.
        default:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TaskState(), reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    // A message with no fields still yields a new, registered instance instead of null, so callers
    // never get null back for an empty payload.
    if(obj == null) {
      ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TaskState(), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes Team_Response: six int fields (numbers 1 to 6) and the TeamType field 7, each omitted
  /// when it holds its default value. The same non-null and exact-type preconditions apply as for
  /// TaskState.
  /// </summary>
  private static void Write(global::Cmd.Team_Response obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(global::Cmd.Team_Response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Team_Response), obj.GetType());
    {
      int val = obj.sit_1;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.sit_2;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.sit_3;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.sit_4;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.bar;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.idle;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      global::Cmd.TeamType val = obj.type;
      // A type equal to default(TeamType) is not written. Reading a message without field 7 leaves
      // obj.type as it was.
      if(val != default(global::Cmd.TeamType)) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        // The wire number is chosen by matching each member rather than by casting the enum. For
        // example, Evil is written as header byte 0x38 (field 7, varint) followed by 0x01,
        // whatever its numeric value in C#.
        switch (val)
        {
            case global::Cmd.TeamType.Tower: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::Cmd.TeamType.Evil: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::Cmd.TeamType.Trials: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::Cmd.TeamType.Fairyland: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            // A TeamType value that is none of the four named members is reported through
            // ThrowEnumException instead of being written as a raw number.
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val); break;
        }
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads Team_Response field by field using the same lazy-creation loop. Fields 1 to 6 are plain
  /// int32 values and field 7 is translated back into TeamType.
  /// </summary>
  private static global::Cmd.Team_Response Read(global::Cmd.Team_Response obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
          }
          obj.sit_1 = reader.ReadInt32();
          continue;
        case 2:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
          }
          obj.sit_2 = reader.ReadInt32();
          continue;
        case 3:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
          }
          obj.sit_3 = reader.ReadInt32();
          continue;
        case 4:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
          }
          obj.sit_4 = reader.ReadInt32();
          continue;
        case 5:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
          }
          obj.bar = reader.ReadInt32();
          continue;
        case 6:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
          }
          obj.idle = reader.ReadInt32();
          continue;
        case 7:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
          }
          {
            // The raw int32 is read first and then mapped to a member, mirroring the mapping in
            // Write. For example, wire value 3 becomes Fairyland.
            int value = reader.ReadInt32();
            switch (value)
            {
                case 0: obj.type = global::Cmd.TeamType.Tower; break;
                case 1: obj.type = global::Cmd.TeamType.Evil; break;
                case 2: obj.type = global::Cmd.TeamType.Trials; break;
                case 3: obj.type = global::Cmd.TeamType.Fairyland; break;
                // Wire numbers outside 0 to 3 are reported through ThrowEnumException, and
                // obj.type is not assigned in that case.
                default: reader.ThrowEnumException(typeof(global::Cmd.TeamType), value); break;
            }
          }
          continue;
        default:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    if(obj == null) {
      ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Team_Response(), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes the four hero id ints of TeamData as fields 1 to 4, skipping any that are zero. An
  /// empty slot is therefore simply absent on the wire.
  /// </summary>
  private static void Write(global::Cmd.TeamData obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(global::Cmd.TeamData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.TeamData), obj.GetType());
    {
      int val = obj.heroid1;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.heroid2;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.heroid3;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.heroid4;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads TeamData fields 1 to 4 into heroid1 to heroid4, keeping any other field numbers as
  /// extension data.
  /// </summary>
  private static global::Cmd.TeamData Read(global::Cmd.TeamData obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TeamData(), reader);
          }
          obj.heroid1 = reader.ReadInt32();
          continue;
        case 2:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TeamData(), reader);
          }
          obj.heroid2 = reader.ReadInt32();
          continue;
        case 3:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TeamData(), reader);
          }
          obj.heroid3 = reader.ReadInt32();
          continue;
        case 4:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TeamData(), reader);
          }
          obj.heroid4 = reader.ReadInt32();
          continue;
        default:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TeamData(), reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    if(obj == null) {
      ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TeamData(), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes a bare TeamType as field 1. Unlike field 7 of Team_Response, the header is always
  /// written here, even for the default value.
  /// </summary>
  private static void Write(global::Cmd.TeamType obj, ProtoBuf.ProtoWriter writer) {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      switch (obj)
      {
          case global::Cmd.TeamType.Tower: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
          case global::Cmd.TeamType.Evil: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
          case global::Cmd.TeamType.Trials: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
          case global::Cmd.TeamType.Fairyland: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
          default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
      }
  }
  /// <summary>
  /// Reads one int32 directly, with no field-header loop, so the caller must have already consumed
  /// the header. The incoming obj is replaced only when the value is 0 to 3.
  /// </summary>
  private static global::Cmd.TeamType Read(global::Cmd.TeamType obj, ProtoBuf.ProtoReader reader) {
      int value = reader.ReadInt32();
      switch (value)
      {
          case 0: obj = global::Cmd.TeamType.Tower; break;
          case 1: obj = global::Cmd.TeamType.Evil; break;
          case 2: obj = global::Cmd.TeamType.Trials; break;
          case 3: obj = global::Cmd.TeamType.Fairyland; break;
          // For any other number, ThrowEnumException is called with the raw value and obj is not
          // reassigned.
          default: reader.ThrowEnumException(typeof(global::Cmd.TeamType), value);
break;
      }
    return obj;
  }
  /// <summary>
  /// Writes TemplateIdx_Request's single templateidx as field 1, or nothing but extension data when
  /// it is zero.
  /// </summary>
  private static void Write(global::Cmd.TemplateIdx_Request obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(global::Cmd.TemplateIdx_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.TemplateIdx_Request), obj.GetType());
    {
      int val = obj.templateidx;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads field 1 into templateidx. Every other field goes to extension data.
  /// </summary>
  private static global::Cmd.TemplateIdx_Request Read(global::Cmd.TemplateIdx_Request obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TemplateIdx_Request(), reader);
          }
          obj.templateidx = reader.ReadInt32();
          continue;
        default:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TemplateIdx_Request(), reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    if(obj == null) {
      ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.TemplateIdx_Request(), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes Tower_Card_Response with itemidx as field 1 and templateidx as field 2. Field numbers
  /// are per message, so templateidx uses number 2 here but 1 in TemplateIdx_Request.
  /// </summary>
  private static void Write(global::Cmd.Tower_Card_Response obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(global::Cmd.Tower_Card_Response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Tower_Card_Response), obj.GetType());
    {
      int val = obj.itemidx;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.templateidx;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads itemidx (field 1) and templateidx (field 2), with the same lazy creation and
  /// extension-data fallback as the other Read overloads.
  /// </summary>
  private static global::Cmd.Tower_Card_Response Read(global::Cmd.Tower_Card_Response obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Card_Response(), reader);
          }
          obj.itemidx = reader.ReadInt32();
          continue;
        case 2:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Card_Response(), reader);
          }
          obj.templateidx = reader.ReadInt32();
          continue;
        default:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Card_Response(), reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    if(obj == null) {
      ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Card_Response(), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes Tower_Expedition_Result: an int (field 1), two bools (fields 2 and 3), and two repeated
  /// nested HeroHPInfo lists (fields 4 and 5).
  /// </summary>
  private static void Write(global::Cmd.Tower_Expedition_Result obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(global::Cmd.Tower_Expedition_Result)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Tower_Expedition_Result), obj.GetType());
    {
      int val = obj.toweridx;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      // A bool is written only when it is true, so false and absent are the same on the wire.
      bool val = obj.diamond_open;
      if(val) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
      }
    }
    {
      bool val = obj.win;
      if(val) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
      }
    }
    {
      // A null list and an empty list both write nothing. Otherwise each element gets its own
      // field-4 header with the length-delimited (String) wire type, one entry per element in list
      // order.
      System.Collections.Generic.List<global::Cmd.HeroHPInfo> list = obj.my_hero;
      if(list != null)
      {
        foreach(global::Cmd.HeroHPInfo subItem in list) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
          // StartSubItem and EndSubItem bracket the nested HeroHPInfo so the writer can fill in
          // its length prefix. The token from StartSubItem must be passed to the matching
          // EndSubItem after the nested Write.
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
          Write(subItem, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    {
      System.Collections.Generic.List<global::Cmd.HeroHPInfo> list = obj.enemy_hero;
      if(list != null)
      {
        foreach(global::Cmd.HeroHPInfo subItem in list) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
          Write(subItem, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads Tower_Expedition_Result. Fields 4 and 5 are repeated nested messages, each consumed in
  /// an inner loop.
  /// </summary>
  private static global::Cmd.Tower_Expedition_Result Read(global::Cmd.Tower_Expedition_Result obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Expedition_Result(), reader);
          }
          obj.toweridx = reader.ReadInt32();
          continue;
        case 2:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Expedition_Result(), reader);
          }
          // ReadBoolean decodes the varint written by WriteBoolean.
          obj.diamond_open = reader.ReadBoolean();
          continue;
        case 3:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Expedition_Result(), reader);
          }
          obj.win = reader.ReadBoolean();
          continue;
        case 4:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Expedition_Result(), reader);
          }
          {
            // Takes the current my_hero list, or a new list when it is null, and appends the
            // decoded HeroHPInfo entries to that list.
            System.Collections.Generic.List<global::Cmd.HeroHPInfo> list = obj.my_hero;
            if (list == null) list = new System.Collections.Generic.List<global::Cmd.HeroHPInfo>();
            // The first header of field 4 was already consumed by the outer loop.
            // TryReadFieldHeader then takes the next header only if it is also field 4, so a run
            // of consecutive entries is read here without going back through the switch.
            do {
              // The sub-item token limits the nested Read to this entry's length prefix. Passing
              // null to Read makes it build a fresh HeroHPInfo for each entry.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              global::Cmd.HeroHPInfo item = Read((global::Cmd.HeroHPInfo)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              list.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          continue;
        case 5:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Expedition_Result(), reader);
          }
          {
            // Handles enemy_hero (field 5) the same way as my_hero: it uses the existing list or a
            // new one, and appends entries until the next header is not field 5.
            System.Collections.Generic.List<global::Cmd.HeroHPInfo> list = obj.enemy_hero;
            if (list == null) list = new System.Collections.Generic.List<global::Cmd.HeroHPInfo>();
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              global::Cmd.HeroHPInfo item = Read((global::Cmd.HeroHPInfo)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              list.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          continue;
        default:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Expedition_Result(), reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    if(obj == null) {
      ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Expedition_Result(), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes Tower_Hero_Response with herotid, level and exp as varint fields 1 to 3, skipping
  /// zeros. Negative ints are still written, taking the ten-byte form that protobuf uses for
  /// negative int32.
  /// </summary>
  private static void Write(global::Cmd.Tower_Hero_Response obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(global::Cmd.Tower_Hero_Response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Tower_Hero_Response), obj.GetType());
    {
      int val = obj.herotid;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.level;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.exp;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads herotid, level and exp from fields 1 to 3. Fields missing from the stream keep the
  /// values already on obj.
  /// </summary>
  private static global::Cmd.Tower_Hero_Response Read(global::Cmd.Tower_Hero_Response obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Hero_Response(), reader);
          }
          obj.herotid = reader.ReadInt32();
          continue;
        case 2:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Hero_Response(), reader);
          }
          obj.level = reader.ReadInt32();
          continue;
        case 3:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Hero_Response(), reader);
          }
          obj.exp = reader.ReadInt32();
          continue;
        default:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Hero_Response(), reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    if(obj == null) {
      ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Hero_Response(), reader);
    }
    return obj;
  }
  /// <summary>
  /// Writes Tower_Response's five int fields, toweridx, passnum, appraise, reset and total, as
  /// fields 1 to 5, omitting any that are zero.
  /// </summary>
  private static void Write(global::Cmd.Tower_Response obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(global::Cmd.Tower_Response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Tower_Response), obj.GetType());
    {
      int val = obj.toweridx;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.passnum;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.appraise;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.reset;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    {
      int val = obj.total;
      if(val != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the five Tower_Response fields by number, so they may arrive in any order, and keeps
  /// unknown numbers as extension data.
  /// </summary>
  private static global::Cmd.Tower_Response Read(global::Cmd.Tower_Response obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Response(), reader);
          }
          obj.toweridx = reader.ReadInt32();
          continue;
        case 2:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Response(), reader);
          }
          obj.passnum = reader.ReadInt32();
          continue;
        case 3:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Response(), reader);
          }
          obj.appraise = reader.ReadInt32();
          continue;
        case 4:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Response(), reader);
          }
          obj.reset = reader.ReadInt32();
          continue;
        case 5:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Response(), reader);
          }
          obj.total = reader.ReadInt32();
          continue;
        default:
          if(obj == null) {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Response(), reader);
          }
          reader.AppendExtensionData(obj);
          continue;
      }
    // As in every Read here, an empty message still returns a new registered Tower_Response rather
    // than null.
    if(obj == null) {
      ProtoBuf.ProtoReader.NoteObject(obj = new global::Cmd.Tower_Response(), reader);
    }
    return obj;
  }
}

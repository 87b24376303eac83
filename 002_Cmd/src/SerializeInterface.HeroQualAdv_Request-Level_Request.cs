/*
 * Serializes and deserializes a group of Cmd message types in protobuf wire format, as one part of
 * the SerializeInterface type model. Each type has a matching pair of static overloads. Write
 * checks the exact runtime type, emits every non-default scalar as a varint field, and emits each
 * element of a list as its own length-delimited sub-message by calling the element type's Write
 * overload. It then appends any preserved unknown fields. Read loops over field headers, creates
 * the target object lazily, routes each field number to its member, keeps unknown fields as
 * extension data, and returns a non-null object even for empty input. Nested types such as
 * ItemData_Response are reached through the same Write and Read overloads.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class SerializeInterface : TypeModel {
    private static void Write(global::Cmd.HeroQualAdv_Request obj, ProtoWriter writer) {
        // Only the exact declared type is accepted, because this writer knows that type's fields
        // and no others; a subclass instance makes ThrowUnexpectedSubtype throw before anything is
        // written.
        if(obj.GetType()!= typeof(Cmd.HeroQualAdv_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.HeroQualAdv_Request), obj.GetType());
        int num;
        // A zero value is skipped, so it costs no bytes and Read leaves the member at its default.
        // For example, herotid 0 writes nothing, while herotid 5 writes header field 1 with wire
        // type Variant and then the varint 5.
        if((num = obj.herotid)!=default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        List<Cmd.ItemData_Response> listValue;
        // A null list and an empty list both produce no output. Each element gets its own field-2
        // header with wire type String, meaning length-delimited, rather than one packed block.
        if((listValue = obj.list) != null) { foreach(var item in listValue) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested message so its length prefix can be
            // filled in. The token pairs the two calls, so they must nest in this order around the
            // inner Write.
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // Overload resolution sends this to the ItemData_Response writer below, which writes
            // the element's fields inside the open sub-item.
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }}
        // Fields that an earlier Read did not recognise are written back here, after the known
        // fields, so a round trip keeps them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Cmd.HeroQualAdv_Request Read(global::Cmd.HeroQualAdv_Request obj, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields are dispatched by number, so they may arrive in any order, and a repeated
        // scalar field overwrites the earlier value.
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                // The object is created only when the first field arrives, so a caller-supplied
                // obj is merged into instead of replaced. NoteObject registers the new instance
                // with the reader before its fields are filled.
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroQualAdv_Request(), reader);
                obj.herotid = reader.ReadInt32();
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroQualAdv_Request(), reader);
                List<Cmd.ItemData_Response> list = obj.list;
                if(list == null) list = new System.Collections.Generic.List<Cmd.ItemData_Response>();
                // The current field number is saved so the loop below can keep consuming a run of
                // consecutive elements that carry the same header.
                int num2 = reader.FieldNumber;
                do {
                    List<Cmd.ItemData_Response> item = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes the ItemData_Response reader create a fresh element for
                    // each entry rather than merge into an existing one.
                    var value = Read((Cmd.ItemData_Response) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    item.Add(value);
                } while(reader.TryReadFieldHeader(num2));
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroQualAdv_Request(), reader);
                // Unknown field numbers are not dropped; their raw data is attached to obj so that
                // Write can append them again later.
                reader.AppendExtensionData(obj);
                break;
        }
        // If the input held no fields at all, an instance with all-default members is still
        // created and returned, so callers never get null.
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroQualAdv_Request(), reader);
        return obj;
    }
    /// <summary>
    /// Writes two optional int fields in field-number order: herotid as 1 and tid as 2, each
    /// omitted when zero.
    /// </summary>
    private static void Write(global::Cmd.HeroTalentUp_Request obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.HeroTalentUp_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.HeroTalentUp_Request), obj.GetType());
        int num;
        if((num = obj.herotid)!=default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        // The same local is reused for each int member; every member is tested against zero on its
        // own.
        if((num = obj.tid)!=default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the two ints back by field number. Any field number other than 1 or 2 goes to
    /// extension data.
    /// </summary>
    private static global::Cmd.HeroTalentUp_Request Read(global::Cmd.HeroTalentUp_Request obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroTalentUp_Request(), reader);
                obj.herotid = reader.ReadInt32();
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroTalentUp_Request(), reader);
                obj.tid = reader.ReadInt32();
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroTalentUp_Request(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroTalentUp_Request(), reader);
        return obj;
    }
    /// <summary>
    /// Writes only lev as field 1, with the same rule that zero is omitted.
    /// </summary>
    private static void Write(global::Cmd.HeroTalentUp_Response obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.HeroTalentUp_Response)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.HeroTalentUp_Response), obj.GetType());
        int num;
        if((num = obj.lev)!=default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Cmd.HeroTalentUp_Response Read(global::Cmd.HeroTalentUp_Response obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroTalentUp_Response(), reader);
                // ReadInt32 decodes the varint written by WriteInt32, including a negative value,
                // which the writer encodes as a full-width varint.
                obj.lev = reader.ReadInt32();
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroTalentUp_Response(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.HeroTalentUp_Response(), reader);
        return obj;
    }
    /// <summary>
    /// Writes combine_idx as varint field 1 and combine_all as varint field 2, each omitted when at
    /// its default.
    /// </summary>
    private static void Write(global::Cmd.ItemCombine_Request obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.ItemCombine_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ItemCombine_Request), obj.GetType());
        int num;
        if((num = obj.combine_idx)!=default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        bool flag;
        // Only true is written, encoded as varint 1; false is the default and produces no bytes,
        // so Read leaves combine_all false.
        if((flag = obj.combine_all)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Cmd.ItemCombine_Request Read(global::Cmd.ItemCombine_Request obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemCombine_Request(), reader);
                obj.combine_idx = reader.ReadInt32();
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemCombine_Request(), reader);
                // ReadBoolean turns the varint back into a bool; the writer only ever emits true
                // here.
                obj.combine_all = reader.ReadBoolean();
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemCombine_Request(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemCombine_Request(), reader);
        return obj;
    }
    /// <summary>
    /// Writes nine int members as fields 1 through 9, each omitted when zero, followed by the
    /// repeated Eqiup_MagicValue list as field 10. This overload is also the element writer for the
    /// item lists of HeroQualAdv_Request and ItemList_Response.
    /// </summary>
    private static void Write(global::Cmd.ItemData_Response obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.ItemData_Response)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ItemData_Response), obj.GetType());
        int num;
        if((num = obj.itemidx)!=default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.templateidx)!=default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.itemnum)!=default(int)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.uid)!=default(int)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.herotid)!=default(int)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.level)!=default(int)) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.hole_1)!=default(int)) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.hole_2)!=default(int)) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.hole_3)!=default(int)) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        List<Cmd.Eqiup_MagicValue> listValue;
        // Each magic-value entry is emitted as a separate length-delimited field 10. A null or
        // empty list writes nothing.
        if((listValue = obj.list) != null) { foreach(var item in listValue) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // Overload resolution selects the Eqiup_MagicValue writer, which runs between the
            // sub-item start and end calls.
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }}
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 through 9 into the matching int members and collects field 10 entries through
    /// the Eqiup_MagicValue reader. Members whose fields are absent keep their defaults, which
    /// matches the zero-skipping in Write.
    /// </summary>
    private static global::Cmd.ItemData_Response Read(global::Cmd.ItemData_Response obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.itemidx = reader.ReadInt32();
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.templateidx = reader.ReadInt32();
                break;
            case 3:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.itemnum = reader.ReadInt32();
                break;
            case 4:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.uid = reader.ReadInt32();
                break;
            case 5:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.herotid = reader.ReadInt32();
                break;
            case 6:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.level = reader.ReadInt32();
                break;
            case 7:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.hole_1 = reader.ReadInt32();
                break;
            case 8:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.hole_2 = reader.ReadInt32();
                break;
            case 9:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                obj.hole_3 = reader.ReadInt32();
                break;
            case 10:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                List<Cmd.Eqiup_MagicValue> list = obj.list;
                if(list == null) list = new System.Collections.Generic.List<Cmd.Eqiup_MagicValue>();
                // The number 10 is kept so that adjacent field-10 entries are read in one pass of
                // the do-while loop.
                int num2 = reader.FieldNumber;
                do {
                    List<Cmd.Eqiup_MagicValue> item = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Null is passed so that each magic-value entry is created fresh by its own
                    // reader.
                    var value = Read((Cmd.Eqiup_MagicValue) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    item.Add(value);
                } while(reader.TryReadFieldHeader(num2));
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemData_Response(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the single int itemidx as field 1, omitted when zero.
    /// </summary>
    private static void Write(global::Cmd.ItemIdx_Request obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.ItemIdx_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ItemIdx_Request), obj.GetType());
        int num;
        if((num = obj.itemidx)!=default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 into itemidx; an empty input yields an instance whose itemidx is 0.
    /// </summary>
    private static global::Cmd.ItemIdx_Request Read(global::Cmd.ItemIdx_Request obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemIdx_Request(), reader);
                obj.itemidx = reader.ReadInt32();
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemIdx_Request(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemIdx_Request(), reader);
        return obj;
    }
    /// <summary>
    /// Writes a message whose only known content is the repeated item list at field 1, with each
    /// element written through the ItemData_Response writer.
    /// </summary>
    private static void Write(global::Cmd.ItemList_Response obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.ItemList_Response)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ItemList_Response), obj.GetType());
        List<Cmd.ItemData_Response> listValue;
        if((listValue = obj.list) != null) { foreach(var item in listValue) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }}
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads runs of field-1 entries through the ItemData_Response reader; any other field number
    /// becomes extension data.
    /// </summary>
    private static global::Cmd.ItemList_Response Read(global::Cmd.ItemList_Response obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemList_Response(), reader);
                List<Cmd.ItemData_Response> list = obj.list;
                if(list == null) list = new System.Collections.Generic.List<Cmd.ItemData_Response>();
                int num2 = reader.FieldNumber;
                do {
                    List<Cmd.ItemData_Response> item = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    var value = Read((Cmd.ItemData_Response) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    item.Add(value);
                } while(reader.TryReadFieldHeader(num2));
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemList_Response(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.ItemList_Response(), reader);
        return obj;
    }
    /// <summary>
    /// Writes target as field 1 and count as field 2, each skipped when zero.
    /// </summary>
    private static void Write(global::Cmd.KillAction obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.KillAction)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.KillAction), obj.GetType());
        int num;
        if((num = obj.target)!=default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        if((num = obj.count)!=default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads target and count by field number. Because absent fields keep their defaults, a message
    /// carrying only count still yields target 0.
    /// </summary>
    private static global::Cmd.KillAction Read(global::Cmd.KillAction obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KillAction(), reader);
                obj.target = reader.ReadInt32();
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KillAction(), reader);
                obj.count = reader.ReadInt32();
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KillAction(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KillAction(), reader);
        return obj;
    }
    /// <summary>
    /// Writes each KillAction in the list as a length-delimited field 1 through the KillAction
    /// writer above.
    /// </summary>
    private static void Write(global::Cmd.KillAction_List obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.KillAction_List)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.KillAction_List), obj.GetType());
        List<Cmd.KillAction> listValue;
        if((listValue = obj.list) != null) { foreach(var item in listValue) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }}
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Collects consecutive field-1 entries, each built by the KillAction reader with a null
    /// starting object.
    /// </summary>
    private static global::Cmd.KillAction_List Read(global::Cmd.KillAction_List obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KillAction_List(), reader);
                List<Cmd.KillAction> list = obj.list;
                if(list == null) list = new System.Collections.Generic.List<Cmd.KillAction>();
                int num2 = reader.FieldNumber;
                do {
                    List<Cmd.KillAction> item = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    var value = Read((Cmd.KillAction) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    item.Add(value);
                } while(reader.TryReadFieldHeader(num2));
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KillAction_List(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KillAction_List(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the TeamData list as repeated field 1, then avgfc as varint field 2 when it is
    /// non-zero. The output follows field-number order, but Read does not depend on that order.
    /// </summary>
    private static void Write(global::Cmd.KTeamData_list obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.KTeamData_list)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.KTeamData_list), obj.GetType());
        List<Cmd.TeamData> listValue;
        if((listValue = obj.list) != null) { foreach(var item in listValue) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // Overload resolution picks the TeamData writer for each team entry.
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }}
        int num;
        if((num = obj.avgfc)!=default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Handles the list and the int independently, so field 2 arriving before, between or after the
    /// field-1 entries is read the same way.
    /// </summary>
    private static global::Cmd.KTeamData_list Read(global::Cmd.KTeamData_list obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader())>0) switch(field) {
            case 1:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KTeamData_list(), reader);
                List<Cmd.TeamData> list = obj.list;
                if(list == null) list = new System.Collections.Generic.List<Cmd.TeamData>();
                int num2 = reader.FieldNumber;
                do {
                    List<Cmd.TeamData> item = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each TeamData entry is read by its own overload with a null object, so every
                    // entry is a new instance.
                    var value = Read((Cmd.TeamData) null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    item.Add(value);
                } while(reader.TryReadFieldHeader(num2));
                break;
            case 2:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KTeamData_list(), reader);
                obj.avgfc = reader.ReadInt32();
                break;
            default:
                if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KTeamData_list(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Cmd.KTeamData_list(), reader);
        return obj;
    }
    /// <summary>
    /// Writes uid as varint field 1 and the string eventTriggered as length-delimited field 2, each
    /// omitted when at its default.
    /// </summary>
    private static void Write(global::Cmd.Level_Request obj, ProtoWriter writer) {
        if(obj.GetType()!= typeof(Cmd.Level_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Level_Request), obj.GetType());
        int num;
        if((num = obj.uid)!=default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        string str;
        // Both null and the empty string are skipped, so a reader cannot tell them apart; in both
        // cases no field 2 appears.
        if((str = obj.eventTriggered)!=null && str != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // WriteString writes a length prefix followed by the string's UTF-8 bytes, as protobuf
            // defines for string fields.
            ProtoWriter.WriteString(str, writer);
        }
        // Preserved unknown fields go last, after the two known fields, as in every other writer.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}

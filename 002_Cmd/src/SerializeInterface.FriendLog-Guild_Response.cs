/*
 * Converts a group of Cmd message types to and from the protobuf wire format, as static Write and
 * Read overloads on the partial SerializeInterface type model, using protobuf-net's ProtoWriter
 * and ProtoReader. The message writers check the exact runtime type first. They emit an int field
 * only when it is non-zero and a string field only when it is non-null and non-empty. Each list
 * element is nested as a length-delimited sub-item by calling that element type's own Write, and
 * each writer ends by replaying the stored extension data. The message readers loop over field
 * headers, create the target object when the first field arrives, store unknown field numbers as
 * extension data and return a new object even when no field is present. Enum values are mapped by
 * explicit switches in both directions, and a value that matches no case goes to an enum exception
 * call.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Cmd;
public sealed partial class SerializeInterface : TypeModel {
    /// <summary>
    /// Decodes one FriendLog message from the reader's current scope. Fields 1 and 2 are strings
    /// (from_name, to_name) and fields 3 to 7 are int32 varints (from, to, time, type, val). Fields
    /// may arrive in any order. If a field number appears twice, the later value overwrites the
    /// earlier one, because every case assigns and nothing accumulates. If a non-null instance is
    /// passed in, fields are merged into it instead of into a new object.
    /// </summary>
    private static Cmd.FriendLog Read(Cmd.FriendLog instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current scope, which ends the loop. When
        // this runs as a list element, that end is the length limit set by StartSubItem in the
        // caller, not the end of the whole stream.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // text is declared once for the loop body and shared by the two string cases, since
            // each case assigns it before reading it.
            string text;
            switch (num)
            {
            case 1:
                // The object is created only when the first field arrives, and NoteObject
                // registers it with the reader. The same block is repeated in every case because
                // any field number can be the first one on the wire.
                if (instance == null)
                {
                    global::Cmd.FriendLog created = new global::Cmd.FriendLog();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // A null result from ReadString leaves from_name as it already was, so decoding
                // into an existing instance never clears it.
                text = source.ReadString();
                if (text != null)
                {
                    instance.from_name = text;
                }
                break;
            case 2:
                if (instance == null)
                {
                    global::Cmd.FriendLog created = new global::Cmd.FriendLog();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                text = source.ReadString();
                if (text != null)
                {
                    instance.to_name = text;
                }
                break;
            // Integer fields are read as plain int32 varints. A negative value takes ten bytes on
            // the wire under standard varint encoding, and it still decodes here to the same
            // negative int.
            case 3:
                int fromValue;
                if (instance == null)
                {
                    global::Cmd.FriendLog created = new global::Cmd.FriendLog();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                fromValue = source.ReadInt32();
                instance.from = fromValue;
                break;
            case 4:
                int toValue;
                if (instance == null)
                {
                    global::Cmd.FriendLog created = new global::Cmd.FriendLog();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                toValue = source.ReadInt32();
                instance.to = toValue;
                break;
            case 5:
                int timeValue;
                if (instance == null)
                {
                    global::Cmd.FriendLog created = new global::Cmd.FriendLog();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                timeValue = source.ReadInt32();
                instance.time = timeValue;
                break;
            // type is assigned straight from a raw int32 read. No enum switch runs here, so any
            // integer the stream carries is stored and no enum exception can occur.
            case 6:
                int typeValue;
                if (instance == null)
                {
                    global::Cmd.FriendLog created = new global::Cmd.FriendLog();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                typeValue = source.ReadInt32();
                instance.type = typeValue;
                break;
            case 7:
                int valValue;
                if (instance == null)
                {
                    global::Cmd.FriendLog created = new global::Cmd.FriendLog();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                valValue = source.ReadInt32();
                instance.val = valValue;
                break;
            // Unknown field numbers are not skipped. AppendExtensionData copies the raw field into
            // the instance's extension store.
            default:
                if (instance == null)
                {
                    global::Cmd.FriendLog created = new global::Cmd.FriendLog();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        // A message with no fields before the end of its scope still yields a new, registered
        // FriendLog, so the method never returns null.
        if (instance == null)
        {
            global::Cmd.FriendLog created = new global::Cmd.FriendLog();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Encodes FriendLog_List as repeated field 1, with one length-delimited entry per FriendLog. A
    /// null log_list writes no entries, which on the wire looks the same as an empty list.
    /// </summary>
    private static void Write(global::Cmd.FriendLog_List instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Exact type check: an instance whose runtime type is a subclass of FriendLog_List is
        // passed to ThrowUnexpectedSubtype, since this writer emits only the fields it lists.
        if ((object)instance.GetType() != (object)typeof(global::Cmd.FriendLog_List))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FriendLog_List), instance.GetType());
        }
        List<global::Cmd.FriendLog> list = instance.log_list;
        if (list == null)
        {
        }
        else
        {
            // Elements are written in list order, and the reader appends them in the same order.
            List<global::Cmd.FriendLog> items = list;

            using (var enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    global::Cmd.FriendLog item = enumerator.Current;
                    // This is the header for field 1 with wire type String (length-delimited), so
                    // the tag byte is (1 << 3) | 2 = 0x0A. It is written once per element, so
                    // three logs give three separate 0x0A-prefixed entries.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-delimited scope for the element, and EndSubItem
                    // closes it and settles its length prefix. The pair must stay around the
                    // nested Write, otherwise this entry's length and every byte after it would be
                    // misplaced.
                    ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Extension data gathered when this type was read is appended after the known fields, so
        // unrecognised fields come back out on the wire.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Decodes FriendLog_List. Its only known field is repeated field 1, which holds nested
    /// FriendLog messages. Any other field number goes to extension data.
    /// </summary>
    private static Cmd.FriendLog_List Read(Cmd.FriendLog_List instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (instance == null)
                {
                    global::Cmd.FriendLog_List created = new global::Cmd.FriendLog_List();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // The element list comes from log_list, and a new list is created when that
                // property is null.
                List<global::Cmd.FriendLog> list = instance.log_list;
                if (list == null)
                {
                    list = new List<global::Cmd.FriendLog>();
                }
                // FieldNumber is kept so the do/while can consume adjacent entries.
                // TryReadFieldHeader reads the next header only when it has the same number, so a
                // run of field-1 entries is handled in one pass. A run broken by another field
                // comes back into this case on a later loop turn.
                int fieldNumber = source.FieldNumber;
                do
                {
                    List<global::Cmd.FriendLog> target = list;
                    // StartSubItem reads the element's length prefix and limits the reader to that
                    // many bytes, so the nested Read stops at the element boundary. EndSubItem
                    // then restores the outer limit.
                    ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the FriendLog reader build a fresh object for each
                    // element instead of merging every entry into one object.
                    global::Cmd.FriendLog item = Read((global::Cmd.FriendLog)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    target.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (instance == null)
                {
                    global::Cmd.FriendLog_List created = new global::Cmd.FriendLog_List();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            global::Cmd.FriendLog_List created = new global::Cmd.FriendLog_List();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a FriendLogType as field 1, emitting its own varint header. QQ, KAIXIN and MBLOG map
    /// to wire values 1, 2 and 3. Any other value, such as an integer cast to the enum, goes to
    /// ThrowEnumException instead of being written as a number.
    /// </summary>
    private static void Write(Cmd.FriendLog.FriendLogType instance, ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (instance)
        {
        case global::Cmd.FriendLog.FriendLogType.QQ:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        case global::Cmd.FriendLog.FriendLogType.KAIXIN:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        case global::Cmd.FriendLog.FriendLogType.MBLOG:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
        default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
            break;
        }
    }
    /// <summary>
    /// Converts a wire int32 back to FriendLogType. It reads no field header, so the reader must
    /// already be positioned at the value. Wire values 1, 2 and 3 map back to QQ, KAIXIN and MBLOG;
    /// for example, a value of 2 gives KAIXIN.
    /// </summary>
    private static Cmd.FriendLog.FriendLogType Read(Cmd.FriendLog.FriendLogType instance, ProtoReader source)
    {
        // result starts at the enum default, and a matching case replaces it before it is
        // returned.
        Cmd.FriendLog.FriendLogType result = default(global::Cmd.FriendLog.FriendLogType);
        int value = source.ReadInt32();
        switch (value)
        {
        case 1:
            result = global::Cmd.FriendLog.FriendLogType.QQ;
            break;
        case 2:
            result = global::Cmd.FriendLog.FriendLogType.KAIXIN;
            break;
        case 3:
            result = global::Cmd.FriendLog.FriendLogType.MBLOG;
            break;
        // Every wire number other than 1, 2 and 3, including 0, is reported through the reader's
        // enum exception.
        default:
            source.ThrowEnumException(typeof(global::Cmd.FriendLog.FriendLogType), value);
            break;
        }
        return result;
    }
    /// <summary>
    /// Encodes FriendPraiseDropInfo as three optional varint fields: reward_idx (1), itemid (2) and
    /// itemnum (3).
    /// </summary>
    private static void Write(Cmd.FriendPraiseDropInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::Cmd.FriendPraiseDropInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FriendPraiseDropInfo), instance.GetType());
        }
        int rewardIdx = instance.reward_idx;
        // Zero is treated as the default and omitted, so a value of 0 produces no bytes and the
        // reader leaves the property untouched. A reward_idx of 5 is written as 0x08 0x05.
        if (rewardIdx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(rewardIdx, dest);
        }
        else
        {
        }
        int itemId = instance.itemid;
        if (itemId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemId, dest);
        }
        else
        {
        }
        int itemNum = instance.itemnum;
        if (itemNum != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemNum, dest);
        }
        else
        {
        }
        // Stored unknown fields are written after the three known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Decodes FriendPraiseDropInfo. value is shared by the three int cases because each case
    /// assigns it before storing it.
    /// </summary>
    private static Cmd.FriendPraiseDropInfo Read(Cmd.FriendPraiseDropInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int value;
            switch (num)
            {
            case 1:
                if (instance == null)
                {
                    global::Cmd.FriendPraiseDropInfo created = new global::Cmd.FriendPraiseDropInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                value = source.ReadInt32();
                instance.reward_idx = value;
                break;
            case 2:
                if (instance == null)
                {
                    global::Cmd.FriendPraiseDropInfo created = new global::Cmd.FriendPraiseDropInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                value = source.ReadInt32();
                instance.itemid = value;
                break;
            case 3:
                if (instance == null)
                {
                    global::Cmd.FriendPraiseDropInfo created = new global::Cmd.FriendPraiseDropInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                value = source.ReadInt32();
                instance.itemnum = value;
                break;
            // Unknown field numbers are copied into the instance's extension store. The Write
            // overload above replays them through ProtoWriter.AppendExtensionData, so fields this
            // model does not list survive a decode and re-encode.
            default:
                if (instance == null)
                {
                    global::Cmd.FriendPraiseDropInfo created = new global::Cmd.FriendPraiseDropInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        // An empty message still returns a new FriendPraiseDropInfo, so the list reader never adds
        // a null element.
        if (instance == null)
        {
            global::Cmd.FriendPraiseDropInfo created = new global::Cmd.FriendPraiseDropInfo();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Same layout as FriendLog_List: each FriendPraiseDropInfo becomes its own field-1
    /// length-delimited entry. Each entry is written by the FriendPraiseDropInfo overload above,
    /// inside a StartSubItem/EndSubItem pair.
    /// </summary>
    private static void Write(Cmd.FriendPraiseDropList instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::Cmd.FriendPraiseDropList))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FriendPraiseDropList), instance.GetType());
        }
        // A null drop_list emits no entries, only any extension data.
        List<global::Cmd.FriendPraiseDropInfo> list = instance.drop_list;
        if (list == null)
        {
        }
        else
        {
            List<global::Cmd.FriendPraiseDropInfo> items = list;

            using (var enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    global::Cmd.FriendPraiseDropInfo item = enumerator.Current;
                    // This is tag 0x0A again (field 1, wire type 2), written once per element.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Decodes FriendPraiseDropList. Field 1 holds the nested FriendPraiseDropInfo entries, and
    /// everything else becomes extension data.
    /// </summary>
    private static Cmd.FriendPraiseDropList Read(Cmd.FriendPraiseDropList instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (instance == null)
                {
                    global::Cmd.FriendPraiseDropList created = new global::Cmd.FriendPraiseDropList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                List<global::Cmd.FriendPraiseDropInfo> list = instance.drop_list;
                if (list == null)
                {
                    list = new List<global::Cmd.FriendPraiseDropInfo>();
                }
                // Adjacent field-1 entries are consumed by the do/while through
                // TryReadFieldHeader. A later field-1 run, after another field, comes back into
                // this case.
                int fieldNumber = source.FieldNumber;
                do
                {
                    List<global::Cmd.FriendPraiseDropInfo> target = list;
                    ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Null is passed so each entry is decoded into its own new
                    // FriendPraiseDropInfo, limited to that entry's bytes by the surrounding
                    // sub-item scope.
                    global::Cmd.FriendPraiseDropInfo item = Read((global::Cmd.FriendPraiseDropInfo)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    target.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (instance == null)
                {
                    global::Cmd.FriendPraiseDropList created = new global::Cmd.FriendPraiseDropList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            global::Cmd.FriendPraiseDropList created = new global::Cmd.FriendPraiseDropList();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Single field: targetuid as varint field 1, omitted when 0. A request with targetuid 0
    /// therefore encodes to no bytes apart from any extension data.
    /// </summary>
    private static void Write(Cmd.FriendPvPEnter_Request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::Cmd.FriendPvPEnter_Request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FriendPvPEnter_Request), instance.GetType());
        }
        // A targetuid of 300 is written as tag 0x08 followed by the two varint bytes 0xAC 0x02.
        int targetUid = instance.targetuid;
        if (targetUid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(targetUid, dest);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Decodes FriendPvPEnter_Request. If field 1 occurs twice, the last value wins.
    /// </summary>
    private static Cmd.FriendPvPEnter_Request Read(Cmd.FriendPvPEnter_Request instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (instance == null)
                {
                    global::Cmd.FriendPvPEnter_Request created = new global::Cmd.FriendPvPEnter_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                int targetUid = source.ReadInt32();
                instance.targetuid = targetUid;
                break;
            default:
                if (instance == null)
                {
                    global::Cmd.FriendPvPEnter_Request created = new global::Cmd.FriendPvPEnter_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            global::Cmd.FriendPvPEnter_Request created = new global::Cmd.FriendPvPEnter_Request();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes four varint fields in order: result (1), targetuid (2), appraise (3) and costtime
    /// (4), each omitted when zero. For example, result = 1 and costtime = 30 yield 0x08 0x01 0x20
    /// 0x1E.
    /// </summary>
    private static void Write(Cmd.FriendPvPResult_Request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::Cmd.FriendPvPResult_Request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FriendPvPResult_Request), instance.GetType());
        }
        // result is written first so the fields are emitted in ascending field-number order.
        int result = instance.result;
        if (result != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }
        else
        {
        }
        int targetUid = instance.targetuid;
        if (targetUid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(targetUid, dest);
        }
        else
        {
        }
        int appraise = instance.appraise;
        if (appraise != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(appraise, dest);
        }
        else
        {
        }
        int costTime = instance.costtime;
        if (costTime != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(costTime, dest);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes FriendPvPResult_Request. Field numbers 1 to 4 map back to result, targetuid,
    /// appraise and costtime, and value is reused by each case.
    /// </summary>
    private static Cmd.FriendPvPResult_Request Read(Cmd.FriendPvPResult_Request instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int value;
            switch (num)
            {
            case 1:
                if (instance == null)
                {
                    global::Cmd.FriendPvPResult_Request created = new global::Cmd.FriendPvPResult_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                value = source.ReadInt32();
                instance.result = value;
                break;
            case 2:
                if (instance == null)
                {
                    global::Cmd.FriendPvPResult_Request created = new global::Cmd.FriendPvPResult_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                value = source.ReadInt32();
                instance.targetuid = value;
                break;
            case 3:
                if (instance == null)
                {
                    global::Cmd.FriendPvPResult_Request created = new global::Cmd.FriendPvPResult_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                value = source.ReadInt32();
                instance.appraise = value;
                break;
            case 4:
                if (instance == null)
                {
                    global::Cmd.FriendPvPResult_Request created = new global::Cmd.FriendPvPResult_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                value = source.ReadInt32();
                instance.costtime = value;
                break;
            default:
                if (instance == null)
                {
                    global::Cmd.FriendPvPResult_Request created = new global::Cmd.FriendPvPResult_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            global::Cmd.FriendPvPResult_Request created = new global::Cmd.FriendPvPResult_Request();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Single field: ftcap as varint field 1, omitted when 0.
    /// </summary>
    private static void Write(Cmd.FtCap_Request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::Cmd.FtCap_Request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FtCap_Request), instance.GetType());
        }
        // A negative ftcap is non-zero and so is written, taking ten varint bytes.
        int ftCap = instance.ftcap;
        if (ftCap != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(ftCap, dest);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Decodes FtCap_Request. Only field 1 is known, and other numbers are kept as extension data.
    /// </summary>
    private static Cmd.FtCap_Request Read(Cmd.FtCap_Request instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (instance == null)
                {
                    global::Cmd.FtCap_Request created = new global::Cmd.FtCap_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                int ftCap = source.ReadInt32();
                instance.ftcap = ftCap;
                break;
            default:
                if (instance == null)
                {
                    global::Cmd.FtCap_Request created = new global::Cmd.FtCap_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            global::Cmd.FtCap_Request created = new global::Cmd.FtCap_Request();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes uid, x and y as varint fields 1 to 3 and rolename as string field 4. A coordinate of
    /// 0 is omitted like any other zero, so on decode the property keeps the value it had before
    /// decoding.
    /// </summary>
    private static void Write(Cmd.GameRole_Reponse instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::Cmd.GameRole_Reponse))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GameRole_Reponse), instance.GetType());
        }
        int uid = instance.uid;
        if (uid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        }
        else
        {
        }
        // x and y may be negative and are then written as ten-byte varints, because only zero is
        // skipped.
        int x = instance.x;
        if (x != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, dest);
        }
        else
        {
        }
        int y = instance.y;
        if (y != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, dest);
        }
        else
        {
        }
        // A null rolename and an empty one both write nothing, so a reader cannot tell them apart.
        // A name "abc" would be written as 0x22, the length 3, then its three UTF-8 bytes.
        string roleName = instance.rolename;
        if (roleName == null)
        {
        }
        else if (!(roleName == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(roleName, dest);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Decodes GameRole_Reponse. roleName is declared for the loop body and used only by case 4.
    /// </summary>
    private static Cmd.GameRole_Reponse Read(Cmd.GameRole_Reponse instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string roleName;
            switch (num)
            {
            case 1:
                int uidValue;
                if (instance == null)
                {
                    global::Cmd.GameRole_Reponse created = new global::Cmd.GameRole_Reponse();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                uidValue = source.ReadInt32();
                instance.uid = uidValue;
                break;
            case 2:
                int xValue;
                if (instance == null)
                {
                    global::Cmd.GameRole_Reponse created = new global::Cmd.GameRole_Reponse();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                xValue = source.ReadInt32();
                instance.x = xValue;
                break;
            case 3:
                int yValue;
                if (instance == null)
                {
                    global::Cmd.GameRole_Reponse created = new global::Cmd.GameRole_Reponse();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                yValue = source.ReadInt32();
                instance.y = yValue;
                break;
            case 4:
                if (instance == null)
                {
                    global::Cmd.GameRole_Reponse created = new global::Cmd.GameRole_Reponse();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                // A null read leaves rolename unchanged, matching the writer, which never emits a
                // null.
                roleName = source.ReadString();
                if (roleName != null)
                {
                    instance.rolename = roleName;
                }
                break;
            default:
                if (instance == null)
                {
                    global::Cmd.GameRole_Reponse created = new global::Cmd.GameRole_Reponse();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            global::Cmd.GameRole_Reponse created = new global::Cmd.GameRole_Reponse();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes uid as varint field 1 and the TeamType as field 2. The enum is turned into wire
    /// numbers 0 to 3 by an explicit switch, not by a cast.
    /// </summary>
    private static void Write(Cmd.GetTeam_Request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::Cmd.GetTeam_Request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GetTeam_Request), instance.GetType());
        }
        int uid = instance.uid;
        if (uid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        }
        else
        {
        }
        global::Cmd.TeamType type = instance.type;
        // The enum is compared with 0 before mapping, and a value whose underlying number is zero
        // is not written. Otherwise TEAM_REPORT, TEAM_ARENA, TEAM_CHALLENGE and TEAM_OTHER_SINGLE
        // become 0, 1, 2 and 3, and any other value goes to ThrowEnumException after the header
        // has been written.
        if (type != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            switch (type)
            {
            case TeamType.TEAM_REPORT:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case TeamType.TEAM_ARENA:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case TeamType.TEAM_CHALLENGE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case TeamType.TEAM_OTHER_SINGLE:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
                break;
            }
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Decodes GetTeam_Request. teamType lives outside the loop, so it keeps the last mapped value
    /// across iterations, and case 2 reassigns it on every valid read.
    /// </summary>
    private static Cmd.GetTeam_Request Read(Cmd.GetTeam_Request instance, global::ProtoBuf.ProtoReader source)
    {
        Cmd.TeamType teamType = default(global::Cmd.TeamType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int raw;
            switch (num)
            {
            case 1:
                int uidValue;
                if (instance == null)
                {
                    global::Cmd.GetTeam_Request created = new global::Cmd.GetTeam_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                uidValue = source.ReadInt32();
                instance.uid = uidValue;
                break;
            case 2:
                if (instance == null)
                {
                    global::Cmd.GetTeam_Request created = new global::Cmd.GetTeam_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                raw = source.ReadInt32();
                // Wire value 0 maps to TEAM_REPORT, 1 to TEAM_ARENA, 2 to TEAM_CHALLENGE and 3 to
                // TEAM_OTHER_SINGLE. For example, a raw 2 sets type to TEAM_CHALLENGE.
                switch (raw)
                {
                case 0:
                    teamType = global::Cmd.TeamType.TEAM_REPORT;
                    break;
                case 1:
                    teamType = global::Cmd.TeamType.TEAM_ARENA;
                    break;
                case 2:
                    teamType = global::Cmd.TeamType.TEAM_CHALLENGE;
                    break;
                case 3:
                    teamType = global::Cmd.TeamType.TEAM_OTHER_SINGLE;
                    break;
                // An unmapped number goes to the reader's enum exception before instance.type is
                // assigned.
                default:
                    source.ThrowEnumException(typeof(global::Cmd.TeamType), raw);
                    break;
                }
                Cmd.TeamType newVal = teamType;
                instance.type = newVal;
                break;
            default:
                if (instance == null)
                {
                    global::Cmd.GetTeam_Request created = new global::Cmd.GetTeam_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(created, source);
                    instance = created;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            global::Cmd.GetTeam_Request created = new global::Cmd.GetTeam_Request();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes sixteen fields numbered 1 to 16 in ascending order: three strings (2, 4 and 7) and
    /// thirteen int32 varints. An int is omitted when zero and a string when null or empty, and
    /// extension data is appended last.
    /// </summary>
    private static void Write(Cmd.Guild_Response instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::Cmd.Guild_Response))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Guild_Response), instance.GetType());
        }
        // guildidx is field 1, so a value of 7 is written as 0x08 0x07.
        int guildIdx = instance.guildidx;
        if (guildIdx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildIdx, dest);
        }
        else
        {
        }
        // A null and an empty guildname are both left off the wire, so either one reads back as
        // whatever value the decoded object already holds.
        string guildName = instance.guildname;
        if (guildName == null)
        {
        }
        else if (!(guildName == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(guildName, dest);
        }
        else
        {
        }
        // chairmanuid uses field 3 (tag 0x18), placed between the two strings so that field
        // numbers stay in ascending order.
        int chairmanUid = instance.chairmanuid;
        if (chairmanUid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(chairmanUid, dest);
        }
        else
        {
        }
        string chairmanName = instance.chairmanname;
        if (chairmanName == null)
        {
        }
        else if (!(chairmanName == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(chairmanName, dest);
        }
        else
        {
        }
        // A memnum of 0 is omitted, so a guild with no counted members sends no field 5.
        int memNum = instance.memnum;
        if (memNum != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(memNum, dest);
        }
        else
        {
        }
        int guildLv = instance.guildlv;
        if (guildLv != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildLv, dest);
        }
        else
        {
        }
        // notice is string field 7, with tag (7 << 3) | 2 = 0x3A, followed by its byte length and
        // then its UTF-8 bytes.
        string notice = instance.notice;
        if (notice == null)
        {
        }
        else if (!(notice == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(notice, dest);
        }
        else
        {
        }
        int guildRank = instance.guildrank;
        if (guildRank != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildRank, dest);
        }
        else
        {
        }
        // guildexp is field 9 with tag 0x48. Values of 128 or more take at least two varint bytes.
        int guildExp = instance.guildexp;
        if (guildExp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildExp, dest);
        }
        else
        {
        }
        // Fields 10 to 15 still fit in a one-byte tag, since 15 << 3 = 120 is below 128.
        int viceChairmanNum = instance.vicechairmannum;
        if (viceChairmanNum != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(viceChairmanNum, dest);
        }
        else
        {
        }
        int elitistNum = instance.elitistnum;
        if (elitistNum != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(elitistNum, dest);
        }
        else
        {
        }
        int convFbLv = instance.convfblv;
        if (convFbLv != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(convFbLv, dest);
        }
        else
        {
        }
        int bossLv = instance.bosslv;
        if (bossLv != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossLv, dest);
        }
        else
        {
        }
        int bossExp = instance.bossexp;
        if (bossExp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossExp, dest);
        }
        else
        {
        }
        int shopLv = instance.shoplv;
        if (shopLv != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(shopLv, dest);
        }
        else
        {
        }
        // Field 16 is the first whose tag needs two varint bytes: 16 << 3 = 128 is written as 0x80
        // 0x01, so a shopexp of 1 takes three bytes in total.
        int shopExp = instance.shopexp;
        if (shopExp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(shopExp, dest);
        }
        else
        {
        }
        // Extension data is appended after field 16, so stored unknown fields follow every known
        // field.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

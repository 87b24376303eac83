/*
 * Serializes and deserializes a set of protobuf messages through protobuf-net's ProtoWriter and
 * ProtoReader, as private static Write and Read overloads on a TypeModel subclass. The message
 * Writes check the exact runtime type and skip scalar fields left at their default (for RedPoint's
 * enum, at CHONGBAI). They write list elements as length-delimited sub-items through the element
 * type's own Write, and finish with stored extension data. The message Reads loop over field
 * headers until none remain, create the message on demand and register it with the reader.
 * Unrecognised field numbers go into extension data so a later Write emits them again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel
{
    #region Schema

    /// <summary>
    /// Writes the single int64 field 1 as a varint. A time of 0 is skipped, so a message with time
    /// 0 and no extension data encodes as zero bytes. Example: time 300 gives the header byte 0x08
    /// (field 1 shifted left three bits, with varint wire type 0), followed by AC 02.
    /// </summary>
    private static void Write(global::ChatProtocol.LoadTalk_Request message, ProtoWriter dest)
    {
        // The exact-type check makes an instance of a derived type throw instead of being written
        // with only the fields declared on LoadTalk_Request.
        if (message.GetType() != typeof(global::ChatProtocol.LoadTalk_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ChatProtocol.LoadTalk_Request), message.GetType());
        }
        if (message.time != default(long))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(message.time, dest);
        }
        // Extension data is written last. It re-emits any unknown fields that Read captured
        // through AppendExtensionData, so fields this schema does not name survive a
        // read-then-write round trip. The cast requires the message type to implement IExtensible.
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Has the same shape as LoadTalk_Request, but uid is int32. WriteInt32 under the varint wire
    /// type encodes uid 150 as 08 96 01, and it sign-extends a negative uid into a ten-byte varint.
    /// </summary>
    private static void Write(global::ChatProtocol.RoleUid_Request message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::ChatProtocol.RoleUid_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ChatProtocol.RoleUid_Request), message.GetType());
        }
        if (message.uid != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.uid, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Writes srv_time as int64 field 1. When srv_time is 0, only extension data, if there is any,
    /// reaches the output.
    /// </summary>
    private static void Write(global::ClientProtocol.HeartBeat_Response message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::ClientProtocol.HeartBeat_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientProtocol.HeartBeat_Response), message.GetType());
        }
        if (message.srv_time != default(long))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(message.srv_time, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Field 1 carries the type enum and field 2 carries the show flag. The enum field is left out
    /// when it equals CHONGBAI.
    /// </summary>
    private static void Write(global::ClientProtocol.RedPoint message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::ClientProtocol.RedPoint))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientProtocol.RedPoint), message.GetType());
        }
        if (message.type != global::ClientProtocol.RedPointType.CHONGBAI)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            global::ClientProtocol.RedPointType type1 = message.type;
            if (type1 == global::ClientProtocol.RedPointType.CHONGBAI)
            {
                ProtoWriter.WriteInt32(1, dest);
            }
            else
            {
                ProtoWriter.ThrowEnumException(dest, type1);
            }
        }
        // show is written only when true, as the header 0x10 (field 2, varint) followed by 01.
        if (message.show != default(bool))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(message.show, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Writes a bare RedPointType value under a field-1 varint header, without the type check and
    /// extension data of the message writers. CHONGBAI is sent on the wire as 1, and any other
    /// value goes to ThrowEnumException.
    /// </summary>
    private static void Write(global::ClientProtocol.RedPointType message, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (message == global::ClientProtocol.RedPointType.CHONGBAI)
        {
            ProtoWriter.WriteInt32(1, dest);
        }
        else
        {
            ProtoWriter.ThrowEnumException(dest, message);
        }
    }
    /// <summary>
    /// Writes each list element as a separate field-1 entry with wire type String
    /// (length-delimited), so the list is not packed and the wire order follows the list order. A
    /// null list and an empty list both produce no field-1 entries.
    /// </summary>
    private static void Write(global::ClientProtocol.UnlockHeroList message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::ClientProtocol.UnlockHeroList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientProtocol.UnlockHeroList), message.GetType());
        }
        if (message.list != null)
        {
            List<global::ClientProtocol.UnlockHeroStuct> list1 = message.list;
            {
                foreach (global::ClientProtocol.UnlockHeroStuct item in list1)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested Write so the writer can put
                    // the element's byte length in front of it. The token pairs the two calls
                    // around exactly one element. Example: an element with idx 5 encodes as 08 05
                    // (two bytes), so the entry becomes 0A 02 08 05.
                    SubItemToken token1 = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token1, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Writes the element type of UnlockHeroList, holding idx as int32 field 1. An idx of 0 writes
    /// nothing, so the enclosing entry carries a zero length prefix: 0A 00.
    /// </summary>
    private static void Write(global::ClientProtocol.UnlockHeroStuct message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::ClientProtocol.UnlockHeroStuct))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ClientProtocol.UnlockHeroStuct), message.GetType());
        }
        if (message.idx != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.idx, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Uses the same repeated layout as UnlockHeroList: each Achieve_Request goes out as its own
    /// length-delimited field-1 entry, in list order.
    /// </summary>
    private static void Write(global::Cmd.AchieveList_Request message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::Cmd.AchieveList_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.AchieveList_Request), message.GetType());
        }
        if (message.list != null)
        {
            List<global::Cmd.Achieve_Request> list2 = message.list;
            {
                foreach (global::Cmd.Achieve_Request item in list2)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // Example: two requests with templateidx 7 and 0 produce 0A 02 08 07 followed
                    // by 0A 00, because the second element has no fields to write.
                    SubItemToken token2 = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token2, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Writes templateidx as int32 field 1, skipping it when it is zero.
    /// </summary>
    private static void Write(global::Cmd.Achieve_Request message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::Cmd.Achieve_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Achieve_Request), message.GetType());
        }
        if (message.templateidx != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.templateidx, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Writes AchieveData elements as repeated length-delimited field-1 entries. The nested Write
    /// decides what each entry contains.
    /// </summary>
    private static void Write(global::Cmd.AchieveList message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::Cmd.AchieveList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.AchieveList), message.GetType());
        }
        if (message.list != null)
        {
            List<global::Cmd.AchieveData> list3 = message.list;
            {
                foreach (global::Cmd.AchieveData item in list3)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token3 = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token3, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Writes templateidx as field 1 and isget as field 2, each only when non-zero. Example:
    /// templateidx 3 with isget 1 encodes as 08 03 10 01; with isget 0, only 08 03 is sent.
    /// </summary>
    private static void Write(global::Cmd.AchieveData message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::Cmd.AchieveData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.AchieveData), message.GetType());
        }
        if (message.templateidx != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.templateidx, dest);
        }
        if (message.isget != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.isget, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Writes eight int32 counters as fields 1 to 8 in ascending order, skipping each one that is
    /// zero. The header bytes run 0x08, 0x10, 0x18 up to 0x40, because each is the field number
    /// shifted left three bits with wire type 0. For instance, monsternum 12 on its own encodes as
    /// 40 0C.
    /// </summary>
    private static void Write(global::Cmd.AchieveDetailData message, ProtoWriter dest)
    {
        if (message.GetType() != typeof(global::Cmd.AchieveDetailData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.AchieveDetailData), message.GetType());
        }
        if (message.logincontinuous != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.logincontinuous, dest);
        }
        if (message.logintime != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.logintime, dest);
        }
        if (message.progrdcontinuous != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.progrdcontinuous, dest);
        }
        if (message.progrdtime != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.progrdtime, dest);
        }
        if (message.compcount != default(int))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.compcount, dest);
        }
        if (message.rechargetoken != default(int))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.rechargetoken, dest);
        }
        if (message.consumetoken != default(int))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.consumetoken, dest);
        }
        if (message.monsternum != default(int))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(message.monsternum, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)message, dest);
    }
    /// <summary>
    /// Reads into the passed message, or into a new one when message is null. If field 1 appears
    /// more than once, the last int64 value read wins.
    /// </summary>
    private static global::ChatProtocol.LoadTalk_Request Read(global::ChatProtocol.LoadTalk_Request message, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number. It returns 0 at the end of the input or
        // of the current sub-item, which ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created only once a field arrives. NoteObject registers the
                    // new instance with the reader right away, before any of its fields are filled
                    // in.
                    if (message == null)
                    {
                        message = new global::ChatProtocol.LoadTalk_Request();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.time = source.ReadInt64();
                    break;
                // Unknown field numbers are copied into the message's extension data rather than
                // skipped, which is why the message must exist first. The matching Write emits
                // them again.
                default:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.LoadTalk_Request();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        // For empty input, the first ReadFieldHeader already returns 0. This step still produces a
        // new instance with no fields set, so a caller passing null never gets null back.
        if (message == null)
        {
            message = new global::ChatProtocol.LoadTalk_Request();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Reads uid as int32 from field 1. With duplicate field-1 entries, the last value is kept.
    /// </summary>
    private static global::ChatProtocol.RoleUid_Request Read(global::ChatProtocol.RoleUid_Request message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.RoleUid_Request();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.uid = source.ReadInt32();
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.RoleUid_Request();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::ChatProtocol.RoleUid_Request();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Reads srv_time as int64 from field 1. Other fields go to extension data.
    /// </summary>
    private static global::ClientProtocol.HeartBeat_Response Read(global::ClientProtocol.HeartBeat_Response message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.HeartBeat_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.srv_time = source.ReadInt64();
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.HeartBeat_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::ClientProtocol.HeartBeat_Response();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    private static global::ClientProtocol.RedPoint Read(global::ClientProtocol.RedPoint message, ProtoReader source)
    {
        // read1 starts at the enum's default and lives outside the loop. Each field-1 occurrence
        // reassigns it before it is copied into type.
        global::ClientProtocol.RedPointType read1 = default(global::ClientProtocol.RedPointType);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.RedPoint();
                        ProtoReader.NoteObject(message, source);
                    }
                    // Wire value 1 maps to CHONGBAI. Any other number is passed, together with the
                    // enum type, to ThrowEnumException. Example: the bytes 08 01 10 01 give type
                    // CHONGBAI and show true.
                    int num1 = source.ReadInt32();
                    if (num1 == 1)
                    {
                        read1 = global::ClientProtocol.RedPointType.CHONGBAI;
                    }
                    else
                    {
                        source.ThrowEnumException(typeof(global::ClientProtocol.RedPointType), num1);
                    }
                    message.type = read1;
                    break;
                case 2:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.RedPoint();
                        ProtoReader.NoteObject(message, source);
                    }
                    // show is read from field 2 as a varint boolean.
                    message.show = source.ReadBoolean();
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.RedPoint();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::ClientProtocol.RedPoint();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Reads a bare RedPointType as a single int32 at the reader's current position, with no header
    /// loop and no object creation. The raw value 1 becomes CHONGBAI, and other values go to
    /// ThrowEnumException.
    /// </summary>
    private static global::ClientProtocol.RedPointType Read(global::ClientProtocol.RedPointType message, ProtoReader source)
    {
        global::ClientProtocol.RedPointType result1 = default(global::ClientProtocol.RedPointType);
        int num1 = source.ReadInt32();
        if (num1 == 1)
        {
            result1 = global::ClientProtocol.RedPointType.CHONGBAI;
        }
        else
        {
            source.ThrowEnumException(typeof(global::ClientProtocol.RedPointType), num1);
        }
        return result1;
    }
    /// <summary>
    /// Field 1 holds repeated length-delimited UnlockHeroStuct entries. Other field numbers fall to
    /// extension data.
    /// </summary>
    private static global::ClientProtocol.UnlockHeroList Read(global::ClientProtocol.UnlockHeroList message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.UnlockHeroList();
                        ProtoReader.NoteObject(message, source);
                    }
                    global::System.Collections.Generic.List<global::ClientProtocol.UnlockHeroStuct> local1 = message.list;
                    if (local1 == null)
                    {
                        local1 = new List<global::ClientProtocol.UnlockHeroStuct>();
                    }
                    // field1 records the field number just read so the do/while can keep consuming
                    // adjacent entries with the same number. TryReadFieldHeader advances only when
                    // the next header matches; otherwise it leaves that header for the outer loop.
                    // Example: 0A 02 08 05 0A 00 reads two elements in one pass through case 1:
                    // one with idx 5 and one with no field set.
                    int field1 = source.FieldNumber;
                    do
                    {
                        List<global::ClientProtocol.UnlockHeroStuct> local2 = local1;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read's header loop stops at the element boundary.
                        // EndSubItem then checks that boundary and restores the outer limit.
                        SubItemToken token1 = ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a fresh element for every
                        // entry, including an empty 0A 00 entry.
                        global::ClientProtocol.UnlockHeroStuct local3 = Read((global::ClientProtocol.UnlockHeroStuct)null, source);
                        ProtoReader.EndSubItem(token1, source);
                        local2.Add(local3);
                    } while (source.TryReadFieldHeader(field1));
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.UnlockHeroList();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::ClientProtocol.UnlockHeroList();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Reads idx as int32 from field 1, within the bounds set by the caller's StartSubItem.
    /// </summary>
    private static global::ClientProtocol.UnlockHeroStuct Read(global::ClientProtocol.UnlockHeroStuct message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.UnlockHeroStuct();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.idx = source.ReadInt32();
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::ClientProtocol.UnlockHeroStuct();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::ClientProtocol.UnlockHeroStuct();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Reads templateidx as int32 from field 1. Anything else is kept as extension data.
    /// </summary>
    private static global::Cmd.Achieve_Request Read(global::Cmd.Achieve_Request message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::Cmd.Achieve_Request();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.templateidx = source.ReadInt32();
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::Cmd.Achieve_Request();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::Cmd.Achieve_Request();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Uses the same repeated-read loop as UnlockHeroList: runs of field-1 entries are read as
    /// length-delimited AchieveData sub-items, with one nested Read per entry.
    /// </summary>
    private static global::Cmd.AchieveList Read(global::Cmd.AchieveList message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveList();
                        ProtoReader.NoteObject(message, source);
                    }
                    global::System.Collections.Generic.List<global::Cmd.AchieveData> local1 = message.list;
                    if (local1 == null)
                    {
                        local1 = new List<global::Cmd.AchieveData>();
                    }
                    // If field-1 entries are interleaved with other fields, for example in the
                    // order 1, 2, 1, the first run ends at the field-2 header. The default case
                    // then handles that field, and case 1 runs again for the later entry.
                    int field1 = source.FieldNumber;
                    do
                    {
                        List<global::Cmd.AchieveData> local2 = local1;
                        SubItemToken token3 = ProtoReader.StartSubItem(source);
                        global::Cmd.AchieveData local3 = Read((global::Cmd.AchieveData)null, source);
                        ProtoReader.EndSubItem(token3, source);
                        local2.Add(local3);
                    } while (source.TryReadFieldHeader(field1));
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveList();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::Cmd.AchieveList();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Reads templateidx from field 1 and isget from field 2, in whatever order they arrive. A
    /// missing field leaves that member as the new or passed-in instance already holds it.
    /// </summary>
    private static global::Cmd.AchieveData Read(global::Cmd.AchieveData message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.templateidx = source.ReadInt32();
                    break;
                case 2:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.isget = source.ReadInt32();
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveData();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::Cmd.AchieveData();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Maps field numbers 1 to 8 back onto the same eight int32 counters that Write emits. Absent
    /// fields keep whatever value the instance already holds, so reading into an existing message
    /// merges values rather than resetting them.
    /// </summary>
    private static global::Cmd.AchieveDetailData Read(global::Cmd.AchieveDetailData message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.logincontinuous = source.ReadInt32();
                    break;
                case 2:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.logintime = source.ReadInt32();
                    break;
                case 3:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.progrdcontinuous = source.ReadInt32();
                    break;
                case 4:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.progrdtime = source.ReadInt32();
                    break;
                case 5:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.compcount = source.ReadInt32();
                    break;
                case 6:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.rechargetoken = source.ReadInt32();
                    break;
                case 7:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.consumetoken = source.ReadInt32();
                    break;
                case 8:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.monsternum = source.ReadInt32();
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::Cmd.AchieveDetailData();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        if (message == null)
        {
            message = new global::Cmd.AchieveDetailData();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }
    /// <summary>
    /// Reads ten fields. Fields 1, 2, 5, 6, 7, 8 and 9 are int32 values, and fields 3, 4 and 10 are
    /// strings. A single local1 variable is reused across the three string cases.
    /// </summary>
    private static global::ChatProtocol.ChatToRole_Response Read(global::ChatProtocol.ChatToRole_Response message, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.uid = source.ReadInt32();
                    break;
                case 2:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.targetuid = source.ReadInt32();
                    break;
                case 3:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    // A null string result leaves rolename unchanged instead of overwriting it
                    // with null. The same guard applies to message and guild_name below.
                    string local1 = source.ReadString();
                    if (local1 != null)
                    {
                        message.rolename = local1;
                    }
                    break;
                case 4:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    local1 = source.ReadString();
                    if (local1 != null)
                    {
                        message.message = local1;
                    }
                    break;
                case 5:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    // updatetime is read as int32, unlike the int64 time fields of
                    // LoadTalk_Request and HeartBeat_Response.
                    message.updatetime = source.ReadInt32();
                    break;
                case 6:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.mclv = source.ReadInt32();
                    break;
                case 7:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.viplv = source.ReadInt32();
                    break;
                case 8:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.avatar = source.ReadInt32();
                    break;
                case 9:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    message.guild_idx = source.ReadInt32();
                    break;
                case 10:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    local1 = source.ReadString();
                    if (local1 != null)
                    {
                        message.guild_name = local1;
                    }
                    break;
                default:
                    if (message == null)
                    {
                        message = new global::ChatProtocol.ChatToRole_Response();
                        ProtoReader.NoteObject(message, source);
                    }
                    source.AppendExtensionData((IExtensible)message);
                    break;
            }
        }
        // As in every message Read here, an input with no fields returns a new empty instance
        // rather than null.
        if (message == null)
        {
            message = new global::ChatProtocol.ChatToRole_Response();
            ProtoReader.NoteObject(message, source);
        }
        return message;
    }

    #endregion
}

/*
 * Encodes and decodes a set of Cmd messages in protocol buffer wire format, through Write and Read
 * overloads on SerializeInterface that are chosen by message type. Each Write first checks the
 * exact runtime type. It then emits only non-default fields in ascending field order and writes
 * nested messages through the matching Write overload inside a length-prefixed sub-item. It
 * finishes by appending any unknown fields held on the message. Each Read loops over field headers
 * until the reader reports zero, creates the message lazily, dispatches on the field number and
 * sends unrecognized numbers to extension data. List readers call the element type's Read with
 * null between StartSubItem and EndSubItem, so that nested call creates each element.
 */
using System;
using System.Collections.Generic;
using Cmd;


public sealed partial class SerializeInterface : ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Decodes a message whose only known field, 1, is a repeated nested Achieve_Request. The
    /// message argument may be null: the instance is then created on first use and registered with
    /// the reader through NoteObject.
    /// </summary>
    private static Cmd.AchieveList_Request Read(Cmd.AchieveList_Request message, ProtoBuf.ProtoReader reader)
    {
        // field holds the number from the current header. ReadFieldHeader returns 0 once the
        // enclosing stream or sub-item is used up, which ends the loop.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The empty then-branch matters. Any field other than 1 drops past this if/else to the
            // extension-data step below, while field 1 ends in continue and never reaches that
            // step.
            if (field != 1)
            {
            }
            else
            {
                // Creation is lazy, so nothing is allocated until a field needs it. An input with
                // no fields still gets an instance from the check after the loop.
                if (message == null)
                {
                    AchieveList_Request created = new AchieveList_Request();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // When the message already carries a list, decoded elements are appended to it.
                // Reading into an existing message therefore extends its entries rather than
                // replacing them.
                List<Cmd.Achieve_Request> list = message.list;
                if (list == null)
                {
                    list = new List<Cmd.Achieve_Request>();
                }
                // The field number is saved so the do/while can drain a run of adjacent field-1
                // entries. TryReadFieldHeader consumes the next header only when it carries that
                // same number, so a different field is left for the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<Cmd.Achieve_Request> target = list;
                    // Each entry is length-delimited. StartSubItem limits the reader to that
                    // entry's bytes, the nested Read builds the element from null, and EndSubItem
                    // restores the outer limit. For example, bytes 0A 00 yield one element with
                    // default values.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Achieve_Request item = SerializeInterface.Read((Cmd.Achieve_Request)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Reached only for unknown field numbers. The message is created here too, so the
            // skipped field has an object to be stored on.
            if (message == null)
            {
                AchieveList_Request created = new AchieveList_Request();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Copies the unrecognized field into the message's extension data, so a later Write
            // can emit it again unchanged.
            reader.AppendExtensionData(message);
        }
        // Guarantees a non-null result even for empty input, so callers never receive null from
        // this method.
        if (message == null)
        {
            AchieveList_Request created = new AchieveList_Request();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Serializes the single string field. The message must be non-null, because GetType is called
    /// on it first.
    /// </summary>
    private static void Write(Cmd.ActivationCode_Request message, ProtoBuf.ProtoWriter writer)
    {
        // This overload knows only the base type's fields, so it requires the exact type. An
        // instance of a subclass is rejected through ThrowUnexpectedSubtype instead of being
        // written partially.
        if (message.GetType() != typeof(ActivationCode_Request))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivationCode_Request), message.GetType());
        }
        string code = message.code;
        // Null and empty strings are both skipped. For example, code "AB" is written as 0A 02 41
        // 42: the header (field 1 shifted left three bits, or wire type 2), the length, then the
        // bytes.
        if (code != null && code != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(code, writer);
        }
        // Unknown fields kept from an earlier Read are written after the known ones, so they
        // survive a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Same decode shape as the list reader above, but here field 1 is a plain string. A repeated
    /// field 1 overwrites code, so the last occurrence wins.
    /// </summary>
    private static Cmd.ActivationCode_Request Read(Cmd.ActivationCode_Request message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (message == null)
                {
                    ActivationCode_Request created = new ActivationCode_Request();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                string code = reader.ReadString();
                // A null from ReadString leaves the existing value in place rather than clearing
                // code.
                if (code != null)
                {
                    message.code = code;
                }
                continue;
            }
            if (message == null)
            {
                ActivationCode_Request created = new ActivationCode_Request();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ActivationCode_Request created = new ActivationCode_Request();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes actid as field 1. A value of 0 is not written at all. For example, actid 150 is
    /// written as 08 96 01: header 0x08, then 150 as a two-byte varint with the low seven bits
    /// first.
    /// </summary>
    private static void Write(Cmd.Activity_Request message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(Activity_Request))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Activity_Request), message.GetType());
        }
        int actid = message.actid;
        // Negative values are written as well. They take ten bytes, because an int32 varint
        // sign-extends negatives to 64 bits.
        if (actid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(actid, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads actid from field 1 and routes every other number to extension data. Since Write never
    /// emits zero, a decoded actid of 0 looks the same as an absent field.
    /// </summary>
    private static Cmd.Activity_Request Read(Cmd.Activity_Request message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (message == null)
                {
                    Activity_Request created = new Activity_Request();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int actid = reader.ReadInt32();
                message.actid = actid;
                continue;
            }
            if (message == null)
            {
                Activity_Request created = new Activity_Request();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            Activity_Request created = new Activity_Request();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes four int32 fields as varints in the order 1 to 4, leaving out each one that is zero.
    /// For example, actidx 2 and updatetime 300 with the others at zero give 08 02 20 AC 02: 300
    /// splits into 0x2C with the continuation bit set, then 0x02.
    /// </summary>
    private static void Write(Cmd.ActivityData message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(ActivityData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivityData), message.GetType());
        }
        int actidx = message.actidx;
        if (actidx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(actidx, writer);
        }
        int templateidx = message.templateidx;
        if (templateidx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(templateidx, writer);
        }
        // isget uses the same zero-skipping rule, so a zero isget adds no bytes to the output.
        int isget = message.isget;
        if (isget != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(isget, writer);
        }
        int updatetime = message.updatetime;
        if (updatetime != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(updatetime, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// The nested if/else chain dispatches on the field number: 1 actidx, 2 templateidx, 3 isget, 4
    /// updatetime, anything else to extension data. Fields may arrive in any order, and a repeated
    /// number overwrites the earlier value.
    /// </summary>
    private static Cmd.ActivityData Read(Cmd.ActivityData message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            // Only this unknown-field branch ends in continue. The known-field
                            // branches leave the chain and loop back on their own.
                            if (message == null)
                            {
                                ActivityData created = new ActivityData();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.AppendExtensionData(message);
                            continue;
                        }
                        if (message == null)
                        {
                            ActivityData created = new ActivityData();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // ReadInt32 decodes the varint back to int32, so the ten-byte form that
                        // Write produces for negatives comes back as the same negative value.
                        int updatetime = reader.ReadInt32();
                        message.updatetime = updatetime;
                    }
                    else
                    {
                        if (message == null)
                        {
                            ActivityData created = new ActivityData();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        int isget = reader.ReadInt32();
                        message.isget = isget;
                    }
                }
                else
                {
                    if (message == null)
                    {
                        ActivityData created = new ActivityData();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    int templateidx = reader.ReadInt32();
                    message.templateidx = templateidx;
                }
            }
            else
            {
                if (message == null)
                {
                    ActivityData created = new ActivityData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int actidx = reader.ReadInt32();
                message.actidx = actidx;
            }
        }
        // An input with no fields yields a fresh ActivityData holding whatever defaults its
        // constructor sets.
        if (message == null)
        {
            ActivityData created = new ActivityData();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes templateidx as field 1 (varint), then mtext and rtext as fields 2 and 3
    /// (length-delimited strings that WriteString encodes as UTF-8).
    /// </summary>
    private static void Write(Cmd.ActivityInfo message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(ActivityInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivityInfo), message.GetType());
        }
        int templateidx = message.templateidx;
        if (templateidx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(templateidx, writer);
        }
        string mtext = message.mtext;
        // For example, mtext "hi" is written as 12 02 68 69. Header 0x12 is field 2 with wire type
        // 2.
        if (mtext != null && mtext != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(mtext, writer);
        }
        string rtext = message.rtext;
        if (rtext != null && rtext != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(rtext, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors Write: field 1 sets templateidx, 2 sets mtext, 3 sets rtext. A null string read
    /// keeps the prior value, and other numbers are kept as extension data.
    /// </summary>
    private static Cmd.ActivityInfo Read(Cmd.ActivityInfo message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    // The deepest test falls through for any number other than 1, 2 or 3. That
                    // includes numbers a newer sender might add, which are preserved rather than
                    // dropped.
                    if (field != 3)
                    {
                        if (message == null)
                        {
                            ActivityInfo created = new ActivityInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        reader.AppendExtensionData(message);
                        continue;
                    }
                    if (message == null)
                    {
                        ActivityInfo created = new ActivityInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    string rtext = reader.ReadString();
                    if (rtext != null)
                    {
                        message.rtext = rtext;
                    }
                }
                else
                {
                    if (message == null)
                    {
                        ActivityInfo created = new ActivityInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    string mtext = reader.ReadString();
                    if (mtext != null)
                    {
                        message.mtext = mtext;
                    }
                }
            }
            else
            {
                if (message == null)
                {
                    ActivityInfo created = new ActivityInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int templateidx = reader.ReadInt32();
                message.templateidx = templateidx;
            }
        }
        if (message == null)
        {
            ActivityInfo created = new ActivityInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes three repeated fields in order. Each NewActivityConf becomes field 1 and each
    /// NewActivityState becomes field 2, both as length-prefixed nested messages. Each
    /// history_activity_list value becomes its own field-3 varint.
    /// </summary>
    private static void Write(Cmd.ActivityInfo_Response message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(ActivityInfo_Response))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivityInfo_Response), message.GetType());
        }
        List<Cmd.NewActivityConf> activity_conf_list = message.activity_conf_list;
        if (activity_conf_list != null)
        {
            // A null list writes nothing, and so does an empty list, so the reader cannot tell the
            // two apart.
            using (List<Cmd.NewActivityConf>.Enumerator enumerator = activity_conf_list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Cmd.NewActivityConf current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem sets up the length prefix for the element, and EndSubItem fills
                    // in the length once the nested Write has finished. Elements must be non-null,
                    // because the nested Write starts by calling GetType on its argument.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        List<Cmd.NewActivityState> activity_list = message.activity_list;
        if (activity_list != null)
        {
            using (List<Cmd.NewActivityState>.Enumerator enumerator = activity_list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Cmd.NewActivityState current = enumerator.Current;
                    // Field 2 uses the same length-delimited framing as field 1. Each element's
                    // bytes are self-contained, so the reader can match them to NewActivityState
                    // by field number alone.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        List<int> history_activity_list = message.history_activity_list;
        if (history_activity_list != null)
        {
            using (List<int>.Enumerator enumerator = history_activity_list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    // Ints are written unpacked, with one header per value. For example, the list
                    // [1, 2] gives 18 01 18 02, where 0x18 is field 3 with wire type 0.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the two nested-message lists and the int list. Entries for the same field may be
    /// split by other fields; each run is gathered where it appears.
    /// </summary>
    private static Cmd.ActivityInfo_Response Read(Cmd.ActivityInfo_Response message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (message == null)
                        {
                            ActivityInfo_Response created = new ActivityInfo_Response();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        reader.AppendExtensionData(message);
                        continue;
                    }
                    if (message == null)
                    {
                        ActivityInfo_Response created = new ActivityInfo_Response();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    List<int> list = message.history_activity_list;
                    if (list == null)
                    {
                        list = new List<int>();
                    }
                    // Field 3 accepts both encodings. A varint wire type means unpacked values,
                    // one per header. Wire type String means a packed block; for example, 1A 02 01
                    // 02 holds 1 and 2.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The block's length prefix, not a count, bounds this loop. HasSubValue
                        // reports whether varint bytes remain in the sub-item, so the empty block
                        // 1A 00 adds nothing.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        // EndSubItem leaves the reader exactly at the end of the packed block,
                        // ready for the next field header.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }
                else
                {
                    if (message == null)
                    {
                        ActivityInfo_Response created = new ActivityInfo_Response();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    List<Cmd.NewActivityState> list = message.activity_list;
                    if (list == null)
                    {
                        list = new List<Cmd.NewActivityState>();
                    }
                    // Adjacent field-2 entries are read in one do/while. If a field 1 is
                    // interleaved, control returns to the outer loop, and the later field-2 run
                    // starts again here.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<Cmd.NewActivityState> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the NewActivityState Read allocate each element, so
                        // every list entry is a separate instance.
                        Cmd.NewActivityState item = SerializeInterface.Read((Cmd.NewActivityState)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (message == null)
                {
                    ActivityInfo_Response created = new ActivityInfo_Response();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                List<Cmd.NewActivityConf> list = message.activity_conf_list;
                if (list == null)
                {
                    list = new List<Cmd.NewActivityConf>();
                }
                // Field 1 entries follow the same pattern, decoding each NewActivityConf through
                // its own Read overload.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<Cmd.NewActivityConf> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Cmd.NewActivityConf item = SerializeInterface.Read((Cmd.NewActivityConf)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (message == null)
        {
            ActivityInfo_Response created = new ActivityInfo_Response();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes each ActivityData as a field-1 sub-message, with the body produced by the
    /// ActivityData Write above. An element whose fields are all zero and has no extension data
    /// still takes two bytes, 0A 00.
    /// </summary>
    private static void Write(Cmd.ActivityList message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(ActivityList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivityList), message.GetType());
        }
        List<Cmd.ActivityData> list = message.list;
        if (list != null)
        {
            using (List<Cmd.ActivityData>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ActivityData current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Same repeated-message shape as the AchieveList_Request reader. Elements are ActivityData,
    /// decoded through that type's Read inside their own length limit.
    /// </summary>
    private static Cmd.ActivityList Read(Cmd.ActivityList message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (message == null)
                {
                    ActivityList created = new ActivityList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                List<Cmd.ActivityData> list = message.list;
                if (list == null)
                {
                    list = new List<Cmd.ActivityData>();
                }
                // A run such as 0A 02 08 01 0A 00 is consumed by one pass of this do/while, giving
                // two elements: the first has actidx 1, the second has defaults.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<Cmd.ActivityData> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ActivityData item = SerializeInterface.Read((Cmd.ActivityData)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (message == null)
            {
                ActivityList created = new ActivityList();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ActivityList created = new ActivityList();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes templateidx as field 1 and title as field 2, each left out at its default. A title of
    /// "" is treated the same as null.
    /// </summary>
    private static void Write(Cmd.ActivitySimple message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(ActivitySimple))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivitySimple), message.GetType());
        }
        int templateidx = message.templateidx;
        if (templateidx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(templateidx, writer);
        }
        string title = message.title;
        if (title != null && title != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(title, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Maps field 1 to templateidx and field 2 to title. Unknown numbers go to extension data, and
    /// an empty input still returns a new instance.
    /// </summary>
    private static Cmd.ActivitySimple Read(Cmd.ActivitySimple message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (message == null)
                    {
                        ActivitySimple created = new ActivitySimple();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
                if (message == null)
                {
                    ActivitySimple created = new ActivitySimple();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // An empty string on the wire comes back as "", which Write would then omit.
                // Re-encoding such a message drops the field without changing what the reader
                // sees.
                string title = reader.ReadString();
                if (title != null)
                {
                    message.title = title;
                }
            }
            else
            {
                if (message == null)
                {
                    ActivitySimple created = new ActivitySimple();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int templateidx = reader.ReadInt32();
                message.templateidx = templateidx;
            }
        }
        if (message == null)
        {
            ActivitySimple created = new ActivitySimple();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes every ActivitySimple in list as a field-1 nested message. Elements are written in
    /// list order, which the reader preserves by appending.
    /// </summary>
    private static void Write(Cmd.ActivitySimpleList message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(ActivitySimpleList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ActivitySimpleList), message.GetType());
        }
        List<Cmd.ActivitySimple> list = message.list;
        if (list != null)
        {
            using (List<Cmd.ActivitySimple>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ActivitySimple current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes field 1 into ActivitySimple elements through the ActivitySimple Read, one
    /// length-limited sub-item each. Any other field goes to extension data.
    /// </summary>
    private static Cmd.ActivitySimpleList Read(Cmd.ActivitySimpleList message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
            }
            else
            {
                if (message == null)
                {
                    ActivitySimpleList created = new ActivitySimpleList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                List<Cmd.ActivitySimple> list = message.list;
                if (list == null)
                {
                    list = new List<Cmd.ActivitySimple>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<Cmd.ActivitySimple> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ActivitySimple item = SerializeInterface.Read((Cmd.ActivitySimple)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (message == null)
            {
                ActivitySimpleList created = new ActivitySimpleList();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ActivitySimpleList created = new ActivitySimpleList();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes type as field 1 and isself as field 2, both as varints. With type 3 and isself 1 the
    /// output is 08 03 10 01; with both zero the body is empty.
    /// </summary>
    private static void Write(Cmd.AllRanking_Request message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(AllRanking_Request))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllRanking_Request), message.GetType());
        }
        int type = message.type;
        if (type != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        }
        int isself = message.isself;
        if (isself != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(isself, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 sets type and field 2 sets isself. Because zeros are never written, both read back
    /// as 0 when absent.
    /// </summary>
    private static Cmd.AllRanking_Request Read(Cmd.AllRanking_Request message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (message == null)
                    {
                        AllRanking_Request created = new AllRanking_Request();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
                if (message == null)
                {
                    AllRanking_Request created = new AllRanking_Request();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int isself = reader.ReadInt32();
                message.isself = isself;
            }
            else
            {
                if (message == null)
                {
                    AllRanking_Request created = new AllRanking_Request();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int type = reader.ReadInt32();
                message.type = type;
            }
        }
        if (message == null)
        {
            AllRanking_Request created = new AllRanking_Request();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes seven fields numbered 1 to 7. rolename at field 5 is the only string; the rest are
    /// int32 varints skipped at zero. For example, ranking 1 and mclv 5 with everything else
    /// default give 08 01 38 05.
    /// </summary>
    private static void Write(Cmd.AllRankingData message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(AllRankingData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllRankingData), message.GetType());
        }
        int ranking = message.ranking;
        if (ranking != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(ranking, writer);
        }
        int uid = message.uid;
        if (uid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
        }
        int herotid = message.herotid;
        if (herotid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(herotid, writer);
        }
        int num = message.num;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // Field 5 with wire type 2 has header 0x2A, followed by the UTF-8 byte length and the
        // bytes.
        string rolename = message.rolename;
        if (rolename != null && rolename != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(rolename, writer);
        }
        int avatar = message.avatar;
        if (avatar != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(avatar, writer);
        }
        int mclv = message.mclv;
        if (mclv != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(mclv, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// A seven-deep chain dispatches on the field number. Each int field is read with ReadInt32 and
    /// overwrites earlier values. rolename is set only when ReadString returns non-null, and
    /// numbers outside 1 to 7 go to extension data.
    /// </summary>
    private static Cmd.AllRankingData Read(Cmd.AllRankingData message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    // Reached only when the number is none of 1 to 6. Anything
                                    // other than 7 is unknown and is kept as extension data.
                                    if (field != 7)
                                    {
                                        if (message == null)
                                        {
                                            AllRankingData created = new AllRankingData();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            message = created;
                                        }
                                        reader.AppendExtensionData(message);
                                        continue;
                                    }
                                    if (message == null)
                                    {
                                        AllRankingData created = new AllRankingData();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        message = created;
                                    }
                                    int mclv = reader.ReadInt32();
                                    message.mclv = mclv;
                                }
                                else
                                {
                                    if (message == null)
                                    {
                                        AllRankingData created = new AllRankingData();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        message = created;
                                    }
                                    int avatar = reader.ReadInt32();
                                    message.avatar = avatar;
                                }
                            }
                            else
                            {
                                if (message == null)
                                {
                                    AllRankingData created = new AllRankingData();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    message = created;
                                }
                                // Since Write skips empty names, reading "" here occurs only for
                                // input produced elsewhere. The value is still stored.
                                string rolename = reader.ReadString();
                                if (rolename != null)
                                {
                                    message.rolename = rolename;
                                }
                            }
                        }
                        else
                        {
                            if (message == null)
                            {
                                AllRankingData created = new AllRankingData();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            int num = reader.ReadInt32();
                            message.num = num;
                        }
                    }
                    else
                    {
                        if (message == null)
                        {
                            AllRankingData created = new AllRankingData();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        int herotid = reader.ReadInt32();
                        message.herotid = herotid;
                    }
                }
                else
                {
                    if (message == null)
                    {
                        AllRankingData created = new AllRankingData();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    int uid = reader.ReadInt32();
                    message.uid = uid;
                }
            }
            else
            {
                if (message == null)
                {
                    AllRankingData created = new AllRankingData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int ranking = reader.ReadInt32();
                message.ranking = ranking;
            }
        }
        // An empty sub-item, such as a list element written as 0A 00, produces a default
        // AllRankingData here rather than null.
        if (message == null)
        {
            AllRankingData created = new AllRankingData();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
}

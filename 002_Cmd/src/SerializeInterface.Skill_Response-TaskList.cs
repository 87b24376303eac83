/*
 * Serializes and deserializes a set of Cmd message types in the protobuf wire format, as static
 * Write/Read pairs on a partial protobuf-net TypeModel. Each Write rejects subtypes and writes
 * every nonzero int32 as a varint under its field number. It writes lists as repeated entries,
 * then writes any stored extension data. Each Read walks field headers until it gets 0, creates
 * its target when first needed, registers it with the reader and stores unrecognised fields as
 * extension data. Nested messages recurse through the same methods, and each
 * StartSubItem/EndSubItem pair brackets exactly one nested Write or Read.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes one Target: fields 1 to 4 are int32 scalars and field 5 repeats Target itself, so the
    /// nesting depth follows the data.
    /// </summary>
    private static void Write(Cmd.Skill_Response.Target message, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type passes; a derived instance throws before any byte is written, since
        // only this type's members are mapped below.
        if (((object)message).GetType() != typeof(Cmd.Skill_Response.Target))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Skill_Response.Target), ((object)message).GetType());
        int num = message.uid;
        // Zero is omitted, so a reader sees an absent field and leaves that member as it was. For
        // uid 5 the bytes are 0x08 0x05, the header (1 << 3) | 0 followed by the varint; a
        // negative uid is sign-extended and takes ten bytes.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = message.type;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = message.value;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = message.hitstate;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        List<Cmd.Skill_Response.Target> triggerlist = message.triggerlist;
        // A null list and an empty list both write nothing, so a reader cannot tell them apart.
        if (triggerlist != null)
        {
            foreach (Cmd.Skill_Response.Target current in triggerlist)
            {
                // Each element gets its own field-5 header with the length-delimited wire type;
                // the list is never packed because its items are messages.
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // StartSubItem opens a length-prefixed region and EndSubItem closes it with the
                // token; skipping or reordering EndSubItem would leave the prefix wrong and
                // misalign every byte after it.
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                // Recursion into this same overload writes the nested Target's own fields,
                // including its own triggerlist.
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Appended last, after the known fields, so unknown fields that Read captured are written
        // out again unchanged.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a Target into message when one is passed, or into a new instance when message is null;
    /// the recursive call passes null, so each list element is its own object.
    /// </summary>
    private static Cmd.Skill_Response.Target Read(Cmd.Skill_Response.Target message, ProtoReader reader) // Cmd.Skill_Response.Target
    {
        int field;
        // ReadFieldHeader yields 0 at the end of the current sub-item or input, which ends the
        // loop; a field number repeated in the data is handled each time it appears, and the last
        // scalar value wins.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The instance is created only when the first field arrives, and each branch
                // repeats this check because any field may come first.
                if (message == null)
                {
                    message = new Cmd.Skill_Response.Target();
                    // NoteObject registers the new instance with the reader right after creation,
                    // before any of its fields are filled.
                    ProtoReader.NoteObject(message, reader);
                }
                message.uid = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    message = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(message, reader);
                }
                message.type = reader.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (message == null)
                {
                    message = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(message, reader);
                }
                message.value = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (message == null)
                {
                    message = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(message, reader);
                }
                message.hitstate = reader.ReadInt32();
                continue;
            }
            if (field == 5)
            {
                if (message == null)
                {
                    message = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(message, reader);
                }
                List<Cmd.Skill_Response.Target> obj3 = message.triggerlist ?? new List<Cmd.Skill_Response.Target>();
                // A do-while is used because the outer loop has already consumed the first field-5
                // header. TryReadFieldHeader consumes the next header only if it is also field 5,
                // so a run of adjacent elements is read in one pass. A later non-adjacent run
                // comes back in through the outer loop.
                do
                {
                    List<Cmd.Skill_Response.Target> list = obj3;
                    // The token bounds the length-prefixed element, so the nested Read's header
                    // loop stops at the element's end instead of running into the parent's fields.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Null makes the nested Read create a fresh Target for every element.
                    Cmd.Skill_Response.Target item = Read((Cmd.Skill_Response.Target)null, reader); // Cmd.Skill_Response.Target
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(field));
                continue;
            }
            // Reached for any field number other than 1 to 5.
            if (message == null)
            {
                message = new Cmd.Skill_Response.Target();
                ProtoReader.NoteObject(message, reader);
            }
            // The unread field's bytes are kept on message, so Write can append them again later.
            reader.AppendExtensionData(message);
        }
        // Input with no fields, such as a zero-length sub-item, still yields a non-null,
        // registered instance.
        if (message == null)
        {
            message = new Cmd.Skill_Response.Target();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes SkillInfo_Response with herotid as field 1 and skill_1 to skill_6 as fields 2 to 7,
    /// so each skill's field number is its suffix plus one; skill_3 with the value 9 becomes 0x20
    /// 0x09.
    /// </summary>
    private static void Write(Cmd.SkillInfo_Response message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.SkillInfo_Response))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.SkillInfo_Response), ((object)message).GetType());
        int num = message.herotid;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = message.skill_1;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = message.skill_2;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = message.skill_3;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        int num5 = message.skill_4;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num5, writer);
        }
        int num6 = message.skill_5;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
        }
        int num7 = message.skill_6;
        if (num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num7, writer);
        }
        // Extension data follows the seven known fields, as in every Write here.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors the Write above: fields 1 to 7 map back to the same members, and any other number is
    /// kept as extension data.
    /// </summary>
    private static Cmd.SkillInfo_Response Read(Cmd.SkillInfo_Response message, ProtoReader reader) //Cmd.SkillInfo_Response
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    message = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(message, reader);
                }
                message.herotid = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    message = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(message, reader);
                }
                message.skill_1 = reader.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (message == null)
                {
                    message = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(message, reader);
                }
                message.skill_2 = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (message == null)
                {
                    message = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(message, reader);
                }
                message.skill_3 = reader.ReadInt32();
                continue;
            }
            if (field == 5)
            {
                if (message == null)
                {
                    message = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(message, reader);
                }
                message.skill_4 = reader.ReadInt32();
                continue;
            }
            if (field == 6)
            {
                if (message == null)
                {
                    message = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(message, reader);
                }
                message.skill_5 = reader.ReadInt32();
                continue;
            }
            if (field == 7)
            {
                if (message == null)
                {
                    message = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(message, reader);
                }
                message.skill_6 = reader.ReadInt32();
                continue;
            }
            if (message == null)
            {
                message = new Cmd.SkillInfo_Response();
                ProtoReader.NoteObject(message, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            message = new Cmd.SkillInfo_Response();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// StarReward carries two int32 fields, levelidx as 1 and index as 2; levelidx 3 with index 0
    /// writes only 0x08 0x03.
    /// </summary>
    private static void Write(Cmd.StarReward message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.StarReward))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StarReward), ((object)message).GetType());
        int num = message.levelidx;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = message.index;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Passing an existing StarReward merges into it: only the fields present in the input are
    /// overwritten.
    /// </summary>
    private static Cmd.StarReward Read(Cmd.StarReward message, ProtoReader reader) // Cmd.StarReward
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    message = new Cmd.StarReward();
                    ProtoReader.NoteObject(message, reader);
                }
                message.levelidx = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    message = new Cmd.StarReward();
                    ProtoReader.NoteObject(message, reader);
                }
                message.index = reader.ReadInt32();
                continue;
            }
            if (message == null)
            {
                message = new Cmd.StarReward();
                ProtoReader.NoteObject(message, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            message = new Cmd.StarReward();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// StartBcamp_Request writes type, herotid and bcampindex as fields 1, 2 and 3, each skipped at
    /// zero. An all-zero request writes only its extension data, or nothing if it has none.
    /// </summary>
    private static void Write(Cmd.StartBcamp_Request message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.StartBcamp_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StartBcamp_Request), ((object)message).GetType());
        int num = message.type;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = message.herotid;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = message.bcampindex;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Same lazy-create pattern as the other Reads; on an existing message, any of type, herotid
    /// and bcampindex absent from the input keep their prior values.
    /// </summary>
    private static Cmd.StartBcamp_Request Read(Cmd.StartBcamp_Request message, ProtoReader reader) // Cmd.StartBcamp_Request
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    message = new Cmd.StartBcamp_Request();
                    ProtoReader.NoteObject(message, reader);
                }
                message.type = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    message = new Cmd.StartBcamp_Request();
                    ProtoReader.NoteObject(message, reader);
                }
                message.herotid = reader.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (message == null)
                {
                    message = new Cmd.StartBcamp_Request();
                    ProtoReader.NoteObject(message, reader);
                }
                message.bcampindex = reader.ReadInt32();
                continue;
            }
            if (message == null)
            {
                message = new Cmd.StartBcamp_Request();
                ProtoReader.NoteObject(message, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            message = new Cmd.StartBcamp_Request();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// StoreItem_Request writes templateidx as field 1 and itemnum as field 2; it is also the
    /// element type that StoreItemList_Request nests.
    /// </summary>
    private static void Write(Cmd.StoreItem_Request message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.StoreItem_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StoreItem_Request), ((object)message).GetType());
        int num = message.templateidx;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = message.itemnum;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// The StoreItemList_Request reader calls this with null for each list element, and it ends
    /// when that element's sub-item is exhausted.
    /// </summary>
    private static Cmd.StoreItem_Request Read(Cmd.StoreItem_Request message, ProtoReader reader) //Cmd.StoreItem_Request
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    message = new Cmd.StoreItem_Request();
                    ProtoReader.NoteObject(message, reader);
                }
                message.templateidx = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    message = new Cmd.StoreItem_Request();
                    ProtoReader.NoteObject(message, reader);
                }
                message.itemnum = reader.ReadInt32();
                continue;
            }
            if (message == null)
            {
                message = new Cmd.StoreItem_Request();
                ProtoReader.NoteObject(message, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            message = new Cmd.StoreItem_Request();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Each StoreItem_Request in item_list is written as its own field-1 length-delimited entry;
    /// two items give two 0x0A headers, each followed by a length and the item's bytes.
    /// </summary>
    private static void Write(Cmd.StoreItemList_Request message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.StoreItemList_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StoreItemList_Request), ((object)message).GetType());
        List<Cmd.StoreItem_Request> item_list = message.item_list;
        if (item_list != null)
        {
            foreach (Cmd.StoreItem_Request current in item_list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The token must reach EndSubItem after the nested Write so that the length prefix
                // gets filled in.
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 collects StoreItem_Request elements. The test is inverted compared with the scalar
    /// readers: every other number is treated as unknown and continues the loop early.
    /// </summary>
    private static Cmd.StoreItemList_Request Read(Cmd.StoreItemList_Request message, ProtoReader reader) // Cmd.StoreItemList_Request
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (message == null)
                {
                    message = new Cmd.StoreItemList_Request();
                    ProtoReader.NoteObject(message, reader);
                }
                reader.AppendExtensionData(message);
                continue;
            }
            if (message == null)
            {
                message = new Cmd.StoreItemList_Request();
                ProtoReader.NoteObject(message, reader);
            }
            List<Cmd.StoreItem_Request> obj3 = message.item_list ?? new List<Cmd.StoreItem_Request>();
            // The do-while consumes adjacent field-1 entries; the outer loop has already read the
            // first header.
            do
            {
                List<Cmd.StoreItem_Request> list = obj3;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Null forces a fresh StoreItem_Request for each element rather than reusing one.
                Cmd.StoreItem_Request item = Read((Cmd.StoreItem_Request)null, reader); // Cmd.StoreItem_Request
                ProtoReader.EndSubItem(token, reader);
                list.Add(item);
            }
            while (reader.TryReadFieldHeader(field));
        }
        // With no field-1 entries and no unknown fields, a new, empty message is still returned.
        if (message == null)
        {
            message = new Cmd.StoreItemList_Request();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Task maps taskidx, type, target and value to fields 1 to 4, each omitted at zero.
    /// </summary>
    private static void Write(Cmd.Task message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.Task))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Task), ((object)message).GetType());
        int num = message.taskidx;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = message.type;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = message.target;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = message.value;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a Task, sending fields 1 to 4 to their members and other numbers to extension data.
    /// When the TaskList reader calls it, the loop ends at the end of the sub-item.
    /// </summary>
    private static Cmd.Task Read(Cmd.Task message, ProtoReader reader) // Cmd.Task
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    message = new Cmd.Task();
                    ProtoReader.NoteObject(message, reader);
                }
                message.taskidx = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    message = new Cmd.Task();
                    ProtoReader.NoteObject(message, reader);
                }
                message.type = reader.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (message == null)
                {
                    message = new Cmd.Task();
                    ProtoReader.NoteObject(message, reader);
                }
                message.target = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (message == null)
                {
                    message = new Cmd.Task();
                    ProtoReader.NoteObject(message, reader);
                }
                message.value = reader.ReadInt32();
                continue;
            }
            if (message == null)
            {
                message = new Cmd.Task();
                ProtoReader.NoteObject(message, reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            message = new Cmd.Task();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// TaskIdx has a single field, taskid as 1; a taskid of 0 writes only extension data.
    /// </summary>
    private static void Write(Cmd.TaskIdx message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.TaskIdx))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.TaskIdx), ((object)message).GetType());
        int num = message.taskid;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Single-field reader in inverted form: everything except field 1 is kept as extension data.
    /// </summary>
    private static Cmd.TaskIdx Read(Cmd.TaskIdx message, ProtoReader reader) // Cmd.TaskIdx
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (message == null)
                {
                    message = new Cmd.TaskIdx();
                    ProtoReader.NoteObject(message, reader);
                }
                reader.AppendExtensionData(message);
                continue;
            }
            if (message == null)
            {
                message = new Cmd.TaskIdx();
                ProtoReader.NoteObject(message, reader);
            }
            // Repeated field-1 entries overwrite each other, so the last taskid in the input wins.
            int value = reader.ReadInt32();
            message.taskid = value;
        }
        if (message == null)
        {
            message = new Cmd.TaskIdx();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes each TaskIdx in list as a field-1 sub-message, bracketed by its own token pair.
    /// </summary>
    private static void Write(Cmd.TaskIdxList message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.TaskIdxList))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.TaskIdxList), ((object)message).GetType());
        List<Cmd.TaskIdx> list = message.list;
        if (list != null)
        {
            foreach (Cmd.TaskIdx current in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Builds or extends a TaskIdxList; each run of field 1 is read element by element through the
    /// TaskIdx reader.
    /// </summary>
    private static Cmd.TaskIdxList Read(Cmd.TaskIdxList message, ProtoReader reader) // Cmd.TaskIdxList
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (message == null)
                {
                    message = new Cmd.TaskIdxList();
                    ProtoReader.NoteObject(message, reader);
                }
                reader.AppendExtensionData(message);
                continue;
            }
            if (message == null)
            {
                message = new Cmd.TaskIdxList();
                ProtoReader.NoteObject(message, reader);
            }
            List<Cmd.TaskIdx> obj3 = message.list ?? new List<Cmd.TaskIdx>();
            do
            {
                List<Cmd.TaskIdx> list = obj3;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Each element starts from null, so no two elements share an instance.
                Cmd.TaskIdx item = Read((Cmd.TaskIdx)null, reader); // Cmd.TaskIdx
                ProtoReader.EndSubItem(token, reader);
                list.Add(item);
            }
            while (reader.TryReadFieldHeader(field));
        }
        if (message == null)
        {
            message = new Cmd.TaskIdxList();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// TaskList writes two repeated fields: tasks as field-1 sub-messages, then finishs as field-2
    /// varints.
    /// </summary>
    private static void Write(Cmd.TaskList message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(Cmd.TaskList))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.TaskList), ((object)message).GetType());
        List<Cmd.Task> tasks = message.tasks;
        if (tasks != null)
        {
            foreach (Cmd.Task current in tasks)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // finishs is written unpacked, with one header per value: [3, 7] gives 0x10 0x03 0x10
        // 0x07. A zero element is still written, because the zero test applies only to scalar
        // fields.
        List<int> finishs = message.finishs;
        if (finishs != null)
        {
            foreach (int current2 in finishs)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(current2, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a TaskList; tasks may arrive as several runs of field 1, and finishs may arrive in
    /// either unpacked or packed form.
    /// </summary>
    private static Cmd.TaskList Read(Cmd.TaskList message, ProtoReader reader) // Cmd.TaskList
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    message = new Cmd.TaskList();
                    ProtoReader.NoteObject(message, reader);
                }
                List<Cmd.Task> obj3 = message.tasks ?? new List<Cmd.Task>();
                do
                {
                    List<Cmd.Task> list = obj3;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Cmd.Task item2 = Read((Cmd.Task)null, reader); // Cmd.Task
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item2);
                }
                while (reader.TryReadFieldHeader(field));
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    message = new Cmd.TaskList();
                    ProtoReader.NoteObject(message, reader);
                }
                List<int> finishs = message.finishs ?? new List<int>();
                // The wire type decides the layout. Variant means one header per value, read by
                // the do-while. String means a packed block of varints under a single header.
                if (reader.WireType != WireType.String)
                {
                    do
                    {
                        finishs.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(field));
                }
                else
                {
                    // For a packed block such as 0x12 0x02 0x03 0x07, the token bounds the two
                    // payload bytes and the loop below reads 3 and then 7.
                    SubItemToken token2 = ProtoReader.StartSubItem(reader);
                    // HasSubValue stays true while bytes remain inside the packed block, so an
                    // empty block adds no values.
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        int item = reader.ReadInt32();
                        finishs.Add(item);
                    }
                    ProtoReader.EndSubItem(token2, reader);
                }
                continue;
            }
            if (message == null)
            {
                message = new Cmd.TaskList();
                ProtoReader.NoteObject(message, reader);
            }
            // Fields other than 1 and 2 are kept as extension data.
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            message = new Cmd.TaskList();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
}

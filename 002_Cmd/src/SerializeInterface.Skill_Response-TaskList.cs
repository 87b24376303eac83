#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : ProtoBuf.Meta.TypeModel
{
    private static void Write(Cmd.Skill_Response.Target a, ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is accepted, and a derived instance throws, because this method
        // writes only this type's own fields.
        if (((object)a).GetType() != typeof(Cmd.Skill_Response.Target))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Skill_Response.Target), ((object)a).GetType());
        int num = a.uid;
        // Zero is never written, so a field left at 0 costs no bytes, and a reader sees no header
        // and leaves the member as constructed. Negative values are still written. As int32
        // varints they take 10 bytes each (e.g. -1), while 1 takes one byte.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        int num2 = a.type;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        int num3 = a.value;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
        }
        int num4 = a.hitstate;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(num4, b);
        }
        List<Cmd.Skill_Response.Target> triggerlist = a.triggerlist;
        if (triggerlist != null)
        {
            foreach (Cmd.Skill_Response.Target current in triggerlist)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                // StartSubItem and EndSubItem wrap each nested Target in a length prefix. The
                // token must be closed before the next entry's header is written, because the
                // prefix is sized from what was written in between.
                SubItemToken token = ProtoWriter.StartSubItem(current, b);
                Write(current, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // Extension data captured at read time is written after the known fields, so unknown
        // fields survive a read-then-write pass.
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Target is recursive: field 5 holds nested Targets, so reading goes as deep as the input
    /// nests them.
    /// </summary>
    private static Cmd.Skill_Response.Target Read(Cmd.Skill_Response.Target a, ProtoReader b) // Cmd.Skill_Response.Target
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the current
        // sub-item when called inside one. Fields may come in any order. A scalar field that
        // appears twice is simply assigned again, so the last value wins.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The object is created only when the first field arrives, so a caller-supplied
                // instance is filled in rather than replaced. NoteObject registers the new
                // instance with the reader right after creation, before anything else is read into
                // it.
                if (a == null)
                {
                    a = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(a, b);
                }
                a.uid = b.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (a == null)
                {
                    a = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(a, b);
                }
                a.type = b.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (a == null)
                {
                    a = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(a, b);
                }
                a.value = b.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (a == null)
                {
                    a = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(a, b);
                }
                a.hitstate = b.ReadInt32();
                continue;
            }
            if (field == 5)
            {
                if (a == null)
                {
                    a = new Cmd.Skill_Response.Target();
                    ProtoReader.NoteObject(a, b);
                }
                List<Cmd.Skill_Response.Target> obj3 = a.triggerlist ?? new List<Cmd.Skill_Response.Target>();
                // Adjacent field-5 entries are read in one do/while. TryReadFieldHeader takes the
                // next header only when it matches field; otherwise it leaves that header for the
                // outer loop.
                do
                {
                    List<Cmd.Skill_Response.Target> list = obj3;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // Passing null makes the nested Read build a fresh Target for each entry.
                    // Between StartSubItem and EndSubItem, the nested ReadFieldHeader returns 0 at
                    // the end of this entry's length prefix, not at the end of the outer message.
                    Cmd.Skill_Response.Target item = Read((Cmd.Skill_Response.Target)null, b); // Cmd.Skill_Response.Target
                    ProtoReader.EndSubItem(token, b);
                    list.Add(item);
                }
                while (b.TryReadFieldHeader(field));
                continue;
            }
            // Any field number not handled above is stored as extension data on the object instead
            // of being discarded.
            if (a == null)
            {
                a = new Cmd.Skill_Response.Target();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        // An input with no fields still yields a new instance, so a call with a null argument
        // never returns null.
        if (a == null)
        {
            a = new Cmd.Skill_Response.Target();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Hero skill slots: herotid goes in field 1 and skill_1 to skill_6 in fields 2 to 7. A slot
    /// holding 0 is omitted from the output.
    /// </summary>
    private static void Write(Cmd.SkillInfo_Response a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.SkillInfo_Response))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.SkillInfo_Response), ((object)a).GetType());
        int num = a.herotid;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        int num2 = a.skill_1;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        int num3 = a.skill_2;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
        }
        int num4 = a.skill_3;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(num4, b);
        }
        int num5 = a.skill_4;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(num5, b);
        }
        int num6 = a.skill_5;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(num6, b);
        }
        int num7 = a.skill_6;
        if (num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(num7, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Field numbers must stay in step with Write above: skill_n is field n+1, e.g. skill_6 is
    /// field 7.
    /// </summary>
    private static Cmd.SkillInfo_Response Read(Cmd.SkillInfo_Response a, ProtoReader b) //Cmd.SkillInfo_Response
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null)
                {
                    a = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(a, b);
                }
                a.herotid = b.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (a == null)
                {
                    a = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(a, b);
                }
                a.skill_1 = b.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (a == null)
                {
                    a = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(a, b);
                }
                a.skill_2 = b.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (a == null)
                {
                    a = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(a, b);
                }
                a.skill_3 = b.ReadInt32();
                continue;
            }
            if (field == 5)
            {
                if (a == null)
                {
                    a = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(a, b);
                }
                a.skill_4 = b.ReadInt32();
                continue;
            }
            if (field == 6)
            {
                if (a == null)
                {
                    a = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(a, b);
                }
                a.skill_5 = b.ReadInt32();
                continue;
            }
            if (field == 7)
            {
                if (a == null)
                {
                    a = new Cmd.SkillInfo_Response();
                    ProtoReader.NoteObject(a, b);
                }
                a.skill_6 = b.ReadInt32();
                continue;
            }
            if (a == null)
            {
                a = new Cmd.SkillInfo_Response();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new Cmd.SkillInfo_Response();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(Cmd.StarReward a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.StarReward))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StarReward), ((object)a).GetType());
        int num = a.levelidx;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        int num2 = a.index;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// levelidx is field 1 and index is field 2. A message with both at 0 reads back as an instance
    /// with no fields set.
    /// </summary>
    private static Cmd.StarReward Read(Cmd.StarReward a, ProtoReader b) // Cmd.StarReward
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null)
                {
                    a = new Cmd.StarReward();
                    ProtoReader.NoteObject(a, b);
                }
                a.levelidx = b.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (a == null)
                {
                    a = new Cmd.StarReward();
                    ProtoReader.NoteObject(a, b);
                }
                a.index = b.ReadInt32();
                continue;
            }
            if (a == null)
            {
                a = new Cmd.StarReward();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new Cmd.StarReward();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(Cmd.StartBcamp_Request a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.StartBcamp_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StartBcamp_Request), ((object)a).GetType());
        int num = a.type;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        int num2 = a.herotid;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        int num3 = a.bcampindex;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Cmd.StartBcamp_Request Read(Cmd.StartBcamp_Request a, ProtoReader b) // Cmd.StartBcamp_Request
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null)
                {
                    a = new Cmd.StartBcamp_Request();
                    ProtoReader.NoteObject(a, b);
                }
                a.type = b.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (a == null)
                {
                    a = new Cmd.StartBcamp_Request();
                    ProtoReader.NoteObject(a, b);
                }
                a.herotid = b.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (a == null)
                {
                    a = new Cmd.StartBcamp_Request();
                    ProtoReader.NoteObject(a, b);
                }
                a.bcampindex = b.ReadInt32();
                continue;
            }
            if (a == null)
            {
                a = new Cmd.StartBcamp_Request();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new Cmd.StartBcamp_Request();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// templateidx is field 1 and itemnum is field 2. Each of these becomes one entry of
    /// StoreItemList_Request.item_list when sent in a list.
    /// </summary>
    private static void Write(Cmd.StoreItem_Request a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.StoreItem_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StoreItem_Request), ((object)a).GetType());
        int num = a.templateidx;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        int num2 = a.itemnum;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Cmd.StoreItem_Request Read(Cmd.StoreItem_Request a, ProtoReader b) //Cmd.StoreItem_Request
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null)
                {
                    a = new Cmd.StoreItem_Request();
                    ProtoReader.NoteObject(a, b);
                }
                a.templateidx = b.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (a == null)
                {
                    a = new Cmd.StoreItem_Request();
                    ProtoReader.NoteObject(a, b);
                }
                a.itemnum = b.ReadInt32();
                continue;
            }
            if (a == null)
            {
                a = new Cmd.StoreItem_Request();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new Cmd.StoreItem_Request();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// item_list entries are written in list order, each as its own field-1 length-delimited
    /// sub-message. An empty or null list writes no field 1 at all, so the two cases look the same
    /// on the wire.
    /// </summary>
    private static void Write(Cmd.StoreItemList_Request a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.StoreItemList_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.StoreItemList_Request), ((object)a).GetType());
        List<Cmd.StoreItem_Request> item_list = a.item_list;
        if (item_list != null)
        {
            foreach (Cmd.StoreItem_Request current in item_list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(current, b);
                Write(current, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Cmd.StoreItemList_Request Read(Cmd.StoreItemList_Request a, ProtoReader b) // Cmd.StoreItemList_Request
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            // Every field number except 1 goes to extension data. Field 1 repeats, with one
            // StoreItem_Request per entry.
            if (field != 1)
            {
                if (a == null)
                {
                    a = new Cmd.StoreItemList_Request();
                    ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
                continue;
            }
            if (a == null)
            {
                a = new Cmd.StoreItemList_Request();
                ProtoReader.NoteObject(a, b);
            }
            List<Cmd.StoreItem_Request> obj3 = a.item_list ?? new List<Cmd.StoreItem_Request>();
            do
            {
                List<Cmd.StoreItem_Request> list = obj3;
                SubItemToken token = ProtoReader.StartSubItem(b);
                // Each entry is read by the StoreItem_Request overload with null, so every entry
                // is a new object even if a caller passed an instance in.
                Cmd.StoreItem_Request item = Read((Cmd.StoreItem_Request)null, b); // Cmd.StoreItem_Request
                ProtoReader.EndSubItem(token, b);
                list.Add(item);
            }
            while (b.TryReadFieldHeader(field));
        }
        if (a == null)
        {
            a = new Cmd.StoreItemList_Request();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Task carries four varint fields: taskidx, type, target and value, numbered 1 to 4 in that
    /// order.
    /// </summary>
    private static void Write(Cmd.Task a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.Task))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Task), ((object)a).GetType());
        int num = a.taskidx;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        int num2 = a.type;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        int num3 = a.target;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
        }
        int num4 = a.value;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(num4, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Cmd.Task Read(Cmd.Task a, ProtoReader b) // Cmd.Task
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null)
                {
                    a = new Cmd.Task();
                    ProtoReader.NoteObject(a, b);
                }
                a.taskidx = b.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (a == null)
                {
                    a = new Cmd.Task();
                    ProtoReader.NoteObject(a, b);
                }
                a.type = b.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (a == null)
                {
                    a = new Cmd.Task();
                    ProtoReader.NoteObject(a, b);
                }
                a.target = b.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (a == null)
                {
                    a = new Cmd.Task();
                    ProtoReader.NoteObject(a, b);
                }
                a.value = b.ReadInt32();
                continue;
            }
            if (a == null)
            {
                a = new Cmd.Task();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new Cmd.Task();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(Cmd.TaskIdx a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.TaskIdx))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.TaskIdx), ((object)a).GetType());
        int num = a.taskid;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(num, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Cmd.TaskIdx Read(Cmd.TaskIdx a, ProtoReader b) // Cmd.TaskIdx
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            // Only field 1 is known here. A second field 1 in the same message overwrites taskid.
            if (field != 1)
            {
                if (a == null)
                {
                    a = new Cmd.TaskIdx();
                    ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
                continue;
            }
            if (a == null)
            {
                a = new Cmd.TaskIdx();
                ProtoReader.NoteObject(a, b);
            }
            int value = b.ReadInt32();
            a.taskid = value;
        }
        if (a == null)
        {
            a = new Cmd.TaskIdx();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    /// <summary>
    /// Each TaskIdx is written as a length-delimited sub-message under field 1, so even a single
    /// taskid of 0 still costs a header and a zero length prefix.
    /// </summary>
    private static void Write(Cmd.TaskIdxList a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.TaskIdxList))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.TaskIdxList), ((object)a).GetType());
        List<Cmd.TaskIdx> list = a.list;
        if (list != null)
        {
            foreach (Cmd.TaskIdx current in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(current, b);
                Write(current, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Cmd.TaskIdxList Read(Cmd.TaskIdxList a, ProtoReader b) // Cmd.TaskIdxList
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (a == null)
                {
                    a = new Cmd.TaskIdxList();
                    ProtoReader.NoteObject(a, b);
                }
                b.AppendExtensionData(a);
                continue;
            }
            if (a == null)
            {
                a = new Cmd.TaskIdxList();
                ProtoReader.NoteObject(a, b);
            }
            List<Cmd.TaskIdx> obj3 = a.list ?? new List<Cmd.TaskIdx>();
            do
            {
                List<Cmd.TaskIdx> list = obj3;
                SubItemToken token = ProtoReader.StartSubItem(b);
                Cmd.TaskIdx item = Read((Cmd.TaskIdx)null, b); // Cmd.TaskIdx
                ProtoReader.EndSubItem(token, b);
                list.Add(item);
            }
            while (b.TryReadFieldHeader(field));
        }
        if (a == null)
        {
            a = new Cmd.TaskIdxList();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

    private static void Write(Cmd.TaskList a, ProtoBuf.ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(Cmd.TaskList))
            TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.TaskList), ((object)a).GetType());
        List<Cmd.Task> tasks = a.tasks;
        if (tasks != null)
        {
            foreach (Cmd.Task current in tasks)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(current, b);
                Write(current, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        // finishs is written unpacked: one field-2 header and one varint per entry, so three
        // entries cost three headers. The reader below also takes the packed form.
        List<int> finishs = a.finishs;
        if (finishs != null)
        {
            foreach (int current2 in finishs)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteInt32(current2, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static Cmd.TaskList Read(Cmd.TaskList a, ProtoReader b) // Cmd.TaskList
    {
        int field;
        while ((field = b.ReadFieldHeader()) > 0)
        {
            // Field 1 holds the Task entries, read one sub-message at a time through the Task
            // overload.
            if (field == 1)
            {
                if (a == null)
                {
                    a = new Cmd.TaskList();
                    ProtoReader.NoteObject(a, b);
                }
                List<Cmd.Task> obj3 = a.tasks ?? new List<Cmd.Task>();
                do
                {
                    List<Cmd.Task> list = obj3;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    Cmd.Task item2 = Read((Cmd.Task)null, b); // Cmd.Task
                    ProtoReader.EndSubItem(token, b);
                    list.Add(item2);
                }
                while (b.TryReadFieldHeader(field));
                continue;
            }
            if (field == 2)
            {
                if (a == null)
                {
                    a = new Cmd.TaskList();
                    ProtoReader.NoteObject(a, b);
                }
                List<int> finishs = a.finishs ?? new List<int>();
                // Repeated ints can arrive packed or unpacked. Write above always emits one varint
                // per entry under field 2, but a packed run (one length-delimited block of
                // varints, wire type String) is also valid protobuf for this field, so both forms
                // are accepted and both feed the same list.
                if (b.WireType != WireType.String)
                {
                    // For the unpacked form, each pass reads one varint. TryReadFieldHeader then
                    // consumes the next header only if it is also field 2, so a run of adjacent
                    // entries is read here in one go, and any other header is left for
                    // ReadFieldHeader at the top of the outer loop.
                    do
                    {
                        finishs.Add(b.ReadInt32());
                    }
                    while (b.TryReadFieldHeader(field));
                }
                else
                {
                    SubItemToken token2 = ProtoReader.StartSubItem(b);
                    // HasSubValue stays true until the packed block's length is used up. An empty
                    // block adds nothing.
                    while (ProtoReader.HasSubValue(WireType.Variant, b))
                    {
                        int item = b.ReadInt32();
                        finishs.Add(item);
                    }
                    ProtoReader.EndSubItem(token2, b);
                }
                continue;
            }
            if (a == null)
            {
                a = new Cmd.TaskList();
                ProtoReader.NoteObject(a, b);
            }
            b.AppendExtensionData(a);
        }
        if (a == null)
        {
            a = new Cmd.TaskList();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
}

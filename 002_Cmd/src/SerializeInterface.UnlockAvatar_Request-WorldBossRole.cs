/*
 * Reads and writes seven Cmd message types in protocol-buffer wire format, with one Write and one
 * Read method per type inside the SerializeInterface type model. Each Write first rejects any
 * object whose runtime type is not exactly the expected one. It then emits each non-zero int
 * member as a varint under its field number, writes every element of the one repeated field, and
 * finally appends any stored unknown fields. Each Read loops over field headers until none remain.
 * It creates the target object only when the caller passed null, registers that new object with
 * the reader, and keeps unrecognised fields as extension data so a later Write sends them again.
 * GetKeyImpl maps a CLR type to the integer key this model knows it by, or -1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Emits avatar as field 1 only when it is non-zero, so a zero avatar and a missing one look
    /// the same to the reader. For example, avatar 5 becomes the bytes 0x08 0x05: the header (field
    /// 1 shifted left three bits, plus wire type 0 for varint) followed by the value.
    /// </summary>
    private static void Write(Cmd.UnlockAvatar_Request value, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check: an instance of a subclass throws here instead of being written with
        // only the base members, because this method writes no members beyond the ones listed
        // below.
        if (value.GetType() != typeof(Cmd.UnlockAvatar_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.UnlockAvatar_Request), value.GetType());
        int avatar = value.avatar;
        if (avatar != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(avatar, writer);
        }
        // Writes back, after the known fields, whatever fields Read stored as extension data, so
        // fields this model does not recognise survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// value is the object to merge into, and a new one is made only if value is null. Fields
    /// absent from the stream leave the object's current members untouched. If field 1 appears more
    /// than once, each occurrence overwrites the last, so the final one wins.
    /// </summary>
    private static Cmd.UnlockAvatar_Request Read(Cmd.UnlockAvatar_Request value, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // length-limited sub-item, which ends the loop. Each pass consumes exactly one field.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    // The null check is repeated in every case, before the fallback and after the
                    // loop, because whichever path first needs the object has to create it.
                    if (value == null)
                    {
                        value = new Cmd.UnlockAvatar_Request();
                        // Registers the freshly created instance with the reader right after
                        // construction, which protobuf-net uses for reference tracking of objects
                        // being deserialised.
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.avatar = reader.ReadInt32();
                    // continue returns to the loop head and skips the extension-data fallback
                    // below, which runs only for field numbers no case matched.
                    continue;
                }
            }
            // Unknown field number: the object is still created so the raw field has somewhere to
            // be stored.
            if (value == null)
            {
                value = new Cmd.UnlockAvatar_Request();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            // Consumes the unrecognised field from the stream and keeps its bytes in the object's
            // extension store, which Write later replays through AppendExtensionData.
            reader.AppendExtensionData(value);
        }
        // A message with no fields at all still yields a new instance, so the method returns an
        // object whenever it completes.
        if (value == null)
        {
            value = new Cmd.UnlockAvatar_Request();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Same pattern as UnlockAvatar_Request, with bcampindex as field 1. An index of 0 is not
    /// written, and a fresh object then reads it back as 0.
    /// </summary>
    private static void Write(Cmd.UnlockBcamp_Request value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(Cmd.UnlockBcamp_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.UnlockBcamp_Request), value.GetType());
        int bcampindex = value.bcampindex;
        if (bcampindex != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bcampindex, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Merges field 1 into bcampindex and sends every other field number to extension data,
    /// following the same lazy-creation rules as the Read above.
    /// </summary>
    private static Cmd.UnlockBcamp_Request Read(Cmd.UnlockBcamp_Request value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new Cmd.UnlockBcamp_Request();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.bcampindex = reader.ReadInt32();
                    continue;
                }
            }
            if (value == null)
            {
                value = new Cmd.UnlockBcamp_Request();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Cmd.UnlockBcamp_Request();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes the scalars energycount, updatetime, diggoldcount and diggoldtime as fields 1, 2, 4
    /// and 5 when non-zero, and reward_list as field 3 between them, so the output stays in
    /// ascending field-number order.
    /// </summary>
    private static void Write(Cmd.VIPData value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(Cmd.VIPData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.VIPData), value.GetType());
        int energycount = value.energycount;
        if (energycount != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(energycount, writer);
        }
        int updatetime = value.updatetime;
        if (updatetime != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(updatetime, writer);
        }
        // A null list writes nothing. Each element, zero included, gets its own header (the
        // unpacked encoding), so the list [7, 0] becomes 0x18 0x07 0x18 0x00, where 0x18 is field
        // 3 with the varint wire type.
        List<int> rewardList = value.reward_list;
        if (rewardList != null)
        {
            foreach (int reward in rewardList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reward, writer);
            }
        }
        int diggoldcount = value.diggoldcount;
        if (diggoldcount != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(diggoldcount, writer);
        }
        int diggoldtime = value.diggoldtime;
        if (diggoldtime != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(diggoldtime, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Besides the four scalar fields, this Read accepts reward_list in either repeated-field
    /// encoding. Unknown fields go to extension data as in the other Read methods.
    /// </summary>
    private static Cmd.VIPData Read(Cmd.VIPData value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new Cmd.VIPData();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.energycount = reader.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new Cmd.VIPData();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.updatetime = reader.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new Cmd.VIPData();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Uses the object's existing list when there is one, or makes a new one when
                    // it is null, before any element is read.
                    List<int> rewardList = value.reward_list;
                    if (rewardList == null)
                    {
                        rewardList = new List<int>();
                    }
                    // A repeated int may arrive unpacked, with one varint after each header, or
                    // packed, as a single length-delimited block of varints announced with wire
                    // type String. Both forms are accepted, whichever form Write uses.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // Remembers this field number so the loop below keeps reading only while
                        // the next header repeats it.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            rewardList.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem limits reading to the block's declared length. HasSubValue
                        // turns false at that limit. EndSubItem must then receive the same token
                        // to restore the outer limit, and skipping it would leave the reader
                        // confined to the block.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            rewardList.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        value = new Cmd.VIPData();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.diggoldcount = reader.ReadInt32();
                    continue;
                }
                case 5:
                {
                    if (value == null)
                    {
                        value = new Cmd.VIPData();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.diggoldtime = reader.ReadInt32();
                    continue;
                }
            }
            if (value == null)
            {
                value = new Cmd.VIPData();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Cmd.VIPData();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// reward_index follows the single-field pattern: it is field 1 and is skipped when zero.
    /// </summary>
    private static void Write(Cmd.VIPReward_Request value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(Cmd.VIPReward_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.VIPReward_Request), value.GetType());
        int rewardIndex = value.reward_index;
        if (rewardIndex != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rewardIndex, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads field 1 into reward_index. Other field numbers are stored as extension data, and a
    /// null value is replaced by a new instance.
    /// </summary>
    private static Cmd.VIPReward_Request Read(Cmd.VIPReward_Request value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new Cmd.VIPReward_Request();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.reward_index = reader.ReadInt32();
                    continue;
                }
            }
            if (value == null)
            {
                value = new Cmd.VIPReward_Request();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Cmd.VIPReward_Request();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// heroidx, onitem and downitem are written as fields 1 to 3, and each zero member is left out.
    /// A request with only downitem set therefore writes just field 3, starting with header byte
    /// 0x18.
    /// </summary>
    private static void Write(Cmd.WearItem_Request value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(Cmd.WearItem_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.WearItem_Request), value.GetType());
        int heroidx = value.heroidx;
        if (heroidx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(heroidx, writer);
        }
        int onitem = value.onitem;
        if (onitem != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(onitem, writer);
        }
        int downitem = value.downitem;
        if (downitem != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(downitem, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// The three fields may arrive in any order and any subset. Each case overwrites only its own
    /// member, so missing fields keep the values already in the passed object.
    /// </summary>
    private static Cmd.WearItem_Request Read(Cmd.WearItem_Request value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new Cmd.WearItem_Request();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.heroidx = reader.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new Cmd.WearItem_Request();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.onitem = reader.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new Cmd.WearItem_Request();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.downitem = reader.ReadInt32();
                    continue;
                }
            }
            if (value == null)
            {
                value = new Cmd.WearItem_Request();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Cmd.WearItem_Request();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes templateidx, toweridx, starttime, endtime, defaulthp, currenthp and currentlv as
    /// fields 1 to 7, each only when non-zero. Under the protobuf int32 rule, a negative member is
    /// written as a ten-byte varint.
    /// </summary>
    private static void Write(Cmd.WorldBossInfo value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(Cmd.WorldBossInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.WorldBossInfo), value.GetType());
        int templateidx = value.templateidx;
        if (templateidx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(templateidx, writer);
        }
        int toweridx = value.toweridx;
        if (toweridx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(toweridx, writer);
        }
        int starttime = value.starttime;
        if (starttime != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(starttime, writer);
        }
        int endtime = value.endtime;
        if (endtime != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(endtime, writer);
        }
        int defaulthp = value.defaulthp;
        if (defaulthp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(defaulthp, writer);
        }
        int currenthp = value.currenthp;
        if (currenthp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(currenthp, writer);
        }
        int currentlv = value.currentlv;
        if (currentlv != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(currentlv, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// When an existing object is passed in, this merges into it. Because Write omits zeros, a
    /// member the sender had set to 0 is not present in the stream and stays at its current value
    /// here.
    /// </summary>
    private static Cmd.WorldBossInfo Read(Cmd.WorldBossInfo value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                // Field numbers 1 to 7 mirror the order used by Write. Each case reads one int
                // varint into its member and then goes back for the next header.
                case 1:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.templateidx = reader.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.toweridx = reader.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.starttime = reader.ReadInt32();
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.endtime = reader.ReadInt32();
                    continue;
                }
                case 5:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.defaulthp = reader.ReadInt32();
                    continue;
                }
                case 6:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.currenthp = reader.ReadInt32();
                    continue;
                }
                case 7:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.currentlv = reader.ReadInt32();
                    continue;
                }
            }
            // Fields beyond 7 reach this point and are kept as extension data, so Write sends them
            // again unchanged.
            if (value == null)
            {
                value = new Cmd.WorldBossInfo();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Cmd.WorldBossInfo();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// count, totaldamage and timestamp are written as fields 1 to 3 when non-zero. For example, a
    /// totaldamage of 300 becomes header 0x10, then 0xAC 0x02: the low seven bits (44) with the
    /// continuation bit set, followed by 300 &gt;&gt; 7 = 2.
    /// </summary>
    private static void Write(Cmd.WorldBossRole value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(Cmd.WorldBossRole)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.WorldBossRole), value.GetType());
        int count = value.count;
        if (count != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        }
        int totaldamage = value.totaldamage;
        if (totaldamage != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(totaldamage, writer);
        }
        int timestamp = value.timestamp;
        if (timestamp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(timestamp, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads fields 1 to 3 into count, totaldamage and timestamp, with the same lazy creation,
    /// last-occurrence-wins overwriting and extension-data fallback as the other Read methods.
    /// </summary>
    private static Cmd.WorldBossRole Read(Cmd.WorldBossRole value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossRole();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.count = reader.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossRole();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.totaldamage = reader.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new Cmd.WorldBossRole();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.timestamp = reader.ReadInt32();
                    continue;
                }
            }
            // This point is reached only for field numbers other than 1 to 3, which are stored
            // raw.
            if (value == null)
            {
                value = new Cmd.WorldBossRole();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Cmd.WorldBossRole();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Looks the type up in knownTypes and returns its key. A result of -1 tells the TypeModel base
    /// class that this model has no key for the type.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int key;
        bool found = knownTypes.TryGetValue(type, out key);
        if (found)
        {
            return key;
        }
        // A miss returns -1 rather than throwing, so asking about a type the model does not know
        // is an ordinary result here.
        return -1;
    }
}

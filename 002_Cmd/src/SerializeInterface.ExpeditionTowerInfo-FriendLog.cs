/*
 * Converts several protocol-buffer message types to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter as part of the SerializeInterface type model. Each
 * Write method first requires the exact runtime type. It then emits each field whose value differs
 * from its default (zero, null or empty string), tagged with its field number and wire type, and
 * ends by replaying any unknown fields stored on the instance. Each Read method loops over field
 * headers until the reader reports none, creates the instance when the first field arrives,
 * registers it with NoteObject, and sends unknown field numbers to extension data. Nested messages
 * such as HeroHPInfo and FriendGiftData are read or written by calling the overload for that type
 * between StartSubItem and EndSubItem. A Read never returns null; a message with no fields still
 * yields a new default instance.
 */
using System.Collections.Generic;
using Cmd;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Builds an ExpeditionTowerInfo from the current message. When a non-null instance is passed
    /// in, fields are merged into it: scalars are overwritten, and list items are appended to lists
    /// the instance already holds. Fields may arrive in any order, because each one is dispatched
    /// by its number.
    /// </summary>
    private static ExpeditionTowerInfo Read(ExpeditionTowerInfo instance, ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item, which ends the loop. Any other value is the field number, which is also
        // exposed as reader.FieldNumber for the switch.
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    // The instance is created only once a field is actually seen. It is registered
                    // with NoteObject before any nested data is read, so protobuf-net's object
                    // tracking knows about it before child messages are read.
                    if (instance == null)
                    {
                        ExpeditionTowerInfo expeditionTowerInfo = new ExpeditionTowerInfo();
                        ProtoReader.NoteObject(expeditionTowerInfo, reader);
                        instance = expeditionTowerInfo;
                    }
                    List<HeroHPInfo> my_hero_state = instance.my_hero_state;
                    if (my_hero_state == null)
                    {
                        my_hero_state = new List<HeroHPInfo>();
                    }
                    // Repeated embedded messages are never packed. The number is kept so the
                    // do-while can consume a run of consecutive field-1 entries without going back
                    // through the switch. For example, three HeroHPInfo entries in a row are read
                    // in one pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<HeroHPInfo> target = my_hero_state;
                        // Each HeroHPInfo is length-delimited. StartSubItem limits the reader to
                        // that length, the HeroHPInfo overload reads until its ReadFieldHeader
                        // reaches the limit, and EndSubItem checks the end and restores the outer
                        // position. Passing null makes the nested reader create a fresh item for
                        // every entry.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        HeroHPInfo item = SerializeInterface.Read((HeroHPInfo)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // Items are added in wire order, so the list keeps the order in which they
                        // were written.
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    if (instance == null)
                    {
                        ExpeditionTowerInfo expeditionTowerInfo2 = new ExpeditionTowerInfo();
                        ProtoReader.NoteObject(expeditionTowerInfo2, reader);
                        instance = expeditionTowerInfo2;
                    }
                    List<HeroHPInfo> enemy_hero_state = instance.enemy_hero_state;
                    if (enemy_hero_state == null)
                    {
                        enemy_hero_state = new List<HeroHPInfo>();
                    }
                    // Field 2 uses the same run-reading pattern as field 1, here for the
                    // enemy_hero_state entries.
                    int fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        List<HeroHPInfo> target = enemy_hero_state;
                        SubItemToken token2 = ProtoReader.StartSubItem(reader);
                        HeroHPInfo item = SerializeInterface.Read((HeroHPInfo)null, reader);
                        ProtoReader.EndSubItem(token2, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber2));
                    break;
                case 3:
                    if (instance == null)
                    {
                        ExpeditionTowerInfo expeditionTowerInfo3 = new ExpeditionTowerInfo();
                        ProtoReader.NoteObject(expeditionTowerInfo3, reader);
                        instance = expeditionTowerInfo3;
                    }
                    instance.curr_toweridx = reader.ReadInt32();
                    break;
                case 4:
                {
                    if (instance == null)
                    {
                        ExpeditionTowerInfo expeditionTowerInfo4 = new ExpeditionTowerInfo();
                        ProtoReader.NoteObject(expeditionTowerInfo4, reader);
                        instance = expeditionTowerInfo4;
                    }
                    List<int> enemy_player_list = instance.enemy_player_list;
                    if (enemy_player_list == null)
                    {
                        enemy_player_list = new List<int>();
                    }
                    // Field 4 accepts both encodings of a repeated int32. With WireType.String the
                    // values are packed. For example, a length of 3 followed by the varints 5, 7
                    // and 9 gives three Adds inside one sub-item, and HasSubValue turns false once
                    // those 3 bytes are used up.
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token3 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            enemy_player_list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token3, reader);
                    }
                    else
                    {
                        // In the unpacked form each value has its own header. Three entries 4:5,
                        // 4:7, 4:9 in a row are consumed by this loop. A field-4 entry that
                        // appears later, after some other field, enters this case again.
                        int fieldNumber3 = reader.FieldNumber;
                        do
                        {
                            enemy_player_list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber3));
                    }
                    break;
                }
                case 5:
                    if (instance == null)
                    {
                        ExpeditionTowerInfo expeditionTowerInfo5 = new ExpeditionTowerInfo();
                        ProtoReader.NoteObject(expeditionTowerInfo5, reader);
                        instance = expeditionTowerInfo5;
                    }
                    // Scalar fields simply overwrite. If reset_count appears twice, the last value
                    // read is kept.
                    instance.reset_count = reader.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                    {
                        ExpeditionTowerInfo expeditionTowerInfo6 = new ExpeditionTowerInfo();
                        ProtoReader.NoteObject(expeditionTowerInfo6, reader);
                        instance = expeditionTowerInfo6;
                    }
                    // update_time is the only 64-bit value in this message. ReadInt64 keeps values
                    // beyond the int32 range that the other fields would not hold.
                    instance.update_time = reader.ReadInt64();
                    break;
                case 7:
                    if (instance == null)
                    {
                        ExpeditionTowerInfo expeditionTowerInfo7 = new ExpeditionTowerInfo();
                        ProtoReader.NoteObject(expeditionTowerInfo7, reader);
                        instance = expeditionTowerInfo7;
                    }
                    instance.diamond_open_count = reader.ReadInt32();
                    break;
                // Unknown field numbers are not dropped. AppendExtensionData copies the raw field
                // into the instance's extension storage, and the Write methods in this class emit
                // such data again through ProtoWriter.AppendExtensionData.
                default:
                    if (instance == null)
                    {
                        ExpeditionTowerInfo expeditionTowerInfo8 = new ExpeditionTowerInfo();
                        ProtoReader.NoteObject(expeditionTowerInfo8, reader);
                        instance = expeditionTowerInfo8;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached when the message had no fields at all, such as a zero-length sub-item, and no
        // instance was passed in. The caller still gets a default object rather than null.
        if (instance == null)
        {
            ExpeditionTowerInfo expeditionTowerInfo9 = new ExpeditionTowerInfo();
            ProtoReader.NoteObject(expeditionTowerInfo9, reader);
            instance = expeditionTowerInfo9;
        }
        return instance;
    }
    /// <summary>
    /// Writes the three FightResult_Request fields as varints in ascending field order, leaving out
    /// any that are zero. For example, chgeid 0, result 1 and wincount 3 produce only fields 2 and
    /// 3, and Read then leaves chgeid at its default.
    /// </summary>
    private static void Write(FightResult_Request instance, ProtoWriter writer)
    {
        // Only the exact type is accepted. An instance of a derived type is rejected through
        // ThrowUnexpectedSubtype rather than written as its base type.
        if (instance.GetType() != typeof(FightResult_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FightResult_Request), instance.GetType());
        }
        int chgeid = instance.chgeid;
        // Zero is skipped because it is the protobuf default: a reader that sees no field 1 leaves
        // chgeid at 0, so the round trip gives the same value. Negative values are still written,
        // and as a varint a negative int32 takes ten bytes.
        if (chgeid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chgeid, writer);
        }
        int result = instance.result;
        if (result != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
        int wincount = instance.wincount;
        if (wincount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(wincount, writer);
        }
        // Unknown fields that Read captured are written last, after all known fields, so they
        // survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Uses the same loop shape as the other readers: three int32 cases, with unknown numbers kept
    /// as extension data. A field that appears twice overwrites the earlier value, so the last one
    /// wins.
    /// </summary>
    private static FightResult_Request Read(FightResult_Request instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        FightResult_Request fightResult_Request = new FightResult_Request();
                        ProtoReader.NoteObject(fightResult_Request, reader);
                        instance = fightResult_Request;
                    }
                    instance.chgeid = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        FightResult_Request fightResult_Request2 = new FightResult_Request();
                        ProtoReader.NoteObject(fightResult_Request2, reader);
                        instance = fightResult_Request2;
                    }
                    instance.result = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        FightResult_Request fightResult_Request3 = new FightResult_Request();
                        ProtoReader.NoteObject(fightResult_Request3, reader);
                        instance = fightResult_Request3;
                    }
                    instance.wincount = reader.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        FightResult_Request fightResult_Request4 = new FightResult_Request();
                        ProtoReader.NoteObject(fightResult_Request4, reader);
                        instance = fightResult_Request4;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            FightResult_Request fightResult_Request5 = new FightResult_Request();
            ProtoReader.NoteObject(fightResult_Request5, reader);
            instance = fightResult_Request5;
        }
        return instance;
    }
    /// <summary>
    /// Writes the single string field of FindGuild_Request, followed by any stored extension data.
    /// </summary>
    private static void Write(FindGuild_Request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FindGuild_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FindGuild_Request), instance.GetType());
        }
        string guildname = instance.guildname;
        // Null and the empty string both count as absent. An empty guildname is therefore not
        // sent, and the receiving side sees whatever the field held before reading.
        if (guildname != null && guildname != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(guildname, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// With only one known field, the switch is reduced to an if: any number other than 1 goes to
    /// extension data.
    /// </summary>
    private static FindGuild_Request Read(FindGuild_Request instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (reader.FieldNumber != 1)
            {
                if (instance == null)
                {
                    FindGuild_Request findGuild_Request = new FindGuild_Request();
                    ProtoReader.NoteObject(findGuild_Request, reader);
                    instance = findGuild_Request;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    FindGuild_Request findGuild_Request2 = new FindGuild_Request();
                    ProtoReader.NoteObject(findGuild_Request2, reader);
                    instance = findGuild_Request2;
                }
                string text = reader.ReadString();
                // Only a non-null string is assigned, so guildname keeps its previous value
                // otherwise. A repeated field 1 overwrites, and the last name wins.
                if (text != null)
                {
                    instance.guildname = text;
                }
            }
        }
        if (instance == null)
        {
            FindGuild_Request findGuild_Request3 = new FindGuild_Request();
            ProtoReader.NoteObject(findGuild_Request3, reader);
            instance = findGuild_Request3;
        }
        return instance;
    }
    /// <summary>
    /// recharge_list is written unpacked, with one header and one varint per element. A list [10,
    /// 20] becomes two field-1 entries. A null list and an empty list both write nothing, so they
    /// cannot be told apart after a round trip.
    /// </summary>
    private static void Write(FirstRechargeData instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FirstRechargeData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FirstRechargeData), instance.GetType());
        }
        List<int> recharge_list = instance.recharge_list;
        if (recharge_list != null)
        {
            foreach (int current in recharge_list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(current, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads field 1 in either packed or unpacked form, so data from a writer that packs the list
    /// is read as well as the unpacked form this class's Write produces.
    /// </summary>
    private static FirstRechargeData Read(FirstRechargeData instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (reader.FieldNumber != 1)
            {
                if (instance == null)
                {
                    FirstRechargeData firstRechargeData = new FirstRechargeData();
                    ProtoReader.NoteObject(firstRechargeData, reader);
                    instance = firstRechargeData;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    FirstRechargeData firstRechargeData2 = new FirstRechargeData();
                    ProtoReader.NoteObject(firstRechargeData2, reader);
                    instance = firstRechargeData2;
                }
                List<int> recharge_list = instance.recharge_list;
                if (recharge_list == null)
                {
                    recharge_list = new List<int>();
                }
                // WireType.String on a repeated int32 field means the packed layout: one length
                // prefix, then varints back to back until HasSubValue reports the sub-item is used
                // up.
                if (reader.WireType == WireType.String)
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        recharge_list.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    // In the unpacked case, the loop keeps taking values as long as the next
                    // header carries the same field number, then returns control to the outer
                    // while.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        recharge_list.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
        }
        if (instance == null)
        {
            FirstRechargeData firstRechargeData3 = new FirstRechargeData();
            ProtoReader.NoteObject(firstRechargeData3, reader);
            instance = firstRechargeData3;
        }
        return instance;
    }
    /// <summary>
    /// Writes only uid, as field 1, and omits it when it is zero.
    /// </summary>
    private static void Write(FriendEnergy_Request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FriendEnergy_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FriendEnergy_Request), instance.GetType());
        }
        int uid = instance.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Any number other than 1 is kept as extension data. A missing field 1 leaves uid at its
    /// default.
    /// </summary>
    private static FriendEnergy_Request Read(FriendEnergy_Request instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (reader.FieldNumber != 1)
            {
                if (instance == null)
                {
                    FriendEnergy_Request friendEnergy_Request = new FriendEnergy_Request();
                    ProtoReader.NoteObject(friendEnergy_Request, reader);
                    instance = friendEnergy_Request;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    FriendEnergy_Request friendEnergy_Request2 = new FriendEnergy_Request();
                    ProtoReader.NoteObject(friendEnergy_Request2, reader);
                    instance = friendEnergy_Request2;
                }
                // Several field-1 entries overwrite each other, so only the last uid is kept.
                instance.uid = reader.ReadInt32();
            }
        }
        if (instance == null)
        {
            FriendEnergy_Request friendEnergy_Request3 = new FriendEnergy_Request();
            ProtoReader.NoteObject(friendEnergy_Request3, reader);
            instance = friendEnergy_Request3;
        }
        return instance;
    }
    /// <summary>
    /// Writes uid and updatetime as varints, each omitted when zero. For example, uid 0 and
    /// updatetime 42 produce just two bytes: tag 16 ((2 &lt;&lt; 3) | 0, field 2 as a varint)
    /// followed by 42.
    /// </summary>
    private static void Write(FriendEnergy_Response instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FriendEnergy_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FriendEnergy_Response), instance.GetType());
        }
        int uid = instance.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        int updatetime = instance.updatetime;
        if (updatetime != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(updatetime, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the two int32 fields by number. With the input from the example above, uid stays 0 and
    /// updatetime becomes 42.
    /// </summary>
    private static FriendEnergy_Response Read(FriendEnergy_Response instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        FriendEnergy_Response friendEnergy_Response = new FriendEnergy_Response();
                        ProtoReader.NoteObject(friendEnergy_Response, reader);
                        instance = friendEnergy_Response;
                    }
                    instance.uid = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        FriendEnergy_Response friendEnergy_Response2 = new FriendEnergy_Response();
                        ProtoReader.NoteObject(friendEnergy_Response2, reader);
                        instance = friendEnergy_Response2;
                    }
                    instance.updatetime = reader.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        FriendEnergy_Response friendEnergy_Response3 = new FriendEnergy_Response();
                        ProtoReader.NoteObject(friendEnergy_Response3, reader);
                        instance = friendEnergy_Response3;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            FriendEnergy_Response friendEnergy_Response4 = new FriendEnergy_Response();
            ProtoReader.NoteObject(friendEnergy_Response4, reader);
            instance = friendEnergy_Response4;
        }
        return instance;
    }
    /// <summary>
    /// Writes four int32 fields, numbered 1 to 4, skipping each one that is zero. An all-zero
    /// FriendEnergyData serializes to nothing except its extension data.
    /// </summary>
    private static void Write(FriendEnergyData instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FriendEnergyData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FriendEnergyData), instance.GetType());
        }
        // isaward is written as a full int32 varint. Any nonzero value, not just 1, is sent and
        // read back unchanged.
        int isaward = instance.isaward;
        if (isaward != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isaward, writer);
        }
        int awardtime = instance.awardtime;
        if (awardtime != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(awardtime, writer);
        }
        int getcount = instance.getcount;
        if (getcount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(getcount, writer);
        }
        int gettime = instance.gettime;
        if (gettime != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gettime, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the four int32 fields in whatever order they arrive. Absent fields stay at the values
    /// the instance already had, which are the defaults for a fresh object.
    /// </summary>
    private static FriendEnergyData Read(FriendEnergyData instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        FriendEnergyData friendEnergyData = new FriendEnergyData();
                        ProtoReader.NoteObject(friendEnergyData, reader);
                        instance = friendEnergyData;
                    }
                    instance.isaward = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        FriendEnergyData friendEnergyData2 = new FriendEnergyData();
                        ProtoReader.NoteObject(friendEnergyData2, reader);
                        instance = friendEnergyData2;
                    }
                    instance.awardtime = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        FriendEnergyData friendEnergyData3 = new FriendEnergyData();
                        ProtoReader.NoteObject(friendEnergyData3, reader);
                        instance = friendEnergyData3;
                    }
                    instance.getcount = reader.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        FriendEnergyData friendEnergyData4 = new FriendEnergyData();
                        ProtoReader.NoteObject(friendEnergyData4, reader);
                        instance = friendEnergyData4;
                    }
                    instance.gettime = reader.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        FriendEnergyData friendEnergyData5 = new FriendEnergyData();
                        ProtoReader.NoteObject(friendEnergyData5, reader);
                        instance = friendEnergyData5;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            FriendEnergyData friendEnergyData6 = new FriendEnergyData();
            ProtoReader.NoteObject(friendEnergyData6, reader);
            instance = friendEnergyData6;
        }
        return instance;
    }
    /// <summary>
    /// Writes only uid, as field 1, and omits it when it is zero, followed by any stored extension
    /// data.
    /// </summary>
    private static void Write(FriendGift_Request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FriendGift_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FriendGift_Request), instance.GetType());
        }
        int uid = instance.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Unknown numbers go to extension data. When the message holds several uid entries, the last
    /// one wins.
    /// </summary>
    private static FriendGift_Request Read(FriendGift_Request instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (reader.FieldNumber != 1)
            {
                if (instance == null)
                {
                    FriendGift_Request friendGift_Request = new FriendGift_Request();
                    ProtoReader.NoteObject(friendGift_Request, reader);
                    instance = friendGift_Request;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    FriendGift_Request friendGift_Request2 = new FriendGift_Request();
                    ProtoReader.NoteObject(friendGift_Request2, reader);
                    instance = friendGift_Request2;
                }
                instance.uid = reader.ReadInt32();
            }
        }
        if (instance == null)
        {
            FriendGift_Request friendGift_Request3 = new FriendGift_Request();
            ProtoReader.NoteObject(friendGift_Request3, reader);
            instance = friendGift_Request3;
        }
        return instance;
    }
    /// <summary>
    /// Writes the gift list first, then five int32 counters, in field order 1 to 6. Readers do not
    /// depend on this order, because each Read dispatches on the field number.
    /// </summary>
    private static void Write(FriendGift_Response instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FriendGift_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FriendGift_Response), instance.GetType());
        }
        List<FriendGiftData> list = instance.list;
        // A null list writes nothing, the same as an empty list.
        if (list != null)
        {
            foreach (FriendGiftData current in list)
            {
                // Each FriendGiftData is sent as its own field-1 entry of wire type String.
                // StartSubItem opens a length-delimited section, the FriendGiftData overload
                // writes the body, and EndSubItem closes it with the body's length.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                SerializeInterface.Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int count = instance.count;
        if (count != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(count, writer);
        }
        int isget = instance.isget;
        if (isget != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isget, writer);
        }
        int isgettime = instance.isgettime;
        if (isgettime != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isgettime, writer);
        }
        int usecount = instance.usecount;
        if (usecount != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(usecount, writer);
        }
        int usetime = instance.usetime;
        if (usetime != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(usetime, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the gift list and the five counters. Counters that are absent keep their previous
    /// values, and list entries are read as nested FriendGiftData messages.
    /// </summary>
    private static FriendGift_Response Read(FriendGift_Response instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        FriendGift_Response friendGift_Response = new FriendGift_Response();
                        ProtoReader.NoteObject(friendGift_Response, reader);
                        instance = friendGift_Response;
                    }
                    List<FriendGiftData> list = instance.list;
                    if (list == null)
                    {
                        list = new List<FriendGiftData>();
                    }
                    // Gift entries are never packed. The field number is kept so that a run of
                    // consecutive field-1 entries is read here in one pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<FriendGiftData> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the FriendGiftData reader return a new object for
                        // each entry, so every list element is a separate instance.
                        FriendGiftData item = SerializeInterface.Read((FriendGiftData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    if (instance == null)
                    {
                        FriendGift_Response friendGift_Response2 = new FriendGift_Response();
                        ProtoReader.NoteObject(friendGift_Response2, reader);
                        instance = friendGift_Response2;
                    }
                    instance.count = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                    {
                        FriendGift_Response friendGift_Response3 = new FriendGift_Response();
                        ProtoReader.NoteObject(friendGift_Response3, reader);
                        instance = friendGift_Response3;
                    }
                    instance.isget = reader.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        FriendGift_Response friendGift_Response4 = new FriendGift_Response();
                        ProtoReader.NoteObject(friendGift_Response4, reader);
                        instance = friendGift_Response4;
                    }
                    instance.isgettime = reader.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                    {
                        FriendGift_Response friendGift_Response5 = new FriendGift_Response();
                        ProtoReader.NoteObject(friendGift_Response5, reader);
                        instance = friendGift_Response5;
                    }
                    instance.usecount = reader.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                    {
                        FriendGift_Response friendGift_Response6 = new FriendGift_Response();
                        ProtoReader.NoteObject(friendGift_Response6, reader);
                        instance = friendGift_Response6;
                    }
                    instance.usetime = reader.ReadInt32();
                    break;
                // Unknown numbers, including fields added to the message later, are stored as
                // extension data instead of ending the read.
                default:
                    if (instance == null)
                    {
                        FriendGift_Response friendGift_Response7 = new FriendGift_Response();
                        ProtoReader.NoteObject(friendGift_Response7, reader);
                        instance = friendGift_Response7;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            FriendGift_Response friendGift_Response8 = new FriendGift_Response();
            ProtoReader.NoteObject(friendGift_Response8, reader);
            instance = friendGift_Response8;
        }
        return instance;
    }
    /// <summary>
    /// Writes one list element for FriendGift_Response. uid and updatetime are written only when
    /// nonzero, so an item with both at zero becomes an empty sub-message: tag 10 ((1 &lt;&lt; 3) |
    /// 2) followed by length 0.
    /// </summary>
    private static void Write(FriendGiftData instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FriendGiftData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FriendGiftData), instance.GetType());
        }
        int uid = instance.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        int updatetime = instance.updatetime;
        if (updatetime != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(updatetime, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Returns a new FriendGiftData for every sub-message, including an empty one. The final null
    /// check makes sure a zero-length entry still adds an element to the list.
    /// </summary>
    private static FriendGiftData Read(FriendGiftData instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        FriendGiftData friendGiftData = new FriendGiftData();
                        ProtoReader.NoteObject(friendGiftData, reader);
                        instance = friendGiftData;
                    }
                    instance.uid = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        FriendGiftData friendGiftData2 = new FriendGiftData();
                        ProtoReader.NoteObject(friendGiftData2, reader);
                        instance = friendGiftData2;
                    }
                    instance.updatetime = reader.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        FriendGiftData friendGiftData3 = new FriendGiftData();
                        ProtoReader.NoteObject(friendGiftData3, reader);
                        instance = friendGiftData3;
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached for a zero-length sub-message. The list element then holds a default
        // FriendGiftData rather than null.
        if (instance == null)
        {
            FriendGiftData friendGiftData4 = new FriendGiftData();
            ProtoReader.NoteObject(friendGiftData4, reader);
            instance = friendGiftData4;
        }
        return instance;
    }
    /// <summary>
    /// Writes a FriendLog: two names as length-delimited strings (fields 1 and 2), then five int32
    /// values as varints (fields 3 to 7). Null or empty strings and zero numbers are skipped.
    /// </summary>
    private static void Write(FriendLog instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(FriendLog))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FriendLog), instance.GetType());
        }
        string from_name = instance.from_name;
        // from_name is left out when null or empty. The UTF-8 bytes follow a length prefix under
        // wire type String.
        if (from_name != null && from_name != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(from_name, writer);
        }
        string to_name = instance.to_name;
        if (to_name != null && to_name != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(to_name, writer);
        }
        // from and to are written as plain int32 varints. A value of zero cannot be told apart
        // from an absent field once written.
        int from = instance.from;
        if (from != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(from, writer);
        }
        int to = instance.to;
        if (to != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(to, writer);
        }
        int time = instance.time;
        if (time != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(time, writer);
        }
        // type and val are written independently. A log with type 0 carries no field 6 at all on
        // the wire.
        int type = instance.type;
        if (type != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
        }
        int val = instance.val;
        if (val != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
        }
        // Extension data goes out after field 7, so unknown fields that were read earlier are kept
        // on a round trip.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}

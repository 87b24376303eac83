/*
 * Encodes and decodes several Cmd message types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as static Write and Read overloads chosen by
 * parameter type. Each Write emits its fields in ascending field-number order. It leaves out zero
 * numbers, null or empty strings and null lists, writes repeated values with one header per
 * element, and frames child messages with StartSubItem and EndSubItem. It ends by re-emitting any
 * stored unknown fields. Each Read loops over field headers until ReadFieldHeader returns 0 and
 * creates its target only when a field or the end is reached. It merges fields into that target
 * and keeps unrecognised fields as extension data, so a later Write carries them through.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Reads a RoleAvatarList from source, merging into instance when one is passed and otherwise
    /// building a new one. The result is never null, because an input with no fields still yields a
    /// fresh object at the end. Field 1 is a repeated int accepted in both packed and unpacked
    /// form, and every other field number is kept as extension data.
    /// </summary>
    private static global::Cmd.RoleAvatarList Read(global::Cmd.RoleAvatarList instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the current message or
        // sub-message ends. The loop therefore stops at the length boundary set by a caller's
        // StartSubItem, or at the end of the stream for a top-level message.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                // The object is created lazily and registered with NoteObject before any field is
                // stored into it. This same create-and-register block is repeated in every branch
                // so that whichever field arrives first, the reader already has the object
                // recorded.
                if (instance == null)
                {
                    global::Cmd.RoleAvatarList roleAvatarList = new global::Cmd.RoleAvatarList();
                    global::ProtoBuf.ProtoReader.NoteObject(roleAvatarList, source);
                    instance = roleAvatarList;
                }
                // Unknown field numbers are not dropped. AppendExtensionData copies the raw field
                // into the object's extension data, and the AppendExtensionData call at the end of
                // the matching Write puts it back on the wire. As a result, fields this code does
                // not know survive a read-then-write round trip.
                source.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    global::Cmd.RoleAvatarList roleAvatarList2 = new global::Cmd.RoleAvatarList();
                    global::ProtoBuf.ProtoReader.NoteObject(roleAvatarList2, source);
                    instance = roleAvatarList2;
                }
                // Values are appended to the object's existing avatar_list, so reading into an
                // instance whose list is non-null adds to what it holds instead of replacing it.
                // For example, an existing [7] merged with an incoming [8, 9] gives [7, 8, 9].
                global::System.Collections.Generic.List<int> list = instance.avatar_list;
                if (list == null)
                {
                    list = new global::System.Collections.Generic.List<int>();
                }
                // WireType.String marks the packed form: one length-prefixed block of varints. For
                // [3, 300] the bytes are header 0x0A (field 1 << 3 | 2), length 3, then 03 AC 02.
                // HasSubValue keeps returning true until those 3 bytes are consumed, and a block
                // of length 0 adds nothing.
                if (source.WireType == global::ProtoBuf.WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                    {
                        list.Add(source.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                else
                {
                    // This is the unpacked form, where each value carries its own header (08 03 08
                    // AC 02 for [3, 300]). After the first value, TryReadFieldHeader consumes the
                    // next header only when it has the same field number. A run of adjacent
                    // repeats is read here, and any other header is left for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
        }
        // This is reached when the message had no fields at all, such as a zero-length
        // sub-message. The caller still gets a registered empty object rather than null.
        if (instance == null)
        {
            global::Cmd.RoleAvatarList roleAvatarList3 = new global::Cmd.RoleAvatarList();
            global::ProtoBuf.ProtoReader.NoteObject(roleAvatarList3, source);
            instance = roleAvatarList3;
        }
        return instance;
    }
    /// <summary>
    /// Writes a RoleFriendInfo as fields 1 to 7 in order. instance must not be null, since GetType
    /// is called on it before anything else.
    /// </summary>
    private static void Write(global::Cmd.RoleFriendInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact RoleFriendInfo type is accepted. A subclass instance makes
        // ThrowUnexpectedSubtype throw, so it is rejected rather than written as its base fields
        // alone.
        if (instance.GetType() != typeof(global::Cmd.RoleFriendInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.RoleFriendInfo), instance.GetType());
        }
        int num = instance.praise_count;
        // Zero is the field default and is not written, so a reader sees the field as absent.
        // Reading into a fresh object gives 0 again, but reading into an existing object keeps
        // whatever praise_count it already had. Negative values are still written, as 10-byte
        // varints.
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        int num2 = instance.bepraise_count;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        global::System.Collections.Generic.List<int> praised_friend = instance.praised_friend;
        if (praised_friend != null)
        {
            // praised_friend is written unpacked, with one header and varint per element, which
            // the matching Read handles in its non-String branch. An empty list writes nothing,
            // the same as a null list.
            foreach (int num3 in praised_friend)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            }
        }
        global::Cmd.SimpleRole_List friends = instance.friends;
        if (friends != null)
        {
            // StartSubItem opens a length-delimited block that EndSubItem closes with the same
            // token. The SimpleRole_List overload writes the body between them, so the three calls
            // must stay paired and in this order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(friends, dest);
            SerializeInterface.Write(friends, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::System.Collections.Generic.List<int> received_praise_reward_list = instance.received_praise_reward_list;
        if (received_praise_reward_list != null)
        {
            foreach (int num4 in received_praise_reward_list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
            }
        }
        global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo> drop_list = instance.drop_list;
        if (drop_list != null)
        {
            // Each element becomes a separate field-6 record framed as its own sub-message. The
            // list's order is therefore the order on the wire and the order Read rebuilds.
            foreach (global::Cmd.FriendPraiseDropInfo friendPraiseDropInfo in drop_list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(friendPraiseDropInfo, dest);
                SerializeInterface.Write(friendPraiseDropInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
            }
        }
        // This is written after the repeated fields, keeping the output in ascending field order.
        // Read accepts fields in any order, so this order only affects the bytes produced.
        int num5 = instance.friend_pvp_cdtime;
        if (num5 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
        }
        // Writes back, after the known fields, any unknown fields that Read stored through
        // AppendExtensionData, so they are kept through a round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a RoleFriendInfo, merging into instance when it is given. Every handled case ends in
    /// continue, so only field numbers outside 1 to 7 fall past the switch into the extension-data
    /// code. The order of the cases has no effect on the result.
    /// </summary>
    private static global::Cmd.RoleFriendInfo Read(global::Cmd.RoleFriendInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 3:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleFriendInfo roleFriendInfo = new global::Cmd.RoleFriendInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo, source);
                            instance = roleFriendInfo;
                        }
                        global::System.Collections.Generic.List<int> list = instance.praised_friend;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<int>();
                        }
                        // praised_friend accepts both the packed (String) and the unpacked
                        // (Variant) encodings in the same way as avatar_list above. Values are
                        // appended to the existing list rather than replacing it.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleFriendInfo roleFriendInfo2 = new global::Cmd.RoleFriendInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo2, source);
                            instance = roleFriendInfo2;
                        }
                        // The current friends object is passed to the nested Read, so a second
                        // field-4 record is handed that object to merge into instead of starting
                        // over. friends is only overwritten when the nested Read returns a
                        // non-null object.
                        global::Cmd.SimpleRole_List friends = instance.friends;
                        // StartSubItem limits the reader to the sub-message's length prefix, so
                        // the nested Read's header loop ends at that boundary. EndSubItem then
                        // returns the reader to the enclosing message, and the two calls must stay
                        // paired around the nested Read.
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Cmd.SimpleRole_List simpleRole_List = SerializeInterface.Read(friends, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        if (simpleRole_List != null)
                        {
                            instance.friends = simpleRole_List;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleFriendInfo roleFriendInfo3 = new global::Cmd.RoleFriendInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo3, source);
                            instance = roleFriendInfo3;
                        }
                        global::System.Collections.Generic.List<int> list2 = instance.received_praise_reward_list;
                        if (list2 == null)
                        {
                            list2 = new global::System.Collections.Generic.List<int>();
                        }
                        // Field 5 is handled exactly like field 3: a packed block is read up to
                        // its length, and unpacked values are read while the adjacent headers keep
                        // the same number.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list2.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
                        }
                        else
                        {
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                list2.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                        }
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleFriendInfo roleFriendInfo4 = new global::Cmd.RoleFriendInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo4, source);
                            instance = roleFriendInfo4;
                        }
                        global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo> list3 = instance.drop_list;
                        if (list3 == null)
                        {
                            list3 = new global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo>();
                        }
                        // Repeated sub-messages have no packed form, so only the
                        // header-per-element loop is used. Each pass reads one length-prefixed
                        // FriendPraiseDropInfo with null passed as the target, so no existing
                        // element is handed over for merging. The result is appended in wire
                        // order.
                        int fieldNumber3 = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo> list4 = list3;
                            global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Cmd.FriendPraiseDropInfo friendPraiseDropInfo = SerializeInterface.Read((global::Cmd.FriendPraiseDropInfo)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
                            list4.Add(friendPraiseDropInfo);
                        }
                        while (source.TryReadFieldHeader(fieldNumber3));
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleFriendInfo roleFriendInfo5 = new global::Cmd.RoleFriendInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo5, source);
                            instance = roleFriendInfo5;
                        }
                        // Scalar fields overwrite the current value, so if field 7 appears twice
                        // the last one wins. For example, 30 followed by 45 leaves
                        // friend_pvp_cdtime at 45.
                        instance.friend_pvp_cdtime = source.ReadInt32();
                        continue;
                    }
                case 1:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleFriendInfo roleFriendInfo6 = new global::Cmd.RoleFriendInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo6, source);
                            instance = roleFriendInfo6;
                        }
                        instance.praise_count = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleFriendInfo roleFriendInfo7 = new global::Cmd.RoleFriendInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo7, source);
                            instance = roleFriendInfo7;
                        }
                        instance.bepraise_count = source.ReadInt32();
                        continue;
                    }
            }
            // This is reached only for field numbers the switch does not handle. The raw field is
            // kept as extension data instead of being skipped.
            if (instance == null)
            {
                global::Cmd.RoleFriendInfo roleFriendInfo8 = new global::Cmd.RoleFriendInfo();
                global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo8, source);
                instance = roleFriendInfo8;
            }
            source.AppendExtensionData(instance);
        }
        // An input with no fields still returns a new, registered RoleFriendInfo holding its
        // defaults.
        if (instance == null)
        {
            global::Cmd.RoleFriendInfo roleFriendInfo9 = new global::Cmd.RoleFriendInfo();
            global::ProtoBuf.ProtoReader.NoteObject(roleFriendInfo9, source);
            instance = roleFriendInfo9;
        }
        return instance;
    }
    /// <summary>
    /// Writes a RoleGuild_Response as fields 1 to 10 in ascending order: seven ints, the apply_list
    /// sub-messages, the donated_list ints and total_contribution. Each int field follows the same
    /// rule that 0 is left out, and a null instance fails at GetType.
    /// </summary>
    private static void Write(global::Cmd.RoleGuild_Response instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::Cmd.RoleGuild_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.RoleGuild_Response), instance.GetType());
        }
        int num = instance.guildidx;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        int num2 = instance.guildpost;
        if (num2 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = instance.energytime;
        if (num3 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        int num4 = instance.contribution;
        if (num4 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        }
        int num5 = instance.convfbcount;
        if (num5 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
        }
        int num6 = instance.convfbtime;
        if (num6 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
        }
        int num7 = instance.consumecb;
        if (num7 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
        }
        // Each GuildApplyData is written as its own field-8 sub-message, framed by StartSubItem
        // and EndSubItem, with the body produced by the GuildApplyData overload. A null or empty
        // apply_list writes no field 8 at all.
        global::System.Collections.Generic.List<global::Cmd.GuildApplyData> apply_list = instance.apply_list;
        if (apply_list != null)
        {
            foreach (global::Cmd.GuildApplyData guildApplyData in apply_list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(guildApplyData, dest);
                SerializeInterface.Write(guildApplyData, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::System.Collections.Generic.List<int> donated_list = instance.donated_list;
        if (donated_list != null)
        {
            // donated_list goes out unpacked, with one header per value, although Read also
            // accepts a packed block for field 9. Three values such as [1, 2, 3] produce three
            // separate field-9 entries.
            foreach (int num8 in donated_list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
            }
        }
        // total_contribution comes last among the known fields, so the output stays in ascending
        // field order even after the two repeated fields.
        int num9 = instance.total_contribution;
        if (num9 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num9, dest);
        }
        // Stored unknown fields are written after all known fields, giving a read-then-write round
        // trip without loss.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Follows the same lazy-create and merge pattern as the other readers. Fields 1 to 7 and 10
    /// overwrite scalar values, fields 8 and 9 append to the existing lists, and any other number
    /// becomes extension data.
    /// </summary>
    private static global::Cmd.RoleGuild_Response Read(global::Cmd.RoleGuild_Response instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 8:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response, source);
                            instance = roleGuild_Response;
                        }
                        global::System.Collections.Generic.List<global::Cmd.GuildApplyData> list = instance.apply_list;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::Cmd.GuildApplyData>();
                        }
                        // Keeping the field number lets TryReadFieldHeader pull in consecutive
                        // field-8 records without going back through the switch. A field-8 record
                        // that appears later, after some other field, re-enters this case and
                        // keeps appending.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::Cmd.GuildApplyData> list2 = list;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // null is passed, so each record is read without reusing an existing
                            // list element. Every field-8 record therefore adds one entry to
                            // apply_list.
                            global::Cmd.GuildApplyData guildApplyData = SerializeInterface.Read((global::Cmd.GuildApplyData)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list2.Add(guildApplyData);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response2 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response2, source);
                            instance = roleGuild_Response2;
                        }
                        global::System.Collections.Generic.List<int> list3 = instance.donated_list;
                        if (list3 == null)
                        {
                            list3 = new global::System.Collections.Generic.List<int>();
                        }
                        // The packed form of donated_list is read until HasSubValue reports the
                        // block's length is used up. The unpacked form is read while adjacent
                        // headers repeat field 9.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list3.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        }
                        else
                        {
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                list3.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                        }
                        continue;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response3 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response3, source);
                            instance = roleGuild_Response3;
                        }
                        // The last occurrence of field 10 wins, as with the other scalar fields. A
                        // value absent from the wire leaves the current total_contribution
                        // untouched.
                        instance.total_contribution = source.ReadInt32();
                        continue;
                    }
                case 1:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response4 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response4, source);
                            instance = roleGuild_Response4;
                        }
                        instance.guildidx = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response5 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response5, source);
                            instance = roleGuild_Response5;
                        }
                        instance.guildpost = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response6 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response6, source);
                            instance = roleGuild_Response6;
                        }
                        instance.energytime = source.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response7 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response7, source);
                            instance = roleGuild_Response7;
                        }
                        instance.contribution = source.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response8 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response8, source);
                            instance = roleGuild_Response8;
                        }
                        instance.convfbcount = source.ReadInt32();
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response9 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response9, source);
                            instance = roleGuild_Response9;
                        }
                        instance.convfbtime = source.ReadInt32();
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleGuild_Response roleGuild_Response10 = new global::Cmd.RoleGuild_Response();
                            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response10, source);
                            instance = roleGuild_Response10;
                        }
                        instance.consumecb = source.ReadInt32();
                        continue;
                    }
            }
            // Only unrecognised field numbers reach this point. The object is created first if
            // needed so the extension data has somewhere to go.
            if (instance == null)
            {
                global::Cmd.RoleGuild_Response roleGuild_Response11 = new global::Cmd.RoleGuild_Response();
                global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response11, source);
                instance = roleGuild_Response11;
            }
            source.AppendExtensionData(instance);
        }
        // A message with no fields returns a new, registered RoleGuild_Response with default
        // values instead of null.
        if (instance == null)
        {
            global::Cmd.RoleGuild_Response roleGuild_Response12 = new global::Cmd.RoleGuild_Response();
            global::ProtoBuf.ProtoReader.NoteObject(roleGuild_Response12, source);
            instance = roleGuild_Response12;
        }
        return instance;
    }
    /// <summary>
    /// Writes a RoleInfo_List as one field-1 sub-message per SimpleRoleInfo, using that type's
    /// Write overload for each body. A null or empty list produces only any stored extension data.
    /// </summary>
    private static void Write(global::Cmd.RoleInfo_List instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::Cmd.RoleInfo_List))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.RoleInfo_List), instance.GetType());
        }
        global::System.Collections.Generic.List<global::Cmd.SimpleRoleInfo> list = instance.list;
        if (list != null)
        {
            foreach (global::Cmd.SimpleRoleInfo simpleRoleInfo in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(simpleRoleInfo, dest);
                SerializeInterface.Write(simpleRoleInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a RoleInfo_List. Field-1 records are read as SimpleRoleInfo sub-messages and appended
    /// to the object's existing list, and any other field number is kept as extension data.
    /// </summary>
    private static global::Cmd.RoleInfo_List Read(global::Cmd.RoleInfo_List instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (instance == null)
                {
                    global::Cmd.RoleInfo_List roleInfo_List = new global::Cmd.RoleInfo_List();
                    global::ProtoBuf.ProtoReader.NoteObject(roleInfo_List, source);
                    instance = roleInfo_List;
                }
                source.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    global::Cmd.RoleInfo_List roleInfo_List2 = new global::Cmd.RoleInfo_List();
                    global::ProtoBuf.ProtoReader.NoteObject(roleInfo_List2, source);
                    instance = roleInfo_List2;
                }
                global::System.Collections.Generic.List<global::Cmd.SimpleRoleInfo> list = instance.list;
                if (list == null)
                {
                    list = new global::System.Collections.Generic.List<global::Cmd.SimpleRoleInfo>();
                }
                // Adjacent field-1 records are consumed in this do-while through
                // TryReadFieldHeader. The first header was already read by the outer loop, which
                // is why the body runs once before the check.
                int fieldNumber = source.FieldNumber;
                do
                {
                    global::System.Collections.Generic.List<global::Cmd.SimpleRoleInfo> list2 = list;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // null is passed, so no existing list element is handed to the nested Read for
                    // merging. Each record becomes its own list entry.
                    global::Cmd.SimpleRoleInfo simpleRoleInfo = SerializeInterface.Read((global::Cmd.SimpleRoleInfo)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list2.Add(simpleRoleInfo);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
        }
        // An empty message still returns a registered RoleInfo_List rather than null.
        if (instance == null)
        {
            global::Cmd.RoleInfo_List roleInfo_List3 = new global::Cmd.RoleInfo_List();
            global::ProtoBuf.ProtoReader.NoteObject(roleInfo_List3, source);
            instance = roleInfo_List3;
        }
        return instance;
    }
    /// <summary>
    /// Writes the uids list as unpacked field-1 varints. With null or empty uids, the body holds
    /// only stored extension data, if there is any.
    /// </summary>
    private static void Write(global::Cmd.RoleList_Request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::Cmd.RoleList_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.RoleList_Request), instance.GetType());
        }
        global::System.Collections.Generic.List<int> uids = instance.uids;
        if (uids != null)
        {
            foreach (int num in uids)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a RoleList_Request, appending field-1 ints to the existing uids list in either packed
    /// or unpacked form. Other field numbers are kept as extension data.
    /// </summary>
    private static global::Cmd.RoleList_Request Read(global::Cmd.RoleList_Request instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (instance == null)
                {
                    global::Cmd.RoleList_Request roleList_Request = new global::Cmd.RoleList_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(roleList_Request, source);
                    instance = roleList_Request;
                }
                source.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    global::Cmd.RoleList_Request roleList_Request2 = new global::Cmd.RoleList_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(roleList_Request2, source);
                    instance = roleList_Request2;
                }
                global::System.Collections.Generic.List<int> list = instance.uids;
                if (list == null)
                {
                    list = new global::System.Collections.Generic.List<int>();
                }
                // In the packed case, a block with length 2 holding bytes 05 06 adds 5 and then 6.
                // In the unpacked case, each value arrives behind its own field-1 header.
                if (source.WireType == global::ProtoBuf.WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                    {
                        list.Add(source.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                else
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
        }
        // If no field was present, a new registered RoleList_Request is returned so the caller
        // never gets null.
        if (instance == null)
        {
            global::Cmd.RoleList_Request roleList_Request3 = new global::Cmd.RoleList_Request();
            global::ProtoBuf.ProtoReader.NoteObject(roleList_Request3, source);
            instance = roleList_Request3;
        }
        return instance;
    }
    /// <summary>
    /// Writes a RoleRename_Request with name as field 1, a length-prefixed string. A null instance
    /// fails at the GetType check.
    /// </summary>
    private static void Write(global::Cmd.RoleRename_Request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::Cmd.RoleRename_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.RoleRename_Request), instance.GetType());
        }
        string name = instance.name;
        // Both null and empty names are skipped, so they produce identical bytes. A reader of such
        // a message leaves name at whatever its target object already held.
        if (name != null && !(name == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a RoleRename_Request; field 1 is read as a length-prefixed string and anything else
    /// goes to extension data.
    /// </summary>
    private static global::Cmd.RoleRename_Request Read(global::Cmd.RoleRename_Request instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (instance == null)
                {
                    global::Cmd.RoleRename_Request roleRename_Request = new global::Cmd.RoleRename_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(roleRename_Request, source);
                    instance = roleRename_Request;
                }
                source.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    global::Cmd.RoleRename_Request roleRename_Request2 = new global::Cmd.RoleRename_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(roleRename_Request2, source);
                    instance = roleRename_Request2;
                }
                string text = source.ReadString();
                // The name is assigned only when ReadString returns non-null, so a null result
                // never overwrites an existing name. A repeated field 1 leaves the last string
                // read.
                if (text != null)
                {
                    instance.name = text;
                }
            }
        }
        // An input with no fields returns a new, registered RoleRename_Request.
        if (instance == null)
        {
            global::Cmd.RoleRename_Request roleRename_Request3 = new global::Cmd.RoleRename_Request();
            global::ProtoBuf.ProtoReader.NoteObject(roleRename_Request3, source);
            instance = roleRename_Request3;
        }
        return instance;
    }
    /// <summary>
    /// Writes a RoleTimer as eight long fields, numbered 1 to 8, each encoded as a 64-bit varint
    /// and each skipped when it is 0. A null instance fails at the GetType check.
    /// </summary>
    private static void Write(global::Cmd.RoleTimer instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::Cmd.RoleTimer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.RoleTimer), instance.GetType());
        }
        long last_min_update = instance.last_min_update;
        // 0L is the skip value, so a field that is 0 is absent on the wire. A value such as 1000
        // takes two varint bytes (E8 07) after its one-byte header 0x08.
        if (last_min_update != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(last_min_update, dest);
        }
        long last_hour_update = instance.last_hour_update;
        if (last_hour_update != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(last_hour_update, dest);
        }
        long last_day_update = instance.last_day_update;
        if (last_day_update != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(last_day_update, dest);
        }
        long last_week_update = instance.last_week_update;
        if (last_week_update != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(last_week_update, dest);
        }
        long last_month_update = instance.last_month_update;
        if (last_month_update != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(last_month_update, dest);
        }
        long last_year_update = instance.last_year_update;
        if (last_year_update != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(last_year_update, dest);
        }
        // Fields 7 and 8 use the same skip-on-zero rule as fields 1 to 6. A reader therefore
        // cannot tell a 0 that was written from one that was never set.
        long last_login = instance.last_login;
        if (last_login != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(last_login, dest);
        }
        long last_recharge = instance.last_recharge;
        if (last_recharge != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(last_recharge, dest);
        }
        // Any unknown fields that Read kept for this RoleTimer are written after field 8.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the eight long fields into a lazily created RoleTimer. Each field is a plain overwrite
    /// where the last occurrence wins, and numbers outside 1 to 8 go to extension data.
    /// </summary>
    private static global::Cmd.RoleTimer Read(global::Cmd.RoleTimer instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleTimer roleTimer = new global::Cmd.RoleTimer();
                            global::ProtoBuf.ProtoReader.NoteObject(roleTimer, source);
                            instance = roleTimer;
                        }
                        // ReadInt64 reads the field's varint as a signed 64-bit value, matching
                        // the WriteInt64 used by the Write overload. A field missing from the
                        // input leaves the current value as it is.
                        instance.last_min_update = source.ReadInt64();
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleTimer roleTimer2 = new global::Cmd.RoleTimer();
                            global::ProtoBuf.ProtoReader.NoteObject(roleTimer2, source);
                            instance = roleTimer2;
                        }
                        instance.last_hour_update = source.ReadInt64();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleTimer roleTimer3 = new global::Cmd.RoleTimer();
                            global::ProtoBuf.ProtoReader.NoteObject(roleTimer3, source);
                            instance = roleTimer3;
                        }
                        instance.last_day_update = source.ReadInt64();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleTimer roleTimer4 = new global::Cmd.RoleTimer();
                            global::ProtoBuf.ProtoReader.NoteObject(roleTimer4, source);
                            instance = roleTimer4;
                        }
                        instance.last_week_update = source.ReadInt64();
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleTimer roleTimer5 = new global::Cmd.RoleTimer();
                            global::ProtoBuf.ProtoReader.NoteObject(roleTimer5, source);
                            instance = roleTimer5;
                        }
                        instance.last_month_update = source.ReadInt64();
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleTimer roleTimer6 = new global::Cmd.RoleTimer();
                            global::ProtoBuf.ProtoReader.NoteObject(roleTimer6, source);
                            instance = roleTimer6;
                        }
                        instance.last_year_update = source.ReadInt64();
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleTimer roleTimer7 = new global::Cmd.RoleTimer();
                            global::ProtoBuf.ProtoReader.NoteObject(roleTimer7, source);
                            instance = roleTimer7;
                        }
                        instance.last_login = source.ReadInt64();
                        continue;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            global::Cmd.RoleTimer roleTimer8 = new global::Cmd.RoleTimer();
                            global::ProtoBuf.ProtoReader.NoteObject(roleTimer8, source);
                            instance = roleTimer8;
                        }
                        instance.last_recharge = source.ReadInt64();
                        continue;
                    }
            }
            // Only field numbers outside 1 to 8 reach here. They are stored as extension data on
            // the object, which is created first if needed.
            if (instance == null)
            {
                global::Cmd.RoleTimer roleTimer9 = new global::Cmd.RoleTimer();
                global::ProtoBuf.ProtoReader.NoteObject(roleTimer9, source);
                instance = roleTimer9;
            }
            source.AppendExtensionData(instance);
        }
        // A RoleTimer message with no fields yields a new, registered object with all eight values
        // at 0 rather than null.
        if (instance == null)
        {
            global::Cmd.RoleTimer roleTimer10 = new global::Cmd.RoleTimer();
            global::ProtoBuf.ProtoReader.NoteObject(roleTimer10, source);
            instance = roleTimer10;
        }
        return instance;
    }
}

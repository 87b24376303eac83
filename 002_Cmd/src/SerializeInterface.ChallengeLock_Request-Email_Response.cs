/*
 * Converts a set of Cmd message objects to and from the protocol buffer wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with a Write and a Read overload per message type.
 * Each Write first rejects any runtime type other than the exact declared one, then emits fields
 * in ascending field number, skipping values equal to their default (0, false, null or empty
 * string), and finally re-emits unknown fields kept as extension data. Each Read loops over field
 * headers until the reader reports no more, routes known numbers to members and keeps all others
 * as extension data, creating the target object lazily so that even an empty input yields an
 * instance. Nested messages are framed with StartSubItem and EndSubItem and encoded by other
 * overloads of this class, so the list-bearing types depend on the Hero_Response, TaskState and
 * EmailItem_Response overloads.
 */
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Writes chgeid as field 1 and flag as field 2, both as varint int32, omitting each one that
    /// is zero. Example: chgeid = 5 and flag = 0 produce the tag byte 0x08 followed by 0x05 and
    /// nothing for flag, so a reader leaves flag at its starting value. A negative value is still
    /// written, as a ten-byte varint, because only exact zero is skipped.
    /// </summary>
    private static void Write(Cmd.ChallengeLock_Request obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact type comparison: a subclass instance is rejected rather than written as its base
        // type. A null obj fails here with NullReferenceException, since GetType is called on it,
        // so callers must pass a real object.
        if (((object)obj).GetType() != typeof(Cmd.ChallengeLock_Request))
            ThrowUnexpectedSubtype(typeof(Cmd.ChallengeLock_Request), ((object)obj).GetType());
        int valueToWrite = obj.chgeid;
        // Zero is the protobuf default for int32, so leaving it out keeps the message short and a
        // reader that starts from a fresh object still ends with 0.
        if(valueToWrite != 0)
        {
            // Field 1 with the varint wire type gives the tag (1 << 3) | 0 = 0x08; the header must
            // be written before the value or the reader will misparse everything after it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        int valueToWrite_1 = obj.flag;
        if(valueToWrite_1 != 0)
        {
            // Field 2 as varint gives tag (2 << 3) | 0 = 0x10; fields are written in ascending
            // number, though a reader accepts any order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_1, writer);
        }
        // Unknown fields collected by an earlier Read are written after the known ones, so a
        // message passed through this code keeps fields it does not model.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Fills obj from the reader, or a new object when obj is null, and returns the instance
    /// actually filled; callers must use the return value because a null seed is replaced. The loop
    /// stops when ReadFieldHeader returns zero or less, which marks the end of the message or of
    /// the current sub-item. A field seen twice keeps its last value, since plain assignment
    /// overwrites.
    /// </summary>
    private static Cmd.ChallengeLock_Request Read(Cmd.ChallengeLock_Request obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(fieldNumber != 2)
                {
                    // Every field number other than 1 or 2 lands here; the object is created first
                    // so AppendExtensionData has a target to store the raw field in.
                    if(obj == null)
                    {
                        Cmd.ChallengeLock_Request objectValue3 = new Cmd.ChallengeLock_Request();
                        // NoteObject registers the newly created instance with the reader's object
                        // tracking before any field is stored into it; every creation point in
                        // this file makes the same call right after construction.
                        ProtoBuf.ProtoReader.NoteObject((object)objectValue3, reader);
                        obj = objectValue3;
                    }
                    // Copies the unread field into the object's extension storage, which also
                    // moves the reader past its payload; without it the loop would treat those
                    // payload bytes as the next header.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                }
                else
                {
                    // Field 2 is flag; the object is created on demand here as well, because any
                    // field can be the first one in the stream.
                    if(obj == null)
                    {
                        Cmd.ChallengeLock_Request objectValue2 = new Cmd.ChallengeLock_Request();
                        ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                        obj = objectValue2;
                    }
                    // The decoded varint replaces any earlier flag value; absence of field 2
                    // leaves flag untouched.
                    int num2 = reader.ReadInt32();
                    obj.flag = num2;
                    // continue returns to the header loop; the extension branch reaches the same
                    // point by falling off the end of the if.
                    continue;
                }
            }
            else
            {
                if(obj == null)
                {
                    Cmd.ChallengeLock_Request objectValue1 = new Cmd.ChallengeLock_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                // Field 1 fills chgeid the same way; the last occurrence in the stream wins.
                int num2 = reader.ReadInt32();
                obj.chgeid = num2;
                continue;
            }
        }
        // Reached with obj still null only when the input held no fields at all, for example a
        // zero-length sub-item: an instance with every member at its starting value is returned
        // rather than null.
        if(obj == null)
        {
            Cmd.ChallengeLock_Request objectValue = new Cmd.ChallengeLock_Request();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes three repeated Hero_Response lists as fields 1, 2 and 3, each element as its own
    /// length-delimited record in list order. A null list and an empty list both write nothing, so
    /// a reader cannot tell them apart. Example: list1 with two heroes and list3 with one produce
    /// headers 1, 1, 3 in that sequence and no field 2 at all.
    /// </summary>
    private static void Write(Cmd.ChallengeTeam_list obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.ChallengeTeam_list))
            ThrowUnexpectedSubtype(typeof(Cmd.ChallengeTeam_list), ((object)obj).GetType());
        List<Cmd.Hero_Response> list1 = obj.list1;
        // One local is shared by all three lists; it merely aliases whichever list is being
        // enumerated.
        List<Cmd.Hero_Response> list;
        if(list1 != null)
        {
            list = list1;
            // The enumerator is disposed by the using block; changing the list during this loop
            // would make MoveNext throw.
            using(List<Cmd.Hero_Response>.Enumerator enumerator = list.GetEnumerator())
                while(enumerator.MoveNext())
                {
                    Cmd.Hero_Response current = enumerator.Current;
                    // Wire type String (length-delimited) is what protobuf uses for embedded
                    // messages; for field 1 the tag byte is (1 << 3) | 2 = 0x0A.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed frame for current and returns a token
                    // that EndSubItem must receive after the nested Write, so these three calls
                    // must stay paired and in this order.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)current, writer);
                    // Overload resolution picks the Hero_Response Write of this class, which emits
                    // the element's own fields inside the frame.
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        // Same pattern for field 2; each list is written completely before the next, which keeps
        // field numbers ascending on the wire.
        List<Cmd.Hero_Response> list2 = obj.list2;
        if(list2 != null)
        {
            list = list2;
            using(List<Cmd.Hero_Response>.Enumerator enumerator = list.GetEnumerator())
                while(enumerator.MoveNext())
                {
                    Cmd.Hero_Response current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)current, writer);
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        // Field 3 closes the known fields; its items use tag (3 << 3) | 2 = 0x1A.
        List<Cmd.Hero_Response> list3 = obj.list3;
        if(list3 != null)
        {
            list = list3;
            using(List<Cmd.Hero_Response>.Enumerator enumerator = list.GetEnumerator())
                while(enumerator.MoveNext())
                {
                    Cmd.Hero_Response current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)current, writer);
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        // Extension data goes last, after all three lists.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Routes fields 1, 2 and 3 to the repeated Hero_Response branches and keeps any other number
    /// as extension data. Each branch reads a run of consecutive items carrying the same field
    /// number in an inner loop before returning to the outer header loop, so interleaved headers
    /// such as 1, 3, 1 enter the field-1 branch twice.
    /// </summary>
    private static Cmd.ChallengeTeam_list Read(Cmd.ChallengeTeam_list obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Declared outside the branches and reassigned in each one; it holds the list that the
            // current run of items is added to.
            List<Cmd.Hero_Response> heroResponseList;
            if(fieldNumber != 1)
            {
                if(fieldNumber != 2)
                {
                    if(fieldNumber != 3)
                    {
                        if(obj == null)
                        {
                            Cmd.ChallengeTeam_list objectValue4 = new Cmd.ChallengeTeam_list();
                            ProtoBuf.ProtoReader.NoteObject((object)objectValue4, reader);
                            obj = objectValue4;
                        }
                        // Numbers outside 1 to 3 are preserved rather than dropped, and the loop
                        // goes on with the next header.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    }
                    else
                    {
                        if(obj == null)
                        {
                            Cmd.ChallengeTeam_list objectValue3 = new Cmd.ChallengeTeam_list();
                            ProtoBuf.ProtoReader.NoteObject((object)objectValue3, reader);
                            obj = objectValue3;
                        }
                        // Starts from the list held in obj.list3; a null there is replaced by a
                        // new local list.
                        heroResponseList = obj.list3;
                        if(heroResponseList == null)
                            heroResponseList = new List<Cmd.Hero_Response>();
                        // The field number of the header just read is kept so that
                        // TryReadFieldHeader below consumes only a following header with this same
                        // number.
                        int num = reader.FieldNumber;
                        do
                        {
                            List<Cmd.Hero_Response> targetList = heroResponseList;
                            // StartSubItem reads the length prefix and confines the reader to this
                            // item; EndSubItem with the same token returns the reader to the
                            // enclosing message, so the nested Read cannot run past the item.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each item is decoded by the Hero_Response Read of this class
                            // starting from a null seed; its return value, not the seed, is what
                            // gets added.
                            Cmd.Hero_Response hero = SerializeInterface.Read((Cmd.Hero_Response)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            targetList.Add(hero);
                        }
                        while (reader.TryReadFieldHeader(num));
                        // When the next header carries a different number, TryReadFieldHeader
                        // leaves it unread and the outer loop picks it up again.
                        continue;
                    }
                }
                else
                {
                    if(obj == null)
                    {
                        Cmd.ChallengeTeam_list objectValue2 = new Cmd.ChallengeTeam_list();
                        ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                        obj = objectValue2;
                    }
                    // Field 2 follows the same run-reading pattern, starting from obj.list2.
                    heroResponseList = obj.list2;
                    if(heroResponseList == null)
                        heroResponseList = new List<Cmd.Hero_Response>();
                    // Example: headers 2, 2, 1 give two passes of the inner loop here, then
                    // TryReadFieldHeader fails on 1 and the outer loop routes it to the field-1
                    // branch.
                    int num = reader.FieldNumber;
                    do
                    {
                        List<Cmd.Hero_Response> targetList = heroResponseList;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Cmd.Hero_Response hero = SerializeInterface.Read((Cmd.Hero_Response)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        targetList.Add(hero);
                    }
                    while (reader.TryReadFieldHeader(num));
                    continue;
                }
            }
            else
            {
                if(obj == null)
                {
                    Cmd.ChallengeTeam_list objectValue1 = new Cmd.ChallengeTeam_list();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                // Field 1 follows the same pattern, starting from obj.list1.
                heroResponseList = obj.list1;
                if(heroResponseList == null)
                    heroResponseList = new List<Cmd.Hero_Response>();
                int num = reader.FieldNumber;
                do
                {
                    // targetList only aliases the working list; adding through it is the same as
                    // adding to heroResponseList.
                    List<Cmd.Hero_Response> targetList = heroResponseList;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Cmd.Hero_Response hero = SerializeInterface.Read((Cmd.Hero_Response)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    targetList.Add(hero);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
        }
        // Reached with obj null only when no field at all was present; an empty message still
        // yields an instance.
        if(obj == null)
        {
            Cmd.ChallengeTeam_list objectValue = new Cmd.ChallengeTeam_list();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes avatar as field 1 when non-zero; an avatar of 0 leaves the message empty apart from
    /// extension data, and a reader then keeps its starting value.
    /// </summary>
    private static void Write(Cmd.ChangeAvatar_Request obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.ChangeAvatar_Request))
            ThrowUnexpectedSubtype(typeof(Cmd.ChangeAvatar_Request), ((object)obj).GetType());
        int valueToWrite = obj.avatar;
        if (valueToWrite != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Single known field: field 1 sets avatar and any other number is kept as extension data; if
    /// field 1 appears more than once the last value is kept.
    /// </summary>
    private static Cmd.ChangeAvatar_Request Read(Cmd.ChangeAvatar_Request obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                // Object creation is repeated in every branch because the first field read can be
                // any number.
                if(obj == null)
                {
                    Cmd.ChangeAvatar_Request objectValue2 = new Cmd.ChangeAvatar_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                    obj = objectValue2;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
            }
            else
            {
                if(obj == null)
                {
                    Cmd.ChangeAvatar_Request objectValue1 = new Cmd.ChangeAvatar_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                // Reads the varint and overwrites avatar.
                int num = reader.ReadInt32();
                obj.avatar = num;
                continue;
            }
        }
        // An input with no fields returns a fresh instance rather than null.
        if(obj == null)
        {
            Cmd.ChangeAvatar_Request objectValue = new Cmd.ChangeAvatar_Request();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes itemidx, templateidx, itemnum and heroid as varint fields 1 to 4 in that order, each
    /// skipped when zero. Example: itemidx 3, templateidx 0, itemnum 2, heroid 7 produce headers
    /// for fields 1, 3 and 4 only, with tags 0x08, 0x18 and 0x20.
    /// </summary>
    private static void Write(Cmd.ConsumeItem_Request obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.ConsumeItem_Request))
            ThrowUnexpectedSubtype(typeof(Cmd.ConsumeItem_Request), ((object)obj).GetType());
        int valueToWrite = obj.itemidx;
        if(valueToWrite != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        // templateidx is field 2, tag 0x10; a zero template index is never sent.
        int valueToWrite_1 = obj.templateidx;
        if(valueToWrite_1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_1, writer);
        }
        int valueToWrite_2 = obj.itemnum;
        if(valueToWrite_2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_2, writer);
        }
        // heroid is field 4; a value of 0 is indistinguishable on the wire from no hero given.
        int valueToWrite_3 = obj.heroid;
        if(valueToWrite_3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_3, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Field numbers are tested in nested branches: 1 itemidx, 2 templateidx, 3 itemnum, 4 heroid;
    /// anything else goes to extension data. Members absent from the input keep whatever value obj
    /// already had, or the value a new object starts with.
    /// </summary>
    private static Cmd.ConsumeItem_Request Read(Cmd.ConsumeItem_Request obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(fieldNumber != 2)
                {
                    if(fieldNumber != 3)
                    {
                        // Any number outside 1 to 4 ends here and is kept rather than discarded.
                        if(fieldNumber != 4)
                        {
                            if(obj == null)
                            {
                                Cmd.ConsumeItem_Request objectValue5 = new Cmd.ConsumeItem_Request();
                                ProtoBuf.ProtoReader.NoteObject((object)objectValue5, reader);
                                obj = objectValue5;
                            }
                            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                        }
                        else
                        {
                            if(obj == null)
                            {
                                Cmd.ConsumeItem_Request objectValue4 = new Cmd.ConsumeItem_Request();
                                ProtoBuf.ProtoReader.NoteObject((object)objectValue4, reader);
                                obj = objectValue4;
                            }
                            // Field 4 overwrites heroid; the nested ifs mean each header is
                            // compared against up to four numbers before it is placed.
                            int num = reader.ReadInt32();
                            obj.heroid = num;
                            continue;
                        }
                    }
                    else
                    {
                        if(obj == null)
                        {
                            Cmd.ConsumeItem_Request objectValue3 = new Cmd.ConsumeItem_Request();
                            ProtoBuf.ProtoReader.NoteObject((object)objectValue3, reader);
                            obj = objectValue3;
                        }
                        int num = reader.ReadInt32();
                        obj.itemnum = num;
                        continue;
                    }
                }
                else
                {
                    if(obj == null)
                    {
                        Cmd.ConsumeItem_Request objectValue2 = new Cmd.ConsumeItem_Request();
                        ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                        obj = objectValue2;
                    }
                    int num = reader.ReadInt32();
                    obj.templateidx = num;
                    continue;
                }
            }
            else
            {
                if(obj == null)
                {
                    Cmd.ConsumeItem_Request objectValue1 = new Cmd.ConsumeItem_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                int num = reader.ReadInt32();
                obj.itemidx = num;
                continue;
            }
        }
        // No field at all yields a fresh instance rather than null.
        if(obj == null)
        {
            Cmd.ConsumeItem_Request objectValue = new Cmd.ConsumeItem_Request();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes num as field 1 if non-zero; a count of 0 produces no bytes for the field, only any
    /// extension data.
    /// </summary>
    private static void Write(Cmd.Count_Request obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.Count_Request))
            ThrowUnexpectedSubtype(typeof(Cmd.Count_Request), ((object)obj).GetType());
        int valueToWrite = obj.num;
        if(valueToWrite != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Field 1 sets num and everything else is stored as extension data; the loop ends at the first
    /// header the reader reports as zero.
    /// </summary>
    private static Cmd.Count_Request Read(Cmd.Count_Request obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(obj == null)
                {
                    Cmd.Count_Request objectValue2 = new Cmd.Count_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                    obj = objectValue2;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
            }
            else
            {
                if(obj == null)
                {
                    Cmd.Count_Request objectValue1 = new Cmd.Count_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                // Overwrites num, so repeated field-1 entries leave the last one.
                int num = reader.ReadInt32();
                obj.num = num;
                continue;
            }
        }
        if(obj == null)
        {
            Cmd.Count_Request objectValue = new Cmd.Count_Request();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes guildname as field 1 with the length-delimited wire type, tag 0x0A, followed by the
    /// byte length and UTF-8 bytes; a null or empty name is skipped.
    /// </summary>
    private static void Write(Cmd.CreateGuild_Request obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.CreateGuild_Request))
            ThrowUnexpectedSubtype(typeof(Cmd.CreateGuild_Request), ((object)obj).GetType());
        string str = obj.guildname;
        // Null and the empty string both count as the default here, so neither is ever sent; a
        // reader keeps its starting value for guildname.
        if(str != null && str != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Field 1 is read as a string into guildname; other numbers are kept as extension data.
    /// </summary>
    private static Cmd.CreateGuild_Request Read(Cmd.CreateGuild_Request obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(obj == null)
                {
                    Cmd.CreateGuild_Request objectValue2 = new Cmd.CreateGuild_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                    obj = objectValue2;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
            }
            else
            {
                if(obj == null)
                {
                    Cmd.CreateGuild_Request objectValue1 = new Cmd.CreateGuild_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                string str = reader.ReadString();
                // The null check leaves guildname unchanged if the reader returns no string; an
                // empty string read from the wire is still assigned.
                if(str != null)
                    obj.guildname = str;
                continue;
            }
        }
        if(obj == null)
        {
            Cmd.CreateGuild_Request objectValue = new Cmd.CreateGuild_Request();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes templateidx as varint field 1 when non-zero, then extension data.
    /// </summary>
    private static void Write(Cmd.CreateHero_Request obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.CreateHero_Request))
            ThrowUnexpectedSubtype(typeof(Cmd.CreateHero_Request), ((object)obj).GetType());
        int valueToWrite = obj.templateidx;
        if(valueToWrite != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Field 1 sets templateidx; any other number is stored as extension data.
    /// </summary>
    private static Cmd.CreateHero_Request Read(Cmd.CreateHero_Request obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(obj == null)
                {
                    Cmd.CreateHero_Request objectValue2 = new Cmd.CreateHero_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                    obj = objectValue2;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
            }
            else
            {
                if(obj == null)
                {
                    Cmd.CreateHero_Request objectValue1 = new Cmd.CreateHero_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                // Overwrites templateidx with the decoded varint.
                int num = reader.ReadInt32();
                obj.templateidx = num;
                continue;
            }
        }
        if(obj == null)
        {
            Cmd.CreateHero_Request objectValue = new Cmd.CreateHero_Request();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes name as length-delimited field 1 (tag 0x0A), skipping null and empty strings, then
    /// extension data.
    /// </summary>
    private static void Write(Cmd.CreateRole_Request obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.CreateRole_Request))
            ThrowUnexpectedSubtype(typeof(Cmd.CreateRole_Request), ((object)obj).GetType());
        string str = obj.name;
        if(str != null && str != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Field 1 fills name as a string; other numbers are kept as extension data.
    /// </summary>
    private static Cmd.CreateRole_Request Read(Cmd.CreateRole_Request obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(obj == null)
                {
                    Cmd.CreateRole_Request objectValue2 = new Cmd.CreateRole_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                    obj = objectValue2;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
            }
            else
            {
                if(obj == null)
                {
                    Cmd.CreateRole_Request objectValue1 = new Cmd.CreateRole_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                string str = reader.ReadString();
                // As with guildname, a null result leaves name as it was.
                if(str != null)
                    obj.name = str;
                continue;
            }
        }
        if(obj == null)
        {
            Cmd.CreateRole_Request objectValue = new Cmd.CreateRole_Request();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes count, total and reset as varint fields 1 to 3, each skipped at zero, then every
    /// TaskState in list as a separate length-delimited field 4. Example: count 2, total 5, reset 0
    /// and two tasks give headers 1, 2, 4, 4 with tag bytes 0x08, 0x10, 0x22, 0x22.
    /// </summary>
    private static void Write(Cmd.DailyTask obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.DailyTask))
            ThrowUnexpectedSubtype(typeof(Cmd.DailyTask), ((object)obj).GetType());
        int valueToWrite = obj.count;
        if(valueToWrite != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        int valueToWrite_1 = obj.total;
        if(valueToWrite_1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_1, writer);
        }
        int valueToWrite_2 = obj.reset;
        if(valueToWrite_2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_2, writer);
        }
        // list is a repeated field: null or empty writes nothing, and wire order follows list
        // order.
        List<Cmd.TaskState> list1 = obj.list;
        if(list1 != null)
        {
            List<Cmd.TaskState> list2 = list1;
            using(List<Cmd.TaskState>.Enumerator enumerator = list2.GetEnumerator())
                while(enumerator.MoveNext())
                {
                    Cmd.TaskState current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    // The token from StartSubItem must reach EndSubItem after the nested Write, or
                    // the length prefix of this task is not completed.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)current, writer);
                    // Overload resolution picks the TaskState Write of this class.
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Fields 1 to 3 overwrite count, total and reset; field 4 collects TaskState items in runs of
    /// consecutive headers; other numbers become extension data.
    /// </summary>
    private static Cmd.DailyTask Read(Cmd.DailyTask obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(fieldNumber != 2)
                {
                    if(fieldNumber != 3)
                    {
                        if(fieldNumber != 4)
                        {
                            if(obj == null)
                            {
                                Cmd.DailyTask objectValue5 = new Cmd.DailyTask();
                                ProtoBuf.ProtoReader.NoteObject((object)objectValue5, reader);
                                obj = objectValue5;
                            }
                            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                        }
                        else
                        {
                            if(obj == null)
                            {
                                Cmd.DailyTask objectValue4 = new Cmd.DailyTask();
                                ProtoBuf.ProtoReader.NoteObject((object)objectValue4, reader);
                                obj = objectValue4;
                            }
                            // Starts from obj.list; when that is null a new local list is used
                            // instead.
                            List<Cmd.TaskState> taskStateList = obj.list;
                            if(taskStateList == null)
                                taskStateList = new List<Cmd.TaskState>();
                            // Kept so the inner loop continues only while the next header is also
                            // field 4.
                            int num = reader.FieldNumber;
                            do
                            {
                                List<Cmd.TaskState> targetList = taskStateList;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each item comes back from the TaskState Read of this class,
                                // seeded with null, and is added in wire order.
                                Cmd.TaskState taskState = SerializeInterface.Read((Cmd.TaskState)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                targetList.Add(taskState);
                            }
                            while (reader.TryReadFieldHeader(num));
                            continue;
                        }
                    }
                    else
                    {
                        if(obj == null)
                        {
                            Cmd.DailyTask objectValue3 = new Cmd.DailyTask();
                            ProtoBuf.ProtoReader.NoteObject((object)objectValue3, reader);
                            obj = objectValue3;
                        }
                        // Field 3 overwrites reset.
                        int num = reader.ReadInt32();
                        obj.reset = num;
                        continue;
                    }
                }
                else
                {
                    if(obj == null)
                    {
                        Cmd.DailyTask objectValue2 = new Cmd.DailyTask();
                        ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                        obj = objectValue2;
                    }
                    int num = reader.ReadInt32();
                    obj.total = num;
                    continue;
                }
            }
            else
            {
                if(obj == null)
                {
                    Cmd.DailyTask objectValue1 = new Cmd.DailyTask();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                int num = reader.ReadInt32();
                obj.count = num;
                continue;
            }
        }
        // No field at all yields a fresh instance rather than null.
        if(obj == null)
        {
            Cmd.DailyTask objectValue = new Cmd.DailyTask();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes uid as varint field 1 when non-zero, then extension data.
    /// </summary>
    private static void Write(Cmd.Dead_Request obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.Dead_Request))
            ThrowUnexpectedSubtype(typeof(Cmd.Dead_Request), ((object)obj).GetType());
        int valueToWrite = obj.uid;
        if(valueToWrite != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Field 1 sets uid; other numbers are stored as extension data.
    /// </summary>
    private static Cmd.Dead_Request Read(Cmd.Dead_Request obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(obj == null)
                {
                    Cmd.Dead_Request objectValue2 = new Cmd.Dead_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                    obj = objectValue2;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
            }
            else
            {
                if(obj == null)
                {
                    Cmd.Dead_Request objectValue1 = new Cmd.Dead_Request();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                int num = reader.ReadInt32();
                obj.uid = num;
                continue;
            }
        }
        if(obj == null)
        {
            Cmd.Dead_Request objectValue = new Cmd.Dead_Request();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes uid as field 1 and result as field 2; result is written only when true, as tag 0x10
    /// followed by the varint 1, so false and absent read back alike.
    /// </summary>
    private static void Write(Cmd.Dead_Response obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.Dead_Response))
            ThrowUnexpectedSubtype(typeof(Cmd.Dead_Response), ((object)obj).GetType());
        int valueToWrite = obj.uid;
        if(valueToWrite != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        bool valueToWrite_1 = obj.result;
        // false is the protobuf default for bool, so it is omitted the same way zero is for int32.
        if(valueToWrite_1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(valueToWrite_1, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Field 1 sets uid, field 2 sets result through ReadBoolean, and anything else is kept as
    /// extension data.
    /// </summary>
    private static Cmd.Dead_Response Read(Cmd.Dead_Response obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if(fieldNumber != 1)
            {
                if(fieldNumber != 2)
                {
                    if(obj == null)
                    {
                        Cmd.Dead_Response objectValue3 = new Cmd.Dead_Response();
                        ProtoBuf.ProtoReader.NoteObject((object)objectValue3, reader);
                        obj = objectValue3;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                }
                else
                {
                    if(obj == null)
                    {
                        Cmd.Dead_Response objectValue2 = new Cmd.Dead_Response();
                        ProtoBuf.ProtoReader.NoteObject((object)objectValue2, reader);
                        obj = objectValue2;
                    }
                    // Any non-zero varint decodes as true; the last field-2 entry wins.
                    bool flag = reader.ReadBoolean();
                    obj.result = flag;
                    continue;
                }
            }
            else
            {
                if(obj == null)
                {
                    Cmd.Dead_Response objectValue1 = new Cmd.Dead_Response();
                    ProtoBuf.ProtoReader.NoteObject((object)objectValue1, reader);
                    obj = objectValue1;
                }
                int num = reader.ReadInt32();
                obj.uid = num;
                continue;
            }
        }
        // No field at all yields a fresh instance rather than null.
        if(obj == null)
        {
            Cmd.Dead_Response objectValue = new Cmd.Dead_Response();
            ProtoBuf.ProtoReader.NoteObject((object)objectValue, reader);
            obj = objectValue;
        }
        return obj;
    }

    /// <summary>
    /// Writes the mail in field order 1 to 9: emailidx, sname, text and title as strings, uid,
    /// suid, timestamp and type as varint int32, and list as repeated EmailItem_Response
    /// sub-messages. Strings are skipped when null or empty and numbers when zero. Example:
    /// emailidx "a1", uid 0, type 2 and an empty list give field 1 (tag 0x0A, length 2, two bytes)
    /// and field 8 (tag 0x40, value 2) only.
    /// </summary>
    private static void Write(Cmd.Email_Response obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(Cmd.Email_Response))
            ThrowUnexpectedSubtype(typeof(Cmd.Email_Response), ((object)obj).GetType());
        // emailidx is a string field, unlike the numeric ids, so it uses the length-delimited wire
        // type.
        string str1 = obj.emailidx;
        if(str1 != null && str1 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str1, writer);
        }
        int valueToWrite = obj.uid;
        if(valueToWrite != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite, writer);
        }
        // suid is field 3; a zero value is not sent.
        int valueToWrite_1 = obj.suid;
        if(valueToWrite_1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_1, writer);
        }
        // sname, text and title are fields 4, 5 and 6, each omitted when null or empty.
        string str2 = obj.sname;
        if(str2 != null && str2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str2, writer);
        }
        string str3 = obj.text;
        if(str3 != null && str3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str3, writer);
        }
        string str4 = obj.title;
        if(str4 != null && str4 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str4, writer);
        }
        // timestamp is an int32 written as a plain varint, not zigzag; a zero timestamp is not
        // sent, and a negative one takes ten bytes.
        int valueToWrite_2 = obj.timestamp;
        if(valueToWrite_2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_2, writer);
        }
        // type is field 8, tag 0x40.
        int valueToWrite_3 = obj.type;
        if(valueToWrite_3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valueToWrite_3, writer);
        }
        // Each EmailItem_Response becomes its own field-9 record; no count is written, so a reader
        // learns the number of items only by counting headers.
        List<Cmd.EmailItem_Response> list1 = obj.list;
        if(list1 != null)
        {
            List<Cmd.EmailItem_Response> list2 = list1;
            using(List<Cmd.EmailItem_Response>.Enumerator enumerator = list2.GetEnumerator())
                while(enumerator.MoveNext())
                {
                    Cmd.EmailItem_Response current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                    // Field 9 with wire type String gives tag (9 << 3) | 2 = 0x4A; the token pairs
                    // this frame with EndSubItem below.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)current, writer);
                    // Overload resolution picks the EmailItem_Response Write of this class.
                    SerializeInterface.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }
        // Unknown fields kept from an earlier read are written after field 9.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
}

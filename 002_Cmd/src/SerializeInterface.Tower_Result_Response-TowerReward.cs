/*
 * Converts eight tower message types from the Cmd namespace to and from the protobuf wire format,
 * with one static Write and one static Read per type inside a TypeModel subclass. Each Write first
 * checks the exact runtime type. It then emits each non-default scalar as a numbered field, writes
 * nested messages as length-delimited sub-items, and appends any kept unknown data. Each Read
 * loops over field headers until the reader returns zero, creates its target lazily on the first
 * field or at the end, and routes unknown field numbers into extension data. Nested values go
 * through the matching overload of this partial class, wrapped in paired StartSubItem and
 * EndSubItem calls.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Writes a Tower_Result_Response body without an outer length prefix. Fields 1 to 5 and 8 are
    /// int32 varints, field 6 is the repeated item list and field 7 is the repeated hero list. The
    /// caller owns the framing around this body.
    /// </summary>
    private static void Write(global::Cmd.Tower_Result_Response message, global::ProtoBuf.ProtoWriter writer)
    {
        // The comparison is on the exact type, so an instance of any class derived from
        // Tower_Result_Response is rejected with an exception instead of being written as its
        // base.
        if ((object) ((object) message).GetType() != (object) typeof (global::Cmd.Tower_Result_Response))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Cmd.Tower_Result_Response), ((object) message).GetType());
        // Zero is the default and is never put on the wire. A reader that finds no field 1 keeps
        // whatever mclevel the instance already holds. For example, mclevel 0 writes nothing,
        // while mclevel 5 writes tag byte 8 (field 1 shifted left by 3, wire type 0) followed by
        // 5.
        int mclevel = message.mclevel;
        if (mclevel != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(mclevel, writer);
        }
        else
        {}
        // The same omit-when-zero rule holds for every int field below. Negative values are still
        // written, and as int32 varints they take ten bytes each.
        int mctub = message.mctub;
        if (mctub != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(mctub, writer);
        }
        else
        {}
        int appraise = message.appraise;
        if (appraise != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(appraise, writer);
        }
        else
        {}
        int passtime = message.passtime;
        if (passtime != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(passtime, writer);
        }
        else
        {}
        int mopuptime = message.mopuptime;
        if (mopuptime != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(mopuptime, writer);
        }
        else
        {}
        // Both locals are declared here because the heros loop below reuses the same subItemToken
        // variable.
        System.Collections.Generic.List<global::Cmd.ItemData_Response> items = message.items;
        System.Collections.Generic.List<global::Cmd.ItemData_Response> itemDataResponseList1;
        global::ProtoBuf.SubItemToken subItemToken;
        // A null list writes nothing, and so does an empty one. The receiver therefore cannot tell
        // the two cases apart.
        if (items == null)
        {}
        else
        {
            itemDataResponseList1 = items;
            // The list is written unpacked, with a separate header before each element. For
            // example, three items produce three field-6 entries in list order.
            foreach (global::Cmd.ItemData_Response item in itemDataResponseList1)
            {
                // Field 6 with wire type String gives the tag byte 50 ((6 << 3) | 2). It marks the
                // element as length-delimited.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region for this element. The token it
                // returns must be handed back to EndSubItem so the writer can close the region and
                // fix up its length.
                subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) item, writer);
                // The overload is chosen at compile time from the element type, so this calls the
                // ItemData_Response writer in this partial class, not the method it sits in.
                global::SerializeInterface.Write(item, writer);
                // Closing here, before the next header, keeps each element's bytes inside its own
                // length prefix.
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        // The heros list follows the same unpacked pattern as items, this time under field 7 and
        // using the Tower_Hero_Response writer.
        System.Collections.Generic.List<global::Cmd.Tower_Hero_Response> heros = message.heros;
        if (heros == null)
        {}
        else
        {
            System.Collections.Generic.List<global::Cmd.Tower_Hero_Response> towerHeroResponseList1 = heros;
            foreach (global::Cmd.Tower_Hero_Response hero in towerHeroResponseList1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) hero, writer);
                global::SerializeInterface.Write(hero, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        // energynum is written after both lists. That matches its field number 8, so the fields
        // stay in ascending order on the wire.
        int energynum = message.energynum;
        if (energynum != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(energynum, writer);
        }
        else
        {}
        // Unknown fields kept on the message by an earlier Read are written back out here, after
        // all known fields. Data from a newer schema version therefore survives a read-then-write
        // round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) message, writer);
    }

    /// <summary>
    /// Reads fields into message, or into a new instance when message is null, and returns the
    /// instance it used. Fields may arrive in any order and may repeat. For a scalar repeated on
    /// the wire, the last value read wins.
    /// </summary>
    private static global::Cmd.Tower_Result_Response Read(global::Cmd.Tower_Result_Response message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop. Each case consumes its own field's value before the next header is read.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is created lazily, on the first field seen. Every case repeats
                    // this block because any field may be the first.
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        // The new instance is registered with the reader before any of its fields
                        // are filled in.
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The value is stored as read. An explicit zero on the wire overwrites an
                    // existing value, even though Write never emits zero.
                    int mclevel = reader.ReadInt32();
                    message.mclevel = mclevel;
                    continue;
                case 2:
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int mctub = reader.ReadInt32();
                    message.mctub = mctub;
                    continue;
                case 3:
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int appraise = reader.ReadInt32();
                    message.appraise = appraise;
                    continue;
                case 4:
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int passtime = reader.ReadInt32();
                    message.passtime = passtime;
                    continue;
                case 5:
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int mopuptime = reader.ReadInt32();
                    message.mopuptime = mopuptime;
                    continue;
                case 6:
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The list is read from message.items and created locally when that is null.
                    // The loop below adds the decoded elements to this local list.
                    System.Collections.Generic.List<global::Cmd.ItemData_Response> itemDataResponseList1 = message.items;
                    if (itemDataResponseList1 == null)
                            itemDataResponseList1 = new System.Collections.Generic.List<global::Cmd.ItemData_Response>();
                    // The field number is remembered so the loop can keep reading while the next
                    // header has the same number.
                    int fieldNumber1 = reader.FieldNumber;
                    // A do-while is used because the header for the first element has already been
                    // consumed by ReadFieldHeader.
                    do
                    {
                        System.Collections.Generic.List<global::Cmd.ItemData_Response> obj = itemDataResponseList1;
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes until EndSubItem.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the element reader build a fresh ItemData_Response
                        // for each entry instead of merging into an earlier one.
                        global::Cmd.ItemData_Response item = global::SerializeInterface.Read((global::Cmd.ItemData_Response) null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        obj.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber1));
                    continue;
                case 7:
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // Field 7 repeats the field-6 pattern for heroes. The list is taken from
                    // message.heros, or created locally when that is null.
                    System.Collections.Generic.List<global::Cmd.Tower_Hero_Response> towerHeroResponseList1 = message.heros;
                    if (towerHeroResponseList1 == null)
                            towerHeroResponseList1 = new System.Collections.Generic.List<global::Cmd.Tower_Hero_Response>();
                    int fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<global::Cmd.Tower_Hero_Response> obj = towerHeroResponseList1;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each hero is decoded into a new instance because null is passed, then
                        // added in wire order.
                        global::Cmd.Tower_Hero_Response hero = global::SerializeInterface.Read((global::Cmd.Tower_Hero_Response) null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        obj.Add(hero);
                    } while (reader.TryReadFieldHeader(fieldNumber2));
                    continue;
                case 8:
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int energynum = reader.ReadInt32();
                    message.energynum = energynum;
                    continue;
                // Any field number not handled above ends up here, including numbers from a newer
                // schema.
                default:
                    if (message == null)
                    {
                        global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The unread field is copied into the message's extension store rather than
                    // dropped. Write later re-emits it through AppendExtensionData.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) message);
                    continue;
            }
        }
        // An empty body, or one with no headers, still returns a fresh default instance rather
        // than null.
        if (message == null)
        {
            global::Cmd.Tower_Result_Response instance = new global::Cmd.Tower_Result_Response();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes a TowerIdx_Request, which carries only the int field toweridx as field 1.
    /// </summary>
    private static void Write(global::Cmd.TowerIdx_Request message, global::ProtoBuf.ProtoWriter writer)
    {
        // As elsewhere, subclasses are refused; only the exact TowerIdx_Request type is accepted.
        if ((object) ((object) message).GetType() != (object) typeof (global::Cmd.TowerIdx_Request))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Cmd.TowerIdx_Request), ((object) message).GetType());
        // A toweridx of 0 produces an empty body apart from any extension data. For example,
        // toweridx 3 gives the two bytes 8 and 3.
        int toweridx = message.toweridx;
        if (toweridx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(toweridx, writer);
        }
        else
        {}
        // Extension data is appended last here too, so unknown fields follow toweridx.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) message, writer);
    }

    /// <summary>
    /// Decodes a TowerIdx_Request, merging into message if one is passed in. Only field 1 is
    /// recognized.
    /// </summary>
    private static global::Cmd.TowerIdx_Request Read(global::Cmd.TowerIdx_Request message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // The loop stops at the end of the current scope, so when this runs inside a sub-item it
        // reads only that element's bytes.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        global::Cmd.TowerIdx_Request instance = new global::Cmd.TowerIdx_Request();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int toweridx = reader.ReadInt32();
                    message.toweridx = toweridx;
                    continue;
                // Every number other than 1 is kept as extension data on the instance.
                default:
                    if (message == null)
                    {
                        global::Cmd.TowerIdx_Request instance = new global::Cmd.TowerIdx_Request();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) message);
                    continue;
            }
        }
        // Input with no fields still yields a new instance, so callers never get null back.
        if (message == null)
        {
            global::Cmd.TowerIdx_Request instance = new global::Cmd.TowerIdx_Request();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes a TowerLevel, whose only field is levelidx as field 1.
    /// </summary>
    private static void Write(global::Cmd.TowerLevel message, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) ((object) message).GetType() != (object) typeof (global::Cmd.TowerLevel))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Cmd.TowerLevel), ((object) message).GetType());
        // levelidx 0 is left off the wire. A reader then keeps its existing or default value for
        // it.
        int levelidx = message.levelidx;
        if (levelidx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(levelidx, writer);
        }
        else
        {}
        // Preserved unknown fields are written after the known one.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) message, writer);
    }

    /// <summary>
    /// Reads a TowerLevel. The structure is the same as the TowerIdx_Request reader, but the single
    /// known field is stored into levelidx.
    /// </summary>
    private static global::Cmd.TowerLevel Read(global::Cmd.TowerLevel message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        global::Cmd.TowerLevel instance = new global::Cmd.TowerLevel();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The varint is read as int32 and assigned directly. A later field 1 in the
                    // same body replaces this value.
                    int levelidx = reader.ReadInt32();
                    message.levelidx = levelidx;
                    continue;
                default:
                    if (message == null)
                    {
                        global::Cmd.TowerLevel instance = new global::Cmd.TowerLevel();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) message);
                    continue;
            }
        }
        // The fallback creates and registers an instance only when no header at all was seen.
        if (message == null)
        {
            global::Cmd.TowerLevel instance = new global::Cmd.TowerLevel();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes a TowerList_Response, which holds a single repeated Tower_Response list under field
    /// 1.
    /// </summary>
    private static void Write(global::Cmd.TowerList_Response message, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) ((object) message).GetType() != (object) typeof (global::Cmd.TowerList_Response))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Cmd.TowerList_Response), ((object) message).GetType());
        // A null or empty list produces no field 1 at all, so the body then holds only extension
        // data, if any.
        System.Collections.Generic.List<global::Cmd.Tower_Response> list = message.list;
        System.Collections.Generic.List<global::Cmd.Tower_Response> towerResponseList1;
        global::ProtoBuf.SubItemToken subItemToken;
        if (list == null)
        {}
        else
        {
            towerResponseList1 = list;
            // Each tower becomes its own length-delimited entry, in list order, headed by tag byte
            // 10 ((1 << 3) | 2).
            foreach (global::Cmd.Tower_Response tower in towerResponseList1)
            {
                // The header has to be written before StartSubItem so the length prefix sits right
                // after the tag.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) tower, writer);
                // This recurses into the Tower_Response writer overload, which writes the tower's
                // own fields inside the open sub-item.
                global::SerializeInterface.Write(tower, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) message, writer);
    }

    /// <summary>
    /// Reads a TowerList_Response. All consecutive field-1 entries are read in one pass through the
    /// inner do-while.
    /// </summary>
    private static global::Cmd.TowerList_Response Read(global::Cmd.TowerList_Response message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        global::Cmd.TowerList_Response instance = new global::Cmd.TowerList_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The Tower_Response list is taken from message.list, or created locally when
                    // that is null, before the elements are read.
                    System.Collections.Generic.List<global::Cmd.Tower_Response> towerResponseList1 = message.list;
                    if (towerResponseList1 == null)
                            towerResponseList1 = new System.Collections.Generic.List<global::Cmd.Tower_Response>();
                    // The captured number is 1 here. The inner loop runs until a header with any
                    // other number, or the end of input, is seen.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<global::Cmd.Tower_Response> obj = towerResponseList1;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A null target means each tower element is decoded into its own new
                        // object.
                        global::Cmd.Tower_Response tower = global::SerializeInterface.Read((global::Cmd.Tower_Response) null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        obj.Add(tower);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // When the next header is not field 1, it has already been read by
                    // TryReadFieldHeader's check, but not consumed. Control returns to the outer
                    // loop to read it properly.
                    continue;
                // Unrecognized fields are moved into extension storage on the instance.
                default:
                    if (message == null)
                    {
                        global::Cmd.TowerList_Response instance = new global::Cmd.TowerList_Response();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) message);
                    continue;
            }
        }
        // An empty TowerList_Response body still returns an instance.
        if (message == null)
        {
            global::Cmd.TowerList_Response instance = new global::Cmd.TowerList_Response();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes a TowerOrder with eight int32 fields numbered 1 to 8 and a string timestamp as field
    /// 9. Each field is skipped when it holds its default.
    /// </summary>
    private static void Write(global::Cmd.TowerOrder message, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) ((object) message).GetType() != (object) typeof (global::Cmd.TowerOrder))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Cmd.TowerOrder), ((object) message).GetType());
        // Field order on the wire follows the field numbers, from toweridx at 1 up to timestamp at
        // 9.
        int toweridx = message.toweridx;
        if (toweridx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(toweridx, writer);
        }
        else
        {}
        // fromuid, fromidx, targetuid and targetidx each follow the same rule: written as a varint
        // only when nonzero.
        int fromuid = message.fromuid;
        if (fromuid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(fromuid, writer);
        }
        else
        {}
        int fromidx = message.fromidx;
        if (fromidx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(fromidx, writer);
        }
        else
        {}
        int targetuid = message.targetuid;
        if (targetuid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(targetuid, writer);
        }
        else
        {}
        int targetidx = message.targetidx;
        if (targetidx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(targetidx, writer);
        }
        else
        {}
        int skillidx = message.skillidx;
        if (skillidx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(skillidx, writer);
        }
        else
        {}
        // A type of 0 is indistinguishable on the wire from a missing field.
        int type = message.type;
        if (type != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        }
        else
        {}
        // value 0 is skipped like the other ints. A negative value is written as a ten-byte
        // varint.
        int value = message.value;
        if (value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        else
        {}
        // timestamp is the only string field in these types. It is written length-delimited with
        // wire type String.
        string timestamp = message.timestamp;
        // Both null and the empty string write nothing. A receiver therefore cannot tell them
        // apart, and either way leaves its own timestamp unchanged.
        if (timestamp == null)
        {}
        else if (!(timestamp == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            // WriteString emits the string bytes after the header. Their length prefix is written
            // by the library, not by this code.
            global::ProtoBuf.ProtoWriter.WriteString(timestamp, writer);
        }
        else
        {}
        // Unknown fields kept from an earlier read are written after timestamp.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) message, writer);
    }

    /// <summary>
    /// Reads a TowerOrder. Fields 1 to 8 are int32 varints and field 9 is a string. Anything else
    /// goes to extension data.
    /// </summary>
    private static global::Cmd.TowerOrder Read(global::Cmd.TowerOrder message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // Each int case assigns the value it reads directly. Repeated occurrences of a
                    // field overwrite earlier ones.
                    int toweridx = reader.ReadInt32();
                    message.toweridx = toweridx;
                    continue;
                case 2:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int fromuid = reader.ReadInt32();
                    message.fromuid = fromuid;
                    continue;
                case 3:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int fromidx = reader.ReadInt32();
                    message.fromidx = fromidx;
                    continue;
                case 4:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int targetuid = reader.ReadInt32();
                    message.targetuid = targetuid;
                    continue;
                case 5:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int targetidx = reader.ReadInt32();
                    message.targetidx = targetidx;
                    continue;
                case 6:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int skillidx = reader.ReadInt32();
                    message.skillidx = skillidx;
                    continue;
                case 7:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The value is read as int32 with no range check against known types, so any
                    // int32 is accepted.
                    int type = reader.ReadInt32();
                    message.type = type;
                    continue;
                case 8:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int value = reader.ReadInt32();
                    message.value = value;
                    continue;
                case 9:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The string is read from its length-prefixed bytes. An empty string on the
                    // wire yields "".
                    string str = reader.ReadString();
                    // The assignment is guarded, so a null from ReadString leaves timestamp as it
                    // was. An empty string, however, does overwrite it.
                    if (str != null)
                            message.timestamp = str;
                    continue;
                // Field numbers 10 and above, along with any other unhandled number, are kept as
                // extension data.
                default:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) message);
                    continue;
            }
        }
        // With no fields present, a new TowerOrder is returned, with all fields at its class
        // defaults.
        if (message == null)
        {
            global::Cmd.TowerOrder instance = new global::Cmd.TowerOrder();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes a TowerOrder_List, which holds a repeated TowerOrder under field 1.
    /// </summary>
    private static void Write(global::Cmd.TowerOrder_List message, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) ((object) message).GetType() != (object) typeof (global::Cmd.TowerOrder_List))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Cmd.TowerOrder_List), ((object) message).GetType());
        System.Collections.Generic.List<global::Cmd.TowerOrder> list = message.list;
        System.Collections.Generic.List<global::Cmd.TowerOrder> towerOrderList1;
        global::ProtoBuf.SubItemToken subItemToken;
        if (list == null)
        {}
        else
        {
            towerOrderList1 = list;
            // Each order is nested as a length-delimited sub-message. Its own zero fields and
            // empty timestamp are skipped inside it by the TowerOrder writer.
            foreach (global::Cmd.TowerOrder order in towerOrderList1)
            {
                // Each element gets its own header, so a list of n orders writes n field-1
                // entries.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) order, writer);
                global::SerializeInterface.Write(order, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) message, writer);
    }

    /// <summary>
    /// Reads a TowerOrder_List, gathering each run of consecutive field-1 entries in a single inner
    /// loop.
    /// </summary>
    private static global::Cmd.TowerOrder_List Read(global::Cmd.TowerOrder_List message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder_List instance = new global::Cmd.TowerOrder_List();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The TowerOrder list is read from message.list, or created locally when that
                    // is null.
                    System.Collections.Generic.List<global::Cmd.TowerOrder> towerOrderList1 = message.list;
                    if (towerOrderList1 == null)
                            towerOrderList1 = new System.Collections.Generic.List<global::Cmd.TowerOrder>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<global::Cmd.TowerOrder> obj = towerOrderList1;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The TowerOrder reader above runs inside the sub-item bounds. It stops at
                        // the element's end because ReadFieldHeader returns zero there.
                        global::Cmd.TowerOrder order = global::SerializeInterface.Read((global::Cmd.TowerOrder) null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        obj.Add(order);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                // Other field numbers are kept as extension data on the list message.
                default:
                    if (message == null)
                    {
                        global::Cmd.TowerOrder_List instance = new global::Cmd.TowerOrder_List();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) message);
                    continue;
            }
        }
        // An empty TowerOrder_List body yields a new instance.
        if (message == null)
        {
            global::Cmd.TowerOrder_List instance = new global::Cmd.TowerOrder_List();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes a TowerResult_Request. appraise, passtime and num are int32 fields, list is a
    /// repeated int32 under field 3, and expedition_result is a nested message under field 5.
    /// </summary>
    private static void Write(global::Cmd.TowerResult_Request message, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) ((object) message).GetType() != (object) typeof (global::Cmd.TowerResult_Request))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Cmd.TowerResult_Request), ((object) message).GetType());
        // appraise, as field 1, is omitted when zero, like every scalar here.
        int appraise = message.appraise;
        if (appraise != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(appraise, writer);
        }
        else
        {}
        int passtime = message.passtime;
        if (passtime != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(passtime, writer);
        }
        else
        {}
        // The int list is written unpacked, with one field-3 header before each value. For
        // example, [1, 2, 300] writes tag 24, then 1; tag 24, then 2; tag 24, then the two bytes
        // for 300.
        System.Collections.Generic.List<int> list1 = message.list;
        if (list1 == null)
        {}
        else
        {
            System.Collections.Generic.List<int> intList1 = list1;
            foreach (int entry in intList1)
            {
                // Zero entries are still written inside the list, because the omit-when-zero rule
                // applies only to single scalar fields.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(entry, writer);
            }
        }
        // num is written after the list as field 4, keeping the ascending field order.
        int num = message.num;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        else
        {}
        // A null expedition_result writes nothing for field 5. A non-null one is written even if
        // all its own fields are defaults, which gives an empty sub-item.
        global::Cmd.Tower_Expedition_Result expeditionResult = message.expedition_result;
        if (expeditionResult == null)
        {}
        else
        {
            // The nested result is framed like a list element: a String-type header, then a
            // length-prefixed body written by the Tower_Expedition_Result overload.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) expeditionResult, writer);
            global::SerializeInterface.Write(expeditionResult, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) message, writer);
    }

    /// <summary>
    /// Reads a TowerResult_Request. Field 3 is accepted in both unpacked and packed form, and field
    /// 5 is merged into an existing nested result when one is present.
    /// </summary>
    private static global::Cmd.TowerResult_Request Read(global::Cmd.TowerResult_Request message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        global::Cmd.TowerResult_Request instance = new global::Cmd.TowerResult_Request();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int appraise = reader.ReadInt32();
                    message.appraise = appraise;
                    continue;
                case 2:
                    if (message == null)
                    {
                        global::Cmd.TowerResult_Request instance = new global::Cmd.TowerResult_Request();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int passtime = reader.ReadInt32();
                    message.passtime = passtime;
                    continue;
                case 3:
                    if (message == null)
                    {
                        global::Cmd.TowerResult_Request instance = new global::Cmd.TowerResult_Request();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The int list comes from message.list, or is created locally when that is
                    // null, before the values are read.
                    System.Collections.Generic.List<int> intList1 = message.list;
                    if (intList1 == null)
                            intList1 = new System.Collections.Generic.List<int>();
                    // The wire type decides the form. Variant means unpacked, one value per
                    // header, as this class's Write produces. String means a packed block of
                    // varints.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        // In unpacked form, consecutive field-3 entries are gathered in one pass.
                        // TryReadFieldHeader stops at the first header with a different number.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            intList1.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // In packed form, one length prefix covers all the values, for example a
                        // 4-byte block holding 1, 2 and the two-byte varint 300.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue keeps returning true while bytes remain inside the packed
                        // block, so values are added until the block is used up.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            intList1.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                case 4:
                    if (message == null)
                    {
                        global::Cmd.TowerResult_Request instance = new global::Cmd.TowerResult_Request();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int num = reader.ReadInt32();
                    message.num = num;
                    continue;
                case 5:
                    if (message == null)
                    {
                        global::Cmd.TowerResult_Request instance = new global::Cmd.TowerResult_Request();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // Unlike the list cases, the current expedition_result is passed to the nested
                    // Read instead of null.
                    global::Cmd.Tower_Expedition_Result expeditionResult1 = message.expedition_result;
                    global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The nested Read runs only within the sub-item's bounds, and StartSubItem and
                    // EndSubItem bracket it so the outer reader resumes right after field 5.
                    global::Cmd.Tower_Expedition_Result expeditionResult3 = global::SerializeInterface.Read(expeditionResult1, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    global::Cmd.Tower_Expedition_Result expeditionResult4 = expeditionResult3;
                    // The result is assigned only when it is non-null, so an existing
                    // expedition_result is never cleared by this case.
                    if (expeditionResult4 != null)
                            message.expedition_result = expeditionResult4;
                    continue;
                // Unknown fields go into the instance's extension data.
                default:
                    if (message == null)
                    {
                        global::Cmd.TowerResult_Request instance = new global::Cmd.TowerResult_Request();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) message);
                    continue;
            }
        }
        // If no headers were read, a new TowerResult_Request is created and registered before
        // returning.
        if (message == null)
        {
            global::Cmd.TowerResult_Request instance = new global::Cmd.TowerResult_Request();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes a TowerReward: levelidx as field 1, starnum as field 2 and the repeated int
    /// rewardlist as field 3.
    /// </summary>
    private static void Write(global::Cmd.TowerReward message, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) ((object) message).GetType() != (object) typeof (global::Cmd.TowerReward))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Cmd.TowerReward), ((object) message).GetType());
        // levelidx 0 and starnum 0 are both left off the wire. Readers then keep their existing
        // values for those fields.
        int levelidx = message.levelidx;
        if (levelidx != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(levelidx, writer);
        }
        else
        {}
        int starnum = message.starnum;
        if (starnum != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(starnum, writer);
        }
        else
        {}
        // A null or empty rewardlist writes nothing for field 3.
        System.Collections.Generic.List<int> rewardlist = message.rewardlist;
        if (rewardlist == null)
        {}
        else
        {
            System.Collections.Generic.List<int> intList1 = rewardlist;
            foreach (int reward in intList1)
            {
                // Each reward is written unpacked with its own tag byte 24 ((3 << 3) | 0). For
                // example, two rewards give two separate field-3 entries, and zeros in the list
                // are kept.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(reward, writer);
            }
        }
        // Kept unknown data is written after the reward list.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) message, writer);
    }

    /// <summary>
    /// Reads a TowerReward. For rewardlist it accepts both the unpacked form this class writes and
    /// the packed form.
    /// </summary>
    private static global::Cmd.TowerReward Read(global::Cmd.TowerReward message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        global::Cmd.TowerReward instance = new global::Cmd.TowerReward();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // Scalar cases assign the last value seen. A second field 1 replaces the
                    // first.
                    int levelidx = reader.ReadInt32();
                    message.levelidx = levelidx;
                    continue;
                case 2:
                    if (message == null)
                    {
                        global::Cmd.TowerReward instance = new global::Cmd.TowerReward();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    int starnum = reader.ReadInt32();
                    message.starnum = starnum;
                    continue;
                case 3:
                    if (message == null)
                    {
                        global::Cmd.TowerReward instance = new global::Cmd.TowerReward();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    // The reward list is taken from message.rewardlist, or created locally when
                    // that is null.
                    System.Collections.Generic.List<int> intList1 = message.rewardlist;
                    if (intList1 == null)
                            intList1 = new System.Collections.Generic.List<int>();
                    // Wire type String signals a packed block. Any other wire type is treated as a
                    // single varint per header.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            intList1.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // The packed branch reads varints until the length-limited region ends,
                        // then EndSubItem moves the reader past the block.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            intList1.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                // Numbers other than 1 to 3 are kept as extension data.
                default:
                    if (message == null)
                    {
                        global::Cmd.TowerReward instance = new global::Cmd.TowerReward();
                        global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) message);
                    continue;
            }
        }
        // A TowerReward body with no fields still produces a new registered instance, so the
        // method never returns null.
        if (message == null)
        {
            global::Cmd.TowerReward instance = new global::Cmd.TowerReward();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, reader);
            message = instance;
        }
        return message;
    }
}

/*
 * Converts the Cmd messages Mine_Response, Move_Request, Move_Response, MshopData, MshopItem and
 * NewActivityCondition, and NewActivityCondition's three nested enums, to and from the protobuf
 * wire format through protobuf-net's ProtoReader and ProtoWriter. Each message Write checks that
 * the value is exactly the declared type, emits every field that is set under its field number and
 * wire type, and then appends any stored extension data. Each message Read loops over field
 * headers, creates the instance only when it first needs one and registers it with the reader, and
 * keeps unknown fields as extension data. A Read returns a non-null instance even when the input
 * holds no fields. Nested messages are framed with StartSubItem/EndSubItem tokens and handed to
 * the overload for their own type. The enum overloads map each member to a fixed number and throw
 * on any other value.
 */
#pragma warning disable 612, 618
using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;

public sealed partial class SerializeInterface : pb::Meta.TypeModel
{
    /// <summary>
    /// Reads an object from the supplied reader
    /// </summary>
    /// <param name="value">The existing instance to be modified (or null to create a new instance)</param>
    /// <param name="source">The source to read data from</param>
    /// <returns>The updated (or created) instance</returns>
    private static Cmd.Mine_Response Read(Cmd.Mine_Response value, global::ProtoBuf.ProtoReader source)
    {
        // Holds the number of the field being decoded; ReadFieldHeader returns 0 once no field
        // remains in the current message or sub-item, which ends the loop.
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            // Fields 1 to 7 of Mine_Response are all plain int32 varints and share the same shape:
            // read the value, create the instance if needed, then store it.
            case 1:
                {
                    int val = source.ReadInt32();
                    // The instance is created only on first need, so a caller-supplied value is
                    // filled in place and a null one is replaced; NoteObject registers the new
                    // object with the reader before any more fields are read.
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Mine_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // A repeated field 1 in the stream overwrites the earlier value, so the last
                    // occurrence wins; later cases behave the same way.
                    value.count1 = val;
                    break;
                }
            case 2:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Mine_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.count2 = val;
                    break;
                }
            case 3:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Mine_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.element = val;
                    break;
                }
            case 4:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Mine_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.gold1time = val;
                    break;
                }
            case 5:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Mine_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.gold10time = val;
                    break;
                }
            case 6:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Mine_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.tokentime = val;
                    break;
                }
            case 7:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Mine_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.updatetime = val;
                    break;
                }
            // Any field number not listed above ends up here, whether it is a newer field or a
            // wrong one, and is kept rather than dropped.
            default:
                if(object.ReferenceEquals(value, null))
                {
                    value = new Cmd.Mine_Response();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Consumes the unknown field's payload so the loop can move on, and stores it on
                // the instance; the cast throws InvalidCastException if the type does not
                // implement IExtensible.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
            }
        }
        // Reached with value still null only when the caller passed null and the stream held no
        // fields, for example a zero-length message; the caller then gets a new instance instead
        // of null.
        if(object.ReferenceEquals(value, null))
        {
            value = new Cmd.Mine_Response();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a given value using the supplied writer
    /// </summary>
    /// <param name="value">The value to be written</param>
    /// <param name="dest">The destination to write to</param>
    private static void Write(Cmd.Move_Request value, global::ProtoBuf.ProtoWriter dest)
    {
        // Precondition: value must not be null, because GetType would throw a
        // NullReferenceException. A subclass instance is rejected, since only the fields declared
        // on Move_Request are written here.
        if((value.GetType() != typeof(Cmd.Move_Request))) pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Move_Request), value.GetType());
        {
            int val = value.uid;
            // A 0 writes nothing at all, so a reader sees the field as absent and keeps whatever
            // value its instance starts with.
            if(val != 0)
            {
                // The header byte is (field number << 3) | wire type. For uid = 150 the output is
                // 0x08 followed by the varint 0x96 0x01; a negative int32 takes ten bytes as a
                // varint.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.targetUid;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // The nested position is sent as a length-delimited block (WireType.String) under
            // field 3; a null reference writes nothing.
            Cmd.Positon val = value.targetPos;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed section, and the token it returns must
                // reach the matching EndSubItem, which closes that section and fills in the
                // length.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                // Overload resolution on the static type picks Write(Cmd.Positon, ...), which
                // writes the nested fields inside the section opened above.
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            int val = value.targetSlot;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        // Writes back the unknown fields that Read stored, after the known fields, so they survive
        // a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
    }

    /// <summary>
    /// Reads an object from the supplied reader
    /// </summary>
    /// <param name="value">The existing instance to be modified (or null to create a new instance)</param>
    /// <param name="source">The source to read data from</param>
    /// <returns>The updated (or created) instance</returns>
    private static Cmd.Move_Request Read(Cmd.Move_Request value, global::ProtoBuf.ProtoReader source)
    {
        // Walks the fields in whatever order the stream holds them; the switch does not depend on
        // field order.
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Request();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.uid = val;
                    break;
                }
            case 2:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Request();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.targetUid = val;
                    break;
                }
            // Field 3 creates the instance before reading, unlike the int cases, because the
            // existing targetPos has to be fetched from it and passed into the nested Read.
            case 3:
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Request();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Passing the current targetPos lets the nested Read fill that object in
                    // place, so a second field 3 in the same stream merges into the first position
                    // instead of replacing it.
                    global::Cmd.Positon val = value.targetPos;
                    {
                        // Limits the reader to the nested block's length, so the nested Read's
                        // header loop stops at the end of that block rather than at the end of the
                        // outer message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    // The property is assigned only when a position came back, so a null result
                    // leaves any existing targetPos untouched.
                    if(val!= null) value.targetPos = val;
                    break;
                }
            case 4:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Request();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.targetSlot = val;
                    break;
                }
            // Unknown fields of Move_Request are saved on the instance, so Write can send them out
            // again.
            default:
                if(object.ReferenceEquals(value, null))
                {
                    value = new Cmd.Move_Request();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
            }
        }
        // An empty input with a null value still returns a fresh Move_Request.
        if(object.ReferenceEquals(value, null))
        {
            value = new Cmd.Move_Request();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a given value using the supplied writer
    /// </summary>
    /// <param name="value">The value to be written</param>
    /// <param name="dest">The destination to write to</param>
    private static void Write(Cmd.Move_Response value, global::ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type rule as the Move_Request writer: value must be non-null and exactly
        // Move_Response.
        if((value.GetType() != typeof(Cmd.Move_Response))) pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Move_Response), value.GetType());
        {
            int val = value.uid;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.targetUid;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // Field 3 is written as a length-prefixed nested position, exactly as for
            // Move_Request.
            Cmd.Positon val = value.targetPos;
            if(val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            int val = value.targetSlot;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // The bool is written only when true, so false and absent cannot be told apart on the
            // wire. result = true on field 5 gives the header 0x28 ((5 << 3) | 0) followed by
            // 0x01.
            bool val = value.result;
            if(val)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        // Extension data comes last, after field 5.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
    }

    /// <summary>
    /// Reads an object from the supplied reader
    /// </summary>
    /// <param name="value">The existing instance to be modified (or null to create a new instance)</param>
    /// <param name="source">The source to read data from</param>
    /// <returns>The updated (or created) instance</returns>
    private static Cmd.Move_Response Read(Cmd.Move_Response value, global::ProtoBuf.ProtoReader source)
    {
        // Fields 1 to 4 decode as for Move_Request; field 5 adds the boolean result.
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.uid = val;
                    break;
                }
            case 2:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.targetUid = val;
                    break;
                }
            case 3:
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // The existing targetPos is handed to the nested Read so that repeated field 3
                    // blocks merge into one object.
                    global::Cmd.Positon val = value.targetPos;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    // A null from the nested Read never clears a position that is already set.
                    if(val!= null) value.targetPos = val;
                    break;
                }
            case 4:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.targetSlot = val;
                    break;
                }
            case 5:
                {
                    // The instance is created before ReadBoolean here, while the int cases read
                    // first; either order consumes exactly one value.
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.Move_Response();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    bool val = source.ReadBoolean();
                    value.result = val;
                    break;
                }
            default:
                // Unknown fields of Move_Response are stored as extension data on the instance.
                if(object.ReferenceEquals(value, null))
                {
                    value = new Cmd.Move_Response();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
            }
        }
        // Returns a new Move_Response for an empty stream when no instance was supplied.
        if(object.ReferenceEquals(value, null))
        {
            value = new Cmd.Move_Response();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a given value using the supplied writer
    /// </summary>
    /// <param name="value">The value to be written</param>
    /// <param name="dest">The destination to write to</param>
    private static void Write(Cmd.MshopData value, global::ProtoBuf.ProtoWriter dest)
    {
        // value must be non-null and exactly MshopData, or GetType and ThrowUnexpectedSubtype stop
        // the write.
        if((value.GetType() != typeof(Cmd.MshopData))) pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.MshopData), value.GetType());
        {
            int val = value.autoupts;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // Repeated message field: a null list writes nothing, and an empty list also writes
            // nothing.
            global::System.Collections.Generic.List<Cmd.MshopItem> list = value.list;
            if (list != null)
            {
                // Each item gets its own field 2 header and its own length prefix, so a list of
                // three items yields three separate length-delimited blocks in list order.
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Resolves to Write(Cmd.MshopItem, ...), which writes the item's fields inside
                    // the section just opened.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Extension data is appended after all list items.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
    }

    /// <summary>
    /// Reads an object from the supplied reader
    /// </summary>
    /// <param name="value">The existing instance to be modified (or null to create a new instance)</param>
    /// <param name="source">The source to read data from</param>
    /// <returns>The updated (or created) instance</returns>
    private static Cmd.MshopData Read(Cmd.MshopData value, global::ProtoBuf.ProtoReader source)
    {
        // Field 1 is a plain int and field 2 a repeated nested message; any other number becomes
        // extension data.
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.MshopData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.autoupts = val;
                    break;
                }
            // Each field 2 block read here holds one MshopItem; consecutive blocks are drained by
            // the do/while below.
            case 2:
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.MshopData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Items are added to the list the instance currently holds, so items already
                    // present before the read stay in front of the decoded ones.
                    global::System.Collections.Generic.List<Cmd.MshopItem> _l = value.list;
                    if (_l == null)
                    {
                        _l = new scg::List<global::Cmd.MshopItem>();
                    }
                    // Remembers the field number so that TryReadFieldHeader consumes the next
                    // header only if it is field 2 again. For the sequence 2, 2, 1 two items are
                    // added here and field 1 is left for the outer loop.
                    int _fieldNumber = source.FieldNumber;
                    do
                    {
                        // Each item has its own length-delimited block, so a token is opened and
                        // closed for every element.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a new MshopItem for every
                        // element rather than merging into an earlier one.
                        Cmd.MshopItem item = Read((Cmd.MshopItem)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Items are kept in stream order, matching the order in which Write emits
                        // them.
                        _l.Add(item);
                    }
                    while(source.TryReadFieldHeader(_fieldNumber));
                    break;
                }
            default:
                if(object.ReferenceEquals(value, null))
                {
                    value = new Cmd.MshopData();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Unknown fields of MshopData are kept on the instance.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
            }
        }
        // Guarantees a non-null MshopData even when the stream held no fields.
        if(object.ReferenceEquals(value, null))
        {
            value = new Cmd.MshopData();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a given value using the supplied writer
    /// </summary>
    /// <param name="value">The value to be written</param>
    /// <param name="dest">The destination to write to</param>
    private static void Write(Cmd.MshopItem value, global::ProtoBuf.ProtoWriter dest)
    {
        // value must be non-null and exactly MshopItem.
        if((value.GetType() != typeof(Cmd.MshopItem))) pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.MshopItem), value.GetType());
        {
            // Fields 1 to 4 are int32 varints, each written only when non-zero.
            int val = value.shoptid;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.itemtid;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.num;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // isbuy is written as a plain int32, not a bool, so any non-zero number is sent as it
            // stands.
            int val = value.isbuy;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        // Extension data is appended after field 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
    }

    /// <summary>
    /// Reads an object from the supplied reader
    /// </summary>
    /// <param name="value">The existing instance to be modified (or null to create a new instance)</param>
    /// <param name="source">The source to read data from</param>
    /// <returns>The updated (or created) instance</returns>
    private static Cmd.MshopItem Read(Cmd.MshopItem value, global::ProtoBuf.ProtoReader source)
    {
        // Fields 1 to 4 map straight onto the four int properties; any other number becomes
        // extension data.
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.MshopItem();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.shoptid = val;
                    break;
                }
            case 2:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.MshopItem();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.itemtid = val;
                    break;
                }
            case 3:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.MshopItem();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.num = val;
                    break;
                }
            case 4:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.MshopItem();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Stored as the int read, with no range check, so any number written by a
                    // sender survives.
                    value.isbuy = val;
                    break;
                }
            default:
                if(object.ReferenceEquals(value, null))
                {
                    value = new Cmd.MshopItem();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Unknown fields of MshopItem are stored on the instance.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
            }
        }
        // Returns a fresh MshopItem when the caller passed null and no field was present.
        if(object.ReferenceEquals(value, null))
        {
            value = new Cmd.MshopItem();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a given value using the supplied writer
    /// </summary>
    /// <param name="value">The value to be written</param>
    /// <param name="dest">The destination to write to</param>
    private static void Write(Cmd.NewActivityCondition value, global::ProtoBuf.ProtoWriter dest)
    {
        // value must be non-null and exactly NewActivityCondition, otherwise the write stops
        // before any byte is emitted.
        if((value.GetType() != typeof(Cmd.NewActivityCondition))) pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.NewActivityCondition), value.GetType());
        {
            int val = value.type;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // Repeated int field written unpacked: each element gets its own field 2 header, and
            // unlike the single ints, zero elements are written too. For target = [3, 0] the bytes
            // are 0x10 0x03 0x10 0x00.
            global::System.Collections.Generic.List<int> list = value.target;
            if (list != null)
            {
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        {
            // Fields 3 to 8 are plain int32 values, each written only when non-zero.
            int val = value.init_type;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.init_value;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.finish_value;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // compare_type and cal_type are written as ints, so the enum overloads further down,
            // with their range checks, are not involved here.
            int val = value.compare_type;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.cal_type;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = value.count;
            if(val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        // Extension data is appended after field 8.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
    }

    /// <summary>
    /// Reads an object from the supplied reader
    /// </summary>
    /// <param name="value">The existing instance to be modified (or null to create a new instance)</param>
    /// <param name="source">The source to read data from</param>
    /// <returns>The updated (or created) instance</returns>
    private static Cmd.NewActivityCondition Read(Cmd.NewActivityCondition value, global::ProtoBuf.ProtoReader source)
    {
        // Field 2 accepts two encodings; all other known fields are single int32 varints.
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.NewActivityCondition();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.type = val;
                    break;
                }
            // The instance is created first, because the list it holds must be reached before any
            // element is added.
            case 2:
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.NewActivityCondition();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Elements are appended to the list the instance currently holds, so existing
                    // entries come first.
                    global::System.Collections.Generic.List<int> _l = value.target;
                    if (_l == null)
                    {
                        _l = new scg::List<int>();
                    }
                    // A repeated int may arrive packed, as one length-delimited block, or
                    // unpacked, as one header per element; the wire type of the current header
                    // picks the path.
                    if(source.WireType == global::ProtoBuf.WireType.String)
                    {
                        // Opens the packed block so the element loop below stops at the block's
                        // end.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue stays true while bytes remain in the block. The packed bytes
                        // 0x12 0x02 0x03 0x00 (field 2, length 2) add 3 and then 0.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) 
                        {
                            // Each packed element is a varint int32, added in stream order.
                            _l.Add(
                            source.ReadInt32()
                            );
                        }
                        // Closes the packed block and hands the reader back to the outer message.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked path: the first element's header has already been read, so the
                        // do/while reads one value before checking for another field 2 header.
                        int _fieldNumber = source.FieldNumber;
                        do
                        {
                            // TryReadFieldHeader consumes the next header only if it is field 2
                            // again; a different header stays for the outer loop.
                            _l.Add(
                            source.ReadInt32()
                            );
                        }
                        while(source.TryReadFieldHeader(_fieldNumber));
                    }
                    break;
                }
            case 3:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.NewActivityCondition();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.init_type = val;
                    break;
                }
            case 4:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.NewActivityCondition();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.init_value = val;
                    break;
                }
            case 5:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.NewActivityCondition();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.finish_value = val;
                    break;
                }
            // compare_type is stored as the int read, with no check against the COMPARE_TYPE
            // range.
            case 6:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.NewActivityCondition();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.compare_type = val;
                    break;
                }
            // cal_type is stored as the int read, with no check against the CAL_TYPE range.
            case 7:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.NewActivityCondition();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.cal_type = val;
                    break;
                }
            case 8:
                {
                    int val = source.ReadInt32();
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new Cmd.NewActivityCondition();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.count = val;
                    break;
                }
            default:
                if(object.ReferenceEquals(value, null))
                {
                    value = new Cmd.NewActivityCondition();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Unknown fields of NewActivityCondition are stored as extension data.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
            }
        }
        // Returns a fresh NewActivityCondition for an empty stream when no instance was supplied.
        if(object.ReferenceEquals(value, null))
        {
            value = new Cmd.NewActivityCondition();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a CAL_TYPE as field 1 holding a varint, using an explicit member-to-number table;
    /// MUL, for example, becomes 0x08 0x03.
    /// </summary>
    private static void Write(Cmd.NewActivityCondition.CAL_TYPE value, global::ProtoBuf.ProtoWriter writer)
    {
        // The header is written before the switch, so for an undefined value it is already in the
        // stream when the exception is thrown.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case Cmd.NewActivityCondition.CAL_TYPE.NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case Cmd.NewActivityCondition.CAL_TYPE.ADD: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case Cmd.NewActivityCondition.CAL_TYPE.SUB: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case Cmd.NewActivityCondition.CAL_TYPE.MUL: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            // Any value outside NONE, ADD, SUB and MUL, for example a number cast to the enum, is
            // rejected by ThrowEnumException.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }

    /// <summary>
    /// The value parameter is not used; the result depends only on the number read.
    /// </summary>
    private static Cmd.NewActivityCondition.CAL_TYPE Read(Cmd.NewActivityCondition.CAL_TYPE value, global::ProtoBuf.ProtoReader source)
    {
        // Expects the reader to be positioned on the varint that follows the field header.
        int number = source.ReadInt32();
        switch (number)
        {
            case 0: return Cmd.NewActivityCondition.CAL_TYPE.NONE;
            case 1: return Cmd.NewActivityCondition.CAL_TYPE.ADD;
            case 2: return Cmd.NewActivityCondition.CAL_TYPE.SUB;
            case 3: return Cmd.NewActivityCondition.CAL_TYPE.MUL;
            // Numbers outside 0 to 3 throw through ThrowEnumException; the return of the default
            // member keeps every path of the method returning a value.
            default: source.ThrowEnumException(typeof(Cmd.NewActivityCondition.CAL_TYPE), number); return default(Cmd.NewActivityCondition.CAL_TYPE);
        }
    }

    /// <summary>
    /// Writes a COMPARE_TYPE as field 1 varint, mapping its six members to 0 through 5 in the order
    /// listed.
    /// </summary>
    private static void Write(Cmd.NewActivityCondition.COMPARE_TYPE value, global::ProtoBuf.ProtoWriter writer)
    {
        // As in the CAL_TYPE writer, the header goes out before the value is checked.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case Cmd.NewActivityCondition.COMPARE_TYPE.EQULE: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case Cmd.NewActivityCondition.COMPARE_TYPE.GRE: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case Cmd.NewActivityCondition.COMPARE_TYPE.GRD: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case Cmd.NewActivityCondition.COMPARE_TYPE.LES: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case Cmd.NewActivityCondition.COMPARE_TYPE.LED: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case Cmd.NewActivityCondition.COMPARE_TYPE.NON: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            // A value outside the six listed members is rejected by ThrowEnumException.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }

    /// <summary>
    /// Maps the number read back to a COMPARE_TYPE member. For example, 4 gives LED and 6 throws.
    /// </summary>
    private static Cmd.NewActivityCondition.COMPARE_TYPE Read(Cmd.NewActivityCondition.COMPARE_TYPE value, global::ProtoBuf.ProtoReader source)
    {
        int number = source.ReadInt32();
        switch (number)
        {
            case 0: return Cmd.NewActivityCondition.COMPARE_TYPE.EQULE;
            case 1: return Cmd.NewActivityCondition.COMPARE_TYPE.GRE;
            case 2: return Cmd.NewActivityCondition.COMPARE_TYPE.GRD;
            case 3: return Cmd.NewActivityCondition.COMPARE_TYPE.LES;
            case 4: return Cmd.NewActivityCondition.COMPARE_TYPE.LED;
            case 5: return Cmd.NewActivityCondition.COMPARE_TYPE.NON;
            // Any number other than 0 to 5 reaches ThrowEnumException; the default return only
            // completes the method's paths.
            default: source.ThrowEnumException(typeof(Cmd.NewActivityCondition.COMPARE_TYPE), number); return default(Cmd.NewActivityCondition.COMPARE_TYPE);
        }
    }

    /// <summary>
    /// Writes an INIT_TYPE as field 1 varint: VALUE as 0 and SUM as 1.
    /// </summary>
    private static void Write(Cmd.NewActivityCondition.INIT_TYPE value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case Cmd.NewActivityCondition.INIT_TYPE.VALUE: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case Cmd.NewActivityCondition.INIT_TYPE.SUM: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            // Only the two listed members are accepted; any other value is rejected.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }

    /// <summary>
    /// Maps 0 to VALUE and 1 to SUM; the incoming value parameter does not affect the result.
    /// </summary>
    private static Cmd.NewActivityCondition.INIT_TYPE Read(Cmd.NewActivityCondition.INIT_TYPE value, global::ProtoBuf.ProtoReader source)
    {
        int number = source.ReadInt32();
        switch (number)
        {
            case 0: return Cmd.NewActivityCondition.INIT_TYPE.VALUE;
            case 1: return Cmd.NewActivityCondition.INIT_TYPE.SUM;
            // Numbers other than 0 and 1 reach ThrowEnumException.
            default: source.ThrowEnumException(typeof(Cmd.NewActivityCondition.INIT_TYPE), number); return default(Cmd.NewActivityCondition.INIT_TYPE);
        }
    }
}

#pragma warning restore 612, 618

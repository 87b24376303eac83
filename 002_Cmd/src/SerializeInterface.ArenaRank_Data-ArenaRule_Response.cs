public sealed partial class SerializeInterface : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one ArenaRank_Data message from the reader's current position. If a non-null instance
    /// is passed in, fields found in the stream overwrite its values and fields that are absent
    /// keep theirs, so the call merges rather than replaces. If null is passed, an object is
    /// created only once one is needed. Mapping: field 1 uid, 2 rolename, 3 rank, 4 victory, 5
    /// avatar.
    /// </summary>
    private static Cmd.ArenaRank_Data Read(Cmd.ArenaRank_Data instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields can arrive in any order and the switch handles each one independently.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Every case repeats this lazy creation because any field, known or unknown,
                    // may be the first one read. The object must exist before a value can be
                    // stored on it.
                    if (instance == null)
                    {
                        Cmd.ArenaRank_Data created = new Cmd.ArenaRank_Data();
                        // The new object is handed to the reader through NoteObject as soon as it
                        // is built, before any field is assigned. Any reference the reader keeps
                        // therefore points at the object this method goes on to fill and return.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // A field number that appears twice is simply assigned twice, so the last
                    // value in the stream wins. For example, uid 5 followed later by uid 9 leaves
                    // uid at 9.
                    instance.uid = reader.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        Cmd.ArenaRank_Data created = new Cmd.ArenaRank_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    var rolename = reader.ReadString();
                    // A null result leaves the existing rolename untouched. An empty string is not
                    // null, so it is still stored.
                    if (rolename != null)
                    {
                        instance.rolename = rolename;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        Cmd.ArenaRank_Data created = new Cmd.ArenaRank_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.rank = reader.ReadInt32();
                    continue;
                case 4:
                    if (instance == null)
                    {
                        Cmd.ArenaRank_Data created = new Cmd.ArenaRank_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.victory = reader.ReadInt32();
                    continue;
                case 5:
                    if (instance == null)
                    {
                        Cmd.ArenaRank_Data created = new Cmd.ArenaRank_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.avatar = reader.ReadInt32();
                    continue;
                // Any field number outside 1 to 5 is not dropped. It is kept as extension data on
                // the instance, so a matching Write can emit it again unchanged.
                default:
                    if (instance == null)
                    {
                        Cmd.ArenaRank_Data created = new Cmd.ArenaRank_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        // This branch is reached when the message has no fields at all, for example a zero-length
        // sub-item. The caller still gets a fresh object with the type's initial values instead of
        // null.
        if (instance == null)
        {
            Cmd.ArenaRank_Data created = new Cmd.ArenaRank_Data();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ArenaRank_List as a sequence of field-1 entries, one per element of list, followed
    /// by any extension data. The instance must not be null, since GetType is called on it first.
    /// </summary>
    private static void Write(Cmd.ArenaRank_List instance, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype raise
        // an error instead of being written as its base type, because its extra members would
        // otherwise be lost.
        if (instance.GetType() != typeof(Cmd.ArenaRank_List))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaRank_List), instance.GetType());
        }
        var list = instance.list;
        // A null list writes no entries. An empty list also writes none, so on the wire the two
        // cases look the same.
        if (list != null)
        {
            foreach (var item in list)
            {
                // WireType.String is the protobuf length-delimited wire type, used here for an
                // embedded message. The header byte is (1 << 3) | 2 = 0x0A and is written once per
                // element, so a list of three items produces three separate field-1 entries.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited region, and the returned token must be
                // passed to the matching EndSubItem. That pairing lets the element's length prefix
                // be completed once the element has been written.
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // The static type of item selects the Write overload for the element type. This
                // nests the element's own fields inside the sub-item.
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data is written after all known fields, so unknown fields captured by Read are
        // carried through a read-then-write cycle.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        return;
    }

    /// <summary>
    /// Reads an ArenaRank_List in which every field-1 entry is one embedded ArenaRank_Data. Unknown
    /// fields go to extension data, as in the element reader above.
    /// </summary>
    private static Cmd.ArenaRank_List Read(Cmd.ArenaRank_List instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        Cmd.ArenaRank_List created = new Cmd.ArenaRank_List();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    var list = instance.list;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<Cmd.ArenaRank_Data>();
                    }
                    // The current field number is saved so that the loop below can keep consuming
                    // entries only while the following header repeats this same number.
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The null cast does two things. It selects the ArenaRank_Data overload of
                        // Read, and it asks that overload for a brand-new element for each entry
                        // instead of merging into an existing one.
                        var item = Read((Cmd.ArenaRank_Data)null, reader);
                        // EndSubItem must follow the element read so that the reader's position
                        // and limit return to the enclosing list message. Without it, later list
                        // fields would be read as part of the element.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (instance == null)
                    {
                        Cmd.ArenaRank_List created = new Cmd.ArenaRank_List();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Unknown field numbers on the list message itself are stored as extension
                    // data rather than rejected.
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty list message still yields a non-null ArenaRank_List.
        if (instance == null)
        {
            Cmd.ArenaRank_List created = new Cmd.ArenaRank_List();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ArenaReport_Data in ascending field order: 1 chgeid, 2 chgename, 3 oldrank, 4
    /// newrank, 5 result, 6 time, 7 attackid, then extension data. The instance must be non-null
    /// and of exactly this type.
    /// </summary>
    private static void Write(Cmd.ArenaReport_Data instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(Cmd.ArenaReport_Data))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaReport_Data), instance.GetType());
        }
        var chgeid = instance.chgeid;
        // Zero-valued numbers are skipped, so a reader never sees the field and the value stays at
        // whatever a new object starts with. A round trip therefore reproduces 0 only if the type
        // initialises the field to 0.
        if (chgeid != 0)
        {
            // WireType.Variant is the protobuf varint encoding. The header byte here is (1 << 3) |
            // 0 = 0x08. A value of 300 follows as the two bytes 0xAC 0x02, carrying 7 bits per
            // byte with the high bit marking continuation.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(chgeid, writer);
        }
        var chgename = instance.chgename;
        // Both null and "" are skipped, so neither is written. On read, an absent chgename leaves
        // the new object's initial value in place.
        if (chgename != null && chgename != "")
        {
            // Field 2 as length-delimited has the header (2 << 3) | 2 = 0x12. The string is then
            // written as a byte-length prefix followed by its encoded bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(chgename, writer);
        }
        var oldrank = instance.oldrank;
        if (oldrank != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // oldrank and newrank are written independently. A rank equal to 0 on either side is
            // omitted, while the other one is still written.
            ProtoBuf.ProtoWriter.WriteInt32(oldrank, writer);
        }
        var newrank = instance.newrank;
        if (newrank != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(newrank, writer);
        }
        var result = instance.result;
        if (result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            // WriteInt32 as a varint encodes a negative value, such as -1, using 10 bytes, because
            // the number is sign-extended to 64 bits. Small positive values take a single byte.
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        var time = instance.time;
        if (time != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(time, writer);
        }
        var attackid = instance.attackid;
        if (attackid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(attackid, writer);
        }
        // Unknown fields captured by the matching Read are appended last, after field 7.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        return;
    }

    /// <summary>
    /// Reads an ArenaReport_Data using the same field numbers as the writer above: 1 chgeid through
    /// 7 attackid. Fields absent from the stream keep the values of the passed-in instance, or the
    /// initial values of a newly created one.
    /// </summary>
    private static Cmd.ArenaReport_Data Read(Cmd.ArenaReport_Data instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.chgeid = reader.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    var chgename = reader.ReadString();
                    // A null string does not overwrite chgename. Any other value, including "",
                    // replaces it.
                    if (chgename != null)
                    {
                        instance.chgename = chgename;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.oldrank = reader.ReadInt32();
                    continue;
                case 4:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.newrank = reader.ReadInt32();
                    continue;
                case 5:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.result = reader.ReadInt32();
                    continue;
                case 6:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // time is read as a plain 32-bit varint, so a value written by WriteInt32
                    // comes back bit-for-bit, negatives included.
                    instance.time = reader.ReadInt32();
                    continue;
                case 7:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.attackid = reader.ReadInt32();
                    continue;
                default:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Field numbers 8 and above, or any number this switch does not list, are kept
                    // as extension data for a later Write.
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        // Reached when the message carries no fields. A new ArenaReport_Data is still returned.
        if (instance == null)
        {
            Cmd.ArenaReport_Data created = new Cmd.ArenaReport_Data();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ArenaReport_List as one length-delimited field-1 entry per element, each holding
    /// an ArenaReport_Data written by its own overload, followed by extension data.
    /// </summary>
    private static void Write(Cmd.ArenaReport_List instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(Cmd.ArenaReport_List))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaReport_List), instance.GetType());
        }
        var list = instance.list;
        if (list != null)
        {
            foreach (var item in list)
            {
                // The header is written per element, so element order on the wire follows the
                // list's enumeration order. Each element is framed separately by StartSubItem and
                // EndSubItem.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        return;
    }

    /// <summary>
    /// Reads an ArenaReport_List. Each field-1 entry becomes a new ArenaReport_Data read inside its
    /// own sub-item, and unknown fields on the list go to extension data.
    /// </summary>
    private static Cmd.ArenaReport_List Read(Cmd.ArenaReport_List instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_List created = new Cmd.ArenaReport_List();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    var list = instance.list;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<Cmd.ArenaReport_Data>();
                    }
                    // Saved so that the do/while below stops as soon as a header with a different
                    // field number appears.
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The cast selects the ArenaReport_Data overload, and null makes each
                        // entry a fresh object instead of a merge target.
                        var item = Read((Cmd.ArenaReport_Data)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (instance == null)
                    {
                        Cmd.ArenaReport_List created = new Cmd.ArenaReport_List();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null)
        {
            Cmd.ArenaReport_List created = new Cmd.ArenaReport_List();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ArenaResult_Request: 1 result, 2 targetuid, 3 appraise, 4 costtime, then extension
    /// data. Each numeric field is written only when it is non-zero.
    /// </summary>
    private static void Write(Cmd.ArenaResult_Request instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(Cmd.ArenaResult_Request))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaResult_Request), instance.GetType());
        }
        var result = instance.result;
        if (result != 0)
        {
            // For example, result = 1 is written as the bytes 0x08 0x01, and result = 0 writes
            // nothing at all.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        var targetuid = instance.targetuid;
        if (targetuid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(targetuid, writer);
        }
        var appraise = instance.appraise;
        if (appraise != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(appraise, writer);
        }
        var costtime = instance.costtime;
        if (costtime != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(costtime, writer);
        }
        // Carries through any unknown fields a previous Read stored on this instance.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        return;
    }

    /// <summary>
    /// Reads an ArenaResult_Request using field numbers 1 to 4 as written above. Repeated numbers
    /// overwrite earlier values, and unlisted numbers become extension data.
    /// </summary>
    private static Cmd.ArenaResult_Request Read(Cmd.ArenaResult_Request instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Request created = new Cmd.ArenaResult_Request();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.result = reader.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Request created = new Cmd.ArenaResult_Request();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.targetuid = reader.ReadInt32();
                    continue;
                case 3:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Request created = new Cmd.ArenaResult_Request();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.appraise = reader.ReadInt32();
                    continue;
                case 4:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Request created = new Cmd.ArenaResult_Request();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.costtime = reader.ReadInt32();
                    continue;
                default:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Request created = new Cmd.ArenaResult_Request();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty message still yields a new ArenaResult_Request rather than null.
        if (instance == null)
        {
            Cmd.ArenaResult_Request created = new Cmd.ArenaResult_Request();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ArenaResult_Response: 1 result, 2 score, 3 finalscore, each as a varint and only
    /// when non-zero, then extension data.
    /// </summary>
    private static void Write(Cmd.ArenaResult_Response instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(Cmd.ArenaResult_Response))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaResult_Response), instance.GetType());
        }
        var result = instance.result;
        if (result != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        var score = instance.score;
        if (score != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // score and finalscore are written independently. A message whose three values are all
            // zero contains only extension data, or is empty if there is none.
            ProtoBuf.ProtoWriter.WriteInt32(score, writer);
        }
        var finalscore = instance.finalscore;
        if (finalscore != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(finalscore, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        return;
    }

    /// <summary>
    /// Reads an ArenaResult_Response. Fields 1 to 3 fill result, score and finalscore, later
    /// duplicates win, and other numbers are stored as extension data.
    /// </summary>
    private static Cmd.ArenaResult_Response Read(Cmd.ArenaResult_Response instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Response created = new Cmd.ArenaResult_Response();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.result = reader.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Response created = new Cmd.ArenaResult_Response();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.score = reader.ReadInt32();
                    continue;
                case 3:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Response created = new Cmd.ArenaResult_Response();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.finalscore = reader.ReadInt32();
                    continue;
                default:
                    if (instance == null)
                    {
                        Cmd.ArenaResult_Response created = new Cmd.ArenaResult_Response();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        // A zero-length message produces a fresh ArenaResult_Response with its initial values.
        if (instance == null)
        {
            Cmd.ArenaResult_Response created = new Cmd.ArenaResult_Response();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ArenaRole with ten known fields in ascending order: 1 uid, 2 rolename, 3
    /// ftcapacity, 4 captainidx, 5 figureidx, 6 captainlv, 7 rank, 8 score, 9 avatar, 10 mclv.
    /// Extension data follows. Zero numbers and null or empty rolename are omitted.
    /// </summary>
    private static void Write(Cmd.ArenaRole instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(Cmd.ArenaRole))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaRole), instance.GetType());
        }
        var uid = instance.uid;
        if (uid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
        }
        var rolename = instance.rolename;
        // Skipping both null and "" means a reader cannot tell them apart. Either way rolename
        // keeps the receiving object's initial value.
        if (rolename != null && rolename != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(rolename, writer);
        }
        var ftcapacity = instance.ftcapacity;
        if (ftcapacity != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(ftcapacity, writer);
        }
        var captainidx = instance.captainidx;
        if (captainidx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            // captainidx and figureidx use the same zero test as every other numeric field. An
            // index of 0 is therefore not sent, and the reader sees the object's initial value
            // instead.
            ProtoBuf.ProtoWriter.WriteInt32(captainidx, writer);
        }
        var figureidx = instance.figureidx;
        if (figureidx != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(figureidx, writer);
        }
        var captainlv = instance.captainlv;
        if (captainlv != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(captainlv, writer);
        }
        var rank = instance.rank;
        if (rank != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
        }
        var score = instance.score;
        if (score != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(score, writer);
        }
        var avatar = instance.avatar;
        if (avatar != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(avatar, writer);
        }
        var mclv = instance.mclv;
        if (mclv != 0)
        {
            // Field 10 still fits in a one-byte header: (10 << 3) | 0 = 80, or 0x50. Field numbers
            // up to 15 need only one header byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(mclv, writer);
        }
        // Extension data is written after field 10, so unknown fields read earlier stay on the
        // wire.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        return;
    }

    /// <summary>
    /// Reads an ArenaRole using the same ten field numbers as the writer. Each known field is
    /// assigned directly, rolename only when non-null, and numbers above 10 or otherwise unlisted
    /// go to extension data.
    /// </summary>
    private static Cmd.ArenaRole Read(Cmd.ArenaRole instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.uid = reader.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    var rolename = reader.ReadString();
                    // A null string leaves rolename as it was, while an empty string replaces it.
                    if (rolename != null)
                    {
                        instance.rolename = rolename;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.ftcapacity = reader.ReadInt32();
                    continue;
                case 4:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.captainidx = reader.ReadInt32();
                    continue;
                case 5:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.figureidx = reader.ReadInt32();
                    continue;
                case 6:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.captainlv = reader.ReadInt32();
                    continue;
                case 7:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.rank = reader.ReadInt32();
                    continue;
                case 8:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.score = reader.ReadInt32();
                    continue;
                case 9:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.avatar = reader.ReadInt32();
                    continue;
                case 10:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    instance.mclv = reader.ReadInt32();
                    continue;
                default:
                    if (instance == null)
                    {
                        Cmd.ArenaRole created = new Cmd.ArenaRole();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        // An ArenaRole sub-item with no fields still becomes a new object, which a list reader can
        // add as an element.
        if (instance == null)
        {
            Cmd.ArenaRole created = new Cmd.ArenaRole();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ArenaRole_List as one length-delimited field-1 entry per ArenaRole, in enumeration
    /// order, then extension data. A null or empty list writes no entries.
    /// </summary>
    private static void Write(Cmd.ArenaRole_List instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(Cmd.ArenaRole_List))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaRole_List), instance.GetType());
        }
        var list = instance.list;
        if (list != null)
        {
            foreach (var item in list)
            {
                // The header byte for each element is (1 << 3) | 2 = 0x0A. It is followed by the
                // element's length and then its fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        return;
    }

    /// <summary>
    /// Reads an ArenaRole_List. Each field-1 entry is read as a new ArenaRole inside its own
    /// sub-item, and unknown fields go to extension data.
    /// </summary>
    private static Cmd.ArenaRole_List Read(Cmd.ArenaRole_List instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        Cmd.ArenaRole_List created = new Cmd.ArenaRole_List();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    var list = instance.list;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<Cmd.ArenaRole>();
                    }
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The null cast selects the ArenaRole overload and forces a new object for
                        // each entry.
                        var item = Read((Cmd.ArenaRole)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (instance == null)
                    {
                        Cmd.ArenaRole_List created = new Cmd.ArenaRole_List();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null)
        {
            Cmd.ArenaRole_List created = new Cmd.ArenaRole_List();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ArenaRule_Response from s0 to s5. The member suffix is one less than the field
    /// number, so s0 goes to field 1 and s5 to field 6. Each is a varint written only when
    /// non-zero, followed by extension data.
    /// </summary>
    private static void Write(Cmd.ArenaRule_Response instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(Cmd.ArenaRule_Response))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaRule_Response), instance.GetType());
        }
        var s0 = instance.s0;
        if (s0 != 0)
        {
            // For example, s0 = 0 writes nothing, while s0 = 2 writes the bytes 0x08 0x02.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(s0, writer);
        }
        var s1 = instance.s1;
        if (s1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(s1, writer);
        }
        var s2 = instance.s2;
        if (s2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(s2, writer);
        }
        var s3 = instance.s3;
        if (s3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(s3, writer);
        }
        var s4 = instance.s4;
        if (s4 != 0)
        {
            // s4 is written under field number 5, following the same offset by one.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(s4, writer);
        }
        var s5 = instance.s5;
        if (s5 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(s5, writer);
        }
        // Unknown fields stored on the instance are written last, after field 6.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        return;
    }
}

/*
 * Encodes and decodes a group of Cmd message types in protocol buffer wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside the SerializeInterface type model. Each Write
 * emits the message's fields in ascending field number and skips ints equal to 0 and strings that
 * are null or empty. It then appends any unknown fields kept from an earlier read. Each Read loops
 * over field headers, dispatches on the field number and keeps unrecognized fields as extension
 * data. Repeated message fields are carried as length-prefixed sub-items whose contents are
 * handled by the element type's own Write or Read overload, so the overloads call each other
 * recursively. Read builds its message lazily, so a caller may pass null and still receive a
 * non-null instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

#pragma warning disable 1591

public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Fills a BusinessCheck_Response from the reader's current stream or sub-item. Pass null to
    /// get a new instance, or pass an existing one to overlay the incoming fields on it. Fields 1
    /// to 4 are single int32 varints, and a later occurrence of the same field overwrites an
    /// earlier one. Field 5 is a repeated int32 that accumulates values instead.
    /// </summary>
    static Cmd.BusinessCheck_Response Read(Cmd.BusinessCheck_Response message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            // ReadFieldHeader yields the field number of the next key, or a value of 0 or less
            // once the current stream or sub-item is exhausted; that result is the loop's only
            // exit.
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        // The instance is created on the first field that arrives and handed to
                        // NoteObject before any value is assigned, so the reader has the object
                        // registered while it is still being filled.
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessCheck_Response()), reader);
                        // ReadInt32 decodes a varint. A negative int32 takes ten bytes on the wire
                        // under standard protobuf encoding but still comes back as the same
                        // negative number.
                        var value = reader.ReadInt32();
                        message.token = value;
                    }
                    continue;
                case 2:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessCheck_Response()), reader);
                        var value = reader.ReadInt32();
                        message.tokennum = value;
                    }
                    continue;
                case 3:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessCheck_Response()), reader);
                        var value = reader.ReadInt32();
                        message.viplevel = value;
                    }
                    continue;
                case 4:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessCheck_Response()), reader);
                        var value = reader.ReadInt32();
                        message.vipexp = value;
                    }
                    continue;
                case 5:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessCheck_Response()), reader);
                        var list = message.product_idx_list;
                        if (list == null) list = new List<int>();
                        // A repeated int32 may arrive in either encoding. In packed form a single
                        // length-delimited block holds back-to-back varints. In unpacked form
                        // every element carries its own field 5 key. This branch handles the
                        // packed form.
                        if (reader.WireType == ProtoBuf.WireType.String)
                        {
                            var atok = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while bytes remain inside the packed block.
                            // For example, a block of length 3 holding 01 96 01 yields 1 and then
                            // 150.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                int value = reader.ReadInt32();
                                list.Add(value);
                            }
                            // EndSubItem restores the outer read limit, so the next
                            // ReadFieldHeader continues after the packed block.
                            ProtoBuf.ProtoReader.EndSubItem(atok, reader);
                        }
                        else
                        {
                            // In unpacked form the header for the first element has already been
                            // consumed, so the loop reads a value first. It takes another header
                            // only while that header repeats the same field number. For example,
                            // three consecutive field 5 varint keys add three elements in one
                            // pass.
                            var field = reader.FieldNumber;
                            do
                            {
                                int value = reader.ReadInt32();
                                list.Add(value);
                            } while (reader.TryReadFieldHeader(field));
                        }
                    }
                    continue;
                default:
                    // Any other field number is stored as raw extension data on the message. The
                    // cast requires the type to implement IExtensible, and it throws
                    // InvalidCastException otherwise.
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessCheck_Response()), reader);
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        // This is reached when the input held no fields at all. Callers therefore never get null
        // back; a zero-length sub-item yields an instance whose members keep their initial values.
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessCheck_Response()), reader);
        return message;
    }
    /// <summary>
    /// Serializes a BusinessData_Response as up to three varint fields followed by its stored
    /// extension data. The message must be non-null, because GetType is called on it first.
    /// </summary>
    static void Write(Cmd.BusinessData_Response message, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. An instance of a derived class is rejected through
        // ThrowUnexpectedSubtype rather than being written as its base type.
        if (message.GetType() != typeof(Cmd.BusinessData_Response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.BusinessData_Response), (message).GetType());
        {
            int val = message.templateidx;
            // Zero is not written, so a reader sees the field as absent and leaves templateidx as
            // it was. Because of this, 0 and "absent" cannot be told apart on the wire.
            if ((((int)val) != ((int)(0))))
            {
                // The key is (field number << 3) | wire type, so field 1 as a varint is the single
                // byte 0x08, followed by the value's varint.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.buycount;
            if ((((int)val) != ((int)(0))))
            {
                // With key 0x10 for field 2, a buycount of 300 is written as 0x10 0xAC 0x02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.buytime;
            if ((((int)val) != ((int)(0))))
            {
                // Field 3 as a varint gives key 0x18.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Extension data collected by Read is written after the known fields. This lets unknown
        // fields survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(message), writer);
    }
    /// <summary>
    /// Mirrors the writer above: fields 1 to 3 are int32 varints that may arrive in any order. An
    /// absent field leaves whatever value the message already had.
    /// </summary>
    static Cmd.BusinessData_Response Read(Cmd.BusinessData_Response message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessData_Response()), reader);
                        var value = reader.ReadInt32();
                        message.templateidx = value;
                    }
                    continue;
                case 2:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessData_Response()), reader);
                        var value = reader.ReadInt32();
                        message.buycount = value;
                    }
                    continue;
                case 3:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessData_Response()), reader);
                        var value = reader.ReadInt32();
                        message.buytime = value;
                    }
                    continue;
                default:
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessData_Response()), reader);
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessData_Response()), reader);
        return message;
    }
    /// <summary>
    /// Writes each element of list as its own field 1 entry, a length-delimited sub-message, in
    /// list order. A null list and an empty list both produce no entries, so a reader cannot
    /// distinguish them.
    /// </summary>
    static void Write(Cmd.BusinessDataList message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(Cmd.BusinessDataList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.BusinessDataList), (message).GetType());
        {
            // Field 1 is repeated once per element rather than packed, because packing only
            // applies to scalar values and not to nested messages.
            List<Cmd.BusinessData_Response> arr = message.list;
            if (arr != null) foreach (Cmd.BusinessData_Response val in arr)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        // StartSubItem reserves room for the length prefix, and EndSubItem fills
                        // it in once the nested content has been written. The two calls must stay
                        // paired around Write(val, writer).
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem((object)val, writer);
                        // Overload resolution on the static type of val selects the
                        // BusinessData_Response writer for the element body.
                        Write(val, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
        }
        // Unknown fields of the list message itself follow all list entries.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(message), writer);
    }
    /// <summary>
    /// Rebuilds a BusinessDataList by reading every field 1 entry as a nested
    /// BusinessData_Response. Consecutive entries are read in one pass; if entries are interleaved
    /// with other fields, the case is entered again for each run.
    /// </summary>
    static Cmd.BusinessDataList Read(Cmd.BusinessDataList message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessDataList()), reader);
                        var list = message.list;
                        if (list == null) list = new List<Cmd.BusinessData_Response>();
                        // Records the current field number so the do loop keeps reading elements
                        // while the next header repeats it.
                        var field = reader.FieldNumber;
                        do
                        {
                            // StartSubItem reads the element's length prefix and limits the reader
                            // to that many bytes. The nested Read therefore stops at the element's
                            // end, when ReadFieldHeader returns 0.
                            var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a fresh
                            // BusinessData_Response for each element. It never returns null, so
                            // every entry on the wire adds one element, including a zero-length
                            // one.
                            Cmd.BusinessData_Response value = Read((Cmd.BusinessData_Response)null, reader);
                            // EndSubItem lifts the element's limit so reading resumes with the
                            // outer message's remaining bytes.
                            ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                            list.Add(value);
                        } while (reader.TryReadFieldHeader(field));
                    }
                    continue;
                default:
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessDataList()), reader);
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessDataList()), reader);
        return message;
    }
    /// <summary>
    /// Writes formid and productidx as length-delimited strings (fields 1 and 4) and goodsidx and
    /// goodscount as varints (fields 2 and 3).
    /// </summary>
    static void Write(Cmd.BusinessOrder_Request message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(Cmd.BusinessOrder_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.BusinessOrder_Request), (message).GetType());
        {
            string val = message.formid;
            // Both null and empty strings are skipped, so after a round trip the field is simply
            // absent and null and empty cannot be told apart.
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // WriteString emits a length prefix followed by the UTF-8 bytes. For example,
                    // "ab" after key 0x0A becomes 0x02 0x61 0x62.
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        {
            int val = message.goodsidx;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.goodscount;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // productidx is a string field even though the int fields beside it are varints, so
            // its key uses wire type 2. Field 4 therefore gives key 0x22.
            string val = message.productidx;
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(message), writer);
    }
    /// <summary>
    /// Reads back the four BusinessOrder_Request fields in any order. A repeated field overwrites
    /// the earlier value.
    /// </summary>
    static Cmd.BusinessOrder_Request Read(Cmd.BusinessOrder_Request message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Request()), reader);
                        string value = reader.ReadString();
                        // A zero-length string on the wire is assigned as an empty string. Only a
                        // null result leaves formid as it was.
                        if (value != null) message.formid = value;
                    }
                    continue;
                case 2:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Request()), reader);
                        var value = reader.ReadInt32();
                        message.goodsidx = value;
                    }
                    continue;
                case 3:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Request()), reader);
                        var value = reader.ReadInt32();
                        message.goodscount = value;
                    }
                    continue;
                case 4:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Request()), reader);
                        string value = reader.ReadString();
                        // Same handling as formid, applied to field 4.
                        if (value != null) message.productidx = value;
                    }
                    continue;
                default:
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Request()), reader);
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Request()), reader);
        return message;
    }
    /// <summary>
    /// Writes the same first four fields as BusinessOrder_Request with the same numbers and wire
    /// types, then order as field 5 (string) and price as field 6 (varint).
    /// </summary>
    static void Write(Cmd.BusinessOrder_Response message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(Cmd.BusinessOrder_Response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.BusinessOrder_Response), (message).GetType());
        {
            string val = message.formid;
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        {
            int val = message.goodsidx;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.goodscount;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            string val = message.productidx;
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        {
            // Key for field 5 as a string is 0x2A.
            string val = message.order;
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        {
            // A price of 0 is omitted like any zero int, so a zero price and a missing one read
            // back the same.
            int val = message.price;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(message), writer);
    }
    /// <summary>
    /// Same dispatch as the request reader plus fields 5 and 6. Because fields 1 to 4 share numbers
    /// and wire types with BusinessOrder_Request, either reader accepts those four from the other's
    /// bytes.
    /// </summary>
    static Cmd.BusinessOrder_Response Read(Cmd.BusinessOrder_Response message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Response()), reader);
                        string value = reader.ReadString();
                        if (value != null) message.formid = value;
                    }
                    continue;
                case 2:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Response()), reader);
                        var value = reader.ReadInt32();
                        message.goodsidx = value;
                    }
                    continue;
                case 3:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Response()), reader);
                        var value = reader.ReadInt32();
                        message.goodscount = value;
                    }
                    continue;
                case 4:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Response()), reader);
                        string value = reader.ReadString();
                        if (value != null) message.productidx = value;
                    }
                    continue;
                case 5:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Response()), reader);
                        string value = reader.ReadString();
                        // order is taken only from field 5. Any other field number falls through
                        // to extension data.
                        if (value != null) message.order = value;
                    }
                    continue;
                case 6:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Response()), reader);
                        var value = reader.ReadInt32();
                        message.price = value;
                    }
                    continue;
                default:
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Response()), reader);
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessOrder_Response()), reader);
        return message;
    }
    /// <summary>
    /// Writes three strings only: order, rep and rep_sign as fields 1, 2 and 3. If all three are
    /// null or empty, the body holds nothing but extension data, possibly zero bytes.
    /// </summary>
    static void Write(Cmd.BusinessPay_Request message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(Cmd.BusinessPay_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.BusinessPay_Request), (message).GetType());
        {
            string val = message.order;
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        {
            // Key for field 2 as a string is 0x12.
            string val = message.rep;
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        {
            string val = message.rep_sign;
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(message), writer);
    }
    /// <summary>
    /// Each string field sets its member independently. For example, a message carrying only field
    /// 3 changes rep_sign and leaves order and rep as they were.
    /// </summary>
    static Cmd.BusinessPay_Request Read(Cmd.BusinessPay_Request message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessPay_Request()), reader);
                        string value = reader.ReadString();
                        if (value != null) message.order = value;
                    }
                    continue;
                case 2:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessPay_Request()), reader);
                        string value = reader.ReadString();
                        if (value != null) message.rep = value;
                    }
                    continue;
                case 3:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessPay_Request()), reader);
                        string value = reader.ReadString();
                        // A later field 3 in the same input replaces the earlier rep_sign.
                        if (value != null) message.rep_sign = value;
                    }
                    continue;
                default:
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessPay_Request()), reader);
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.BusinessPay_Request()), reader);
        return message;
    }
    /// <summary>
    /// Writes a single varint field. A templateidx of 0 produces no bytes for it, so such a request
    /// serializes to only its extension data.
    /// </summary>
    static void Write(Cmd.Card_Item_Request message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(Cmd.Card_Item_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Card_Item_Request), (message).GetType());
        {
            int val = message.templateidx;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(message), writer);
    }
    /// <summary>
    /// Reads templateidx from field 1. Empty input still yields a new instance through the final
    /// check.
    /// </summary>
    static Cmd.Card_Item_Request Read(Cmd.Card_Item_Request message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.Card_Item_Request()), reader);
                        var value = reader.ReadInt32();
                        message.templateidx = value;
                    }
                    continue;
                default:
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.Card_Item_Request()), reader);
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.Card_Item_Request()), reader);
        return message;
    }
    /// <summary>
    /// Writes every ChallengeData in list as a separate field 1 sub-message in list order. Null and
    /// empty lists both write no entries.
    /// </summary>
    static void Write(Cmd.Challenge_list message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(Cmd.Challenge_list)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Challenge_list), (message).GetType());
        {
            List<Cmd.ChallengeData> arr = message.list;
            if (arr != null) foreach (Cmd.ChallengeData val in arr)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem((object)val, writer);
                        // Each element is written by the ChallengeData overload below, between its
                        // own StartSubItem and EndSubItem pair.
                        Write(val, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(message), writer);
    }
    /// <summary>
    /// Rebuilds a Challenge_list from repeated field 1 sub-messages, reading consecutive entries in
    /// one pass.
    /// </summary>
    static Cmd.Challenge_list Read(Cmd.Challenge_list message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.Challenge_list()), reader);
                        var list = message.list;
                        if (list == null) list = new List<Cmd.ChallengeData>();
                        // Records the current field number so the loop below continues only while
                        // the next header repeats it.
                        var field = reader.FieldNumber;
                        do
                        {
                            // Limits the reader to the element's length-prefixed bytes, so the
                            // nested Read ends exactly at the element boundary.
                            var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A null seed gives each element its own fresh ChallengeData, never
                            // null.
                            Cmd.ChallengeData value = Read((Cmd.ChallengeData)null, reader);
                            // Must follow the nested Read so the outer limit is restored before
                            // the next header is tried.
                            ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                            list.Add(value);
                        } while (reader.TryReadFieldHeader(field));
                    }
                    continue;
                default:
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.Challenge_list()), reader);
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.Challenge_list()), reader);
        return message;
    }
    /// <summary>
    /// Writes ten fields: nine int32 varints plus rolename as a string at field 6. All ten numbers
    /// still fit a one-byte key; for example, skilllv at field 10 uses key 0x50.
    /// </summary>
    static void Write(Cmd.ChallengeData message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(Cmd.ChallengeData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ChallengeData), (message).GetType());
        {
            int val = message.chgeid;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.rank;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.avgfc;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.locksts;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.victory;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            // rolename sits between int fields. It is written as a length-delimited string with
            // key 0x32 and is skipped when null or empty.
            string val = message.rolename;
            if (val != null)
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
        }
        {
            int val = message.mclevel;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.figureidx;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.skillidx;
            if ((((int)val) != ((int)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = message.skilllv;
            if ((((int)val) != ((int)(0))))
            {
                // Field 10 is the highest number here; 10 << 3 gives key 0x50, which is still
                // below 0x80 and so stays a single byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(message), writer);
    }
    /// <summary>
    /// Decodes the ten ChallengeData fields in any order. When called from the Challenge_list
    /// reader, it receives a null message and a reader limited to one element's bytes.
    /// </summary>
    static Cmd.ChallengeData Read(Cmd.ChallengeData message, ProtoBuf.ProtoReader reader)
    {
        while (true)
        {
            int c;
            if ((c = reader.ReadFieldHeader()) <= 0) break;
            switch (c)
            {
                case 1:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.chgeid = value;
                    }
                    continue;
                case 2:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.rank = value;
                    }
                    continue;
                case 3:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.avgfc = value;
                    }
                    continue;
                case 4:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.locksts = value;
                    }
                    continue;
                case 5:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.victory = value;
                    }
                    continue;
                case 6:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        string value = reader.ReadString();
                        // An empty rolename on the wire is assigned as an empty string; only a
                        // null result keeps the previous value.
                        if (value != null) message.rolename = value;
                    }
                    continue;
                case 7:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.mclevel = value;
                    }
                    continue;
                case 8:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.figureidx = value;
                    }
                    continue;
                case 9:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.skillidx = value;
                    }
                    continue;
                case 10:
                    {
                        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                        var value = reader.ReadInt32();
                        message.skilllv = value;
                    }
                    continue;
                default:
                    if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
                    // Unknown field numbers, such as any above 10, are kept as extension data and
                    // are written back after the known fields by the Write overload above.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(message));
                    continue;
            }
        }
        // Reached for an element with no fields, which still yields a ChallengeData so the
        // containing list keeps one element per entry.
        if (message == null) ProtoBuf.ProtoReader.NoteObject((object)(message = new Cmd.ChallengeData()), reader);
        return message;
    }
}

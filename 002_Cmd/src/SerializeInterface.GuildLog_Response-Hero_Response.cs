/*
 * Converts a set of guild and hero protocol messages to and from the protocol buffers wire format,
 * using static Write and Read overloads on a partial TypeModel. Each Write first checks the exact
 * runtime type. It then emits only non-default fields in ascending field-number order and finishes
 * with any stored unknown fields. Each Read loops over field headers, creates its target on the
 * first field it sees, and passes unrecognised field numbers to the extension store. Nested
 * messages are framed with StartSubItem and EndSubItem tokens and handed to the overload for the
 * nested type, so the container messages reach GuildLog_Response, GuildMemberData, GuildShopData
 * and SimpleRole through these same methods.
 */
using Cmd;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Emits type as field 1, updatetime as field 2 and guildlog as field 3. Any value equal to its
    /// default (0, null or the empty string) is skipped, so a reader sees that field as absent. For
    /// example, type=3, updatetime=0 and guildlog="" produce only the header byte 8
    /// ((1&lt;&lt;3)|0) followed by the varint 3.
    /// </summary>
    private static void Write(GuildLog_Response message, ProtoWriter writer)
    {
        // The comparison is on the exact type, so an instance of any subclass goes to
        // ThrowUnexpectedSubtype instead of being written as GuildLog_Response.
        if (message.GetType() != typeof(GuildLog_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildLog_Response), message.GetType());
        }
        int type = message.type;
        // Zero is the default and is not sent. A negative value is still written as a varint, and
        // standard int32 encoding makes it ten bytes long.
        if (type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
        }
        int updatetime = message.updatetime;
        if (updatetime != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(updatetime, writer);
        }
        string guildlog = message.guildlog;
        // Null and "" are both skipped, so neither produces field 3 and a receiver cannot tell the
        // two apart.
        if ((guildlog != null) && (guildlog != ""))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(guildlog, writer);
        }
        // Fields that were captured as extension data when the object was read are written back
        // here, after all known fields. This lets fields unknown to this code survive a
        // read-then-write cycle.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which happens at the end of the enclosing
    /// sub-item or the stream. The target is created lazily on the first field seen. When message is
    /// passed in, fields are merged into it. A later duplicate of a scalar field overwrites an
    /// earlier one.
    /// </summary>
    private static GuildLog_Response Read(GuildLog_Response message, ProtoReader reader)
    {
        // The loop stops when ReadFieldHeader returns 0. Cases 1 to 3 end in continue, which skips
        // the unknown-field path after the switch.
        for (int i = reader.ReadFieldHeader(); i > 0; i = reader.ReadFieldHeader())
        {
            switch (i)
            {
                case 1:
                    {
                        if (message == null)
                        {
                            GuildLog_Response obj = new GuildLog_Response();
                            // NoteObject registers the new instance with the reader before any
                            // field is assigned to it. Every creation point in these Read
                            // overloads repeats the same two steps.
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // ReadInt32 decodes the value according to the wire type of the header
                        // just read.
                        int num2 = reader.ReadInt32();
                        message.type = num2;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            GuildLog_Response obj = new GuildLog_Response();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.updatetime = num2;
                        continue;
                    }
                case 3:
                    {
                        if (message == null)
                        {
                            GuildLog_Response obj = new GuildLog_Response();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        string text2 = reader.ReadString();
                        // A null result leaves the existing guildlog as it was instead of clearing
                        // it.
                        if (text2 != null)
                        {
                            message.guildlog = text2;
                        }
                        continue;
                    }
            }
            // Only field numbers other than 1 to 3 reach here. The target is still created first,
            // so the unknown field has an object to be stored on.
            if (message == null)
            {
                GuildLog_Response obj = new GuildLog_Response();
                ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            // The raw field is kept as extension data on the message, and Write emits it again
            // through ProtoWriter.AppendExtensionData.
            reader.AppendExtensionData(message);
        }
        // When the input or sub-item is empty, no header is read at all. This fallback still
        // creates an object, so this Read never returns null.
        if (message == null)
        {
            GuildLog_Response obj = new GuildLog_Response();
            ProtoReader.NoteObject(obj, reader);
            message = obj;
        }
        return message;
    }

    /// <summary>
    /// Each list element becomes its own field-1 record with a length-prefixed body. A list of
    /// three entries gives three separate field-1 records, one after another.
    /// </summary>
    private static void Write(GuildLogList message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildLogList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildLogList), message.GetType());
        }
        List<GuildLog_Response> list = message.list;
        // A null list and an empty list both write nothing for field 1, so they look the same on
        // the wire.
        if (list != null)
        {
            foreach (GuildLog_Response val in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem returns the token that EndSubItem needs to complete the length
                // prefix. The nested Write has to run between the two calls, and the pair has to
                // stay matched and in this order to keep the enclosing framing valid.
                SubItemToken token = ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes repeated field 1 as a run of GuildLog_Response sub-messages and sends any other
    /// field number to the extension store. Like the other Read overloads, it returns a non-null
    /// object even for empty input.
    /// </summary>
    private static GuildLogList Read(GuildLogList message, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (message == null)
                {
                    GuildLogList obj = new GuildLogList();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }
                List<GuildLog_Response> list = message.list;
                if (list == null)
                {
                    list = new List<GuildLog_Response>();
                }
                // The current field number is saved so the do/while below keeps consuming headers
                // only while they repeat this same field.
                int fieldNumber = reader.FieldNumber;
                // TryReadFieldHeader consumes the next header only when it matches fieldNumber,
                // and otherwise leaves it for the outer ReadFieldHeader. Consecutive field-1
                // entries are read in one run, and a field-1 entry that comes after some other
                // field starts this branch again.
                do
                {
                    List<GuildLog_Response> list2 = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes the element Read allocate a fresh GuildLog_Response for
                    // each entry, so entries never merge into one another.
                    GuildLog_Response item = Read((GuildLog_Response)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list2.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if (message == null)
                {
                    GuildLogList obj2 = new GuildLogList();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }
                reader.AppendExtensionData(message);
            }
        }
        if (message == null)
        {
            GuildLogList obj3 = new GuildLogList();
            ProtoReader.NoteObject(obj3, reader);
            message = obj3;
        }
        return message;
    }
    /// <summary>
    /// Writes uid as field 1 and post as field 2, both as varints, and skips zeros. With uid=7 and
    /// post=0 the output is just the bytes 8 and 7.
    /// </summary>
    private static void Write(GuildMemberChange_Request message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildMemberChange_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildMemberChange_Request), message.GetType());
        }
        int uid = message.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        int post = message.post;
        if (post != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(post, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Follows the same lazy-create and merge pattern as the other readers, mapping field 1 to uid
    /// and field 2 to post. A repeated field overwrites the earlier value.
    /// </summary>
    private static GuildMemberChange_Request Read(GuildMemberChange_Request message, ProtoReader reader)
    {
        for (int i = reader.ReadFieldHeader(); i > 0; i = reader.ReadFieldHeader())
        {
            switch (i)
            {
                case 1:
                    {
                        if (message == null)
                        {
                            GuildMemberChange_Request obj = new GuildMemberChange_Request();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.uid = num2;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            GuildMemberChange_Request obj = new GuildMemberChange_Request();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.post = num2;
                        continue;
                    }
            }
            if (message == null)
            {
                GuildMemberChange_Request obj = new GuildMemberChange_Request();
                ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            GuildMemberChange_Request obj = new GuildMemberChange_Request();
            ProtoReader.NoteObject(obj, reader);
            message = obj;
        }
        return message;
    }
    /// <summary>
    /// Fields 1, 2, 3 and 5 are varints, field 4 is a string and field 6 is a nested SimpleRole,
    /// written in ascending order and each omitted at its default. For username="abc" with
    /// everything else at its default, the output is header 34 ((4&lt;&lt;3)|2), length 3, then the
    /// three UTF-8 bytes.
    /// </summary>
    private static void Write(GuildMemberData message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildMemberData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildMemberData), message.GetType());
        }
        int uid = message.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        int guildpost = message.guildpost;
        if (guildpost != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(guildpost, writer);
        }
        int contribution = message.contribution;
        if (contribution != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(contribution, writer);
        }
        string username = message.username;
        if ((username != null) && (username != ""))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(username, writer);
        }
        int total_contribution = message.total_contribution;
        if (total_contribution != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(total_contribution, writer);
        }
        SimpleRole role_info = message.role_info;
        // A null role_info omits field 6. A non-null role always writes a header and a length
        // prefix, even if its own Write emits no fields, in which case the length is 0.
        if (role_info != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(role_info, writer);
            Write(role_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Maps fields 1 to 6 onto the member. Field 6 is read by the SimpleRole Read inside a
    /// sub-item, and any other field number becomes extension data.
    /// </summary>
    private static GuildMemberData Read(GuildMemberData message, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            switch (num)
            {
                case 1:
                    {
                        if (message == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.uid = num2;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.guildpost = num2;
                        continue;
                    }
                case 3:
                    {
                        if (message == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.contribution = num2;
                        continue;
                    }
                case 4:
                    {
                        if (message == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        string text2 = reader.ReadString();
                        if (text2 != null)
                        {
                            message.username = text2;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (message == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.total_contribution = num2;
                        continue;
                    }
                case 6:
                    {
                        if (message == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        SimpleRole currentRole = message.role_info;
                        // StartSubItem limits the nested Read to the length-prefixed body of field
                        // 6. Its header loop therefore stops at the end of that body instead of
                        // consuming the member's later fields.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The existing role_info is passed in, so a second field 6 in the same
                        // stream merges into that object rather than replacing it. The assignment
                        // below only takes effect when message.role_info was null.
                        SimpleRole simpleRole = Read(currentRole, reader);
                        ProtoReader.EndSubItem(token, reader);
                        SimpleRole obj2 = simpleRole;
                        if (obj2 != null)
                        {
                            message.role_info = obj2;
                        }
                        continue;
                    }
            }
            if (message == null)
            {
                GuildMemberData obj = new GuildMemberData();
                ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            GuildMemberData obj = new GuildMemberData();
            ProtoReader.NoteObject(obj, reader);
            message = obj;
        }
        return message;
    }
    /// <summary>
    /// Uses the same repeated sub-message layout as GuildLogList, here with GuildMemberData
    /// elements under field 1. Each element's body carries its own nested framing for role_info.
    /// </summary>
    private static void Write(GuildMemberList message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildMemberList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildMemberList), message.GetType());
        }
        List<GuildMemberData> list = message.list;
        if (list != null)
        {
            foreach (GuildMemberData guildMemberData in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(guildMemberData, writer);
                Write(guildMemberData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Mirrors the GuildLogList reader. Consecutive field-1 entries are read in one do/while run,
    /// each into its own new GuildMemberData.
    /// </summary>
    private static GuildMemberList Read(GuildMemberList message, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (message == null)
                {
                    GuildMemberList obj = new GuildMemberList();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }
                List<GuildMemberData> list = message.list;
                if (list == null)
                {
                    list = new List<GuildMemberData>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<GuildMemberData> list2 = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Because each element starts from null, its role_info is also null when field
                    // 6 is first read, so the SimpleRole Read for that entry receives null.
                    GuildMemberData item = Read((GuildMemberData)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list2.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if (message == null)
                {
                    GuildMemberList obj2 = new GuildMemberList();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }
                reader.AppendExtensionData(message);
            }
        }
        if (message == null)
        {
            GuildMemberList obj3 = new GuildMemberList();
            ProtoReader.NoteObject(obj3, reader);
            message = obj3;
        }
        return message;
    }
    /// <summary>
    /// Carries only guildidx, as field 1. A guildidx of 0 produces an empty body apart from any
    /// extension data.
    /// </summary>
    private static void Write(GuildMemberList_Request message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildMemberList_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildMemberList_Request), message.GetType());
        }
        int guildidx = message.guildidx;
        if (guildidx != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(guildidx, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Uses an if/else rather than a switch because there is only one known field. Field 1 sets
    /// guildidx and every other field number is stored as extension data.
    /// </summary>
    private static GuildMemberList_Request Read(GuildMemberList_Request message, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (message == null)
                {
                    GuildMemberList_Request obj = new GuildMemberList_Request();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }
                int num2 = reader.ReadInt32();
                message.guildidx = num2;
            }
            else
            {
                if (message == null)
                {
                    GuildMemberList_Request obj2 = new GuildMemberList_Request();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }
                reader.AppendExtensionData(message);
            }
        }
        if (message == null)
        {
            GuildMemberList_Request obj3 = new GuildMemberList_Request();
            ProtoReader.NoteObject(obj3, reader);
            message = obj3;
        }
        return message;
    }

    /// <summary>
    /// Sends notice as field 1 with the length-delimited wire type, giving header byte 10. Because
    /// null and "" are both skipped, they produce the same empty body and the receiver cannot
    /// distinguish them.
    /// </summary>
    private static void Write(GuildNotice_Request message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildNotice_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildNotice_Request), message.GetType());
        }
        string notice = message.notice;
        if ((notice != null) && (notice != ""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(notice, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    private static GuildNotice_Request Read(GuildNotice_Request message, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (message == null)
                {
                    GuildNotice_Request obj = new GuildNotice_Request();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }
                // A null result keeps the previous notice. When field 1 appears more than once,
                // the last non-null string read is the one kept.
                string text2 = reader.ReadString();
                if (text2 != null)
                {
                    message.notice = text2;
                }
            }
            else
            {
                if (message == null)
                {
                    GuildNotice_Request obj2 = new GuildNotice_Request();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }
                reader.AppendExtensionData(message);
            }
        }
        if (message == null)
        {
            GuildNotice_Request obj3 = new GuildNotice_Request();
            ProtoReader.NoteObject(obj3, reader);
            message = obj3;
        }
        return message;
    }

    /// <summary>
    /// uid goes to field 1 and deal goes to field 2. A deal of 0 is indistinguishable on the wire
    /// from a message that has no deal field.
    /// </summary>
    private static void Write(GuildReview_Request message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildReview_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildReview_Request), message.GetType());
        }
        int uid = message.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        int deal = message.deal;
        if (deal != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(deal, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields 1 and 2 in whatever order they arrive, and a later occurrence of either
    /// overwrites the earlier value.
    /// </summary>
    private static GuildReview_Request Read(GuildReview_Request message, ProtoReader reader)
    {
        for (int i = reader.ReadFieldHeader(); i > 0; i = reader.ReadFieldHeader())
        {
            switch (i)
            {
                case 1:
                    {
                        if (message == null)
                        {
                            GuildReview_Request obj = new GuildReview_Request();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.uid = num2;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            GuildReview_Request obj = new GuildReview_Request();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.deal = num2;
                        continue;
                    }
            }
            if (message == null)
            {
                GuildReview_Request obj = new GuildReview_Request();
                ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            GuildReview_Request obj = new GuildReview_Request();
            ProtoReader.NoteObject(obj, reader);
            message = obj;
        }
        return message;
    }

    /// <summary>
    /// Writes the two varint fields first, then each GuildShopData entry as its own length-prefixed
    /// field-3 record. With guildshoplv=2, updatetime=0 and two list entries, the output is field 1
    /// followed by two field-3 records, with no field 2.
    /// </summary>
    private static void Write(GuildShop_Response message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildShop_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildShop_Response), message.GetType());
        }
        int guildshoplv = message.guildshoplv;
        if (guildshoplv != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(guildshoplv, writer);
        }
        int updatetime = message.updatetime;
        if (updatetime != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(updatetime, writer);
        }
        // A null list and an empty list both write nothing for field 3.
        List<GuildShopData> list = message.list;
        if (list != null)
        {
            foreach (GuildShopData guildShopData in list)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(guildShopData, writer);
                Write(guildShopData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Combines the scalar fields 1 and 2 with the repeated sub-message field 3, which is read the
    /// same way as in the list messages.
    /// </summary>
    private static GuildShop_Response Read(GuildShop_Response message, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            switch (num)
            {
                case 1:
                    {
                        if (message == null)
                        {
                            GuildShop_Response obj = new GuildShop_Response();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.guildshoplv = num2;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            GuildShop_Response obj = new GuildShop_Response();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.updatetime = num2;
                        continue;
                    }
                case 3:
                    {
                        if (message == null)
                        {
                            GuildShop_Response obj = new GuildShop_Response();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        List<GuildShopData> list = message.list;
                        if (list == null)
                        {
                            list = new List<GuildShopData>();
                        }
                        // num is reused here to hold the field number for the run. The for
                        // statement assigns it again from ReadFieldHeader after the continue, so
                        // the outer loop still advances correctly.
                        num = reader.FieldNumber;
                        do
                        {
                            List<GuildShopData> list2 = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each entry is read from null inside its own sub-item, so entries are
                            // separate objects bounded by their own length prefixes.
                            GuildShopData item = Read((GuildShopData)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list2.Add(item);
                        }
                        while (reader.TryReadFieldHeader(num));
                        continue;
                    }
            }
            if (message == null)
            {
                GuildShop_Response obj = new GuildShop_Response();
                ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            GuildShop_Response obj = new GuildShop_Response();
            ProtoReader.NoteObject(obj, reader);
            message = obj;
        }
        return message;
    }
    /// <summary>
    /// Writes templateidx as field 1 and num as field 2. With templateidx=1001 and num=5 the bytes
    /// are 8, then 233 and 7 (1001 as a two-byte varint: 1001 &amp; 127 = 105 with the continuation
    /// bit gives 233, and 1001 &gt;&gt; 7 = 7), then 16, then 5.
    /// </summary>
    private static void Write(GuildShopData message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GuildShopData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildShopData), message.GetType());
        }
        int templateidx = message.templateidx;
        if (templateidx != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(templateidx, writer);
        }
        int num = message.num;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Each shop entry read from a GuildShop_Response arrives here with message null. An entry with
    /// an empty body still yields a new GuildShopData through the final fallback.
    /// </summary>
    private static GuildShopData Read(GuildShopData message, ProtoReader reader)
    {
        for (int i = reader.ReadFieldHeader(); i > 0; i = reader.ReadFieldHeader())
        {
            switch (i)
            {
                case 1:
                    {
                        if (message == null)
                        {
                            GuildShopData obj = new GuildShopData();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.templateidx = num2;
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            GuildShopData obj = new GuildShopData();
                            ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        int num2 = reader.ReadInt32();
                        message.num = num2;
                        continue;
                    }
            }
            if (message == null)
            {
                GuildShopData obj = new GuildShopData();
                ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            GuildShopData obj = new GuildShopData();
            ProtoReader.NoteObject(obj, reader);
            message = obj;
        }
        return message;
    }

    /// <summary>
    /// Writes fifteen int32 fields, numbered 1 through 15 in order, each as a varint and each
    /// skipped when zero. Keeping field numbers at 15 or below means every header fits in one byte:
    /// field 14 is header 112 and field 15 is header 120.
    /// </summary>
    private static void Write(Hero_Response message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Hero_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Hero_Response), message.GetType());
        }
        int uid = message.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        int herotid = message.herotid;
        if (herotid != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(herotid, writer);
        }
        int herolv = message.herolv;
        if (herolv != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(herolv, writer);
        }
        int exptub = message.exptub;
        if (exptub != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(exptub, writer);
        }
        int advlv = message.advlv;
        if (advlv != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(advlv, writer);
        }
        // The tid and lev values are written in interleaved pairs, from tid_1 as field 6 and lev_1
        // as field 7 up to tid_4 as field 12 and lev_4 as field 13. So tid_n is field 4+2n and
        // lev_n is field 5+2n; for n=3 that gives 10 and 11.
        int tid_1 = message.tid_1;
        if (tid_1 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tid_1, writer);
        }
        int lev_1 = message.lev_1;
        if (lev_1 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lev_1, writer);
        }
        int tid_2 = message.tid_2;
        if (tid_2 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tid_2, writer);
        }
        int lev_2 = message.lev_2;
        if (lev_2 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lev_2, writer);
        }
        int tid_3 = message.tid_3;
        if (tid_3 != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tid_3, writer);
        }
        int lev_3 = message.lev_3;
        if (lev_3 != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lev_3, writer);
        }
        int tid_4 = message.tid_4;
        if (tid_4 != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tid_4, writer);
        }
        int lev_4 = message.lev_4;
        if (lev_4 != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lev_4, writer);
        }
        // quality and qualexp close the sequence as fields 14 and 15, both following the same rule
        // of skipping zero values.
        int quality = message.quality;
        if (quality != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(quality, writer);
        }
        int qualexp = message.qualexp;
        if (qualexp != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(qualexp, writer);
        }
        // As in the other writers, stored unknown fields are appended after all fifteen known
        // fields.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}

using Cmd;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Writes only non-default values. Zero ints and null or empty strings are omitted, so a reader
    /// sees 0 or its own default and can't tell "sent as zero" from "not sent". Field numbers 1 to
    /// 3 are part of the wire contract and must match the peer.
    /// </summary>
    private static void Write(GuildLog_Response a, ProtoWriter bw)
    {
        // Only the exact type is accepted. A derived instance would lose its extra members because
        // no subtype fields are declared, so it throws instead.
        if (a.GetType() != typeof(GuildLog_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildLog_Response), a.GetType());
        }
        // Copying the member to a local before the check means it is read only once for the check
        // and the write.
        int type = a.type;
        if (type != 0)
        {
            // WriteInt32 encodes as a varint. 300 takes two bytes (0xAC 0x02), and any negative
            // value such as -1 takes ten bytes because it is sign-extended to 64 bits.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, bw);
            ProtoWriter.WriteInt32(type, bw);
        }
        int updatetime = a.updatetime;
        if (updatetime != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, bw);
            ProtoWriter.WriteInt32(updatetime, bw);
        }
        string guildlog = a.guildlog;
        // An empty string is skipped like null, so the reader keeps whatever guildlog it already
        // had, or null on a new object.
        if ((guildlog != null) && (guildlog != ""))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, bw);
            ProtoWriter.WriteString(guildlog, bw);
        }
        // Unknown fields captured at read time are appended after the known ones. Field order on
        // the wire doesn't matter to protobuf readers.
        ProtoWriter.AppendExtensionData(a, bw);
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which happens at the end of the enclosing
    /// sub-item or the stream. The target is created lazily on the first field seen. When a is
    /// passed in, fields are merged into it. A later duplicate of a scalar field overwrites an
    /// earlier one.
    /// </summary>
    private static GuildLog_Response Read(GuildLog_Response a, ProtoReader br)
    {
        for (int i = br.ReadFieldHeader(); i > 0; i = br.ReadFieldHeader())
        {
            switch (i)
            {
                case 1:
                    {
                        if (a == null)
                        {
                            GuildLog_Response obj = new GuildLog_Response();
                            // NoteObject registers the new instance with the reader before any
                            // field is filled in. The same pattern repeats in every lazy-creation
                            // block below.
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.type = num2;
                        continue;
                    }
                case 2:
                    {
                        if (a == null)
                        {
                            GuildLog_Response obj = new GuildLog_Response();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.updatetime = num2;
                        continue;
                    }
                case 3:
                    {
                        if (a == null)
                        {
                            GuildLog_Response obj = new GuildLog_Response();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        string text2 = br.ReadString();
                        // ReadString is checked for null so an existing value is not cleared by
                        // it.
                        if (text2 != null)
                        {
                            a.guildlog = text2;
                        }
                        continue;
                    }
            }
            // Any field number not handled above, including a known number sent with another wire
            // type's meaning, is kept as extension data. Write emits it again, so unknown fields
            // survive a read-write round trip.
            if (a == null)
            {
                GuildLog_Response obj = new GuildLog_Response();
                ProtoReader.NoteObject(obj, br);
                a = obj;
            }
            br.AppendExtensionData(a);
        }
        // An empty message, with no fields at all, still yields a new default instance, so callers
        // never get null back from Read.
        if (a == null)
        {
            GuildLog_Response obj = new GuildLog_Response();
            ProtoReader.NoteObject(obj, br);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// The list is written as repeated length-delimited sub-messages under field 1, one header per
    /// entry. A null list writes nothing, and so does an empty one.
    /// </summary>
    private static void Write(GuildLogList a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildLogList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildLogList), a.GetType());
        }
        List<GuildLog_Response> list = a.list;
        if (list != null)
        {
            foreach (GuildLog_Response val in list)
            {
                // WireType.String here means length-delimited. StartSubItem reserves space for the
                // length and EndSubItem fills it in once the nested message has been written, so
                // the two calls must always be paired around Write.
                ProtoWriter.WriteFieldHeader(1, WireType.String, bw);
                SubItemToken token = ProtoWriter.StartSubItem(val, bw);
                Write(val, bw);
                ProtoWriter.EndSubItem(token, bw);
            }
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }
    /// <summary>
    /// A list of GuildLog_Response entries under field 1. Any other field number is preserved as
    /// extension data.
    /// </summary>
    private static GuildLogList Read(GuildLogList a, ProtoReader br)
    {
        for (int num = br.ReadFieldHeader(); num > 0; num = br.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (a == null)
                {
                    GuildLogList obj = new GuildLogList();
                    ProtoReader.NoteObject(obj, br);
                    a = obj;
                }
                List<GuildLog_Response> list = a.list;
                if (list == null)
                {
                    list = new List<GuildLog_Response>();
                }
                int fieldNumber = br.FieldNumber;
                do
                {
                    List<GuildLog_Response> list2 = list;
                    SubItemToken token = ProtoReader.StartSubItem(br);
                    // Null is passed so every list entry becomes a new GuildLog_Response. Entries
                    // are never merged with one another, even when they have identical contents.
                    GuildLog_Response item = Read((GuildLog_Response)null, br);
                    ProtoReader.EndSubItem(token, br);
                    list2.Add(item);
                }
                while (br.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if (a == null)
                {
                    GuildLogList obj2 = new GuildLogList();
                    ProtoReader.NoteObject(obj2, br);
                    a = obj2;
                }
                br.AppendExtensionData(a);
            }
        }
        if (a == null)
        {
            GuildLogList obj3 = new GuildLogList();
            ProtoReader.NoteObject(obj3, br);
            a = obj3;
        }
        return a;
    }
    /// <summary>
    /// Two int fields, uid as 1 and post as 2. A post of 0 is never sent, so the receiver reads it
    /// as 0 by default.
    /// </summary>
    private static void Write(GuildMemberChange_Request a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildMemberChange_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildMemberChange_Request), a.GetType());
        }
        int uid = a.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, bw);
            ProtoWriter.WriteInt32(uid, bw);
        }
        int post = a.post;
        if (post != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, bw);
            ProtoWriter.WriteInt32(post, bw);
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }

    private static GuildMemberChange_Request Read(GuildMemberChange_Request a, ProtoReader br)
    {
        for (int i = br.ReadFieldHeader(); i > 0; i = br.ReadFieldHeader())
        {
            switch (i)
            {
                case 1:
                    {
                        if (a == null)
                        {
                            GuildMemberChange_Request obj = new GuildMemberChange_Request();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.uid = num2;
                        continue;
                    }
                case 2:
                    {
                        if (a == null)
                        {
                            GuildMemberChange_Request obj = new GuildMemberChange_Request();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.post = num2;
                        continue;
                    }
            }
            if (a == null)
            {
                GuildMemberChange_Request obj = new GuildMemberChange_Request();
                ProtoReader.NoteObject(obj, br);
                a = obj;
            }
            br.AppendExtensionData(a);
        }
        if (a == null)
        {
            GuildMemberChange_Request obj = new GuildMemberChange_Request();
            ProtoReader.NoteObject(obj, br);
            a = obj;
        }
        return a;
    }
    /// <summary>
    /// Member record with fields 1 to 6. Field 6 is a nested SimpleRole sent length-delimited, and
    /// its header byte is (6 &lt;&lt; 3) | 2 = 0x32.
    /// </summary>
    private static void Write(GuildMemberData a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildMemberData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildMemberData), a.GetType());
        }
        int uid = a.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, bw);
            ProtoWriter.WriteInt32(uid, bw);
        }
        int guildpost = a.guildpost;
        if (guildpost != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, bw);
            ProtoWriter.WriteInt32(guildpost, bw);
        }
        int contribution = a.contribution;
        if (contribution != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, bw);
            ProtoWriter.WriteInt32(contribution, bw);
        }
        string username = a.username;
        if ((username != null) && (username != ""))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, bw);
            ProtoWriter.WriteString(username, bw);
        }
        int total_contribution = a.total_contribution;
        if (total_contribution != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, bw);
            ProtoWriter.WriteInt32(total_contribution, bw);
        }
        SimpleRole role_info = a.role_info;
        // A null role_info writes no field 6 at all. A non-null role_info is always written, even
        // when all its fields are default, which gives an empty sub-message.
        if (role_info != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, bw);
            SubItemToken token = ProtoWriter.StartSubItem(role_info, bw);
            Write(role_info, bw);
            ProtoWriter.EndSubItem(token, bw);
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }
    /// <summary>
    /// Merges into a when given. Scalars take the last value seen. The nested role_info is merged
    /// rather than replaced.
    /// </summary>
    private static GuildMemberData Read(GuildMemberData a, ProtoReader br)
    {
        for (int num = br.ReadFieldHeader(); num > 0; num = br.ReadFieldHeader())
        {
            switch (num)
            {
                case 1:
                    {
                        if (a == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.uid = num2;
                        continue;
                    }
                case 2:
                    {
                        if (a == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.guildpost = num2;
                        continue;
                    }
                case 3:
                    {
                        if (a == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.contribution = num2;
                        continue;
                    }
                case 4:
                    {
                        if (a == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        string text2 = br.ReadString();
                        if (text2 != null)
                        {
                            a.username = text2;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (a == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.total_contribution = num2;
                        continue;
                    }
                case 6:
                    {
                        if (a == null)
                        {
                            GuildMemberData obj = new GuildMemberData();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        SimpleRole currentRole = a.role_info;
                        SubItemToken token = ProtoReader.StartSubItem(br);
                        // The existing role_info is passed in, so a second field 6 in the same
                        // stream merges into that object rather than replacing it. The assignment
                        // below only takes effect when a.role_info was null.
                        SimpleRole simpleRole = Read(currentRole, br);
                        ProtoReader.EndSubItem(token, br);
                        SimpleRole obj2 = simpleRole;
                        // This null check keeps an existing role_info when the nested read yields
                        // null.
                        if (obj2 != null)
                        {
                            a.role_info = obj2;
                        }
                        continue;
                    }
            }
            if (a == null)
            {
                GuildMemberData obj = new GuildMemberData();
                ProtoReader.NoteObject(obj, br);
                a = obj;
            }
            br.AppendExtensionData(a);
        }
        if (a == null)
        {
            GuildMemberData obj = new GuildMemberData();
            ProtoReader.NoteObject(obj, br);
            a = obj;
        }
        return a;
    }
    /// <summary>
    /// Members are written as repeated sub-messages under field 1, in list order. A null entry
    /// inside the list would reach the type check in Write and fail there.
    /// </summary>
    private static void Write(GuildMemberList a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildMemberList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildMemberList), a.GetType());
        }
        List<GuildMemberData> list = a.list;
        if (list != null)
        {
            foreach (GuildMemberData guildMemberData in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, bw);
                SubItemToken token = ProtoWriter.StartSubItem(guildMemberData, bw);
                Write(guildMemberData, bw);
                ProtoWriter.EndSubItem(token, bw);
            }
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }
    /// <summary>
    /// Reads repeated field 1 as GuildMemberData entries. Other fields go to extension data.
    /// </summary>
    private static GuildMemberList Read(GuildMemberList a, ProtoReader br)
    {
        for (int num = br.ReadFieldHeader(); num > 0; num = br.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (a == null)
                {
                    GuildMemberList obj = new GuildMemberList();
                    ProtoReader.NoteObject(obj, br);
                    a = obj;
                }
                List<GuildMemberData> list = a.list;
                if (list == null)
                {
                    list = new List<GuildMemberData>();
                }
                int fieldNumber = br.FieldNumber;
                do
                {
                    List<GuildMemberData> list2 = list;
                    SubItemToken token = ProtoReader.StartSubItem(br);
                    // Each member entry is read into a fresh object. Entries are never merged, so
                    // duplicate uids in the stream give duplicate list items.
                    GuildMemberData item = Read((GuildMemberData)null, br);
                    ProtoReader.EndSubItem(token, br);
                    list2.Add(item);
                }
                while (br.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if (a == null)
                {
                    GuildMemberList obj2 = new GuildMemberList();
                    ProtoReader.NoteObject(obj2, br);
                    a = obj2;
                }
                br.AppendExtensionData(a);
            }
        }
        if (a == null)
        {
            GuildMemberList obj3 = new GuildMemberList();
            ProtoReader.NoteObject(obj3, br);
            a = obj3;
        }
        return a;
    }
    /// <summary>
    /// Single field 1 holding guildidx. A guildidx of 0 sends an empty message, which the reader
    /// turns into a default instance.
    /// </summary>
    private static void Write(GuildMemberList_Request a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildMemberList_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildMemberList_Request), a.GetType());
        }
        int guildidx = a.guildidx;
        if (guildidx != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, bw);
            ProtoWriter.WriteInt32(guildidx, bw);
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }

    /// <summary>
    /// Only field 1 is known, so everything else is kept as extension data for re-serialisation.
    /// </summary>
    private static GuildMemberList_Request Read(GuildMemberList_Request a, ProtoReader br)
    {
        for (int num = br.ReadFieldHeader(); num > 0; num = br.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (a == null)
                {
                    GuildMemberList_Request obj = new GuildMemberList_Request();
                    ProtoReader.NoteObject(obj, br);
                    a = obj;
                }
                int num2 = br.ReadInt32();
                a.guildidx = num2;
            }
            else
            {
                if (a == null)
                {
                    GuildMemberList_Request obj2 = new GuildMemberList_Request();
                    ProtoReader.NoteObject(obj2, br);
                    a = obj2;
                }
                br.AppendExtensionData(a);
            }
        }
        if (a == null)
        {
            GuildMemberList_Request obj3 = new GuildMemberList_Request();
            ProtoReader.NoteObject(obj3, br);
            a = obj3;
        }
        return a;
    }

    /// <summary>
    /// Single string field 1. An empty notice is not written, so the receiver sees its default
    /// notice value instead of an empty string.
    /// </summary>
    private static void Write(GuildNotice_Request a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildNotice_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildNotice_Request), a.GetType());
        }
        string notice = a.notice;
        if ((notice != null) && (notice != ""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, bw);
            ProtoWriter.WriteString(notice, bw);
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }

    /// <summary>
    /// A repeated field 1 overwrites: the last notice in the stream wins.
    /// </summary>
    private static GuildNotice_Request Read(GuildNotice_Request a, ProtoReader br)
    {
        for (int num = br.ReadFieldHeader(); num > 0; num = br.ReadFieldHeader())
        {
            if (num == 1)
            {
                if (a == null)
                {
                    GuildNotice_Request obj = new GuildNotice_Request();
                    ProtoReader.NoteObject(obj, br);
                    a = obj;
                }
                string text2 = br.ReadString();
                if (text2 != null)
                {
                    a.notice = text2;
                }
            }
            else
            {
                if (a == null)
                {
                    GuildNotice_Request obj2 = new GuildNotice_Request();
                    ProtoReader.NoteObject(obj2, br);
                    a = obj2;
                }
                br.AppendExtensionData(a);
            }
        }
        if (a == null)
        {
            GuildNotice_Request obj3 = new GuildNotice_Request();
            ProtoReader.NoteObject(obj3, br);
            a = obj3;
        }
        return a;
    }

    /// <summary>
    /// uid as field 1 and deal as field 2. A deal of 0 is omitted, so the receiver can only tell it
    /// apart from a missing field if 0 has no separate meaning.
    /// </summary>
    private static void Write(GuildReview_Request a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildReview_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildReview_Request), a.GetType());
        }
        int uid = a.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, bw);
            ProtoWriter.WriteInt32(uid, bw);
        }
        int deal = a.deal;
        if (deal != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, bw);
            ProtoWriter.WriteInt32(deal, bw);
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }

    private static GuildReview_Request Read(GuildReview_Request a, ProtoReader br)
    {
        for (int i = br.ReadFieldHeader(); i > 0; i = br.ReadFieldHeader())
        {
            switch (i)
            {
                case 1:
                    {
                        if (a == null)
                        {
                            GuildReview_Request obj = new GuildReview_Request();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.uid = num2;
                        continue;
                    }
                case 2:
                    {
                        if (a == null)
                        {
                            GuildReview_Request obj = new GuildReview_Request();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.deal = num2;
                        continue;
                    }
            }
            if (a == null)
            {
                GuildReview_Request obj = new GuildReview_Request();
                ProtoReader.NoteObject(obj, br);
                a = obj;
            }
            br.AppendExtensionData(a);
        }
        if (a == null)
        {
            GuildReview_Request obj = new GuildReview_Request();
            ProtoReader.NoteObject(obj, br);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Level as field 1, updatetime as field 2 and the item list as repeated field 3. Field order
    /// in the output follows this method, but readers accept any order.
    /// </summary>
    private static void Write(GuildShop_Response a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildShop_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildShop_Response), a.GetType());
        }
        int guildshoplv = a.guildshoplv;
        if (guildshoplv != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, bw);
            ProtoWriter.WriteInt32(guildshoplv, bw);
        }
        int updatetime = a.updatetime;
        if (updatetime != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, bw);
            ProtoWriter.WriteInt32(updatetime, bw);
        }
        List<GuildShopData> list = a.list;
        if (list != null)
        {
            foreach (GuildShopData guildShopData in list)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, bw);
                SubItemToken token = ProtoWriter.StartSubItem(guildShopData, bw);
                Write(guildShopData, bw);
                ProtoWriter.EndSubItem(token, bw);
            }
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }

    /// <summary>
    /// Fields 1 and 2 are scalars, and field 3 repeats with one GuildShopData per occurrence.
    /// </summary>
    private static GuildShop_Response Read(GuildShop_Response a, ProtoReader br)
    {
        for (int num = br.ReadFieldHeader(); num > 0; num = br.ReadFieldHeader())
        {
            switch (num)
            {
                case 1:
                    {
                        if (a == null)
                        {
                            GuildShop_Response obj = new GuildShop_Response();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.guildshoplv = num2;
                        continue;
                    }
                case 2:
                    {
                        if (a == null)
                        {
                            GuildShop_Response obj = new GuildShop_Response();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.updatetime = num2;
                        continue;
                    }
                case 3:
                    {
                        if (a == null)
                        {
                            GuildShop_Response obj = new GuildShop_Response();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        List<GuildShopData> list = a.list;
                        if (list == null)
                        {
                            list = new List<GuildShopData>();
                        }
                        // Field 3 reuses the outer loop variable to hold the list's field number.
                        // This is harmless because the for-loop's step reads a fresh header into
                        // num before the next switch. Don't rely on num after this case.
                        num = br.FieldNumber;
                        do
                        {
                            List<GuildShopData> list2 = list;
                            SubItemToken token = ProtoReader.StartSubItem(br);
                            // Each shop entry is read into a new GuildShopData. Two entries with
                            // the same templateidx stay as separate items.
                            GuildShopData item = Read((GuildShopData)null, br);
                            ProtoReader.EndSubItem(token, br);
                            list2.Add(item);
                        }
                        while (br.TryReadFieldHeader(num));
                        continue;
                    }
            }
            if (a == null)
            {
                GuildShop_Response obj = new GuildShop_Response();
                ProtoReader.NoteObject(obj, br);
                a = obj;
            }
            br.AppendExtensionData(a);
        }
        if (a == null)
        {
            GuildShop_Response obj = new GuildShop_Response();
            ProtoReader.NoteObject(obj, br);
            a = obj;
        }
        return a;
    }
    /// <summary>
    /// templateidx as field 1 and num as field 2. An item with both values 0 is written as an empty
    /// sub-message, which still produces a list entry when read back.
    /// </summary>
    private static void Write(GuildShopData a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(GuildShopData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GuildShopData), a.GetType());
        }
        int templateidx = a.templateidx;
        if (templateidx != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, bw);
            ProtoWriter.WriteInt32(templateidx, bw);
        }
        int num = a.num;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, bw);
            ProtoWriter.WriteInt32(num, bw);
        }
        ProtoWriter.AppendExtensionData(a, bw);
    }

    /// <summary>
    /// Missing fields leave the defaults of a new GuildShopData, so an absent num reads as 0.
    /// </summary>
    private static GuildShopData Read(GuildShopData a, ProtoReader br)
    {
        for (int i = br.ReadFieldHeader(); i > 0; i = br.ReadFieldHeader())
        {
            switch (i)
            {
                case 1:
                    {
                        if (a == null)
                        {
                            GuildShopData obj = new GuildShopData();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.templateidx = num2;
                        continue;
                    }
                case 2:
                    {
                        if (a == null)
                        {
                            GuildShopData obj = new GuildShopData();
                            ProtoReader.NoteObject(obj, br);
                            a = obj;
                        }
                        int num2 = br.ReadInt32();
                        a.num = num2;
                        continue;
                    }
            }
            if (a == null)
            {
                GuildShopData obj = new GuildShopData();
                ProtoReader.NoteObject(obj, br);
                a = obj;
            }
            br.AppendExtensionData(a);
        }
        if (a == null)
        {
            GuildShopData obj = new GuildShopData();
            ProtoReader.NoteObject(obj, br);
            a = obj;
        }
        return a;
    }

    /// <summary>
    /// Hero data uses fields 1 to 15, all int varints written only when non-zero. The four
    /// tid_n/lev_n pairs take consecutive numbers: pair n uses fields 4 + 2n and 5 + 2n, so pair 1
    /// is fields 6 and 7 and pair 4 is fields 12 and 13.
    /// </summary>
    private static void Write(Hero_Response a, ProtoWriter bw)
    {
        if (a.GetType() != typeof(Hero_Response))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Hero_Response), a.GetType());
        }
        int uid = a.uid;
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, bw);
            ProtoWriter.WriteInt32(uid, bw);
        }
        int herotid = a.herotid;
        if (herotid != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, bw);
            ProtoWriter.WriteInt32(herotid, bw);
        }
        int herolv = a.herolv;
        if (herolv != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, bw);
            ProtoWriter.WriteInt32(herolv, bw);
        }
        int exptub = a.exptub;
        if (exptub != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, bw);
            ProtoWriter.WriteInt32(exptub, bw);
        }
        int advlv = a.advlv;
        if (advlv != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, bw);
            ProtoWriter.WriteInt32(advlv, bw);
        }
        int tid_1 = a.tid_1;
        if (tid_1 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, bw);
            ProtoWriter.WriteInt32(tid_1, bw);
        }
        int lev_1 = a.lev_1;
        if (lev_1 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, bw);
            ProtoWriter.WriteInt32(lev_1, bw);
        }
        int tid_2 = a.tid_2;
        if (tid_2 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, bw);
            ProtoWriter.WriteInt32(tid_2, bw);
        }
        int lev_2 = a.lev_2;
        if (lev_2 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, bw);
            ProtoWriter.WriteInt32(lev_2, bw);
        }
        int tid_3 = a.tid_3;
        if (tid_3 != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, bw);
            ProtoWriter.WriteInt32(tid_3, bw);
        }
        int lev_3 = a.lev_3;
        if (lev_3 != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, bw);
            ProtoWriter.WriteInt32(lev_3, bw);
        }
        int tid_4 = a.tid_4;
        if (tid_4 != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, bw);
            ProtoWriter.WriteInt32(tid_4, bw);
        }
        int lev_4 = a.lev_4;
        if (lev_4 != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, bw);
            ProtoWriter.WriteInt32(lev_4, bw);
        }
        int quality = a.quality;
        if (quality != 0)
        {
            // Field 14 with the varint wire type has a one-byte header, (14 << 3) | 0 = 112. Field
            // numbers up to 15 fit in one header byte, and 16 or above needs two.
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, bw);
            ProtoWriter.WriteInt32(quality, bw);
        }
        int qualexp = a.qualexp;
        if (qualexp != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, bw);
            ProtoWriter.WriteInt32(qualexp, bw);
        }
        // Extension data goes last here as in the other writers, so fields this model does not
        // know are echoed back to the peer.
        ProtoWriter.AppendExtensionData(a, bw);
    }
}

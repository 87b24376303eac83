/*
 * Converts several hero-related message types to and from the protobuf wire format, with one
 * static Write and one static Read per type inside the partial SerializeInterface type model;
 * Hero_Response has only a Read here. Each Write checks that the object is exactly the expected
 * type, then emits its non-default fields in field-number order as varint or length-delimited
 * entries, and finally replays any unknown fields kept from an earlier read. Each Read loops over
 * field headers until the reader reports the end of the current message. It creates and registers
 * the object on first need and stores unknown fields as extension data. The list-holding messages
 * (HeroFtCapList, HeroIdxList_Request, HeroList_Response) nest their element overloads inside
 * sub-items, so a parent's Read and Write call the element's Read and Write once per element.
 */
using System;
using Cmd;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class SerializeInterface : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a Hero_Response from the reader, mapping field numbers 1 to 15 onto uid, herotid,
    /// herolv, exptub, advlv, the four tid_n/lev_n pairs, quality and qualexp, each read as a
    /// 32-bit integer. A non-null obj is updated in place, so fields missing from the stream keep
    /// their earlier values. A null obj makes the method build a new instance on the first field it
    /// meets. Fields may arrive in any order, and a repeated field number simply overwrites the
    /// earlier value, so the last occurrence wins.
    /// </summary>
    private static Hero_Response Read(Hero_Response obj, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or at the end of the enclosing
        // sub-item, so this loop stops at the right boundary when called for a nested element as
        // well as for a top-level message.
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    // The instance is created lazily inside each case, and NoteObject registers it
                    // with the reader before any field is assigned, so the reader's object
                    // tracking points at the same instance that is then filled in and returned.
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // ReadInt32 decodes the varint value that follows the header; for example the
                    // bytes 0x08 0x2A give field 1 with value 42, which ends up in uid.
                    value = reader.ReadInt32();
                    obj.uid = value;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.herotid = value;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.herolv = value;
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.exptub = value;
                    continue;
                }
                case 5: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.advlv = value;
                    continue;
                }
                case 6: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.tid_1 = value;
                    continue;
                }
                case 7: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.lev_1 = value;
                    continue;
                }
                case 8: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.tid_2 = value;
                    continue;
                }
                case 9: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.lev_2 = value;
                    continue;
                }
                case 10: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.tid_3 = value;
                    continue;
                }
                case 11: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.lev_3 = value;
                    continue;
                }
                case 12: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.tid_4 = value;
                    continue;
                }
                case 13: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.lev_4 = value;
                    continue;
                }
                case 14: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.quality = value;
                    continue;
                }
                case 15: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.qualexp = value;
                    continue;
                }
                // Any field number outside 1 to 15 is not dropped; AppendExtensionData stores its
                // raw bytes on the object, and a Write of the same object can emit them again, so
                // unknown fields survive a read-then-write round trip.
                default: {
                    if (obj == null) {
                        Hero_Response created = new Hero_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        // An empty message has no headers, so the loop never runs; this branch still gives the
        // caller a registered, default-valued instance instead of null.
        if (obj == null) {
            Hero_Response fallback = new Hero_Response();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroAdvance_Request as two optional varint fields, herotid as field 1 and
    /// templateidx as field 2, followed by any extension data held on the object.
    /// </summary>
    private static void Write(HeroAdvance_Request obj, ProtoWriter writer) {
        // Only the exact type is accepted; a derived object would otherwise be written with this
        // type's layout and lose its extra state, so ThrowUnexpectedSubtype stops the write with
        // an exception instead.
        if (obj.GetType() != typeof(HeroAdvance_Request)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroAdvance_Request), obj.GetType());
        }
        int herotid = obj.herotid;
        // A zero value is skipped entirely, so herotid 5 with templateidx 0 is written as just
        // 0x08 0x05. A reader that sees no field 1 leaves herotid as the fresh object holds it. A
        // negative value is not skipped and takes the long varint form.
        if (herotid != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(herotid, writer);
        }
        int templateidx = obj.templateidx;
        if (templateidx != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(templateidx, writer);
        }
        // Re-emits fields that an earlier Read could not map and kept as extension data; it comes
        // after the known fields, so those unknown fields appear last in the output.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills a HeroAdvance_Request from field 1 (herotid) and field 2 (templateidx). It follows the
    /// same lazy-create, NoteObject, extension-data and empty-message rules as the Hero_Response
    /// reader above.
    /// </summary>
    private static HeroAdvance_Request Read(HeroAdvance_Request obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroAdvance_Request created = new HeroAdvance_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.herotid = value;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        HeroAdvance_Request created = new HeroAdvance_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.templateidx = value;
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroAdvance_Request created = new HeroAdvance_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            HeroAdvance_Request fallback = new HeroAdvance_Request();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroChange_Request as up to four varint fields: herotid as 1, templateidx as 2,
    /// changeidx as 3 and shopidx as 4. Each field is left out when its value is 0, so an all-zero
    /// request produces no bytes apart from any extension data.
    /// </summary>
    private static void Write(HeroChange_Request obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(HeroChange_Request)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroChange_Request), obj.GetType());
        }
        int herotid = obj.herotid;
        if (herotid != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(herotid, writer);
        }
        int templateidx = obj.templateidx;
        if (templateidx != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(templateidx, writer);
        }
        // Field numbers must match the reader's case labels; the Read overload below maps 3 back
        // to changeidx and 4 to shopidx, so changing one side alone would swap or lose values.
        int changeidx = obj.changeidx;
        if (changeidx != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(changeidx, writer);
        }
        int shopidx = obj.shopidx;
        if (shopidx != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(shopidx, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills a HeroChange_Request from fields 1 to 4, the mirror of the writer above. Fields
    /// missing from the stream keep their prior value when an existing object is passed in, and
    /// stay as constructed when the object is created here.
    /// </summary>
    private static HeroChange_Request Read(HeroChange_Request obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroChange_Request created = new HeroChange_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.herotid = value;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        HeroChange_Request created = new HeroChange_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.templateidx = value;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        HeroChange_Request created = new HeroChange_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.changeidx = value;
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        HeroChange_Request created = new HeroChange_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.shopidx = value;
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroChange_Request created = new HeroChange_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            HeroChange_Request fallback = new HeroChange_Request();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroFtCapData as six optional varint fields in a fixed order: heroid, attack,
    /// defense, hp, recovery and dodge as fields 1 to 6. This overload is also what HeroFtCapList's
    /// writer calls for each element of its list.
    /// </summary>
    private static void Write(HeroFtCapData obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(HeroFtCapData)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroFtCapData), obj.GetType());
        }
        int heroid = obj.heroid;
        if (heroid != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(heroid, writer);
        }
        int attack = obj.attack;
        if (attack != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(attack, writer);
        }
        int defense = obj.defense;
        if (defense != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(defense, writer);
        }
        // Zero is treated as absent for every stat, so an hp of 0 and a missing hp look the same
        // on the wire; a consumer that must tell them apart cannot do so from this encoding.
        int hp = obj.hp;
        if (hp != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hp, writer);
        }
        int recovery = obj.recovery;
        if (recovery != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(recovery, writer);
        }
        int dodge = obj.dodge;
        if (dodge != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dodge, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Rebuilds a HeroFtCapData from fields 1 to 6. When called from HeroFtCapList's reader, obj is
    /// always null and the reader is bounded to one sub-item, so each element becomes its own new
    /// instance and the loop ends at that element's length limit.
    /// </summary>
    private static HeroFtCapData Read(HeroFtCapData obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroFtCapData created = new HeroFtCapData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.heroid = value;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        HeroFtCapData created = new HeroFtCapData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.attack = value;
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        HeroFtCapData created = new HeroFtCapData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.defense = value;
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        HeroFtCapData created = new HeroFtCapData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.hp = value;
                    continue;
                }
                case 5: {
                    if (obj == null) {
                        HeroFtCapData created = new HeroFtCapData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.recovery = value;
                    continue;
                }
                case 6: {
                    if (obj == null) {
                        HeroFtCapData created = new HeroFtCapData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.dodge = value;
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroFtCapData created = new HeroFtCapData();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            HeroFtCapData fallback = new HeroFtCapData();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroFtCapList: the type value as varint field 1 when non-zero, then each
    /// element of list as its own length-delimited field 2 entry, then extension data.
    /// </summary>
    private static void Write(HeroFtCapList obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(HeroFtCapList)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroFtCapList), obj.GetType());
        }
        int type = obj.type;
        if (type != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
        }
        List<HeroFtCapData> list = obj.list;
        // A null list and an empty list both write nothing for field 2, so after a round trip the
        // two cases cannot be told apart.
        if (list != null) {
            List<HeroFtCapData> items = list;
            foreach (HeroFtCapData item in items) {
                // Elements are written as a repeated, non-packed field: every element gets its own
                // header, for example 0x12 (field 2, length-delimited) followed by a length and
                // the element's bytes.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem opens a length-prefixed region and returns a token; the nested
                // Write fills it, and EndSubItem with the same token closes it and fixes up the
                // length. The three calls must stay paired in this order for the length prefix to
                // be correct.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills a HeroFtCapList from field 1 (type) and the repeated field 2 elements, each decoded
    /// through the HeroFtCapData reader inside its own sub-item.
    /// </summary>
    private static HeroFtCapList Read(HeroFtCapList obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroFtCapList created = new HeroFtCapList();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.type = value;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        HeroFtCapList created = new HeroFtCapList();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Elements are added to the list taken from obj.list, or to a new list when
                    // obj.list is null.
                    List<HeroFtCapData> list = obj.list;
                    if (list == null) {
                        list = new List<HeroFtCapData>();
                    }
                    // The current field number is kept so that TryReadFieldHeader below can check
                    // whether the next header is another element of the same repeated field.
                    value = reader.FieldNumber;
                    // Each pass reads one element. StartSubItem limits the reader to that
                    // element's length prefix, and Read with a null object creates a new instance.
                    // EndSubItem then returns the reader to the parent message.
                    do {
                        List<HeroFtCapData> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        HeroFtCapData item = Read((HeroFtCapData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(value));
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroFtCapList created = new HeroFtCapList();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            HeroFtCapList fallback = new HeroFtCapList();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroHPInfo as hero_id in field 1 and hero_hp in field 2, both varints written
    /// only when non-zero, followed by extension data.
    /// </summary>
    private static void Write(HeroHPInfo obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(HeroHPInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroHPInfo), obj.GetType());
        }
        int heroId = obj.hero_id;
        if (heroId != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(heroId, writer);
        }
        int heroHp = obj.hero_hp;
        if (heroHp != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(heroHp, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills a HeroHPInfo from fields 1 and 2 into hero_id and hero_hp, with the same lazy creation
    /// and unknown-field handling as the other readers.
    /// </summary>
    private static HeroHPInfo Read(HeroHPInfo obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroHPInfo created = new HeroHPInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.hero_id = value;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        HeroHPInfo created = new HeroHPInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.hero_hp = value;
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroHPInfo created = new HeroHPInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            HeroHPInfo fallback = new HeroHPInfo();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroIdx_Request as uid in field 1 and herotid in field 2, each skipped when
    /// zero. This overload is also used for each element of HeroIdxList_Request.
    /// </summary>
    private static void Write(HeroIdx_Request obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(HeroIdx_Request)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroIdx_Request), obj.GetType());
        }
        int uid = obj.uid;
        if (uid != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        }
        int herotid = obj.herotid;
        if (herotid != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(herotid, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills a HeroIdx_Request from field 1 (uid) and field 2 (herotid). As an element of
    /// HeroIdxList_Request it is called with a null object inside a sub-item, so every element gets
    /// a new instance.
    /// </summary>
    private static HeroIdx_Request Read(HeroIdx_Request obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroIdx_Request created = new HeroIdx_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.uid = value;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        HeroIdx_Request created = new HeroIdx_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.herotid = value;
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroIdx_Request created = new HeroIdx_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            HeroIdx_Request fallback = new HeroIdx_Request();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroIdxList_Request: type as varint field 1 when non-zero, then each
    /// HeroIdx_Request in list as a separate length-delimited field 2 entry written through the
    /// HeroIdx_Request overload, then extension data.
    /// </summary>
    private static void Write(HeroIdxList_Request obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(HeroIdxList_Request)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroIdxList_Request), obj.GetType());
        }
        int type = obj.type;
        if (type != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
        }
        // When list is null, no field 2 entry is written; an empty list produces the same output.
        List<HeroIdx_Request> list = obj.list;
        if (list != null) {
            List<HeroIdx_Request> items = list;
            foreach (HeroIdx_Request item in items) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills a HeroIdxList_Request from field 1 (type) and the repeated field 2 elements, using the
    /// same sub-item loop as the HeroFtCapList reader.
    /// </summary>
    private static HeroIdxList_Request Read(HeroIdxList_Request obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroIdxList_Request created = new HeroIdxList_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    value = reader.ReadInt32();
                    obj.type = value;
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        HeroIdxList_Request created = new HeroIdxList_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // As in the other list readers, elements go into obj.list or, when that is
                    // null, into a new local list.
                    List<HeroIdx_Request> list = obj.list;
                    if (list == null) {
                        list = new List<HeroIdx_Request>();
                    }
                    // Saved so that TryReadFieldHeader keeps reading elements while the next
                    // header is field 2 again, for example three back-to-back field 2 entries are
                    // read in a single pass through this case.
                    value = reader.FieldNumber;
                    do {
                        List<HeroIdx_Request> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        HeroIdx_Request item = Read((HeroIdx_Request)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(value));
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroIdxList_Request created = new HeroIdxList_Request();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            HeroIdxList_Request fallback = new HeroIdxList_Request();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroList_Response, whose only known field is the repeated Hero_Response list in
    /// field 1. Each element is written as its own length-delimited entry, with header byte 0x0A,
    /// through the Hero_Response Write overload.
    /// </summary>
    private static void Write(HeroList_Response obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(HeroList_Response)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroList_Response), obj.GetType());
        }
        List<Hero_Response> list = obj.list;
        if (list != null) {
            List<Hero_Response> items = list;
            foreach (Hero_Response item in items) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // Overload resolution picks the Write for Hero_Response from the element's static
                // type, and the Hero_Response Read above is its counterpart when the list is read
                // back.
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills a HeroList_Response from repeated field 1. Each element is decoded by the
    /// Hero_Response reader into a new instance inside its own length-bounded sub-item. All other
    /// field numbers go to extension data.
    /// </summary>
    private static HeroList_Response Read(HeroList_Response obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroList_Response created = new HeroList_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<Hero_Response> list = obj.list;
                    if (list == null) {
                        list = new List<Hero_Response>();
                    }
                    // Unlike the other list readers, this method has no shared value variable, so
                    // the field number is held in its own local for the TryReadFieldHeader check
                    // that ends the loop.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        List<Hero_Response> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Hero_Response item = Read((Hero_Response)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroList_Response created = new HeroList_Response();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            HeroList_Response fallback = new HeroList_Response();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a HeroLock_Data, whose single known field herolock is written as length-delimited
    /// string field 1, followed by extension data.
    /// </summary>
    private static void Write(HeroLock_Data obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(HeroLock_Data)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(HeroLock_Data), obj.GetType());
        }
        string herolock = obj.herolock;
        // Both null and the empty string are treated as absent and not written, so the string "ab"
        // becomes 0x0A 0x02 followed by its two bytes, while "" produces no field at all.
        if (herolock != null && herolock != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(herolock, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills a HeroLock_Data from string field 1. Unknown fields go to extension data, and an empty
    /// message still yields a registered new instance.
    /// </summary>
    private static HeroLock_Data Read(HeroLock_Data obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if (obj == null) {
                        HeroLock_Data created = new HeroLock_Data();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string herolock = reader.ReadString();
                    // herolock is only assigned when ReadString returns a non-null value, so a
                    // null result leaves whatever herolock already held, while an empty string
                    // read from the wire does replace it.
                    if (herolock != null) {
                        obj.herolock = herolock;
                    }
                    continue;
                }
                default: {
                    if (obj == null) {
                        HeroLock_Data created = new HeroLock_Data();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        // Reached when the message had no fields; the caller still receives a registered object,
        // never null.
        if (obj == null) {
            HeroLock_Data fallback = new HeroLock_Data();
            ProtoReader.NoteObject(fallback, reader);
            obj = fallback;
        }
        return obj;
    }
    
}

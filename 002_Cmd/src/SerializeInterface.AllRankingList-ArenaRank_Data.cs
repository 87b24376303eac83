/*
 * Hand-written protobuf-net serialization routines for the arena and ranking message types, kept
 * as static Write/Read overload pairs on the custom TypeModel. Each Write first checks that the
 * object's runtime type matches exactly, then emits only the non-default fields, each as a field
 * header plus value, and finally appends any extension data kept on the object. Each Read loops
 * over field headers until the reader returns zero, creates the target object on demand, and
 * routes unknown field numbers into extension data. Nested messages go through
 * StartSubItem/EndSubItem token pairs, which also connect the AllRankingList overloads to the
 * AllRankingData overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class SerializeInterface : TypeModel {
    /// <summary>
    /// The exact-type check rejects subclasses through ThrowUnexpectedSubtype, because only the
    /// fields listed here would be written and any fields a subclass adds would be lost. obj must
    /// be non-null, since GetType on null throws NullReferenceException before any bytes are
    /// written. A null list writes nothing for field 1, so on the wire it cannot be told apart from
    /// an empty list.
    /// </summary>
    private static void Write(Cmd.AllRankingList obj, ProtoWriter writer) { if ((object)((object)obj).GetType() != (object)typeof(Cmd.AllRankingList)) { TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.AllRankingList), ((object)obj).GetType()); }; List<Cmd.AllRankingData> list = obj.list; if ((object)list != null) {
        // Elements are written as repeated, unpacked entries: each element gets its own field-1
        // header. Three items therefore produce three separate length-delimited records, in list
        // order.
        List<Cmd.AllRankingData> items = list; foreach (Cmd.AllRankingData item in items) {
            // WireType.String marks a length-delimited record. StartSubItem reserves room for the
            // length, the AllRankingData overload of Write fills in the body, and EndSubItem uses
            // the token to back-fill that length. Every StartSubItem must be matched by an
            // EndSubItem with its own token, or the writer's nesting goes out of step.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem((object)item, writer); Write(item, writer); ProtoWriter.EndSubItem(token, writer);
        }
    }; ProtoWriter.AppendExtensionData((IExtensible)obj, writer); }
    /// <summary>
    /// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    /// loop. When a non-null obj is passed in, fields are read into that existing instance rather
    /// than a fresh one.
    /// </summary>
    private static Cmd.AllRankingList Read(Cmd.AllRankingList obj, ProtoReader reader) { int field; while ((field = reader.ReadFieldHeader()) > 0) { switch (field) { case 1: {
                    // The do/while reads a run of consecutive field-1 entries in one pass.
                    // TryReadFieldHeader consumes the next header only if it carries the same
                    // field number, so a different field number leaves the header for the outer
                    // loop. Each element is read as a sub-item with a null seed, which makes the
                    // AllRankingData Read build a new instance, and EndSubItem checks that the
                    // reader stopped at that element's length boundary.
                    if ((object)obj == null) { Cmd.AllRankingList created = new Cmd.AllRankingList(); ProtoReader.NoteObject((object)created, reader); obj = created; }; List<Cmd.AllRankingData> list = obj.list; if ((object)list == null) { list = new List<Cmd.AllRankingData>(); }; int listField = reader.FieldNumber; do { List<Cmd.AllRankingData> target = list; SubItemToken token = ProtoReader.StartSubItem(reader); Cmd.AllRankingData item = Read((Cmd.AllRankingData)null, reader); ProtoReader.EndSubItem(token, reader); target.Add(item); } while (reader.TryReadFieldHeader(listField)); break; } default: {
                    // Unknown field numbers are stored through AppendExtensionData instead of
                    // being skipped, so a later Write of this object passes them on. NoteObject
                    // registers each newly created instance with the reader as soon as it exists.
                    // The check after the loop handles an empty message, such as a zero-length
                    // sub-item, so Read returns an object rather than null.
                    if ((object)obj == null) { Cmd.AllRankingList created = new Cmd.AllRankingList(); ProtoReader.NoteObject((object)created, reader); obj = created; }; reader.AppendExtensionData((IExtensible)obj); break; } } }; if ((object)obj == null) { Cmd.AllRankingList created = new Cmd.AllRankingList(); ProtoReader.NoteObject((object)created, reader); obj = created; }; return obj; }
    /// <summary>
    /// Zero is the default for both ints and is left out entirely: award = 0 and final = 5 writes
    /// only field 2. The reader then leaves award at whatever value a new instance starts with.
    /// </summary>
    private static void Write(Cmd.ArenaAward_Response obj, ProtoWriter writer) { if ((object)((object)obj).GetType() != (object)typeof(Cmd.ArenaAward_Response)) { TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaAward_Response), ((object)obj).GetType()); }; int award = obj.award; if (award != (default(int))) {
        // A Variant header is (field << 3) | 0, so field 1 is the single byte 0x08 and award = 7
        // encodes as 08 07. WriteInt32 follows the standard protobuf int32 rule, which
        // sign-extends negatives, so -1 takes ten varint bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(award, writer);
    }; int final = obj.final; if (final != (default(int))) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(final, writer);
    }; ProtoWriter.AppendExtensionData((IExtensible)obj, writer); }
    /// <summary>
    /// The switch maps field numbers back to members, mirroring Write: 1 goes to award and 2 goes
    /// to final. Any other number is kept as extension data. A field that arrives twice overwrites
    /// the earlier value, so the last one on the wire wins.
    /// </summary>
    private static Cmd.ArenaAward_Response Read(Cmd.ArenaAward_Response obj, ProtoReader reader) { int field; while ((field = reader.ReadFieldHeader()) > 0) { switch (field) { case 1: {
            // The object is created lazily inside every case, because the first field to arrive
            // can be any of them. The null check repeats in each branch and again after the loop
            // so that exactly one instance is created and noted. An explicit 0 on the wire is
            // stored as 0, even though Write never emits one.
            if ((object)obj == null) { Cmd.ArenaAward_Response created = new Cmd.ArenaAward_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.award = value; break;
        } case 2: {
            if ((object)obj == null) { Cmd.ArenaAward_Response created = new Cmd.ArenaAward_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.final = value; break;
        } default: {
            // An unknown field also forces creation, because the extension data needs an instance
            // to hold it.
            if ((object)obj == null) { Cmd.ArenaAward_Response created = new Cmd.ArenaAward_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; reader.AppendExtensionData((IExtensible)obj); break;
        } } } if ((object)obj == null) { Cmd.ArenaAward_Response created = new Cmd.ArenaAward_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; return obj; }
    /// <summary>
    /// Same pattern as the other flat messages: agreement is field 1 and targetuid is field 2, both
    /// int32 varints, each left out when zero. For example, agreement = 0 and targetuid = 42 writes
    /// only 10 2A, where 0x10 = (2 &lt;&lt; 3) | 0.
    /// </summary>
    private static void Write(Cmd.ArenaEnter_Request obj, ProtoWriter writer) { if ((object)((object)obj).GetType() != (object)typeof(Cmd.ArenaEnter_Request)) { TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaEnter_Request), ((object)obj).GetType()); }; int agreement = obj.agreement; if (agreement != (default(int))) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(agreement, writer);
    }; int targetuid = obj.targetuid; if (targetuid != (default(int))) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(targetuid, writer);
    }; ProtoWriter.AppendExtensionData((IExtensible)obj, writer); }
    /// <summary>
    /// This Read matches field 1 to agreement and field 2 to targetuid, so the numbers here must
    /// stay equal to those in the Write above or values will land in the wrong members.
    /// </summary>
    private static Cmd.ArenaEnter_Request Read(Cmd.ArenaEnter_Request obj, ProtoReader reader) { int field; while ((field = reader.ReadFieldHeader()) > 0) { switch (field) { case 1: {
            if ((object)obj == null) { Cmd.ArenaEnter_Request created = new Cmd.ArenaEnter_Request(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.agreement = value; break;
        } case 2: {
            if ((object)obj == null) { Cmd.ArenaEnter_Request created = new Cmd.ArenaEnter_Request(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.targetuid = value; break;
        } default: {
            if ((object)obj == null) { Cmd.ArenaEnter_Request created = new Cmd.ArenaEnter_Request(); ProtoReader.NoteObject((object)created, reader); obj = created; }; reader.AppendExtensionData((IExtensible)obj); break;
        } } } if ((object)obj == null) { Cmd.ArenaEnter_Request created = new Cmd.ArenaEnter_Request(); ProtoReader.NoteObject((object)created, reader); obj = created; }; return obj; }
    /// <summary>
    /// Writes count, total, score and cdtime as fields 1 to 4, in ascending order, skipping any
    /// that are zero. If all four are zero and there is no extension data, the message body is
    /// empty.
    /// </summary>
    private static void Write(Cmd.ArenaEnter_Response obj, ProtoWriter writer) { if ((object)((object)obj).GetType() != (object)typeof(Cmd.ArenaEnter_Response)) { TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaEnter_Response), ((object)obj).GetType()); }; int count = obj.count; if (count != (default(int))) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(count, writer);
    }; int total = obj.total; if (total != (default(int))) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(total, writer);
    }; int score = obj.score; if (score != (default(int))) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(score, writer);
    }; int cdtime = obj.cdtime; if (cdtime != (default(int))) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(cdtime, writer);
    }; ProtoWriter.AppendExtensionData((IExtensible)obj, writer); }
    /// <summary>
    /// Reading accepts the fields in any order, because the switch dispatches on each header
    /// separately. This Write emits them ascending, but other writers need not.
    /// </summary>
    private static Cmd.ArenaEnter_Response Read(Cmd.ArenaEnter_Response obj, ProtoReader reader) { int field; while ((field = reader.ReadFieldHeader()) > 0) { switch (field) { case 1: {
            if ((object)obj == null) { Cmd.ArenaEnter_Response created = new Cmd.ArenaEnter_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.count = value; break;
        } case 2: {
            if ((object)obj == null) { Cmd.ArenaEnter_Response created = new Cmd.ArenaEnter_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.total = value; break;
        } case 3: {
            if ((object)obj == null) { Cmd.ArenaEnter_Response created = new Cmd.ArenaEnter_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.score = value; break;
        } case 4: {
            if ((object)obj == null) { Cmd.ArenaEnter_Response created = new Cmd.ArenaEnter_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.cdtime = value; break;
        } default: {
            if ((object)obj == null) { Cmd.ArenaEnter_Response created = new Cmd.ArenaEnter_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; reader.AppendExtensionData((IExtensible)obj); break;
        } } } if ((object)obj == null) { Cmd.ArenaEnter_Response created = new Cmd.ArenaEnter_Response(); ProtoReader.NoteObject((object)created, reader); obj = created; }; return obj; }
    /// <summary>
    /// ArenaInfo has thirteen int32 fields numbered 1 to 13, each written only when non-zero. Field
    /// numbers above 15 would need a two-byte header; here every header is one byte, for example
    /// field 13 gives (13 &lt;&lt; 3) | 0 = 0x68.
    /// </summary>
    private static void Write(Cmd.ArenaInfo obj, ProtoWriter writer) { if ((object)((object)obj).GetType() != (object)typeof(Cmd.ArenaInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaInfo), ((object)obj).GetType()); }; int group = obj.group; if (group != (default(int))) {
        // group = 3 encodes as 08 03. A group of 300 needs two varint bytes, AC 02, because each
        // byte carries seven bits of the value.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(group, writer);
    }; int rank = obj.rank; if (rank != (default(int))) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(rank, writer);
    }; int score = obj.score; if (score != (default(int))) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(score, writer);
    }; int count = obj.count; if (count != (default(int))) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(count, writer);
    }; int daycount = obj.daycount; if (daycount != (default(int))) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(daycount, writer);
    }; int victory = obj.victory; if (victory != (default(int))) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(victory, writer);
    }; int total = obj.total; if (total != (default(int))) {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt32(total, writer);
    }; int cdtime = obj.cdtime; if (cdtime != (default(int))) {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt32(cdtime, writer);
    }; int dayaward = obj.dayaward; if (dayaward != (default(int))) {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer); ProtoWriter.WriteInt32(dayaward, writer);
    }; int weekaward = obj.weekaward; if (weekaward != (default(int))) {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer); ProtoWriter.WriteInt32(weekaward, writer);
    }; int round = obj.round; if (round != (default(int))) {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer); ProtoWriter.WriteInt32(round, writer);
    }; int buycount = obj.buycount; if (buycount != (default(int))) {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer); ProtoWriter.WriteInt32(buycount, writer);
    }; int buytime = obj.buytime; if (buytime != (default(int))) {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer); ProtoWriter.WriteInt32(buytime, writer);
    }; ProtoWriter.AppendExtensionData((IExtensible)obj, writer); }
    /// <summary>
    /// Any field from 1 to 13 may arrive first, so each case carries the same lazy-creation guard.
    /// Changing a field number here without changing it in Write makes values swap members silently
    /// rather than fail.
    /// </summary>
    private static Cmd.ArenaInfo Read(Cmd.ArenaInfo obj, ProtoReader reader) { int field; while ((field = reader.ReadFieldHeader()) > 0) { switch (field) { case 1: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.group = value; break;
        } case 2: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.rank = value; break;
        } case 3: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.score = value; break;
        } case 4: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.count = value; break;
        } case 5: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.daycount = value; break;
        } case 6: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.victory = value; break;
        } case 7: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.total = value; break;
        } case 8: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.cdtime = value; break;
        } case 9: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.dayaward = value; break;
        } case 10: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.weekaward = value; break;
        } case 11: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.round = value; break;
        } case 12: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.buycount = value; break;
        } case 13: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.buytime = value; break;
        } default: {
            if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; reader.AppendExtensionData((IExtensible)obj); break;
        } } } if ((object)obj == null) { Cmd.ArenaInfo created = new Cmd.ArenaInfo(); ProtoReader.NoteObject((object)created, reader); obj = created; }; return obj; }
    /// <summary>
    /// ArenaPlayerData uses field numbers 1 to 15, still within the single-byte header range. Field
    /// 15 gives header (15 &lt;&lt; 3) | 0 = 0x78, and a field 16 added later would start using two
    /// bytes. As with the other messages, zero values are omitted.
    /// </summary>
    private static void Write(Cmd.ArenaPlayerData obj, ProtoWriter writer) { if ((object)((object)obj).GetType() != (object)typeof(Cmd.ArenaPlayerData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaPlayerData), ((object)obj).GetType()); }; int uid = obj.uid; if (uid != (default(int))) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(uid, writer);
    }; int rank = obj.rank; if (rank != (default(int))) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(rank, writer);
    }; int count = obj.count; if (count != (default(int))) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(count, writer);
    }; int victory = obj.victory; if (victory != (default(int))) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(victory, writer);
    }; int total = obj.total; if (total != (default(int))) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(total, writer);
    }; int cdtime = obj.cdtime; if (cdtime != (default(int))) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(cdtime, writer);
    }; int resettime = obj.resettime; if (resettime != (default(int))) {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt32(resettime, writer);
    }; int ranktime = obj.ranktime; if (ranktime != (default(int))) {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt32(ranktime, writer);
    }; int locktime = obj.locktime; if (locktime != (default(int))) {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer); ProtoWriter.WriteInt32(locktime, writer);
    }; int locksts = obj.locksts; if (locksts != (default(int))) {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer); ProtoWriter.WriteInt32(locksts, writer);
    }; int lockuid = obj.lockuid; if (lockuid != (default(int))) {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer); ProtoWriter.WriteInt32(lockuid, writer);
    }; int keepavgfc = obj.keepavgfc; if (keepavgfc != (default(int))) {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer); ProtoWriter.WriteInt32(keepavgfc, writer);
    }; int attackavgfc = obj.attackavgfc; if (attackavgfc != (default(int))) {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer); ProtoWriter.WriteInt32(attackavgfc, writer);
    }; int totalgold = obj.totalgold; if (totalgold != (default(int))) {
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer); ProtoWriter.WriteInt32(totalgold, writer);
    }; int daycount = obj.daycount; if (daycount != (default(int))) {
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer); ProtoWriter.WriteInt32(daycount, writer);
    }; ProtoWriter.AppendExtensionData((IExtensible)obj, writer); }
    /// <summary>
    /// The switch covers fields 1 to 15, matching the Write above. Headers outside that set,
    /// including a field number this code does not know, go to extension data, so decoding keeps
    /// them even though no member here holds them.
    /// </summary>
    private static Cmd.ArenaPlayerData Read(Cmd.ArenaPlayerData obj, ProtoReader reader) { int field; while ((field = reader.ReadFieldHeader()) > 0) { switch (field) { case 1: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.uid = value; break;
        } case 2: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.rank = value; break;
        } case 3: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.count = value; break;
        } case 4: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.victory = value; break;
        } case 5: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.total = value; break;
        } case 6: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.cdtime = value; break;
        } case 7: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.resettime = value; break;
        } case 8: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.ranktime = value; break;
        } case 9: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.locktime = value; break;
        } case 10: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.locksts = value; break;
        } case 11: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.lockuid = value; break;
        } case 12: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.keepavgfc = value; break;
        } case 13: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.attackavgfc = value; break;
        } case 14: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.totalgold = value; break;
        } case 15: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; int value = reader.ReadInt32(); obj.daycount = value; break;
        } default: {
            if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; reader.AppendExtensionData((IExtensible)obj); break;
        } } } if ((object)obj == null) { Cmd.ArenaPlayerData created = new Cmd.ArenaPlayerData(); ProtoReader.NoteObject((object)created, reader); obj = created; }; return obj; }
    /// <summary>
    /// ArenaRank_Data mixes int32 varint fields with one length-delimited string. The field order
    /// on the wire is 1 to 5, with rolename at 2 between uid and rank.
    /// </summary>
    private static void Write(Cmd.ArenaRank_Data obj, ProtoWriter writer) { if ((object)((object)obj).GetType() != (object)typeof(Cmd.ArenaRank_Data)) { TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ArenaRank_Data), ((object)obj).GetType()); }; int uid = obj.uid; if (uid != (default(int))) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(uid, writer);
    }; string rolename = obj.rolename; if ((object)rolename != null) { if (rolename != "") {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(rolename, writer);
    } }; int rank = obj.rank; if (rank != (default(int))) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(rank, writer);
    }; int victory = obj.victory; if (victory != (default(int))) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(victory, writer);
    }; int avatar = obj.avatar; if (avatar != (default(int))) {
        // avatar = 0 is omitted like every other zero int. Extension data is appended last, after
        // all known fields, which keeps unknown fields from an earlier read in the output.
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(avatar, writer);
    }; ProtoWriter.AppendExtensionData((IExtensible)obj, writer); }
}

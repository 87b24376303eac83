/*
 * Serializers for several Cmd message types, as static Read and Write overloads on a protobuf-net
 * TypeModel subclass that are chosen by parameter type. Each Read loops over field headers, sends
 * each field number to the matching member, creates its target only when it first needs one, and
 * keeps unknown fields as extension data. Each Write first checks that the object is exactly the
 * expected type, then writes fields in ascending number order, leaving out zero numbers and null
 * or empty strings. Nested messages are written and read as length-delimited sub-items by calling
 * the overload for the child type, with StartSubItem and EndSubItem paired around each one.
 * Email_Response reads its items through the EmailItem_Response overload, EmailList_Response reads
 * and writes through the Email_Response overloads, and ExpeditionTowerInfo hands each hero entry
 * to the HeroHPInfo Write overload.
 */
using ProtoBuf.Meta;
    public sealed partial class SerializeInterface : TypeModel {
        #region Read/Write Cmd.Email_Response
        /// <summary>
        /// Fills obj if a caller passes one, so fields from the stream overwrite it in place; with
        /// null it builds a new Email_Response only when a field arrives. The result is never null:
        /// an empty stream still yields a fresh instance.
        /// </summary>
        private static global::Cmd.Email_Response Read(global::Cmd.Email_Response obj, global::ProtoBuf.ProtoReader reader)
        {
            // ReadFieldHeader returns 0 at the end of the message or of the current sub-item,
            // which is how a nested call stops at its length boundary instead of consuming the
            // parent's fields.
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    // Each case creates obj on demand and registers it with NoteObject before
                    // assigning, so the reader tracks the instance that is being filled. A null
                    // string read is not assigned, so emailidx keeps its prior value.
                    case 1: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } string colNotNull1 = reader.ReadString(); if (colNotNull1 != null) obj.emailidx = colNotNull1; break;
                    // Integers are assigned without a check, so a zero that is explicitly on the
                    // wire overwrites the current uid; a field absent from the stream leaves it
                    // untouched.
                    case 2: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval2 = reader.ReadInt32(); obj.uid = colNotIntval2; break;
                    case 3: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval3 = reader.ReadInt32(); obj.suid = colNotIntval3; break;
                    case 4: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } string colNotNull4 = reader.ReadString(); if (colNotNull4 != null) obj.sname = colNotNull4; break;
                    case 5: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } string colNotNull5 = reader.ReadString(); if (colNotNull5 != null) obj.text = colNotNull5; break;
                    case 6: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } string colNotNull6 = reader.ReadString(); if (colNotNull6 != null) obj.title = colNotNull6; break;
                    case 7: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval7 = reader.ReadInt32(); obj.timestamp = colNotIntval7; break;
                    case 8: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval8 = reader.ReadInt32(); obj.type = colNotIntval8; break;
                    // Repeated nested items go to the existing list, or to a new List if obj.list
                    // is null. num9 records the field number, and TryReadFieldHeader consumes the
                    // next header only when it repeats field 9, so a run of consecutive items is
                    // read in one pass. Any other header is left for the outer loop. Casting null
                    // picks the EmailItem_Response overload and makes it build a fresh item for
                    // each entry.
                    case 9: if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } var col9 = obj.list; if (col9 == null) col9 = new global::System.Collections.Generic.List<global::Cmd.EmailItem_Response>(); int num9; num9 = reader.FieldNumber; do { global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var item9 = Read((global::Cmd.EmailItem_Response)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token9, reader); col9.Add(item9); } while (reader.TryReadFieldHeader(num9)); break;

                    // Field numbers this type does not map are not dropped.
                    default:
                        // AppendExtensionData stores the raw unknown field on obj, and the
                        // matching Write call replays it, so fields this code does not understand
                        // survive a read and write round trip.
                        if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            // Covers input with no fields at all, where no case ran, so callers always receive an
            // object.
            if (obj == null) { obj = new global::Cmd.Email_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.EmailIdx_Request
        /// <summary>
        /// Serializes EmailIdx_Request. It throws for any subclass, because only this exact type's
        /// fields are known here and a subtype's extra members would otherwise be lost without
        /// notice.
        /// </summary>
        private static void Write(global::Cmd.EmailIdx_Request obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.EmailIdx_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EmailIdx_Request), ((global::System.Object)obj).GetType());

            string colNotNull1 = obj.emailidx;
            // Both null and "" are left out, so the receiver sees no field 1 and keeps its own
            // default. A non-empty value such as "a" is written as tag byte 0x0A (field 1, wire
            // type String), then length 1, then the byte.
            if(colNotNull1!=null)
            {if(colNotNull1!="")
            {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);global::ProtoBuf.ProtoWriter.WriteString(colNotNull1,writer);}}

            // Unknown fields captured by Read are written after the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a single string field. A repeated field 1 overwrites earlier values, so the last
        /// one wins, which matches protobuf rules for scalar fields.
        /// </summary>
        private static global::Cmd.EmailIdx_Request Read(global::Cmd.EmailIdx_Request obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.EmailIdx_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } string colNotNull1 = reader.ReadString(); if (colNotNull1 != null) obj.emailidx = colNotNull1; break;

                    default:
                        if (obj == null) { obj = new global::Cmd.EmailIdx_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.EmailIdx_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.EmailItem_Response
        /// <summary>
        /// Writes the two integer fields in number order, and either is left out when zero.
        /// </summary>
        private static void Write(global::Cmd.EmailItem_Response obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.EmailItem_Response)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EmailItem_Response), ((global::System.Object)obj).GetType());

            int colIntval1 = obj.templateidx;
            // Zero means absent on the wire. With templateidx 0 and itemnum 3, only field 2 is
            // written: tag 0x10, then value 0x03, two bytes in total.
            if(colIntval1!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval1,writer);}}

            int colIntval2 = obj.itemnum;
            if(colIntval2!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval2,writer);}}

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirror of the Write above. Fields may arrive in any order and any number of times; each
        /// occurrence overwrites the previous value.
        /// </summary>
        private static global::Cmd.EmailItem_Response Read(global::Cmd.EmailItem_Response obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.EmailItem_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval3 = reader.ReadInt32(); obj.templateidx = colNotIntval3; break;
                    case 2: if (obj == null) { obj = new global::Cmd.EmailItem_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval4 = reader.ReadInt32(); obj.itemnum = colNotIntval4; break;

                    default:
                        if (obj == null) { obj = new global::Cmd.EmailItem_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.EmailItem_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.EmailList_Response
        /// <summary>
        /// Serializes a list of Email_Response messages, each as its own length-delimited field 1
        /// entry.
        /// </summary>
        private static void Write(global::Cmd.EmailList_Response obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.EmailList_Response)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EmailList_Response), ((global::System.Object)obj).GetType());

            var colSub1 = obj.list;
            // Every element gets its own header with wire type String, and StartSubItem reserves
            // the length prefix that EndSubItem fills in after the nested Write, so the two calls
            // must pair in this order. A null list writes nothing, and so does an empty one.
            if(colSub1 != null) { foreach (global::Cmd.Email_Response item in colSub1){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write(item, writer);global::ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirror of the list Write. Each element is decoded by the Email_Response Read overload
        /// inside its own sub-item bounds.
        /// </summary>
        private static global::Cmd.EmailList_Response Read(global::Cmd.EmailList_Response obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    // Same run-reading pattern as the email item list: items are read until a
                    // header other than field 1 appears. A later, separate run of field 1
                    // re-enters this case and starts again from obj.list.
                    case 1: if (obj == null) { obj = new global::Cmd.EmailList_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } var col1 = obj.list; if (col1 == null) col1 = new global::System.Collections.Generic.List<global::Cmd.Email_Response>(); int num1; num1 = reader.FieldNumber; do { global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader); var item1 = Read((global::Cmd.Email_Response)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token1, reader); col1.Add(item1); } while (reader.TryReadFieldHeader(num1)); break;

                    default:
                        if (obj == null) { obj = new global::Cmd.EmailList_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.EmailList_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.Energy_Response
        /// <summary>
        /// Writes two integer fields, left out when zero.
        /// </summary>
        private static void Write(global::Cmd.Energy_Response obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.Energy_Response)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Energy_Response), ((global::System.Object)obj).GetType());

            int colIntval1 = obj.energynum;
            // WriteInt32 writes a varint. A negative value is sign-extended to 64 bits on the
            // wire, so -1 takes ten bytes, while values from 0 to 127 take one byte.
            if(colIntval1!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval1,writer);}}

            int colIntval2 = obj.energytime;
            if(colIntval2!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval2,writer);}}

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads energynum and energytime. A value written as a negative varint comes back through
        /// ReadInt32 as the same negative int.
        /// </summary>
        private static global::Cmd.Energy_Response Read(global::Cmd.Energy_Response obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.Energy_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval3 = reader.ReadInt32(); obj.energynum = colNotIntval3; break;
                    case 2: if (obj == null) { obj = new global::Cmd.Energy_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval4 = reader.ReadInt32(); obj.energytime = colNotIntval4; break;

                    default:
                        if (obj == null) { obj = new global::Cmd.Energy_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.Energy_Response(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.Eqiup_MagicValue
        /// <summary>
        /// Serializes a type and value pair of integers, left out when zero.
        /// </summary>
        private static void Write(global::Cmd.Eqiup_MagicValue obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.Eqiup_MagicValue)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Eqiup_MagicValue), ((global::System.Object)obj).GetType());

            int colIntval1 = obj.type;
            if(colIntval1!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval1,writer);}}

            int colIntval2 = obj.value;
            if(colIntval2!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval2,writer);}}

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirror of the Write above. With no fields, both members keep whatever the constructor
        /// set.
        /// </summary>
        private static global::Cmd.Eqiup_MagicValue Read(global::Cmd.Eqiup_MagicValue obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.Eqiup_MagicValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval3 = reader.ReadInt32(); obj.type = colNotIntval3; break;
                    case 2: if (obj == null) { obj = new global::Cmd.Eqiup_MagicValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval4 = reader.ReadInt32(); obj.value = colNotIntval4; break;

                    default:
                        if (obj == null) { obj = new global::Cmd.Eqiup_MagicValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.Eqiup_MagicValue(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.EquipBreak_Request
        /// <summary>
        /// Single-field request. An itemidx of 0 produces an output with no known fields, only any
        /// stored extension data.
        /// </summary>
        private static void Write(global::Cmd.EquipBreak_Request obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.EquipBreak_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EquipBreak_Request), ((global::System.Object)obj).GetType());

            int colIntval1 = obj.itemidx;
            if(colIntval1!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval1,writer);}}

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads itemidx, and any other field numbers go to extension data.
        /// </summary>
        private static global::Cmd.EquipBreak_Request Read(global::Cmd.EquipBreak_Request obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.EquipBreak_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval2 = reader.ReadInt32(); obj.itemidx = colNotIntval2; break;

                    default:
                        if (obj == null) { obj = new global::Cmd.EquipBreak_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.EquipBreak_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.EquipCreate_Request
        /// <summary>
        /// Single-field request carrying templateidx as field 1, left out when zero.
        /// </summary>
        private static void Write(global::Cmd.EquipCreate_Request obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.EquipCreate_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EquipCreate_Request), ((global::System.Object)obj).GetType());

            int colIntval1 = obj.templateidx;
            if(colIntval1!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval1,writer);}}

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads templateidx from field 1; a message with no fields returns a fresh instance.
        /// </summary>
        private static global::Cmd.EquipCreate_Request Read(global::Cmd.EquipCreate_Request obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.EquipCreate_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval2 = reader.ReadInt32(); obj.templateidx = colNotIntval2; break;

                    default:
                        if (obj == null) { obj = new global::Cmd.EquipCreate_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.EquipCreate_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.EquipEvolve_Request
        /// <summary>
        /// Writes itemidx as field 1 and templateidx as field 2, each left out when zero.
        /// </summary>
        private static void Write(global::Cmd.EquipEvolve_Request obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.EquipEvolve_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EquipEvolve_Request), ((global::System.Object)obj).GetType());

            int colIntval1 = obj.itemidx;
            if(colIntval1!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval1,writer);}}

            int colIntval2 = obj.templateidx;
            if(colIntval2!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval2,writer);}}

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes fields 1 and 2 into itemidx and templateidx.
        /// </summary>
        private static global::Cmd.EquipEvolve_Request Read(global::Cmd.EquipEvolve_Request obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.EquipEvolve_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval3 = reader.ReadInt32(); obj.itemidx = colNotIntval3; break;
                    case 2: if (obj == null) { obj = new global::Cmd.EquipEvolve_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval4 = reader.ReadInt32(); obj.templateidx = colNotIntval4; break;

                    default:
                        if (obj == null) { obj = new global::Cmd.EquipEvolve_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.EquipEvolve_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.EquipGem_Request
        /// <summary>
        /// Writes three integer fields numbered 1 to 3, each left out when zero, so a request whose
        /// members are all 0 is zero bytes long apart from extension data.
        /// </summary>
        private static void Write(global::Cmd.EquipGem_Request obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.EquipGem_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EquipGem_Request), ((global::System.Object)obj).GetType());

            int colIntval1 = obj.equipidx;
            if(colIntval1!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval1,writer);}}

            int colIntval2 = obj.holeid;
            if(colIntval2!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval2,writer);}}

            int colIntval3 = obj.gemidx;
            if(colIntval3!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval3,writer);}}

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes equipidx, holeid and gemidx from fields 1 to 3.
        /// </summary>
        private static global::Cmd.EquipGem_Request Read(global::Cmd.EquipGem_Request obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.EquipGem_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval4 = reader.ReadInt32(); obj.equipidx = colNotIntval4; break;
                    case 2: if (obj == null) { obj = new global::Cmd.EquipGem_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval5 = reader.ReadInt32(); obj.holeid = colNotIntval5; break;
                    case 3: if (obj == null) { obj = new global::Cmd.EquipGem_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval6 = reader.ReadInt32(); obj.gemidx = colNotIntval6; break;

                    default:
                        if (obj == null) { obj = new global::Cmd.EquipGem_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.EquipGem_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.EquipWash_Request
        /// <summary>
        /// Writes two scalars and then the locks list.
        /// </summary>
        private static void Write(global::Cmd.EquipWash_Request obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.EquipWash_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EquipWash_Request), ((global::System.Object)obj).GetType());

            int colIntval1 = obj.type;
            if(colIntval1!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval1,writer);}}

            int colIntval2 = obj.itemidx;
            if(colIntval2!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval2,writer);}}

            var colVal31 = obj.locks;
            // locks is written unpacked: one header per element, with no length block. For [2, 5]
            // the bytes are 0x18 0x02 0x18 0x05. Zeros inside the list are still written, because
            // only scalar fields skip zero.
            if(colVal31 != null) { foreach (int item in colVal31) { {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(item,writer);} } }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a request whose field 3 may use either repeated-integer encoding.
        /// </summary>
        private static global::Cmd.EquipWash_Request Read(global::Cmd.EquipWash_Request obj, global::ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0) {
                switch (reader.FieldNumber) {
                    case 1: if (obj == null) { obj = new global::Cmd.EquipWash_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval4 = reader.ReadInt32(); obj.type = colNotIntval4; break;
                    case 2: if (obj == null) { obj = new global::Cmd.EquipWash_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } int colNotIntval5 = reader.ReadInt32(); obj.itemidx = colNotIntval5; break;
                    // Accepts both encodings of field 3. A varint wire type means unpacked values,
                    // read in a run while the header repeats field 3. Wire type String means a
                    // packed block, whose varints are read by HasSubValue until the sub-item
                    // length is used up. Values are appended to obj.locks when a list exists, and
                    // to a new List otherwise.
                    case 3: if (obj == null) { obj = new global::Cmd.EquipWash_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } var col6 = obj.locks; if (col6 == null) col6 = new global::System.Collections.Generic.List<int>(); if (reader.WireType != global::ProtoBuf.WireType.String) { int num6; num6 = reader.FieldNumber; do { col6.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(num6)); } else { global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader); while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) col6.Add(reader.ReadInt32()); global::ProtoBuf.ProtoReader.EndSubItem(token6, reader); } break;

                    default:
                        if (obj == null) { obj = new global::Cmd.EquipWash_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
                }
            }
            if (obj == null) { obj = new global::Cmd.EquipWash_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        #endregion
        #region Read/Write Cmd.ExpeditionTowerInfo
        /// <summary>
        /// Serializes ExpeditionTowerInfo in field order 1 to 7, mixing nested lists, an integer
        /// list, int scalars and one long.
        /// </summary>
        private static void Write(global::Cmd.ExpeditionTowerInfo obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((global::System.Object)obj).GetType() != typeof(global::Cmd.ExpeditionTowerInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.ExpeditionTowerInfo), ((global::System.Object)obj).GetType());

            var colSub1 = obj.my_hero_state;
            // Each HeroHPInfo in my_hero_state becomes a length-delimited field 1 entry written by
            // the HeroHPInfo Write overload, and StartSubItem and EndSubItem bracket it to set the
            // length prefix.
            if(colSub1 != null) { foreach (global::Cmd.HeroHPInfo item in colSub1){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write(item, writer);global::ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }

            var colSub2 = obj.enemy_hero_state;
            // Same pattern for enemy_hero_state under field 2. Keeping separate field numbers lets
            // a reader tell the two sides apart even when entries interleave.
            if(colSub2 != null) { foreach (global::Cmd.HeroHPInfo item in colSub2){ global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String,writer);global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write(item, writer);global::ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }

            int colIntval3 = obj.curr_toweridx;
            // curr_toweridx is left out when 0, so tower index 0 cannot be told apart from an
            // unset field on the wire.
            if(colIntval3!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval3,writer);}}

            var colVal41 = obj.enemy_player_list;
            // enemy_player_list is written unpacked as field 4, one varint header per element. An
            // empty or null list writes nothing.
            if(colVal41 != null) { foreach (int item in colVal41) { {global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(item,writer);} } }

            int colIntval5 = obj.reset_count;
            if(colIntval5!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval5,writer);}}

            long colLongval6 = obj.update_time;
            // update_time is a 64-bit varint and is left out only when exactly 0L. A large value
            // such as 2^40 takes six bytes, because each byte carries seven bits.
            if(colLongval6 != 0L)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(6,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt64(colLongval6,writer);}}

            int colIntval7 = obj.diamond_open_count;
            // diamond_open_count follows the same zero-skip rule as the other int fields.
            if(colIntval7!=0)
            {{global::ProtoBuf.ProtoWriter.WriteFieldHeader(7,global::ProtoBuf.WireType.Variant,writer);global::ProtoBuf.ProtoWriter.WriteInt32(colIntval7,writer);}}

            // Extension data comes last, after field 7, so stored unknown fields follow all known
            // ones in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
    }

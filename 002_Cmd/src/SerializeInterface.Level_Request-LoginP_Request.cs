/*
 * Converts a set of login, lobby, level and log messages to and from the protocol buffers wire
 * format using explicit per-type methods on a TypeModel subclass. The Write methods check the
 * exact runtime type, emit each member that is not at its default under a fixed field number in
 * ascending order, and then re-emit any unknown fields captured earlier. The Read methods loop
 * over field headers until the reader returns 0, assign the known fields, and keep unknown ones as
 * extension data. A Read either merges into an object the caller supplies, or creates one when the
 * first field arrives and registers it with NoteObject; an empty stream still yields a new,
 * registered instance. Field numbers and wire types in a Write must match the cases in the
 * matching Read, or values are lost or land in the wrong member on a round trip.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;

using Cmd;
    public sealed partial class SerializeInterface : TypeModel
    {
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message
        /// or sub-item. Field 1 is a varint stored in uid, field 2 is a length-delimited string
        /// stored in eventTriggered, and any other number goes to extension data. When obj is
        /// passed in, values found in the stream overwrite its members and absent ones keep their
        /// current values, so this merges rather than resets.
        /// </summary>
        private static Level_Request Read(Level_Request obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        // The instance is created only when the first field arrives, so a
                        // caller-supplied obj is reused and a new one is built at most once per
                        // call. NoteObject registers it with the reader before any member is set.
                        if (obj == null)
                        {
                            Level_Request level_Request = new Level_Request();
                            ProtoReader.NoteObject(level_Request, source);
                            obj = level_Request;
                        }

                        // If field 1 appears more than once, each occurrence overwrites uid and
                        // the last one wins; for example, entries 5 then 7 leave uid at 7.
                        int num = source.ReadInt32();
                        obj.uid = num;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Level_Request level_Request2 = new Level_Request();
                            ProtoReader.NoteObject(level_Request2, source);
                            obj = level_Request2;
                        }

                        string text = source.ReadString();
                        // A null result leaves eventTriggered unchanged, while a zero-length field
                        // yields an empty string, which is assigned.
                        if (text != null)
                        {
                            obj.eventTriggered = text;
                        }

                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            Level_Request level_Request3 = new Level_Request();
                            ProtoReader.NoteObject(level_Request3, source);
                            obj = level_Request3;
                        }

                        // Unknown field numbers are kept on obj as extension data rather than
                        // dropped, so ProtoWriter.AppendExtensionData can emit them again when the
                        // object is written.
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            // This runs when the stream held no fields and no obj was supplied. A message whose
            // members are all at their defaults is sent as zero bytes, so an empty payload must
            // still yield a registered default instance instead of null.
            if (obj == null)
            {
                Level_Request level_Request4 = new Level_Request();
                ProtoReader.NoteObject(level_Request4, source);
                return level_Request4;
            }

            return obj;
        }

        /// <summary>
        /// Emits uid as field 1 and eventToTrigger as field 2, skipping each one while it holds its
        /// default. A response with uid 0 and an empty string therefore encodes as nothing beyond
        /// any stored extension data.
        /// </summary>
        private static void Write(Level_Response msg, ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass instance reaches ThrowUnexpectedSubtype
            // because this field layout has no place for members a subclass might add.
            if (msg.GetType() != typeof(Level_Response))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Level_Response), msg.GetType());
            }

            int num = msg.uid;
            if (num != 0)
            {
                // The header must come before the value. Field 1 with the varint wire type encodes
                // as the single byte 0x08 ((1 << 3) | 0), and a uid of 300 then follows as 0xAC
                // 0x02.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }

            string text = msg.eventToTrigger;
            // Null and empty are both treated as absent. The reader therefore cannot tell them
            // apart, and on receipt eventToTrigger keeps whatever the target object already holds.
            if (text != null && text != "")
            {
                // Field 2 with the length-delimited wire type has the header byte 0x12 ((2 << 3) |
                // 2), followed by the UTF-8 byte count and then the bytes themselves.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }

            // Extension data is written after the known fields, so unknown fields captured by an
            // earlier Read pass through unchanged. Field order on the wire does not matter to the
            // switch-based readers here.
            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Matches the Write above: field 1 goes to uid, field 2 to eventToTrigger, and anything
        /// else to extension data. Because Write omits defaults, a missing field leaves the member
        /// untouched rather than forcing it to 0 or an empty string.
        /// </summary>
        private static Level_Response Read(Level_Response obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Level_Response level_Response = new Level_Response();
                            ProtoReader.NoteObject(level_Response, source);
                            obj = level_Response;
                        }

                        // Protobuf int32 sign-extends to 64 bits, so a negative uid arrives as a
                        // ten-byte varint. ReadInt32 turns it back into the same negative value.
                        int num = source.ReadInt32();
                        obj.uid = num;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Level_Response level_Response2 = new Level_Response();
                            ProtoReader.NoteObject(level_Response2, source);
                            obj = level_Response2;
                        }

                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.eventToTrigger = text;
                        }

                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            Level_Response level_Response3 = new Level_Response();
                            ProtoReader.NoteObject(level_Response3, source);
                            obj = level_Response3;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            // An empty Level_Response payload still produces a registered instance with uid 0 and
            // eventToTrigger at its initial value.
            if (obj == null)
            {
                Level_Response level_Response4 = new Level_Response();
                ProtoReader.NoteObject(level_Response4, source);
                return level_Response4;
            }

            return obj;
        }

        /// <summary>
        /// Writes each element of list as a separate field 1 entry rather than one packed block, so
        /// three roles produce three header-plus-length blocks. A null list and an empty list both
        /// write nothing, so the reader cannot distinguish them.
        /// </summary>
        private static void Write(LobbyRole_Reponse msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(LobbyRole_Reponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(LobbyRole_Reponse), msg.GetType());
            }

            List<GameRole_Reponse> list = msg.list;
            if (list != null)
            {
                List<GameRole_Reponse> list2 = list;
                // Elements go onto the wire in list order, and Read adds them in that same order.
                foreach (GameRole_Reponse msg2 in list2)
                {
                    // Nested messages use the length-delimited wire type, so each element's header
                    // is the byte 0x0A ((1 << 3) | 2).
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // The element's byte length is not known in advance. StartSubItem opens a
                    // length-delimited block and EndSubItem closes it with the returned token, so
                    // the two calls must pair around exactly one nested Write.
                    SubItemToken token = ProtoWriter.StartSubItem(msg2, dest);
                    // Overload resolution picks the GameRole_Reponse Write, which emits the
                    // element's own fields inside the open block.
                    Write(msg2, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Collects every field 1 entry as a GameRole_Reponse element; any other field number goes
        /// to extension data.
        /// </summary>
        private static LobbyRole_Reponse Read(LobbyRole_Reponse obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            LobbyRole_Reponse lobbyRole_Reponse = new LobbyRole_Reponse();
                            ProtoReader.NoteObject(lobbyRole_Reponse, source);
                            obj = lobbyRole_Reponse;
                        }

                        // When obj.list is already set, elements are added to that existing list,
                        // so reading into an existing object appends to its current roles rather
                        // than replacing them.
                        List<GameRole_Reponse> list = obj.list;
                        if (list == null)
                        {
                            list = new List<GameRole_Reponse>();
                        }

                        // FieldNumber is the number of the header just read, which is 1 here. It
                        // is saved so the inner loop keeps consuming entries only while the next
                        // header carries that same number.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<GameRole_Reponse> list2 = list;
                            // Each element is its own length-delimited block. StartSubItem limits
                            // reading to that block, so the nested Read stops at its end when
                            // ReadFieldHeader returns 0, and EndSubItem uses the token to return
                            // to the enclosing message.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing a typed null selects the GameRole_Reponse overload and makes
                            // it build a new element for each entry instead of merging into an
                            // existing one.
                            GameRole_Reponse gameRole_Reponse = Read((GameRole_Reponse)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list2.Add(gameRole_Reponse);
                        } while (source.TryReadFieldHeader(fieldNumber));

                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            LobbyRole_Reponse lobbyRole_Reponse2 = new LobbyRole_Reponse();
                            ProtoReader.NoteObject(lobbyRole_Reponse2, source);
                            obj = lobbyRole_Reponse2;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                LobbyRole_Reponse lobbyRole_Reponse3 = new LobbyRole_Reponse();
                ProtoReader.NoteObject(lobbyRole_Reponse3, source);
                return lobbyRole_Reponse3;
            }

            return obj;
        }

        /// <summary>
        /// A single-member message: uid as field 1 when it is nonzero, followed by any stored
        /// extension data.
        /// </summary>
        private static void Write(LobbyUid_Reponse msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(LobbyUid_Reponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(LobbyUid_Reponse), msg.GetType());
            }

            // A uid of 1 encodes as 0x08 0x01, two bytes in total, while a uid of 0 writes no
            // bytes at all.
            int num = msg.uid;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Reads uid from field 1 and sends every other field number to extension data. An empty
        /// stream gives a new instance whose uid is 0.
        /// </summary>
        private static LobbyUid_Reponse Read(LobbyUid_Reponse obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            LobbyUid_Reponse lobbyUid_Reponse = new LobbyUid_Reponse();
                            ProtoReader.NoteObject(lobbyUid_Reponse, source);
                            obj = lobbyUid_Reponse;
                        }

                        // If field 1 repeats, the last value read is the one kept in uid.
                        int num = source.ReadInt32();
                        obj.uid = num;
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            LobbyUid_Reponse lobbyUid_Reponse2 = new LobbyUid_Reponse();
                            ProtoReader.NoteObject(lobbyUid_Reponse2, source);
                            obj = lobbyUid_Reponse2;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                LobbyUid_Reponse lobbyUid_Reponse3 = new LobbyUid_Reponse();
                ProtoReader.NoteObject(lobbyUid_Reponse3, source);
                return lobbyUid_Reponse3;
            }

            return obj;
        }

        /// <summary>
        /// Writes six members in field order: two strings as fields 1 and 2, then four int32
        /// varints as fields 3 to 6. Each member is skipped while it holds its default.
        /// </summary>
        private static void Write(Log_Response msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(Log_Response))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Log_Response), msg.GetType());
            }

            string text = msg.logidx;
            // An empty logidx is omitted exactly as null is, so the receiver sees no field 1 at
            // all.
            if (text != null && text != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }

            string text2 = msg.rolename;
            if (text2 != null && text2 != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(text2, dest);
            }

            // Fields 3 to 6 all use the varint wire type. Their header bytes are 0x18, 0x20, 0x28
            // and 0x30, from (n << 3) | 0 for n = 3 to 6.
            int num = msg.uid;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }

            int num2 = msg.templateidx;
            if (num2 != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num2, dest);
            }

            int num3 = msg.targetuid;
            if (num3 != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num3, dest);
            }

            // A timestamp of 0 sends no field 6, so a reader filling a newly created object leaves
            // it at its default of 0.
            int num4 = msg.timestamp;
            if (num4 != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num4, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Maps field numbers 1 to 6 back to logidx, rolename, uid, templateidx, targetuid and
        /// timestamp, matching the Write above. Changing a number in one method without the other
        /// moves values between members.
        /// </summary>
        private static Log_Response Read(Log_Response obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Log_Response log_Response = new Log_Response();
                            ProtoReader.NoteObject(log_Response, source);
                            obj = log_Response;
                        }

                        // Reading a string consumes its length prefix first, then that many bytes
                        // decoded as UTF-8.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.logidx = text;
                        }

                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Log_Response log_Response2 = new Log_Response();
                            ProtoReader.NoteObject(log_Response2, source);
                            obj = log_Response2;
                        }

                        string text2 = source.ReadString();
                        if (text2 != null)
                        {
                            obj.rolename = text2;
                        }

                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            Log_Response log_Response3 = new Log_Response();
                            ProtoReader.NoteObject(log_Response3, source);
                            obj = log_Response3;
                        }

                        // Each integer case declares num in its own braced block, so the repeated
                        // name does not clash between cases.
                        int num = source.ReadInt32();
                        obj.uid = num;
                        break;
                    }
                    case 4:
                    {
                        if (obj == null)
                        {
                            Log_Response log_Response4 = new Log_Response();
                            ProtoReader.NoteObject(log_Response4, source);
                            obj = log_Response4;
                        }

                        int num = source.ReadInt32();
                        obj.templateidx = num;
                        break;
                    }
                    case 5:
                    {
                        if (obj == null)
                        {
                            Log_Response log_Response5 = new Log_Response();
                            ProtoReader.NoteObject(log_Response5, source);
                            obj = log_Response5;
                        }

                        int num = source.ReadInt32();
                        obj.targetuid = num;
                        break;
                    }
                    case 6:
                    {
                        if (obj == null)
                        {
                            Log_Response log_Response6 = new Log_Response();
                            ProtoReader.NoteObject(log_Response6, source);
                            obj = log_Response6;
                        }

                        int num = source.ReadInt32();
                        obj.timestamp = num;
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            Log_Response log_Response7 = new Log_Response();
                            ProtoReader.NoteObject(log_Response7, source);
                            obj = log_Response7;
                        }

                        // Fields beyond 6 are kept here, so a sender that knows more fields than
                        // this reader does not lose them if the object is written back out.
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                Log_Response log_Response8 = new Log_Response();
                ProtoReader.NoteObject(log_Response8, source);
                return log_Response8;
            }

            return obj;
        }

        /// <summary>
        /// Writes only logidx as field 1, and only when it is neither null nor empty, followed by
        /// any extension data.
        /// </summary>
        private static void Write(LogIdx_Request msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(LogIdx_Request))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(LogIdx_Request), msg.GetType());
            }

            string text = msg.logidx;
            if (text != null && text != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Reads logidx from field 1. A request sent with an empty logidx arrives with no field 1,
        /// so logidx keeps its prior value.
        /// </summary>
        private static LogIdx_Request Read(LogIdx_Request obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            LogIdx_Request logIdx_Request = new LogIdx_Request();
                            ProtoReader.NoteObject(logIdx_Request, source);
                            obj = logIdx_Request;
                        }

                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.logidx = text;
                        }

                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            LogIdx_Request logIdx_Request2 = new LogIdx_Request();
                            ProtoReader.NoteObject(logIdx_Request2, source);
                            obj = logIdx_Request2;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                LogIdx_Request logIdx_Request3 = new LogIdx_Request();
                ProtoReader.NoteObject(logIdx_Request3, source);
                return logIdx_Request3;
            }

            return obj;
        }

        /// <summary>
        /// Writes uid as field 1 and ticket as field 2, both as int32 varints. A ticket of 0 is not
        /// sent.
        /// </summary>
        private static void Write(Login_Request msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(Login_Request))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Login_Request), msg.GetType());
            }

            int num = msg.uid;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }

            int num2 = msg.ticket;
            if (num2 != 0)
            {
                // Field 2 with the varint wire type encodes its header as 0x10 ((2 << 3) | 0).
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num2, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Reads uid from field 1 and ticket from field 2. If a field is absent, the corresponding
        /// member keeps its current value.
        /// </summary>
        private static Login_Request Read(Login_Request obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Login_Request login_Request = new Login_Request();
                            ProtoReader.NoteObject(login_Request, source);
                            obj = login_Request;
                        }

                        int num = source.ReadInt32();
                        obj.uid = num;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Login_Request login_Request2 = new Login_Request();
                            ProtoReader.NoteObject(login_Request2, source);
                            obj = login_Request2;
                        }

                        int num = source.ReadInt32();
                        obj.ticket = num;
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            Login_Request login_Request3 = new Login_Request();
                            ProtoReader.NoteObject(login_Request3, source);
                            obj = login_Request3;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                Login_Request login_Request4 = new Login_Request();
                ProtoReader.NoteObject(login_Request4, source);
                return login_Request4;
            }

            return obj;
        }

        /// <summary>
        /// Writes tz_minuteswest as field 1 when it is nonzero. A negative value such as -60 takes
        /// ten bytes after the header because int32 is sign-extended to 64 bits.
        /// </summary>
        private static void Write(Login_Response msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(Login_Response))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Login_Response), msg.GetType());
            }

            int num = msg.tz_minuteswest;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Reads tz_minuteswest from field 1; ReadInt32 recovers negative values from their
        /// sign-extended varint form.
        /// </summary>
        private static Login_Response Read(Login_Response obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Login_Response login_Response = new Login_Response();
                            ProtoReader.NoteObject(login_Response, source);
                            obj = login_Response;
                        }

                        int num = source.ReadInt32();
                        obj.tz_minuteswest = num;
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            Login_Response login_Response2 = new Login_Response();
                            ProtoReader.NoteObject(login_Response2, source);
                            obj = login_Response2;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                Login_Response login_Response3 = new Login_Response();
                ProtoReader.NoteObject(login_Response3, source);
                return login_Response3;
            }

            return obj;
        }

        /// <summary>
        /// Writes username as field 1 and password as field 2, both as length-delimited strings.
        /// Either one is omitted when it is null or empty.
        /// </summary>
        private static void Write(LoginAC_Request msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(LoginAC_Request))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(LoginAC_Request), msg.GetType());
            }

            string text = msg.username;
            if (text != null && text != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }

            string text2 = msg.password;
            if (text2 != null && text2 != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(text2, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Reads username from field 1 and password from field 2. A field that is absent leaves
        /// that member unchanged, which matters when obj is supplied by the caller.
        /// </summary>
        private static LoginAC_Request Read(LoginAC_Request obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            LoginAC_Request loginAC_Request = new LoginAC_Request();
                            ProtoReader.NoteObject(loginAC_Request, source);
                            obj = loginAC_Request;
                        }

                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.username = text;
                        }

                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            LoginAC_Request loginAC_Request2 = new LoginAC_Request();
                            ProtoReader.NoteObject(loginAC_Request2, source);
                            obj = loginAC_Request2;
                        }

                        string text2 = source.ReadString();
                        if (text2 != null)
                        {
                            obj.password = text2;
                        }

                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            LoginAC_Request loginAC_Request3 = new LoginAC_Request();
                            ProtoReader.NoteObject(loginAC_Request3, source);
                            obj = loginAC_Request3;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                LoginAC_Request loginAC_Request4 = new LoginAC_Request();
                ProtoReader.NoteObject(loginAC_Request4, source);
                return loginAC_Request4;
            }

            return obj;
        }

        /// <summary>
        /// Writes uid as the varint field 1 and platuid as the string field 2, each one omitted
        /// while it holds its default.
        /// </summary>
        private static void Write(LoginAC_Response msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(LoginAC_Response))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(LoginAC_Response), msg.GetType());
            }

            int num = msg.uid;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }

            string text = msg.platuid;
            if (text != null && text != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Reads uid and platuid; other field numbers are kept as extension data so they survive
        /// being written back.
        /// </summary>
        private static LoginAC_Response Read(LoginAC_Response obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            LoginAC_Response loginAC_Response = new LoginAC_Response();
                            ProtoReader.NoteObject(loginAC_Response, source);
                            obj = loginAC_Response;
                        }

                        int num = source.ReadInt32();
                        obj.uid = num;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            LoginAC_Response loginAC_Response2 = new LoginAC_Response();
                            ProtoReader.NoteObject(loginAC_Response2, source);
                            obj = loginAC_Response2;
                        }

                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.platuid = text;
                        }

                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            LoginAC_Response loginAC_Response3 = new LoginAC_Response();
                            ProtoReader.NoteObject(loginAC_Response3, source);
                            obj = loginAC_Response3;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                LoginAC_Response loginAC_Response4 = new LoginAC_Response();
                ProtoReader.NoteObject(loginAC_Response4, source);
                return loginAC_Response4;
            }

            return obj;
        }

        /// <summary>
        /// Writes ticket as field 1 and port as field 2 (both varints), then host as the string
        /// field 3. A port of 8080 encodes as 0x10 0x90 0x3F: the header byte, then the varint for
        /// 8080.
        /// </summary>
        private static void Write(LoginP_Reponse msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(LoginP_Reponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(LoginP_Reponse), msg.GetType());
            }

            int num = msg.ticket;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }

            int num2 = msg.port;
            if (num2 != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num2, dest);
            }

            // A null or empty host sends no field 3, so the receiver cannot distinguish the two
            // cases.
            string text = msg.host;
            if (text != null && text != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Reads ticket, port and host from fields 1 to 3. The wire order need not match the order
        /// Write uses, because each header is dispatched through the switch.
        /// </summary>
        private static LoginP_Reponse Read(LoginP_Reponse obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            LoginP_Reponse loginP_Reponse = new LoginP_Reponse();
                            ProtoReader.NoteObject(loginP_Reponse, source);
                            obj = loginP_Reponse;
                        }

                        int num = source.ReadInt32();
                        obj.ticket = num;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            LoginP_Reponse loginP_Reponse2 = new LoginP_Reponse();
                            ProtoReader.NoteObject(loginP_Reponse2, source);
                            obj = loginP_Reponse2;
                        }

                        int num = source.ReadInt32();
                        obj.port = num;
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            LoginP_Reponse loginP_Reponse3 = new LoginP_Reponse();
                            ProtoReader.NoteObject(loginP_Reponse3, source);
                            obj = loginP_Reponse3;
                        }

                        // A null result leaves host unchanged; an empty string read from a
                        // zero-length field is assigned.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.host = text;
                        }

                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            LoginP_Reponse loginP_Reponse4 = new LoginP_Reponse();
                            ProtoReader.NoteObject(loginP_Reponse4, source);
                            obj = loginP_Reponse4;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            if (obj == null)
            {
                LoginP_Reponse loginP_Reponse5 = new LoginP_Reponse();
                ProtoReader.NoteObject(loginP_Reponse5, source);
                return loginP_Reponse5;
            }

            return obj;
        }

        /// <summary>
        /// Writes uid and srvidx as varint fields 1 and 2, then version, device, system and
        /// uniqueness as string fields 3 to 6. Each member is skipped while it holds its default.
        /// </summary>
        private static void Write(LoginP_Request msg, ProtoWriter dest)
        {
            if (msg.GetType() != typeof(LoginP_Request))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(LoginP_Request), msg.GetType());
            }

            int num = msg.uid;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }

            int num2 = msg.srvidx;
            if (num2 != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num2, dest);
            }

            // The string fields use headers 0x1A, 0x22, 0x2A and 0x32, from (n << 3) | 2 for n = 3
            // to 6.
            string text = msg.version;
            if (text != null && text != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }

            string text2 = msg.device;
            if (text2 != null && text2 != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(text2, dest);
            }

            string text3 = msg.system;
            if (text3 != null && text3 != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(text3, dest);
            }

            string text4 = msg.uniqueness;
            if (text4 != null && text4 != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(text4, dest);
            }

            ProtoWriter.AppendExtensionData(msg, dest);
        }

        /// <summary>
        /// Reads the six LoginP_Request members by field number, matching the Write above, and
        /// sends any other number to extension data.
        /// </summary>
        private static LoginP_Request Read(LoginP_Request obj, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            LoginP_Request loginP_Request = new LoginP_Request();
                            ProtoReader.NoteObject(loginP_Request, source);
                            obj = loginP_Request;
                        }

                        int num = source.ReadInt32();
                        obj.uid = num;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            LoginP_Request loginP_Request2 = new LoginP_Request();
                            ProtoReader.NoteObject(loginP_Request2, source);
                            obj = loginP_Request2;
                        }

                        int num = source.ReadInt32();
                        obj.srvidx = num;
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            LoginP_Request loginP_Request3 = new LoginP_Request();
                            ProtoReader.NoteObject(loginP_Request3, source);
                            obj = loginP_Request3;
                        }

                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.version = text;
                        }

                        break;
                    }
                    case 4:
                    {
                        if (obj == null)
                        {
                            LoginP_Request loginP_Request4 = new LoginP_Request();
                            ProtoReader.NoteObject(loginP_Request4, source);
                            obj = loginP_Request4;
                        }

                        // Each string case declares text in its own braced block, so every case
                        // reads into its own local variable.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.device = text;
                        }

                        break;
                    }
                    case 5:
                    {
                        if (obj == null)
                        {
                            LoginP_Request loginP_Request5 = new LoginP_Request();
                            ProtoReader.NoteObject(loginP_Request5, source);
                            obj = loginP_Request5;
                        }

                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.system = text;
                        }

                        break;
                    }
                    case 6:
                    {
                        if (obj == null)
                        {
                            LoginP_Request loginP_Request6 = new LoginP_Request();
                            ProtoReader.NoteObject(loginP_Request6, source);
                            obj = loginP_Request6;
                        }

                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.uniqueness = text;
                        }

                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            LoginP_Request loginP_Request7 = new LoginP_Request();
                            ProtoReader.NoteObject(loginP_Request7, source);
                            obj = loginP_Request7;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }

            // An empty LoginP_Request payload still yields a registered instance with both
            // integers at 0 and every string at its initial value.
            if (obj == null)
            {
                LoginP_Request loginP_Request8 = new LoginP_Request();
                ProtoReader.NoteObject(loginP_Request8, source);
                return loginP_Request8;
            }

            return obj;
        }
    }

/*
 * Serializes and deserializes several Cmd message classes in the protocol buffers wire format
 * through the ProtoBuf ProtoWriter and ProtoReader APIs, as part of the SerializeInterface type
 * model. Each Write checks that the object is exactly the expected type, emits every non-default
 * member under a fixed field number, then re-emits any unknown fields kept on the object. Each
 * Read loops over field headers until the reader reports none, creates the target object when it
 * first needs one, assigns members by field number and keeps unrecognized fields as extension
 * data. A field number written by a Write has to equal the case label that reads it back, or
 * values land in the wrong member after a round trip.
 */
using System;
using System.Collections.Generic;

	public sealed partial class SerializeInterface : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes the four string members as fields 1 to 4 in member order, and a null or empty
		/// string writes nothing, so a reader cannot tell "" from an unset member. For example,
		/// formid "ab" becomes header byte 0x0A (field 1 shifted left by 3, ORed with wire type 2),
		/// then length 2, then the two UTF-8 bytes.
		/// </summary>
		private static void Write(Cmd.LoginPlatform obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The type must match exactly: a subclass of LoginPlatform is rejected here instead of
			// being written with only the base members.
			if (!(typeof(Cmd.LoginPlatform)).Equals(obj.GetType()))
			{
				// Throws, so nothing below runs for a mismatched type and no bytes of obj reach
				// dest.
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.LoginPlatform), obj.GetType());
			}
			var val = default(string);
			val = ((string)obj.formid);
			if (!(object.ReferenceEquals(val, null)) && (!(val == "")))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(val, dest);
			}
			var val1 = default(string);
			val1 = ((string)obj.fromuid);
			if (!(object.ReferenceEquals(val1, null)) && (!(val1 == "")))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
			}
			var val2 = default(string);
			val2 = ((string)obj.session);
			if (!(object.ReferenceEquals(val2, null)) && (!(val2 == "")))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
			}
			var val3 = default(string);
			val3 = ((string)obj.deviceid);
			if (!(object.ReferenceEquals(val3, null)) && (!(val3 == "")))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
			}
			// Emits the unknown fields that an earlier Read stored on obj, after all known fields,
			// so fields this code has no case for pass through a read-then-write cycle.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Merges fields from source into obj, or into a new LoginPlatform when obj is null, and
		/// returns the instance it used. Members whose fields are absent keep their current values,
		/// and a field that occurs twice ends with its last value.
		/// </summary>
		private static Cmd.LoginPlatform Read(Cmd.LoginPlatform obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			// ReadFieldHeader yields the next field number, or 0 once the current message or
			// sub-item is exhausted, and 0 ends the loop.
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				var val = default(string);
				switch (fieldNumber)
				{
					case (1):
						{
							// Creation is lazy and repeated in every case, so obj stays null until
							// the first field arrives. NoteObject registers the new instance with
							// the reader before any member is set on it.
							if (object.ReferenceEquals(obj, null))
							{
								var tmp1 = new Cmd.LoginPlatform();
								global::ProtoBuf.ProtoReader.NoteObject(tmp1, source);
								obj = tmp1;
							}
							// ReadString consumes both the length prefix and the bytes of field 1.
							val = source.ReadString();
							// Only a non-null result is assigned, so formid is never overwritten
							// with null.
							if (!(object.ReferenceEquals(val, null))) { obj.formid = val; }
							break;
						}
					case (2):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp2 = new Cmd.LoginPlatform();
								global::ProtoBuf.ProtoReader.NoteObject(tmp2, source);
								obj = tmp2;
							}
							val = source.ReadString();
							if (!(object.ReferenceEquals(val, null))) { obj.fromuid = val; }
							break;
						}
					case (3):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp3 = new Cmd.LoginPlatform();
								global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
								obj = tmp3;
							}
							val = source.ReadString();
							if (!(object.ReferenceEquals(val, null))) { obj.session = val; }
							break;
						}
					case (4):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp4 = new Cmd.LoginPlatform();
								global::ProtoBuf.ProtoReader.NoteObject(tmp4, source);
								obj = tmp4;
							}
							val = source.ReadString();
							if (!(object.ReferenceEquals(val, null))) { obj.deviceid = val; }
							break;
						}
					// Field numbers with no case are not skipped: AppendExtensionData keeps them
					// on obj so the matching Write can emit them again.
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp5 = new Cmd.LoginPlatform();
								global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
								obj = tmp5;
							}
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			// A message with no fields at all still returns a new instance, never null, when obj
			// came in null.
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.LoginPlatform();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// Writes num as varint field 1 only when non-zero. num 3 encodes as bytes 0x08 0x03, while
		/// num 0 produces no bytes apart from any extension data.
		/// </summary>
		private static void Write(Cmd.LoginReward_Request obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.LoginReward_Request)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.LoginReward_Request), obj.GetType());
			}
			var val = default(int);
			val = ((int)obj.num);
			// Skipping zero means a reader that starts from a null obj sees no field 1 and leaves
			// num as the new instance has it.
			if (val != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads num from field 1. Because a zero num is never written, an absent field 1 leaves
		/// num as it was on the incoming or new instance.
		/// </summary>
		private static Cmd.LoginReward_Request Read(Cmd.LoginReward_Request obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				switch (fieldNumber)
				{
					case (1):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp6 = new Cmd.LoginReward_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp6, source);
								obj = tmp6;
							}
							// A repeated field 1 overwrites the earlier value.
							obj.num = ((int)source.ReadInt32());
							break;
						}
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp7 = new Cmd.LoginReward_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp7, source);
								obj = tmp7;
							}
							// Unknown fields are stored on obj here, the same as in the other
							// readers.
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			// Handles empty input, so the caller always gets an instance back.
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.LoginReward_Request();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// Writes nine int members as varint fields 1 to 9: logincontinuous as field 1, reward_1
		/// through reward_7 as fields 2 to 8, then updatetime as field 9. Each is skipped when
		/// zero, so updatetime 100 encodes as 0x48 (9 shifted left by 3) followed by 0x64.
		/// </summary>
		private static void Write(Cmd.LoginRewardData obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.LoginRewardData)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.LoginRewardData), obj.GetType());
			}
			var val = default(int);
			val = ((int)obj.logincontinuous);
			if (val != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			var val1 = default(int);
			// reward_n is written as field n + 1 because logincontinuous already holds field 1.
			val1 = ((int)obj.reward_1);
			if (val1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
			}
			var val2 = default(int);
			val2 = ((int)obj.reward_2);
			if (val2 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
			}
			var val3 = default(int);
			val3 = ((int)obj.reward_3);
			if (val3 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
			}
			var val4 = default(int);
			val4 = ((int)obj.reward_4);
			if (val4 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
			}
			var val5 = default(int);
			val5 = ((int)obj.reward_5);
			if (val5 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
			}
			var val6 = default(int);
			val6 = ((int)obj.reward_6);
			if (val6 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
			}
			var val7 = default(int);
			val7 = ((int)obj.reward_7);
			if (val7 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
			}
			var val8 = default(int);
			// updatetime comes last as field 9. Its header still fits one byte, because field
			// numbers 1 to 15 with any wire type encode in a single header byte.
			val8 = ((int)obj.updatetime);
			if (val8 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reverses the Write above: case labels 1 to 9 map back to the same members, so changing a
		/// number on one side without the other moves rewards into the wrong slot.
		/// </summary>
		private static Cmd.LoginRewardData Read(Cmd.LoginRewardData obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				// val is a scratch holder redeclared on each pass, so it carries nothing from one
				// field to the next.
				var val = default(int);
				switch (fieldNumber)
				{
					case (1):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp8 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp8, source);
								obj = tmp8;
							}
							val = ((int)source.ReadInt32());
							obj.logincontinuous = val;
							break;
						}
					case (2):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp9 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp9, source);
								obj = tmp9;
							}
							val = ((int)source.ReadInt32());
							obj.reward_1 = val;
							break;
						}
					case (3):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp10 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp10, source);
								obj = tmp10;
							}
							val = ((int)source.ReadInt32());
							obj.reward_2 = val;
							break;
						}
					case (4):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp11 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp11, source);
								obj = tmp11;
							}
							val = ((int)source.ReadInt32());
							obj.reward_3 = val;
							break;
						}
					case (5):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp12 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp12, source);
								obj = tmp12;
							}
							val = ((int)source.ReadInt32());
							obj.reward_4 = val;
							break;
						}
					case (6):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp13 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp13, source);
								obj = tmp13;
							}
							val = ((int)source.ReadInt32());
							obj.reward_5 = val;
							break;
						}
					case (7):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp14 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp14, source);
								obj = tmp14;
							}
							val = ((int)source.ReadInt32());
							obj.reward_6 = val;
							break;
						}
					case (8):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp15 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp15, source);
								obj = tmp15;
							}
							val = ((int)source.ReadInt32());
							obj.reward_7 = val;
							break;
						}
					case (9):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp16 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp16, source);
								obj = tmp16;
							}
							val = ((int)source.ReadInt32());
							obj.updatetime = val;
							break;
						}
					// Any field above 9 or otherwise unknown is kept as extension data instead of
					// being dropped.
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp17 = new Cmd.LoginRewardData();
								global::ProtoBuf.ProtoReader.NoteObject(tmp17, source);
								obj = tmp17;
							}
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			// Empty input still yields an instance.
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.LoginRewardData();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// Writes only deviceid, as length-delimited field 1. A null or empty deviceid yields a
		/// message with no known fields, which is zero bytes when obj holds no extension data.
		/// </summary>
		private static void Write(Cmd.LoginVisitor_Request obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.LoginVisitor_Request)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.LoginVisitor_Request), obj.GetType());
			}
			var val = default(string);
			val = ((string)obj.deviceid);
			if (!(object.ReferenceEquals(val, null)) && (!(val == "")))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(val, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Field 1 fills deviceid, with the same lazy creation, extension capture and empty-input
		/// handling as the other readers.
		/// </summary>
		private static Cmd.LoginVisitor_Request Read(Cmd.LoginVisitor_Request obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				var val = default(string);
				switch (fieldNumber)
				{
					case (1):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp18 = new Cmd.LoginVisitor_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp18, source);
								obj = tmp18;
							}
							val = source.ReadString();
							// Only a non-null string replaces deviceid.
							if (!(object.ReferenceEquals(val, null))) { obj.deviceid = val; }
							break;
						}
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp19 = new Cmd.LoginVisitor_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp19, source);
								obj = tmp19;
							}
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.LoginVisitor_Request();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// Writes each element of list as its own field 1 entry holding a length-delimited
		/// sub-message, so the list appears as repeated field 1 in list order. Both a null list and
		/// an empty list write no entries.
		/// </summary>
		private static void Write(Cmd.LogList_Response obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.LogList_Response)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.LogList_Response), obj.GetType());
			}
			var lst = default(List<Cmd.Log_Response>);
			lst = ((List<Cmd.Log_Response>)obj.list);
			// The null check covers the list itself, and each element is handed to the
			// Log_Response overload of Write.
			if (!(object.ReferenceEquals(lst, null)))
			{
				foreach (var item in lst)
				{
					// The header is repeated per element, and wire type String marks the
					// length-delimited form used for nested messages.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					// StartSubItem opens a length-delimited scope and returns a token. EndSubItem
					// with the same token closes it and settles the length once the nested Write
					// has emitted the element's bytes, so the two calls must stay paired around
					// that Write.
					var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
					Write(((Cmd.Log_Response)item), dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Collects repeated field 1 entries, each one a length-delimited Log_Response sub-message,
		/// and captures other fields as extension data.
		/// </summary>
		private static Cmd.LogList_Response Read(Cmd.LogList_Response obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				// The token is declared on each pass and is used only by case 1.
				var subItemToken = default(global::ProtoBuf.SubItemToken);
				switch (fieldNumber)
				{
					case (1):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp20 = new Cmd.LogList_Response();
								global::ProtoBuf.ProtoReader.NoteObject(tmp20, source);
								obj = tmp20;
							}
							// lst starts as obj.list and falls back to a new list when that is
							// null, and each decoded item is added to lst.
							var lst = obj.list;
							if (lst == null)
							    lst = new List<Cmd.Log_Response>();

							// num holds the field number just read (1 here), so the do-while keeps
							// reading entries only while the next header has that same number. For
							// wire entries 1, 1, 2 it reads two items and then leaves field 2 to
							// the outer loop.
							int num = source.FieldNumber;
							do
							{
							    // StartSubItem limits the reader to this entry's length, so the
							    // nested Read stops at the end of the entry, where its own
							    // ReadFieldHeader returns 0. EndSubItem then restores the outer
							    // limit.
							    subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
							    // Passing default(Cmd.Log_Response) passes null, so each entry
							    // builds a fresh instance rather than merging into an earlier one.
							    var item = Read(default(Cmd.Log_Response), source);
							    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
							    lst.Add(item);
							}
							while (source.TryReadFieldHeader(num));
							break;
						}
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp21 = new Cmd.LogList_Response();
								global::ProtoBuf.ProtoReader.NoteObject(tmp21, source);
								obj = tmp21;
							}
							// Non-list fields are kept on obj as extension data.
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.LogList_Response();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// count goes to field 1 and updatetime to field 2, each as a varint that is skipped when
		/// zero.
		/// </summary>
		private static void Write(Cmd.LuckyDraw_Response obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.LuckyDraw_Response)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.LuckyDraw_Response), obj.GetType());
			}
			var val = default(int);
			val = ((int)obj.count);
			if (val != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			var val1 = default(int);
			val1 = ((int)obj.updatetime);
			if (val1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads field 1 into count and field 2 into updatetime. Absent fields leave those members
		/// unchanged, and unknown fields go to extension data.
		/// </summary>
		private static Cmd.LuckyDraw_Response Read(Cmd.LuckyDraw_Response obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				var val = default(int);
				switch (fieldNumber)
				{
					case (1):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp22 = new Cmd.LuckyDraw_Response();
								global::ProtoBuf.ProtoReader.NoteObject(tmp22, source);
								obj = tmp22;
							}
							val = ((int)source.ReadInt32());
							obj.count = val;
							break;
						}
					case (2):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp23 = new Cmd.LuckyDraw_Response();
								global::ProtoBuf.ProtoReader.NoteObject(tmp23, source);
								obj = tmp23;
							}
							val = ((int)source.ReadInt32());
							obj.updatetime = val;
							break;
						}
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp24 = new Cmd.LuckyDraw_Response();
								global::ProtoBuf.ProtoReader.NoteObject(tmp24, source);
								obj = tmp24;
							}
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.LuckyDraw_Response();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// Writes itemidx_1 to itemidx_5 as varint fields 1 to 5 and skips zeros. With itemidx_2 =
		/// 7 and the others 0, the output is just 0x10 0x07, where 0x10 is 2 shifted left by 3.
		/// </summary>
		private static void Write(Cmd.MakeEquip_Request obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.MakeEquip_Request)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.MakeEquip_Request), obj.GetType());
			}
			var val = default(int);
			val = ((int)obj.itemidx_1);
			if (val != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			var val1 = default(int);
			val1 = ((int)obj.itemidx_2);
			if (val1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
			}
			var val2 = default(int);
			val2 = ((int)obj.itemidx_3);
			if (val2 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
			}
			var val3 = default(int);
			val3 = ((int)obj.itemidx_4);
			if (val3 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
			}
			var val4 = default(int);
			val4 = ((int)obj.itemidx_5);
			if (val4 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Assigns the ReadInt32 results straight to the members, without a scratch variable. Cases
		/// 1 to 5 mirror the numbering of the Write above.
		/// </summary>
		private static Cmd.MakeEquip_Request Read(Cmd.MakeEquip_Request obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				switch (fieldNumber)
				{
					case (1):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp25 = new Cmd.MakeEquip_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp25, source);
								obj = tmp25;
							}
							obj.itemidx_1 = ((int)source.ReadInt32());
							break;
						}
					case (2):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp26 = new Cmd.MakeEquip_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp26, source);
								obj = tmp26;
							}
							obj.itemidx_2 = ((int)source.ReadInt32());
							break;
						}
					case (3):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp27 = new Cmd.MakeEquip_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp27, source);
								obj = tmp27;
							}
							obj.itemidx_3 = ((int)source.ReadInt32());
							break;
						}
					case (4):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp28 = new Cmd.MakeEquip_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp28, source);
								obj = tmp28;
							}
							obj.itemidx_4 = ((int)source.ReadInt32());
							break;
						}
					case (5):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp29 = new Cmd.MakeEquip_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp29, source);
								obj = tmp29;
							}
							obj.itemidx_5 = ((int)source.ReadInt32());
							break;
						}
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp30 = new Cmd.MakeEquip_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp30, source);
								obj = tmp30;
							}
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.MakeEquip_Request();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// ruleidx and gemitemidx take fields 1 and 2, so itemidx_1 to itemidx_4 sit at fields 3 to
		/// 6, one field above their suffix plus one. This differs from MakeEquip_Request, where
		/// itemidx_n is field n.
		/// </summary>
		private static void Write(Cmd.MakeGem_Request obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.MakeGem_Request)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.MakeGem_Request), obj.GetType());
			}
			var val = default(int);
			val = ((int)obj.ruleidx);
			if (val != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			var val1 = default(int);
			val1 = ((int)obj.gemitemidx);
			if (val1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
			}
			var val2 = default(int);
			// itemidx_1 is field 3 here, not field 1.
			val2 = ((int)obj.itemidx_1);
			if (val2 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
			}
			var val3 = default(int);
			val3 = ((int)obj.itemidx_2);
			if (val3 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
			}
			var val4 = default(int);
			val4 = ((int)obj.itemidx_3);
			if (val4 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
			}
			var val5 = default(int);
			val5 = ((int)obj.itemidx_4);
			if (val5 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Case labels follow the shifted numbering of the Write above: case 3 fills itemidx_1 and
		/// case 6 fills itemidx_4.
		/// </summary>
		private static Cmd.MakeGem_Request Read(Cmd.MakeGem_Request obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				switch (fieldNumber)
				{
					case (1):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp31 = new Cmd.MakeGem_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp31, source);
								obj = tmp31;
							}
							obj.ruleidx = ((int)source.ReadInt32());
							break;
						}
					case (2):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp32 = new Cmd.MakeGem_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp32, source);
								obj = tmp32;
							}
							obj.gemitemidx = ((int)source.ReadInt32());
							break;
						}
					case (3):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp33 = new Cmd.MakeGem_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp33, source);
								obj = tmp33;
							}
							obj.itemidx_1 = ((int)source.ReadInt32());
							break;
						}
					case (4):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp34 = new Cmd.MakeGem_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp34, source);
								obj = tmp34;
							}
							obj.itemidx_2 = ((int)source.ReadInt32());
							break;
						}
					case (5):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp35 = new Cmd.MakeGem_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp35, source);
								obj = tmp35;
							}
							obj.itemidx_3 = ((int)source.ReadInt32());
							break;
						}
					case (6):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp36 = new Cmd.MakeGem_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp36, source);
								obj = tmp36;
							}
							obj.itemidx_4 = ((int)source.ReadInt32());
							break;
						}
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp37 = new Cmd.MakeGem_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp37, source);
								obj = tmp37;
							}
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			// An empty message still yields a new instance when obj was null.
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.MakeGem_Request();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// count1 and count2 go to fields 1 and 2 as varints, each omitted when zero.
		/// </summary>
		private static void Write(Cmd.Mine_Request obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.Mine_Request)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Mine_Request), obj.GetType());
			}
			var val = default(int);
			val = ((int)obj.count1);
			if (val != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			var val1 = default(int);
			val1 = ((int)obj.count2);
			if (val1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads count1 from field 1 and count2 from field 2. Any other field number is kept on obj
		/// as extension data.
		/// </summary>
		private static Cmd.Mine_Request Read(Cmd.Mine_Request obj, global::ProtoBuf.ProtoReader source)
		{
			var fieldNumber = default(int);
			while ((0) < (fieldNumber = source.ReadFieldHeader()))
			{
				var val = default(int);
				switch (fieldNumber)
				{
					case (1):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp38 = new Cmd.Mine_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp38, source);
								obj = tmp38;
							}
							val = ((int)source.ReadInt32());
							obj.count1 = val;
							break;
						}
					case (2):
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp39 = new Cmd.Mine_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp39, source);
								obj = tmp39;
							}
							val = ((int)source.ReadInt32());
							obj.count2 = val;
							break;
						}
					default:
						{
							if (object.ReferenceEquals(obj, null))
							{
								var tmp40 = new Cmd.Mine_Request();
								global::ProtoBuf.ProtoReader.NoteObject(tmp40, source);
								obj = tmp40;
							}
							source.AppendExtensionData(obj);
							break;
						}
				}
			}
			if (object.ReferenceEquals(obj, null))
			{
				var tmpResult = new Cmd.Mine_Request();
				global::ProtoBuf.ProtoReader.NoteObject(tmpResult, source);
				obj = tmpResult;
			}
			return obj;
		}

		/// <summary>
		/// Extends the Mine_Request layout: fields 1 and 2 hold count1 and count2 as there,
		/// followed by element, gold1time, gold10time, tokentime and updatetime as fields 3 to 7,
		/// each omitted when zero. Because fields 1 and 2 share numbers and wire types, bytes from
		/// this Write decode as a Mine_Request whose fields 3 to 7 land in its extension data.
		/// </summary>
		private static void Write(Cmd.Mine_Response obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (!(typeof(Cmd.Mine_Response)).Equals(obj.GetType()))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Mine_Response), obj.GetType());
			}
			var val = default(int);
			val = ((int)obj.count1);
			if (val != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			var val1 = default(int);
			val1 = ((int)obj.count2);
			if (val1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
			}
			var val2 = default(int);
			val2 = ((int)obj.element);
			if (val2 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
			}
			var val3 = default(int);
			// gold1time is field 4 and gold10time is field 5, so the order of these two lines
			// fixes their field numbers.
			val3 = ((int)obj.gold1time);
			if (val3 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
			}
			var val4 = default(int);
			val4 = ((int)obj.gold10time);
			if (val4 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
			}
			var val5 = default(int);
			val5 = ((int)obj.tokentime);
			if (val5 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
			}
			var val6 = default(int);
			val6 = ((int)obj.updatetime);
			if (val6 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
			}
			// Extension data is written after field 7, so re-emitted unknown fields follow all
			// known ones whatever their numbers.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
	}



/*
 * Encodes and decodes several protobuf message classes from the Cmd namespace by hand, as static
 * Write and Read overloads on the shared TypeModel subclass. Each Write first rejects subclasses.
 * It then emits fields in ascending field-number order, leaving out zero numbers, null or empty
 * strings and null sub-messages, and finishes by appending any unknown fields kept from an earlier
 * read. Each Read loops over field headers, creating and registering the target object the first
 * time a field needs it, and routes unknown field numbers into extension data. Nested messages and
 * list elements go through the overload for their type between StartSubItem and EndSubItem, so the
 * overloads call one another.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel {
	/// <summary>
	/// Emits each element of the list as its own field-1 entry rather than as one packed block. A
	/// null list and an empty list both write nothing. Elements must be non-null, since the nested
	/// Write calls GetType on its argument.
	/// </summary>
	private static void Write(Cmd.RankingList obj, ProtoBuf.ProtoWriter dest) {
		// The check compares exact runtime types, so an instance of a class derived from
		// RankingList is rejected with an exception instead of being written with this layout.
		if ((object)(obj.GetType()) != (object)(typeof(Cmd.RankingList))) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.RankingList), obj.GetType());
		List<Cmd.RankingData> list = obj.list;
		if (list != null) {
			List<Cmd.RankingData> .Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext()) {
				Cmd.RankingData data = enumerator.Current;
				// Field 1 with wire type String gives the tag byte (1 << 3) | 2 = 0x0A, which goes
				// before each element's length-prefixed body.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem must wrap the nested Write as a pair so the writer
				// can fill in the element's byte length. The token ties each end to its start.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, dest);
				Write(data, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Unknown fields that an earlier Read stored on the object are written back after the
		// known ones, so fields this code does not know survive a read-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// obj may be null, in which case an instance is created on demand. A non-null obj is filled in
	/// place.
	/// </summary>
	private static Cmd.RankingList Read(Cmd.RankingList obj, ProtoBuf.ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num) {
				default: {
					// An unknown field number is kept as extension data on the object instead of
					// being dropped. The object is created first so that the data has somewhere to
					// go.
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RankingList(), source);
					source.AppendExtensionData(obj);
					break;
				}
				case 1: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RankingList(), source);
					List<Cmd.RankingData> list = obj.list;
					if (list == null) list = new List<Cmd.RankingData>();
					// The repeated field is read greedily: after each element, TryReadFieldHeader
					// consumes the next header only if it has the same field number. Three
					// consecutive field-1 entries therefore become three Add calls in a single
					// pass through the outer switch.
					int fieldNumber = source.FieldNumber;
					do {
						List<Cmd.RankingData> target = list;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element starts from null, so every entry yields a fresh RankingData
						// rather than merging into an earlier one.
						Cmd.RankingData item = Read((Cmd.RankingData)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						target.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
			}
		// A message with no fields at all, such as a sub-item of length 0, still produces a
		// registered, default-valued instance rather than null.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RankingList(), source);
		return obj;
	}

	/// <summary>
	/// Both fields are plain int32 values. Zero is the default and is left out, so a skill_lv of 0
	/// looks the same on the wire as an absent field.
	/// </summary>
	private static void Write(Cmd.RealSkill_Data obj, ProtoBuf.ProtoWriter dest) {
		if ((object)(obj.GetType()) != (object)(typeof(Cmd.RealSkill_Data))) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.RealSkill_Data), obj.GetType());
		int skill_id = obj.skill_id;
		if (skill_id != 0) {
			// A field-1 varint has the tag (1 << 3) | 0 = 0x08, and field 2 below uses 0x10. A
			// negative int32 is written sign-extended and takes ten bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(skill_id, dest);
		}
		int skill_lv = obj.skill_lv;
		if (skill_lv != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(skill_lv, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fields may arrive in any order and may repeat. For a repeated scalar the last value read
	/// wins, because each case overwrites the field.
	/// </summary>
	private static Cmd.RealSkill_Data Read(Cmd.RealSkill_Data obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				default: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RealSkill_Data(), source);
					source.AppendExtensionData(obj);
				}
				break;
				case 1: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RealSkill_Data(), source);
					int num2 = source.ReadInt32();
					obj.skill_id = num2;
				}
				break;
				case 2: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RealSkill_Data(), source);
					int num3 = source.ReadInt32();
					obj.skill_lv = num3;
				}
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RealSkill_Data(), source);
		return obj;
	}

	/// <summary>
	/// Uses the same layout as the ranking list, but the field-1 elements are RealSkill_Data. Each
	/// element is written through the RealSkill_Data overload above, so its zero skill values are
	/// left out inside the sub-item.
	/// </summary>
	private static void Write(Cmd.RealSkill_List obj, ProtoBuf.ProtoWriter dest) {
		if ((object)(obj.GetType()) != (object)(typeof(Cmd.RealSkill_List))) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.RealSkill_List), obj.GetType());
		List<Cmd.RealSkill_Data> list = obj.list;
		if (list != null) {
			List<Cmd.RealSkill_Data> .Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext()) {
				Cmd.RealSkill_Data data = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, dest);
				Write(data, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Mirrors the RankingList reader. Consecutive field-1 entries are consumed in one inner loop,
	/// and each is decoded by the RealSkill_Data Read starting from null.
	/// </summary>
	private static Cmd.RealSkill_List Read(Cmd.RealSkill_List obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num) {
				default: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RealSkill_List(), source);
					source.AppendExtensionData(obj);
					break;
				}
				case 1: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RealSkill_List(), source);
					List<Cmd.RealSkill_Data> list = obj.list;
					if (list == null) list = new List<Cmd.RealSkill_Data>();
					int fieldNumber = source.FieldNumber;
					do {
						List<Cmd.RealSkill_Data> target = list;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						Cmd.RealSkill_Data item = Read((Cmd.RealSkill_Data)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						target.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
			}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RealSkill_List(), source);
		return obj;
	}

	/// <summary>
	/// A request with a single field: when tid is 0 no known field is written, so the encoded body
	/// can be empty apart from any retained extension data.
	/// </summary>
	private static void Write(Cmd.RecvActivityReward_Request obj, ProtoBuf.ProtoWriter dest) {
		if ((object)(obj.GetType()) != (object)(typeof(Cmd.RecvActivityReward_Request))) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.RecvActivityReward_Request), obj.GetType());
		int tid = obj.tid;
		if (tid != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tid, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// An empty body reaches the final null check and yields a new request whose tid keeps the
	/// value set by its constructor.
	/// </summary>
	private static Cmd.RecvActivityReward_Request Read(Cmd.RecvActivityReward_Request obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				default: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RecvActivityReward_Request(), source);
					source.AppendExtensionData(obj);
				}
				break;
				case 1: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RecvActivityReward_Request(), source);
					int num2 = source.ReadInt32();
					obj.tid = num2;
				}
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RecvActivityReward_Request(), source);
		return obj;
	}

	/// <summary>
	/// Same shape as the activity request, carrying reward_idx as field 1. An index of 0 is not
	/// written, so index 0 and an absent index cannot be told apart.
	/// </summary>
	private static void Write(Cmd.RecvPraiseReward_Request obj, ProtoBuf.ProtoWriter dest) {
		if ((object)(obj.GetType()) != (object)(typeof(Cmd.RecvPraiseReward_Request))) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.RecvPraiseReward_Request), obj.GetType());
		int reward_idx = obj.reward_idx;
		if (reward_idx != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(reward_idx, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Any field other than 1 is kept as extension data, so extra fields sent with this request are
	/// written out again if the object is re-encoded.
	/// </summary>
	private static Cmd.RecvPraiseReward_Request Read(Cmd.RecvPraiseReward_Request obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				default: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RecvPraiseReward_Request(), source);
					source.AppendExtensionData(obj);
				}
				break;
				case 1: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RecvPraiseReward_Request(), source);
					int num2 = source.ReadInt32();
					obj.reward_idx = num2;
				}
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.RecvPraiseReward_Request(), source);
		return obj;
	}

	/// <summary>
	/// Each string field is written only when it is non-null and non-empty, so null and "" both
	/// travel as an absent field. Strings go out as UTF-8 with a length prefix. The tags are 0x0A
	/// for field 1, 0x12 for field 2 and 0x1A for field 3.
	/// </summary>
	private static void Write(Cmd.Register_Request obj, ProtoBuf.ProtoWriter dest) {
		if ((object)(obj.GetType()) != (object)(typeof(Cmd.Register_Request))) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Register_Request), obj.GetType());
		string username = obj.username;
		if (username != null && username != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(username, dest);
		}
		string password = obj.password;
		if (password != null && password != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(password, dest);
		}
		string formid = obj.formid;
		if (formid != null && formid != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(formid, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// A string read here replaces the current value only when ReadString returns non-null. The
	/// shared local name carries each string from the read to its assignment.
	/// </summary>
	private static Cmd.Register_Request Read(Cmd.Register_Request obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			string name;
			switch (num) {
				default: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Register_Request(), source);
					source.AppendExtensionData(obj);
				}
				break;
				case 1: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Register_Request(), source);
					name = source.ReadString();
					if (name != null) obj.username = name;
				}
				break;
				case 2: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Register_Request(), source);
					name = source.ReadString();
					if (name != null) obj.password = name;
				}
				break;
				case 3: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Register_Request(), source);
					name = source.ReadString();
					if (name != null) obj.formid = name;
				}
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Register_Request(), source);
		return obj;
	}

	/// <summary>
	/// Writes the role record in field-number order 1 to 23. The int32 values become varints when
	/// non-zero, rolename becomes a length-prefixed string when non-empty, and timer, login_reward
	/// and first_recharge become nested messages when non-null. Tags for field numbers above 15
	/// take two bytes: field 23 as a varint gives (23 &lt;&lt; 3) | 0 = 184, encoded as 0xB8 0x01.
	/// </summary>
	private static void Write(Cmd.Role_Reponse obj, ProtoBuf.ProtoWriter dest) {
		if ((object)(obj.GetType()) != (object)(typeof(Cmd.Role_Reponse))) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Role_Reponse), obj.GetType());
		int towerlevel = obj.towerlevel;
		if (towerlevel != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(towerlevel, dest);
		}
		int toweridx = obj.toweridx;
		if (toweridx != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(toweridx, dest);
		}
		int figureidx = obj.figureidx;
		if (figureidx != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(figureidx, dest);
		}
		int captainidx = obj.captainidx;
		if (captainidx != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(captainidx, dest);
		}
		int viplevel = obj.viplevel;
		if (viplevel != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(viplevel, dest);
		}
		int viptub = obj.viptub;
		if (viptub != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(viptub, dest);
		}
		int mclevel = obj.mclevel;
		if (mclevel != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(mclevel, dest);
		}
		int mctub = obj.mctub;
		if (mctub != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(mctub, dest);
		}
		int ftcapacity = obj.ftcapacity;
		if (ftcapacity != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(ftcapacity, dest);
		}
		int energytime = obj.energytime;
		if (energytime != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(energytime, dest);
		}
		int lasttask = obj.lasttask;
		if (lasttask != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(lasttask, dest);
		}
		int mopuptime = obj.mopuptime;
		if (mopuptime != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(mopuptime, dest);
		}
		// rolename is the only string field of the role. Its field-13 tag is (13 << 3) | 2 = 106,
		// or 0x6A.
		string rolename = obj.rolename;
		if (rolename != null && rolename != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(rolename, dest);
		}
		int newbies = obj.newbies;
		if (newbies != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(newbies, dest);
		}
		int authcard = obj.authcard;
		if (authcard != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(authcard, dest);
		}
		int authtime = obj.authtime;
		if (authtime != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(authtime, dest);
		}
		int skillidx = obj.skillidx;
		if (skillidx != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(skillidx, dest);
		}
		int skilllv = obj.skilllv;
		if (skilllv != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(skilllv, dest);
		}
		// Each nested object is written through its own overload inside a StartSubItem and
		// EndSubItem pair, so its body is length-prefixed under a String header. Field 19 gives
		// the tag 154, encoded as 0x9A 0x01.
		Cmd.RoleTimer timer = obj.timer;
		if (timer != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(timer, dest);
			Write(timer, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		Cmd.LoginRewardData login_reward = obj.login_reward;
		if (login_reward != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(login_reward, dest);
			Write(login_reward, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		Cmd.FirstRechargeData first_recharge = obj.first_recharge;
		if (first_recharge != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(first_recharge, dest);
			Write(first_recharge, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		int rename_count = obj.rename_count;
		if (rename_count != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(rename_count, dest);
		}
		int avatar = obj.avatar;
		if (avatar != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(avatar, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Scalars are overwritten on every occurrence, but the three nested messages are merged. The
	/// current value is passed to the nested Read, so fields missing from the incoming data keep
	/// their earlier values.
	/// </summary>
	private static Cmd.Role_Reponse Read(Cmd.Role_Reponse obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			int num2;
			switch (num) {
				default: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					source.AppendExtensionData(obj);
				}
				break;
				case 1: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.towerlevel = num2;
				}
				break;
				case 2: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.toweridx = num2;
				}
				break;
				case 3: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.figureidx = num2;
				}
				break;
				case 4: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.captainidx = num2;
				}
				break;
				case 5: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.viplevel = num2;
				}
				break;
				case 6: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.viptub = num2;
				}
				break;
				case 7: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.mclevel = num2;
				}
				break;
				case 8: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.mctub = num2;
				}
				break;
				case 9: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.ftcapacity = num2;
				}
				break;
				case 10: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.energytime = num2;
				}
				break;
				case 11: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.lasttask = num2;
				}
				break;
				case 12: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.mopuptime = num2;
				}
				break;
				case 13: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					// A null result from ReadString leaves rolename unchanged.
					var name = source.ReadString();
					if (name != null) obj.rolename = name;
				}
				break;
				case 14: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.newbies = num2;
				}
				break;
				case 15: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.authcard = num2;
				}
				break;
				case 16: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.authtime = num2;
				}
				break;
				case 17: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.skillidx = num2;
				}
				break;
				case 18: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.skilllv = num2;
				}
				break;
				case 19: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					Cmd.RoleTimer timer = obj.timer;
					// EndSubItem returns the reader to the bounds of the enclosing message, so the
					// loop resumes with the next field of the role.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					Cmd.RoleTimer item = Read(timer, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					Cmd.RoleTimer value = item;
					// The nested Read returns the merged instance, or a new one when timer was
					// null. The assignment is skipped only if that result is null.
					if (value != null) obj.timer = value;
				}
				break;
				case 20: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					Cmd.LoginRewardData login_reward = obj.login_reward;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					Cmd.LoginRewardData item = Read(login_reward, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					Cmd.LoginRewardData value = item;
					if (value != null) obj.login_reward = value;
				}
				break;
				case 21: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					Cmd.FirstRechargeData first_recharge = obj.first_recharge;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					Cmd.FirstRechargeData item = Read(first_recharge, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					Cmd.FirstRechargeData value = item;
					if (value != null) obj.first_recharge = value;
				}
				break;
				case 22: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.rename_count = num2;
				}
				break;
				case 23: {
					if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
					num2 = source.ReadInt32();
					obj.avatar = num2;
				}
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Cmd.Role_Reponse(), source);
		return obj;
	}
	
	/// <summary>
	/// Each avatar id is written as its own field-1 varint with tag 0x08, not as a packed block.
	/// For the list [3, 300] the output is 08 03 08 AC 02. Zero entries are still written here,
	/// unlike the zero-skipping of single int fields, so the list length and positions are kept.
	/// </summary>
	private static void Write(Cmd.RoleAvatarList obj, ProtoBuf.ProtoWriter dest) {
		if ((object)(obj.GetType()) != (object)(typeof(Cmd.RoleAvatarList))) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.RoleAvatarList), obj.GetType());
		List<int> avatar_list = obj.avatar_list;
		if (avatar_list != null) {
			List<int>.Enumerator enumerator = avatar_list.GetEnumerator();
			while (enumerator.MoveNext()) {
				int item = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(item, dest);
			}
		}
		// Retained unknown fields follow the avatar ids, as in the other writers.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}

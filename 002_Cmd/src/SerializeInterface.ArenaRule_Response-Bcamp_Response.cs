using System;
using System.Collections.Generic;
using Cmd;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class SerializeInterface : TypeModel {
	/// <summary>
	/// Reads ArenaRule_Response fields 1 to 6, each a varint int32, into s0 to s5 in order. This
	/// type has only a reader here.
	/// </summary>
	sealed class Cmd_ArenaRule_Response__Sub0 {
		public static Cmd.ArenaRule_Response Read(Cmd.ArenaRule_Response a, ProtoBuf.ProtoReader b) {
			int num;
			// ReadFieldHeader returns 0 at the end of this message or sub-item, which ends the
			// loop. Fields may arrive in any order, and a repeated scalar field keeps its last
			// value.
			while((num = b.ReadFieldHeader()) > 0) {
				int num2;
				switch(num) {
				case 1:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ArenaRule_Response())), b);
					}
					num2 = b.ReadInt32();
					a.s0 = num2;
					break;
				case 2:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ArenaRule_Response())), b);
					}
					num2 = b.ReadInt32();
					a.s1 = num2;
					break;
				case 3:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ArenaRule_Response())), b);
					}
					num2 = b.ReadInt32();
					a.s2 = num2;
					break;
				case 4:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ArenaRule_Response())), b);
					}
					num2 = b.ReadInt32();
					a.s3 = num2;
					break;
				case 5:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ArenaRule_Response())), b);
					}
					num2 = b.ReadInt32();
					a.s4 = num2;
					break;
				case 6:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ArenaRule_Response())), b);
					}
					num2 = b.ReadInt32();
					a.s5 = num2;
					break;
				default:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ArenaRule_Response())), b);
					}
					b.AppendExtensionData(((ProtoBuf.IExtensible)a));
					break;
				}
			}
			if(a == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ArenaRule_Response())), b);
			}
			return a;
		}
	}
	/// <summary>
	/// Thin forwarder so every message type can be reached through one overloaded Read or Write
	/// name on SerializeInterface.
	/// </summary>
	private static Cmd.ArenaRule_Response Read(Cmd.ArenaRule_Response a, ProtoBuf.ProtoReader b) => Cmd_ArenaRule_Response__Sub0.Read(a, b);

	sealed class Cmd_AshopData__Sub0 {
		public static void Write(Cmd.AshopData a, ProtoBuf.ProtoWriter b) {
			int num;
			// Writing is exact-type only. A subclass would carry members this writer does not
			// know, so it is rejected instead of silently losing data.
			if((object)(((object)a).GetType()) != (object)(typeof(Cmd.AshopData)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.AshopData), ((object)a).GetType());
			// Zero values are skipped. A reader that never sees field 1 leaves autoupts at its
			// default, which keeps a round trip lossless when that default is 0.
			if((num = a.autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			{
				List<Cmd.AshopItem> list = a.list;
				if(list != null) {
					List<Cmd.AshopItem> list2 = list;
					foreach(Cmd.AshopItem item in list2) {
						ProtoWriter.WriteFieldHeader(2, WireType.String, b);
						// Each list element is written as its own length-delimited entry under
						// field 2, one header per item. The list is never packed and never gets a
						// count prefix, so an empty list writes nothing.
						SubItemToken token = ProtoWriter.StartSubItem((object)item, b);
						SerializeInterface.Write(item, b);
						ProtoWriter.EndSubItem(token, b);
					}
				}
			}
			if((num = a.upcount) != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.expedition_autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.expedition_upcount) != 0) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.progrd_autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.progrd_upcount) != 0) {
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.juedou_autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.juedou_upcount) != 0) {
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.guild_autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.guild_upcount) != 0) {
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			// Fields kept from an earlier read that this writer has no case for are written back
			// out here, after the known fields.
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)a), b);
		}
		public static Cmd.AshopData Read(Cmd.AshopData a, ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				int num2;
				switch(num) {
				case 1:
					// The instance is created lazily on the first field, and NoteObject registers
					// it with the reader before any nested read can refer to it.
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.autoupts = num2;
					break;
				case 2:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					{
						List<Cmd.AshopItem> list = a.list;
						if(list == null)
							list = new List<Cmd.AshopItem>();
						// The loop below drains every consecutive entry with this same field
						// number in one pass, so a repeated field written as back-to-back headers
						// is read as one run rather than going round the outer switch once per
						// element.
						num2 = b.FieldNumber;
						do {
							List<Cmd.AshopItem> list2 = list;
							// StartSubItem and EndSubItem must pair around each element so the
							// reader stops at the element's length prefix and does not run into
							// the following field.
							SubItemToken token = ProtoReader.StartSubItem(b);
							// A null instance is passed so each element is freshly created by the
							// AshopItem reader rather than merged into an existing one.
							Cmd.AshopItem item = SerializeInterface.Read((Cmd.AshopItem)null, b);
							list2.Add(item);
							ProtoReader.EndSubItem(token, b);
						} while(b.TryReadFieldHeader(num2));
					}
					break;
				case 3:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.upcount = num2;
					break;
				case 4:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.expedition_autoupts = num2;
					break;
				case 5:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.expedition_upcount = num2;
					break;
				case 6:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.progrd_autoupts = num2;
					break;
				case 7:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.progrd_upcount = num2;
					break;
				case 8:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.juedou_autoupts = num2;
					break;
				case 9:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.juedou_upcount = num2;
					break;
				case 10:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.guild_autoupts = num2;
					break;
				case 11:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					num2 = b.ReadInt32();
					a.guild_upcount = num2;
					break;
				default:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
					}
					// Any field number without a case is stored on the object rather than dropped,
					// so the Write methods can emit it again.
					b.AppendExtensionData(((ProtoBuf.IExtensible)a));
					break;
				}
			}
			// An empty message still yields an instance, so a caller never gets null back for a
			// message with zero fields.
			if(a == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopData())), b);
			}
			return a;
		}
	}
	private static void Write(Cmd.AshopData a, ProtoBuf.ProtoWriter b) => Cmd_AshopData__Sub0.Write(a, b);
	private static Cmd.AshopData Read(Cmd.AshopData a, ProtoBuf.ProtoReader b) => Cmd_AshopData__Sub0.Read(a, b);

	sealed class Cmd_AshopItem__Sub0 {
		public static void Write(Cmd.AshopItem a, ProtoBuf.ProtoWriter b) {
			if((object)(((object)a).GetType()) != (object)(typeof(Cmd.AshopItem)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.AshopItem), ((object)a).GetType());
			int num;
			if((num = a.shoptid) != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			Cmd.AShopType shopType;
			// Type 0 is treated as the default and is not written, so the case for 0 below is only
			// reached if that test changes.
			if((shopType = a.type) != (Cmd.AShopType)0L) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				// Only the values 0 to 4 can go on the wire. Any other AShopType value, including
				// a cast integer, makes the write throw rather than send a number the peer could
				// not map back.
				switch(shopType) {
				case (Cmd.AShopType)0L:
					ProtoWriter.WriteInt32(0, b);
					break;
				case (Cmd.AShopType)1L:
					ProtoWriter.WriteInt32(1, b);
					break;
				case (Cmd.AShopType)2L:
					ProtoWriter.WriteInt32(2, b);
					break;
				case (Cmd.AShopType)3L:
					ProtoWriter.WriteInt32(3, b);
					break;
				case (Cmd.AShopType)4L:
					ProtoWriter.WriteInt32(4, b);
					break;
				default:
					ProtoWriter.ThrowEnumException(b, ((object)shopType));
					break;
				}
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)a), b);
		}

		public static Cmd.AshopItem Read(Cmd.AshopItem a, ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				int num2;
				Cmd.AShopType aShopType;
				switch(num) {
				case 1:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopItem())), b);
					}
					num2 = b.ReadInt32();
					a.shoptid = num2;
					break;
				case 2:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopItem())), b);
					}
					num2 = b.ReadInt32();
					// Incoming values are checked against the same 0 to 4 range as the writer.
					// ThrowEnumException raises for anything else, so the default assignment only
					// satisfies definite assignment.
					switch(num2) {
					case 0:
						aShopType = (Cmd.AShopType)0L;
						break;
					case 1:
						aShopType = (Cmd.AShopType)1L;
						break;
					case 2:
						aShopType = (Cmd.AShopType)2L;
						break;
					case 3:
						aShopType = (Cmd.AShopType)3L;
						break;
					case 4:
						aShopType = (Cmd.AShopType)4L;
						break;
					default:
						b.ThrowEnumException(typeof(Cmd.AShopType), num2);
						aShopType = default(Cmd.AShopType);
						break;
					}
					a.type = aShopType;
					break;
				default:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopItem())), b);
					}
					b.AppendExtensionData(((ProtoBuf.IExtensible)a));
					break;
				}
			}
			if(a == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.AshopItem())), b);
			}
			return a;
		}
	}
	private static void Write(Cmd.AshopItem a, ProtoBuf.ProtoWriter b) => Cmd_AshopItem__Sub0.Write(a, b);
	private static Cmd.AshopItem Read(Cmd.AshopItem a, ProtoBuf.ProtoReader b) => Cmd_AshopItem__Sub0.Read(a, b);

	sealed class Cmd_AShopType__Sub0 {
		/// <summary>
		/// Writes a bare AShopType as a one-field wrapper under field number 1, with the same 0 to
		/// 4 range check as the AshopItem writer.
		/// </summary>
		public static void Write(Cmd.AShopType a, ProtoBuf.ProtoWriter b) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch(a) {
			case (Cmd.AShopType)0L:
				ProtoWriter.WriteInt32(0, b);
				break;
			case (Cmd.AShopType)1L:
				ProtoWriter.WriteInt32(1, b);
				break;
			case (Cmd.AShopType)2L:
				ProtoWriter.WriteInt32(2, b);
				break;
			case (Cmd.AShopType)3L:
				ProtoWriter.WriteInt32(3, b);
				break;
			case (Cmd.AShopType)4L:
				ProtoWriter.WriteInt32(4, b);
				break;
			default:
				ProtoWriter.ThrowEnumException(b, ((object)a));
				break;
			}
		}

		/// <summary>
		/// Reads only the varint value. The field header is expected to have been consumed already
		/// by the caller, and the incoming argument a is ignored.
		/// </summary>
		public static Cmd.AShopType Read(Cmd.AShopType a, ProtoBuf.ProtoReader b) {
			int num = b.ReadInt32();
			Cmd.AShopType result;
			switch(num) {
			case 0:
				result = (Cmd.AShopType)0L;
				break;
			case 1:
				result = (Cmd.AShopType)1L;
				break;
			case 2:
				result = (Cmd.AShopType)2L;
				break;
			case 3:
				result = (Cmd.AShopType)3L;
				break;
			case 4:
				result = (Cmd.AShopType)4L;
				break;
			default:
				b.ThrowEnumException(typeof(Cmd.AShopType), num);
				result = default(Cmd.AShopType);
				break;
			}
			return result;
		}
	}
	private static void Write(Cmd.AShopType a, ProtoBuf.ProtoWriter b) => Cmd_AShopType__Sub0.Write(a, b);
	private static Cmd.AShopType Read(Cmd.AShopType a, ProtoBuf.ProtoReader b) => Cmd_AShopType__Sub0.Read(a, b);

	sealed class Cmd_ATeamData_list__Sub0 {
		public static void Write(Cmd.ATeamData_list a, ProtoBuf.ProtoWriter b) {
			int num;
			if((object)(((object)a).GetType()) != (object)(typeof(Cmd.ATeamData_list)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ATeamData_list), ((object)a).GetType());
			{
				List<Cmd.TeamData> list = a.list;
				if(list != null) {
					List<Cmd.TeamData> list2 = list;
					foreach(Cmd.TeamData item in list2) {
						ProtoWriter.WriteFieldHeader(1, WireType.String, b);
						SubItemToken token = ProtoWriter.StartSubItem((object)item, b);
						SerializeInterface.Write(item, b);
						ProtoWriter.EndSubItem(token, b);
					}
				}
			}
			// An average of zero is omitted and comes back as the default on read.
			if((num = a.avgfc) != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)a), b);
		}

		public static Cmd.ATeamData_list Read(Cmd.ATeamData_list a, ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				switch(num) {
				case 1:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ATeamData_list())), b);
					}
					{
						List<Cmd.TeamData> list = a.list;
						if(list == null)
							list = new List<Cmd.TeamData>();
						// The field number is captured here so the repeated-entry loop keeps
						// matching field 1 even as nested reads advance the reader.
						int fieldNumber = b.FieldNumber;
						do {
							List<Cmd.TeamData> list2 = list;
							SubItemToken token = ProtoReader.StartSubItem(b);
							Cmd.TeamData item = SerializeInterface.Read((Cmd.TeamData)null, b);
							list2.Add(item);
							ProtoReader.EndSubItem(token, b);
						} while(b.TryReadFieldHeader(fieldNumber));
						// Execution leaves the switch from inside the block, because every path
						// through the do-while reaches this break.
						break;
					}
				case 2:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ATeamData_list())), b);
					}
					a.avgfc = b.ReadInt32();
					break;
				default:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ATeamData_list())), b);
					}
					b.AppendExtensionData(((ProtoBuf.IExtensible)a));
					break;
				}
			}
			if(a == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.ATeamData_list())), b);
			}
			return a;
		}
	}
	private static void Write(Cmd.ATeamData_list a, ProtoBuf.ProtoWriter b) => Cmd_ATeamData_list__Sub0.Write(a, b);
	private static Cmd.ATeamData_list Read(Cmd.ATeamData_list a, ProtoBuf.ProtoReader b) => Cmd_ATeamData_list__Sub0.Read(a, b);

	sealed class Cmd_Balance_Reponse__Sub0 {
		public static void Write(Cmd.Balance_Reponse a, ProtoBuf.ProtoWriter b) {
			if((object)(((object)a).GetType()) != (object)(typeof(Cmd.Balance_Reponse)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Balance_Reponse), ((object)a).GetType());
			{
				List<Cmd.Balance_Reponse.Server> list = a.list;
				if(list != null) {
					List<Cmd.Balance_Reponse.Server> list2 = list;
					foreach(Cmd.Balance_Reponse.Server item in list2) {
						ProtoWriter.WriteFieldHeader(1, WireType.String, b);
						SubItemToken token = ProtoWriter.StartSubItem((object)item, b);
						SerializeInterface.Write(item, b);
						ProtoWriter.EndSubItem(token, b);
					}
				}
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)a), b);
		}

		public static Cmd.Balance_Reponse Read(Cmd.Balance_Reponse a, ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				switch(num) {
				case 1:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Reponse())), b);
					}
					{
						List<Cmd.Balance_Reponse.Server> list = a.list;
						if(list == null)
							list = new List<Cmd.Balance_Reponse.Server>();
						int fieldNumber = b.FieldNumber;
						do {
							List<Cmd.Balance_Reponse.Server> list2 = list;
							SubItemToken token = ProtoReader.StartSubItem(b);
							Cmd.Balance_Reponse.Server item = SerializeInterface.Read((Cmd.Balance_Reponse.Server)null, b);
							list2.Add(item);
							ProtoReader.EndSubItem(token, b);
						} while(b.TryReadFieldHeader(fieldNumber));
						break;
					}
				default:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Reponse())), b);
					}
					b.AppendExtensionData(((ProtoBuf.IExtensible)a));
					break;
				}
			}
			if(a == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Reponse())), b);
			}
			return a;
		}
	}
	private static void Write(Cmd.Balance_Reponse a, ProtoBuf.ProtoWriter b) => Cmd_Balance_Reponse__Sub0.Write(a, b);
	private static Cmd.Balance_Reponse Read(Cmd.Balance_Reponse a, ProtoBuf.ProtoReader b) => Cmd_Balance_Reponse__Sub0.Read(a, b);

	sealed class Cmd_Balance_Reponse_Server__Sub0 {
		public static void Write(Cmd.Balance_Reponse.Server a, ProtoBuf.ProtoWriter b) {
			if((object)(((object)a).GetType()) != (object)(typeof(Cmd.Balance_Reponse.Server)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Balance_Reponse.Server), ((object)a).GetType());
			int num;
			if((num = a.sid) != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			if((num = a.state) != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			string value;
			// Both null and the empty string skip field 3, so a reader cannot tell the two apart.
			// An empty name sent by a peer is read back as "".
			if((value = a.name) != null && !(value == "")) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				ProtoWriter.WriteString(value, b);
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)a), b);
		}

		public static Cmd.Balance_Reponse.Server Read(Cmd.Balance_Reponse.Server a, ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				int num2;
				switch(num) {
				case 1:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Reponse.Server())), b);
					}
					num2 = b.ReadInt32();
					a.sid = num2;
					break;
				case 2:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Reponse.Server())), b);
					}
					num2 = b.ReadInt32();
					a.state = num2;
					break;
				case 3:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Reponse.Server())), b);
					}
					{
						// An absent field leaves name untouched, so a merge into an existing
						// Server keeps its old name.
						string text = b.ReadString();
						if(text != null)
							a.name = text;
						break;
					}
				default:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Reponse.Server())), b);
					}
					b.AppendExtensionData(((ProtoBuf.IExtensible)a));
					break;
				}
			}
			if(a == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Reponse.Server())), b);
			}
			return a;
		}
	}
	private static void Write(Cmd.Balance_Reponse.Server a, ProtoBuf.ProtoWriter b) => Cmd_Balance_Reponse_Server__Sub0.Write(a, b);
	private static Cmd.Balance_Reponse.Server Read(Cmd.Balance_Reponse.Server a, ProtoBuf.ProtoReader b) => Cmd_Balance_Reponse_Server__Sub0.Read(a, b);

	sealed class Cmd_Balance_Request__Sub0 {
		public static void Write(Cmd.Balance_Request a, ProtoBuf.ProtoWriter b) {
			if((object)(((object)a).GetType()) != (object)(typeof(Cmd.Balance_Request)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Balance_Request), ((object)a).GetType());
			string value;
			// The version string is sent only when it has content. An empty or null version
			// produces a request with no fields apart from any kept extension data.
			if((value = a.version) != null && !(value == "")) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				ProtoWriter.WriteString(value, b);
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)a), b);
		}

		public static Cmd.Balance_Request Read(Cmd.Balance_Request a, ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				switch(num) {
				case 1:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Request())), b);
					}
					{
						// Only a non-null result overwrites version, matching the writer's rule of
						// leaving unset strings off the wire.
						string text = b.ReadString();
						if(text != null)
							a.version = text;
						break;
					}
				default:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Request())), b);
					}
					b.AppendExtensionData(((ProtoBuf.IExtensible)a));
					break;
				}
			}
			if(a == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Balance_Request())), b);
			}
			return a;
		}
	}
	private static void Write(Cmd.Balance_Request a, ProtoBuf.ProtoWriter b) => Cmd_Balance_Request__Sub0.Write(a, b);
	private static Cmd.Balance_Request Read(Cmd.Balance_Request a, ProtoBuf.ProtoReader b) => Cmd_Balance_Request__Sub0.Read(a, b);

	sealed class Cmd_Bcamp_Response__Sub0 {
		public static void Write(Cmd.Bcamp_Response a, ProtoBuf.ProtoWriter b) {
			int num;
			if((object)(((object)a).GetType()) != (object)(typeof(Cmd.Bcamp_Response)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Bcamp_Response), ((object)a).GetType());
			// The count is written independently of the list. bcampnum is not derived from
			// list.Count, and either field can be absent on its own.
			if((num = a.bcampnum) != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
			{
				List<Cmd.BcampHero_Response> list = a.list;
				if(list != null) {
					List<Cmd.BcampHero_Response> list2 = list;
					foreach(Cmd.BcampHero_Response item in list2) {
						// Each hero is length-delimited under field 2, which is why field 1 and
						// field 2 may interleave in any order on read.
						ProtoWriter.WriteFieldHeader(2, WireType.String, b);
						SubItemToken token = ProtoWriter.StartSubItem((object)item, b);
						SerializeInterface.Write(item, b);
						ProtoWriter.EndSubItem(token, b);
					}
				}
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)a), b);
		}

		public static Cmd.Bcamp_Response Read(Cmd.Bcamp_Response a, ProtoBuf.ProtoReader b) {
			int num;
			while((num = b.ReadFieldHeader()) > 0) {
				int num2;
				switch(num) {
				case 1:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Bcamp_Response())), b);
					}
					num2 = b.ReadInt32();
					a.bcampnum = num2;
					break;
				case 2:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Bcamp_Response())), b);
					}
					{
						List<Cmd.BcampHero_Response> list = a.list;
						if(list == null)
							list = new List<Cmd.BcampHero_Response>();
						// num2 is reused here as the field number for the repeat loop rather than
						// as a value; it holds 2 while entries are being read.
						num2 = b.FieldNumber;
						do {
							List<Cmd.BcampHero_Response> list2 = list;
							SubItemToken token = ProtoReader.StartSubItem(b);
							Cmd.BcampHero_Response item = SerializeInterface.Read((Cmd.BcampHero_Response)null, b);
							list2.Add(item);
							ProtoReader.EndSubItem(token, b);
						} while(b.TryReadFieldHeader(num2));
					}
					break;
				default:
					if(a == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Bcamp_Response())), b);
					}
					b.AppendExtensionData(((ProtoBuf.IExtensible)a));
					break;
				}
			}
			if(a == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(a = new Cmd.Bcamp_Response())), b);
			}
			return a;
		}
	}
	private static void Write(Cmd.Bcamp_Response a, ProtoBuf.ProtoWriter b) => Cmd_Bcamp_Response__Sub0.Write(a, b);
	private static Cmd.Bcamp_Response Read(Cmd.Bcamp_Response a, ProtoBuf.ProtoReader b) => Cmd_Bcamp_Response__Sub0.Read(a, b);
}

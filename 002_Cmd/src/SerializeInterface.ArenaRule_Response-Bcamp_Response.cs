/*
 * Encodes and decodes a group of Cmd message types in the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader, with one nested class per type holding static Write and Read
 * methods. Private static overloads on SerializeInterface forward to those classes, so a parent's
 * Write or Read reaches a child's code by overload resolution on the argument type. Message
 * writers reject derived instances, omit zero integers and null or empty strings, wrap each
 * repeated message in a length-prefixed sub-item, and append stored extension data last. Readers
 * loop over field headers, create the target lazily, register it with NoteObject, and keep unknown
 * fields as extension data.
 */
using System;
using System.Collections.Generic;
using Cmd;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class SerializeInterface : TypeModel {
	/// <summary>
	/// Decodes ArenaRule_Response, whose fields 1 to 6 are varint ints copied into s0 through s5 in
	/// that order.
	/// </summary>
	sealed class Cmd_ArenaRule_Response__Sub0 {
		/// <summary>
		/// message is either an instance to fill or null; each field present in the stream
		/// overwrites the matching member, and absent fields keep their current value. The loop
		/// ends when ReadFieldHeader returns 0, at the end of the stream or of the current
		/// sub-item. For example, a body holding field 3 with value 7 and field 6 with value 2 sets
		/// s2 to 7 and s5 to 2, and leaves s0, s1, s3 and s4 untouched.
		/// </summary>
		public static Cmd.ArenaRule_Response Read(Cmd.ArenaRule_Response message, ProtoBuf.ProtoReader reader) {
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				int num2;
				switch(num) {
				case 1:
					// The instance is built when the first field arrives, whichever field that is,
					// which is why every branch repeats this check; NoteObject registers the new
					// object with the reader, which protobuf-net uses for reference tracking.
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ArenaRule_Response())), reader);
					}
					num2 = reader.ReadInt32();
					message.s0 = num2;
					break;
				case 2:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ArenaRule_Response())), reader);
					}
					num2 = reader.ReadInt32();
					message.s1 = num2;
					break;
				case 3:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ArenaRule_Response())), reader);
					}
					num2 = reader.ReadInt32();
					message.s2 = num2;
					break;
				case 4:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ArenaRule_Response())), reader);
					}
					num2 = reader.ReadInt32();
					message.s3 = num2;
					break;
				case 5:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ArenaRule_Response())), reader);
					}
					num2 = reader.ReadInt32();
					message.s4 = num2;
					break;
				case 6:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ArenaRule_Response())), reader);
					}
					num2 = reader.ReadInt32();
					message.s5 = num2;
					break;
				// A field number not handled above is kept rather than discarded:
				// AppendExtensionData stores its raw bytes on the message through IExtensible, so
				// a writer that appends extension data can emit it again.
				default:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ArenaRule_Response())), reader);
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)message));
					break;
				}
			}
			// An empty body reaches this point with message still null; creating it here means the
			// method returns an instance and not null, even for zero bytes of input.
			if(message == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ArenaRule_Response())), reader);
			}
			return message;
		}
	}
	/// <summary>
	/// Lets code in SerializeInterface decode an ArenaRule_Response by calling Read with that
	/// argument type; the overloads differ only by parameter type.
	/// </summary>
	private static Cmd.ArenaRule_Response Read(Cmd.ArenaRule_Response message, ProtoBuf.ProtoReader reader) => Cmd_ArenaRule_Response__Sub0.Read(message, reader);

	/// <summary>
	/// Codec for AshopData: ten int counters on fields 1 and 3 through 11, and a repeated AshopItem
	/// on field 2.
	/// </summary>
	sealed class Cmd_AshopData__Sub0 {
		/// <summary>
		/// Fields are emitted in ascending number order, with the list between fields 1 and 3; the
		/// reader switches on each header, so it does not depend on this order.
		/// </summary>
		public static void Write(Cmd.AshopData message, ProtoBuf.ProtoWriter writer) {
			int num;
			// Compares the runtime type with the exact declared type; a derived object makes
			// ThrowUnexpectedSubtype raise an exception instead of being encoded as the base
			// message.
			if((object)(((object)message).GetType()) != (object)(typeof(Cmd.AshopData)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.AshopData), ((object)message).GetType());
			// Zero is the default, so it is skipped and the reader never touches that member. For
			// example, autoupts = 0 writes nothing, while autoupts = 5 writes a varint header for
			// field 1 followed by the value 5.
			if((num = message.autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			{
				List<Cmd.AshopItem> list = message.list;
				// A null list and an empty list both write nothing. Each element gets its own
				// field-2 header, so three items produce three separate length-delimited entries.
				if(list != null) {
					List<Cmd.AshopItem> list2 = list;
					foreach(Cmd.AshopItem item in list2) {
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						// StartSubItem and EndSubItem are paired through the token; the nested
						// body's length prefix is completed when EndSubItem runs, so every
						// StartSubItem needs its EndSubItem with the same token.
						SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
						// Overload resolution picks the AshopItem Write declared below, which runs
						// its own exact-type check on the element.
						SerializeInterface.Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			if((num = message.upcount) != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.expedition_autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.expedition_upcount) != 0) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.progrd_autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.progrd_upcount) != 0) {
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.juedou_autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.juedou_upcount) != 0) {
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.guild_autoupts) != 0) {
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.guild_upcount) != 0) {
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			// Extension data goes last, after all known fields, so unknown fields captured by Read
			// are written back when the message is serialized again.
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)message), writer);
		}
		/// <summary>
		/// Uses the same lazy-creation and merge pattern as the other readers; field 2 is the only
		/// field here that reads nested messages.
		/// </summary>
		public static Cmd.AshopData Read(Cmd.AshopData message, ProtoBuf.ProtoReader reader) {
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				int num2;
				switch(num) {
				case 1:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.autoupts = num2;
					break;
				case 2:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					{
						List<Cmd.AshopItem> list = message.list;
						if(list == null)
							list = new List<Cmd.AshopItem>();
						// num2 is reused to hold the current field number, 2. The do-while reads
						// one sub-item, then TryReadFieldHeader consumes the next header only if
						// it is also field 2 and otherwise leaves it for the outer loop. Three
						// AshopItem entries in a row run this loop three times, while a field-3
						// entry between them splits them over two passes of the outer switch.
						num2 = reader.FieldNumber;
						do {
							List<Cmd.AshopItem> list2 = list;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Passing null makes the AshopItem reader create a fresh instance for
							// each element instead of merging into an existing one.
							Cmd.AshopItem item = SerializeInterface.Read((Cmd.AshopItem)null, reader);
							list2.Add(item);
							ProtoReader.EndSubItem(token, reader);
						} while(reader.TryReadFieldHeader(num2));
					}
					break;
				case 3:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.upcount = num2;
					break;
				case 4:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.expedition_autoupts = num2;
					break;
				case 5:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.expedition_upcount = num2;
					break;
				case 6:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.progrd_autoupts = num2;
					break;
				case 7:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.progrd_upcount = num2;
					break;
				case 8:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.juedou_autoupts = num2;
					break;
				case 9:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.juedou_upcount = num2;
					break;
				case 10:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.guild_autoupts = num2;
					break;
				case 11:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					num2 = reader.ReadInt32();
					message.guild_upcount = num2;
					break;
				default:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)message));
					break;
				}
			}
			if(message == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopData())), reader);
			}
			return message;
		}
	}
	/// <summary>
	/// Routes AshopData calls to the nested codec; C# picks these by static parameter type, so a
	/// caller holding an AshopData reaches them.
	/// </summary>
	private static void Write(Cmd.AshopData message, ProtoBuf.ProtoWriter writer) => Cmd_AshopData__Sub0.Write(message, writer);
	private static Cmd.AshopData Read(Cmd.AshopData message, ProtoBuf.ProtoReader reader) => Cmd_AshopData__Sub0.Read(message, reader);

	/// <summary>
	/// Codec for AshopItem: an int shoptid on field 1 and an AShopType enum on field 2.
	/// </summary>
	sealed class Cmd_AshopItem__Sub0 {
		public static void Write(Cmd.AshopItem message, ProtoBuf.ProtoWriter writer) {
			if((object)(((object)message).GetType()) != (object)(typeof(Cmd.AshopItem)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.AshopItem), ((object)message).GetType());
			int num;
			if((num = message.shoptid) != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			Cmd.AShopType shopType;
			// The enum is omitted when it equals 0, like the int fields. Otherwise only values 1
			// to 4 are written; for example, type 4 writes the varint 4, and an undefined value
			// such as (AShopType)9 reaches ThrowEnumException after its field header has already
			// been written.
			if((shopType = message.type) != (Cmd.AShopType)0L) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				switch(shopType) {
				case (Cmd.AShopType)0L:
					ProtoWriter.WriteInt32(0, writer);
					break;
				case (Cmd.AShopType)1L:
					ProtoWriter.WriteInt32(1, writer);
					break;
				case (Cmd.AShopType)2L:
					ProtoWriter.WriteInt32(2, writer);
					break;
				case (Cmd.AShopType)3L:
					ProtoWriter.WriteInt32(3, writer);
					break;
				case (Cmd.AShopType)4L:
					ProtoWriter.WriteInt32(4, writer);
					break;
				default:
					ProtoWriter.ThrowEnumException(writer, ((object)shopType));
					break;
				}
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)message), writer);
		}

		public static Cmd.AshopItem Read(Cmd.AshopItem message, ProtoBuf.ProtoReader reader) {
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				int num2;
				Cmd.AShopType aShopType;
				switch(num) {
				case 1:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopItem())), reader);
					}
					num2 = reader.ReadInt32();
					message.shoptid = num2;
					break;
				case 2:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopItem())), reader);
					}
					num2 = reader.ReadInt32();
					// Only wire values 0 to 4 are accepted; any other number goes to
					// ThrowEnumException, which raises an exception, and the default assignment
					// after it exists to satisfy C#'s definite-assignment rule.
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
						reader.ThrowEnumException(typeof(Cmd.AShopType), num2);
						aShopType = default(Cmd.AShopType);
						break;
					}
					message.type = aShopType;
					break;
				default:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopItem())), reader);
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)message));
					break;
				}
			}
			if(message == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.AshopItem())), reader);
			}
			return message;
		}
	}
	private static void Write(Cmd.AshopItem message, ProtoBuf.ProtoWriter writer) => Cmd_AshopItem__Sub0.Write(message, writer);
	private static Cmd.AshopItem Read(Cmd.AshopItem message, ProtoBuf.ProtoReader reader) => Cmd_AshopItem__Sub0.Read(message, reader);

	/// <summary>
	/// Codec for a single AShopType value; Write emits it as field 1.
	/// </summary>
	sealed class Cmd_AShopType__Sub0 {
		public static void Write(Cmd.AShopType message, ProtoBuf.ProtoWriter writer) {
			// The header for field 1 is written unconditionally, so a value of 0 still produces
			// output here, unlike the enum field inside AshopItem.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch(message) {
			case (Cmd.AShopType)0L:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case (Cmd.AShopType)1L:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case (Cmd.AShopType)2L:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case (Cmd.AShopType)3L:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case (Cmd.AShopType)4L:
				ProtoWriter.WriteInt32(4, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, ((object)message));
				break;
			}
		}

		/// <summary>
		/// Reads only the varint value. The field header is expected to have been consumed already
		/// by the caller, and the incoming argument message is ignored.
		/// </summary>
		public static Cmd.AShopType Read(Cmd.AShopType message, ProtoBuf.ProtoReader reader) {
			int num = reader.ReadInt32();
			Cmd.AShopType result;
			// Wire value 3 returns (AShopType)3, while a value such as 7 ends in
			// ThrowEnumException.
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
				reader.ThrowEnumException(typeof(Cmd.AShopType), num);
				result = default(Cmd.AShopType);
				break;
			}
			return result;
		}
	}
	private static void Write(Cmd.AShopType message, ProtoBuf.ProtoWriter writer) => Cmd_AShopType__Sub0.Write(message, writer);
	private static Cmd.AShopType Read(Cmd.AShopType message, ProtoBuf.ProtoReader reader) => Cmd_AShopType__Sub0.Read(message, reader);

	/// <summary>
	/// Codec for ATeamData_list: a repeated TeamData on field 1 and an int avgfc on field 2, under
	/// the same zero-skipping and sub-item rules as AshopData.
	/// </summary>
	sealed class Cmd_ATeamData_list__Sub0 {
		public static void Write(Cmd.ATeamData_list message, ProtoBuf.ProtoWriter writer) {
			int num;
			if((object)(((object)message).GetType()) != (object)(typeof(Cmd.ATeamData_list)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ATeamData_list), ((object)message).GetType());
			{
				List<Cmd.TeamData> list = message.list;
				if(list != null) {
					List<Cmd.TeamData> list2 = list;
					foreach(Cmd.TeamData item in list2) {
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
						SerializeInterface.Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			// avgfc is written only when it is non-zero, so an average of 0 leaves no field 2 in
			// the output.
			if((num = message.avgfc) != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)message), writer);
		}

		public static Cmd.ATeamData_list Read(Cmd.ATeamData_list message, ProtoBuf.ProtoReader reader) {
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
				case 1:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ATeamData_list())), reader);
					}
					{
						List<Cmd.TeamData> list = message.list;
						if(list == null)
							list = new List<Cmd.TeamData>();
						// Reads a run of consecutive field-1 headers, the same way as the
						// AshopData list; the break below leaves the switch once a different
						// header or the end of the body is reached.
						int fieldNumber = reader.FieldNumber;
						do {
							List<Cmd.TeamData> list2 = list;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							Cmd.TeamData item = SerializeInterface.Read((Cmd.TeamData)null, reader);
							list2.Add(item);
							ProtoReader.EndSubItem(token, reader);
						} while(reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				case 2:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ATeamData_list())), reader);
					}
					// avgfc is assigned directly from the varint; when the field is absent, its
					// previous value is kept.
					message.avgfc = reader.ReadInt32();
					break;
				default:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ATeamData_list())), reader);
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)message));
					break;
				}
			}
			if(message == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.ATeamData_list())), reader);
			}
			return message;
		}
	}
	private static void Write(Cmd.ATeamData_list message, ProtoBuf.ProtoWriter writer) => Cmd_ATeamData_list__Sub0.Write(message, writer);
	private static Cmd.ATeamData_list Read(Cmd.ATeamData_list message, ProtoBuf.ProtoReader reader) => Cmd_ATeamData_list__Sub0.Read(message, reader);

	/// <summary>
	/// Codec for Balance_Reponse, whose only known field is a repeated Server on field 1; any other
	/// field goes to extension data.
	/// </summary>
	sealed class Cmd_Balance_Reponse__Sub0 {
		public static void Write(Cmd.Balance_Reponse message, ProtoBuf.ProtoWriter writer) {
			if((object)(((object)message).GetType()) != (object)(typeof(Cmd.Balance_Reponse)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Balance_Reponse), ((object)message).GetType());
			{
				List<Cmd.Balance_Reponse.Server> list = message.list;
				if(list != null) {
					List<Cmd.Balance_Reponse.Server> list2 = list;
					foreach(Cmd.Balance_Reponse.Server item in list2) {
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
						// Resolves to the Balance_Reponse.Server overload below, so each server
						// entry is written as its own length-delimited sub-item.
						SerializeInterface.Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)message), writer);
		}

		public static Cmd.Balance_Reponse Read(Cmd.Balance_Reponse message, ProtoBuf.ProtoReader reader) {
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
				case 1:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Reponse())), reader);
					}
					{
						List<Cmd.Balance_Reponse.Server> list = message.list;
						if(list == null)
							list = new List<Cmd.Balance_Reponse.Server>();
						int fieldNumber = reader.FieldNumber;
						do {
							List<Cmd.Balance_Reponse.Server> list2 = list;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// A null target gives each server entry its own new Server instance,
							// decoded within the sub-item bounds set by StartSubItem.
							Cmd.Balance_Reponse.Server item = SerializeInterface.Read((Cmd.Balance_Reponse.Server)null, reader);
							list2.Add(item);
							ProtoReader.EndSubItem(token, reader);
						} while(reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				default:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Reponse())), reader);
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)message));
					break;
				}
			}
			if(message == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Reponse())), reader);
			}
			return message;
		}
	}
	private static void Write(Cmd.Balance_Reponse message, ProtoBuf.ProtoWriter writer) => Cmd_Balance_Reponse__Sub0.Write(message, writer);
	private static Cmd.Balance_Reponse Read(Cmd.Balance_Reponse message, ProtoBuf.ProtoReader reader) => Cmd_Balance_Reponse__Sub0.Read(message, reader);

	/// <summary>
	/// Codec for Balance_Reponse.Server: ints sid and state on fields 1 and 2, and a string name on
	/// field 3.
	/// </summary>
	sealed class Cmd_Balance_Reponse_Server__Sub0 {
		public static void Write(Cmd.Balance_Reponse.Server message, ProtoBuf.ProtoWriter writer) {
			if((object)(((object)message).GetType()) != (object)(typeof(Cmd.Balance_Reponse.Server)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Balance_Reponse.Server), ((object)message).GetType());
			int num;
			if((num = message.sid) != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			if((num = message.state) != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			string value;
			// Null and empty strings are both skipped. For example, name "" writes nothing, so the
			// reader sees no field 3 and keeps whatever name its target started with.
			if((value = message.name) != null && !(value == "")) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)message), writer);
		}

		public static Cmd.Balance_Reponse.Server Read(Cmd.Balance_Reponse.Server message, ProtoBuf.ProtoReader reader) {
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				int num2;
				switch(num) {
				case 1:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Reponse.Server())), reader);
					}
					num2 = reader.ReadInt32();
					message.sid = num2;
					break;
				case 2:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Reponse.Server())), reader);
					}
					num2 = reader.ReadInt32();
					message.state = num2;
					break;
				case 3:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Reponse.Server())), reader);
					}
					{
						// name is set only when ReadString returns a non-null value; otherwise the
						// member keeps its current value.
						string text = reader.ReadString();
						if(text != null)
							message.name = text;
						break;
					}
				default:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Reponse.Server())), reader);
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)message));
					break;
				}
			}
			if(message == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Reponse.Server())), reader);
			}
			return message;
		}
	}
	private static void Write(Cmd.Balance_Reponse.Server message, ProtoBuf.ProtoWriter writer) => Cmd_Balance_Reponse_Server__Sub0.Write(message, writer);
	private static Cmd.Balance_Reponse.Server Read(Cmd.Balance_Reponse.Server message, ProtoBuf.ProtoReader reader) => Cmd_Balance_Reponse_Server__Sub0.Read(message, reader);

	/// <summary>
	/// Codec for Balance_Request, which carries one string version on field 1 under the same
	/// null-or-empty skipping rule as Server.name.
	/// </summary>
	sealed class Cmd_Balance_Request__Sub0 {
		public static void Write(Cmd.Balance_Request message, ProtoBuf.ProtoWriter writer) {
			if((object)(((object)message).GetType()) != (object)(typeof(Cmd.Balance_Request)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Balance_Request), ((object)message).GetType());
			string value;
			if((value = message.version) != null && !(value == "")) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)message), writer);
		}

		public static Cmd.Balance_Request Read(Cmd.Balance_Request message, ProtoBuf.ProtoReader reader) {
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
				case 1:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Request())), reader);
					}
					{
						string text = reader.ReadString();
						if(text != null)
							message.version = text;
						break;
					}
				default:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Request())), reader);
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)message));
					break;
				}
			}
			if(message == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Balance_Request())), reader);
			}
			return message;
		}
	}
	private static void Write(Cmd.Balance_Request message, ProtoBuf.ProtoWriter writer) => Cmd_Balance_Request__Sub0.Write(message, writer);
	private static Cmd.Balance_Request Read(Cmd.Balance_Request message, ProtoBuf.ProtoReader reader) => Cmd_Balance_Request__Sub0.Read(message, reader);

	/// <summary>
	/// Codec for Bcamp_Response: an int bcampnum on field 1 and a repeated BcampHero_Response on
	/// field 2.
	/// </summary>
	sealed class Cmd_Bcamp_Response__Sub0 {
		public static void Write(Cmd.Bcamp_Response message, ProtoBuf.ProtoWriter writer) {
			int num;
			if((object)(((object)message).GetType()) != (object)(typeof(Cmd.Bcamp_Response)))
				TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Bcamp_Response), ((object)message).GetType());
			if((num = message.bcampnum) != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			{
				List<Cmd.BcampHero_Response> list = message.list;
				if(list != null) {
					List<Cmd.BcampHero_Response> list2 = list;
					foreach(Cmd.BcampHero_Response item in list2) {
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
						SerializeInterface.Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)message), writer);
		}

		public static Cmd.Bcamp_Response Read(Cmd.Bcamp_Response message, ProtoBuf.ProtoReader reader) {
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				int num2;
				switch(num) {
				case 1:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Bcamp_Response())), reader);
					}
					num2 = reader.ReadInt32();
					message.bcampnum = num2;
					break;
				case 2:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Bcamp_Response())), reader);
					}
					{
						List<Cmd.BcampHero_Response> list = message.list;
						if(list == null)
							list = new List<Cmd.BcampHero_Response>();
						// num2 changes from holding int values to holding the field number, 2, so
						// TryReadFieldHeader keeps pulling consecutive hero entries into the list.
						num2 = reader.FieldNumber;
						do {
							List<Cmd.BcampHero_Response> list2 = list;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Each hero is decoded by the BcampHero_Response overload of Read with
							// a null target, which gives a new instance per entry.
							Cmd.BcampHero_Response item = SerializeInterface.Read((Cmd.BcampHero_Response)null, reader);
							list2.Add(item);
							ProtoReader.EndSubItem(token, reader);
						} while(reader.TryReadFieldHeader(num2));
					}
					break;
				default:
					if(message == null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Bcamp_Response())), reader);
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)message));
					break;
				}
			}
			if(message == null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(message = new Cmd.Bcamp_Response())), reader);
			}
			return message;
		}
	}
	/// <summary>
	/// Forwarding overloads that let Bcamp_Response be reached from Write and Read calls picked by
	/// argument type, like the other messages here.
	/// </summary>
	private static void Write(Cmd.Bcamp_Response message, ProtoBuf.ProtoWriter writer) => Cmd_Bcamp_Response__Sub0.Write(message, writer);
	private static Cmd.Bcamp_Response Read(Cmd.Bcamp_Response message, ProtoBuf.ProtoReader reader) => Cmd_Bcamp_Response__Sub0.Read(message, reader);
}

/*
 * Hand-written protobuf-net serializers for a group of chat messages: each message type has a
 * static Write that emits its fields as protobuf wire data and, for most types, a static Read that
 * rebuilds the object from that data. Write omits scalar fields equal to 0 and strings that are
 * null or empty, and writes every element of a list under its own field header. List messages nest
 * their elements as length-delimited sub-items through the element type's own Write and Read
 * overloads. Read loops over field headers until the current message ends, creates the target
 * object only when needed and keeps unknown fields as extension data so a later Write can append
 * them again.
 */
using System;
using System.Collections.Generic;
using ChatProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel {
	/// <summary>
	/// Writes each billboard string as field 1; a null list and an empty list both produce no bytes
	/// for that field.
	/// </summary>
	private static void Write(ChatProtocol.BillboardList message, ProtoWriter writer) {
		// The check is for the exact runtime type, so a derived instance throws here instead of
		// being written as the base message.
		if(message.GetType() != typeof(ChatProtocol.BillboardList)) ThrowUnexpectedSubtype(typeof(ChatProtocol.BillboardList),message.GetType());
		List<String> items;
		if(((items=message.list)!=null)) {
			// Each string gets its own header and length prefix, so ["a","b"] becomes 0x0A 0x01
			// 'a' 0x0A 0x01 'b', where 0x0A is field 1 shifted left three bits combined with wire
			// type 2.
			foreach(String item in items) {
				ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
				ProtoWriter.WriteString(item,writer);
			}
		}
		// Fields that an earlier Read did not recognize are written back after the known ones, so
		// they survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(message,writer);
	}
	/// <summary>
	/// A non-null message is filled in place; when null, an instance is created on the first field,
	/// or at the end if the input has no fields.
	/// </summary>
	private static ChatProtocol.BillboardList Read(ChatProtocol.BillboardList message, ProtoReader reader) {
		int field;
		// ReadFieldHeader gives 0 at the end of the stream or of the current sub-item, which ends
		// the loop.
		while((field=reader.ReadFieldHeader())>0) {
			switch(field) {
				case 1: {
					// The instance is created lazily and registered with NoteObject before any
					// field is stored in it, so the reader can track it by reference.
					if(message==null) {
						ChatProtocol.BillboardList created = new ChatProtocol.BillboardList();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					List<String> items;
					if((items=message.list)==null) items=new List<String>();
					// The field number is kept so that the loop below reads a whole run of
					// consecutive field-1 strings without going back to the switch.
					int fieldNumber = reader.FieldNumber;
					do {
						items.Add(reader.ReadString());
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				// Field numbers this overload does not know are stored as extension data on the
				// message instead of being dropped.
				default: {
					if(message==null) {
						ChatProtocol.BillboardList created = new ChatProtocol.BillboardList();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		// An empty input still returns a registered, default-constructed message, never null.
		if(message==null) {
			ChatProtocol.BillboardList created = new ChatProtocol.BillboardList();
			ProtoReader.NoteObject(created,reader);
			message=created;
		}
		return message;
	}
	/// <summary>
	/// Writes the four role fields in field-number order, skipping any that hold the default value.
	/// </summary>
	private static void Write(ChatProtocol.Chat_RoleInfo message, ProtoWriter writer) {
		if(message.GetType() != typeof(ChatProtocol.Chat_RoleInfo)) ThrowUnexpectedSubtype(typeof(ChatProtocol.Chat_RoleInfo),message.GetType());
		int number;
		String text;
		// A uid of 0 writes nothing, and the reader then leaves uid at its initial value; a uid of
		// 5 writes the key 0x08 (field 1, wire type 0) followed by the varint 5.
		if((number=message.uid)!=default(int)) {
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.figureidx)!=default(int)) {
			ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.captainlv)!=default(int)) {
			ProtoWriter.WriteFieldHeader(3,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		// Both null and "" are skipped, so the receiver cannot tell an empty role name from a
		// missing one.
		if((text=message.rolename)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(4,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		ProtoWriter.AppendExtensionData(message,writer);
	}
	/// <summary>
	/// Each field is assigned as it is read, so if a field number appears twice, the later value
	/// overwrites the earlier one.
	/// </summary>
	private static ChatProtocol.Chat_RoleInfo Read(ChatProtocol.Chat_RoleInfo message, ProtoReader reader) {
		int field;
		while((field=reader.ReadFieldHeader())>0) {
			switch(field) {
				case 1: {
					if(message==null) {
						ChatProtocol.Chat_RoleInfo created = new ChatProtocol.Chat_RoleInfo();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					// The field variable is reused to hold the decoded value; this does not
					// disturb the loop, because the next ReadFieldHeader call overwrites it.
					field=reader.ReadInt32();
					message.uid=field;
					break;
				}
				case 2: {
					if(message==null) {
						ChatProtocol.Chat_RoleInfo created = new ChatProtocol.Chat_RoleInfo();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.figureidx=field;
					break;
				}
				case 3: {
					if(message==null) {
						ChatProtocol.Chat_RoleInfo created = new ChatProtocol.Chat_RoleInfo();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.captainlv=field;
					break;
				}
				case 4: {
					if(message==null) {
						ChatProtocol.Chat_RoleInfo created = new ChatProtocol.Chat_RoleInfo();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					String text = reader.ReadString();
					// The null test keeps an existing rolename when the reader returns no string.
					if(text!=null) {
						message.rolename=text;
					}
					break;
				}
				default: {
					if(message==null) {
						ChatProtocol.Chat_RoleInfo created = new ChatProtocol.Chat_RoleInfo();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if(message==null) {
			ChatProtocol.Chat_RoleInfo created = new ChatProtocol.Chat_RoleInfo();
			ProtoReader.NoteObject(created,reader);
			message=created;
		}
		return message;
	}
	/// <summary>
	/// Each Chat_RoleInfo is written as a nested, length-delimited message under field 1, using the
	/// Chat_RoleInfo Write overload above.
	/// </summary>
	private static void Write(ChatProtocol.Chat_RoleInfo_List message, ProtoWriter writer) {
		if(message.GetType() != typeof(ChatProtocol.Chat_RoleInfo_List)) ThrowUnexpectedSubtype(typeof(ChatProtocol.Chat_RoleInfo_List),message.GetType());
		List<ChatProtocol.Chat_RoleInfo> items;
		if(((items=message.list)!=null)) {
			foreach(ChatProtocol.Chat_RoleInfo item in items) {
				ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
				// StartSubItem and EndSubItem must be paired around the nested Write so the writer
				// can fill in the element's length prefix; a null element in the list reaches
				// StartSubItem as null.
				SubItemToken token = ProtoWriter.StartSubItem(item,writer);
				Write(item,writer);
				ProtoWriter.EndSubItem(token,writer);
			}
		}
		ProtoWriter.AppendExtensionData(message,writer);
	}
	/// <summary>
	/// Reads field 1 as a run of nested Chat_RoleInfo messages, one Read call per element.
	/// </summary>
	private static ChatProtocol.Chat_RoleInfo_List Read(ChatProtocol.Chat_RoleInfo_List message, ProtoReader reader) {
		int field;
		while((field=reader.ReadFieldHeader())>0) {
			switch(field) {
				case 1: {
					if(message==null) {
						ChatProtocol.Chat_RoleInfo_List created = new ChatProtocol.Chat_RoleInfo_List();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					List<ChatProtocol.Chat_RoleInfo> items;
					if((items=message.list)==null) items=new List<ChatProtocol.Chat_RoleInfo>();
					int fieldNumber = reader.FieldNumber;
					do {
						// StartSubItem limits the reader to the element's length prefix, so the
						// inner Read stops at the element's end and EndSubItem then checks that
						// the limit was reached.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the inner Read create a new Chat_RoleInfo for each
						// element instead of merging into an existing one.
						Chat_RoleInfo item = Read((Chat_RoleInfo) null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default: {
					if(message==null) {
						ChatProtocol.Chat_RoleInfo_List created = new ChatProtocol.Chat_RoleInfo_List();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if(message==null) {
			ChatProtocol.Chat_RoleInfo_List created = new ChatProtocol.Chat_RoleInfo_List();
			ProtoReader.NoteObject(created,reader);
			message=created;
		}
		return message;
	}
	/// <summary>
	/// A request with a single integer field 1 named local, omitted when it is 0.
	/// </summary>
	private static void Write(ChatProtocol.ChatLocal_Request message, ProtoWriter writer) {
		if(message.GetType() != typeof(ChatProtocol.ChatLocal_Request)) ThrowUnexpectedSubtype(typeof(ChatProtocol.ChatLocal_Request),message.GetType());
		int number;
		if((number=message.local)!=default(int)) {
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		ProtoWriter.AppendExtensionData(message,writer);
	}
	/// <summary>
	/// Same read pattern as the other single-field messages: the last field-1 value wins, and
	/// unknown fields go to extension data.
	/// </summary>
	private static ChatProtocol.ChatLocal_Request Read(ChatProtocol.ChatLocal_Request message, ProtoReader reader) {
		int field;
		while((field=reader.ReadFieldHeader())>0) {
			switch(field) {
				case 1: {
					if(message==null) {
						ChatProtocol.ChatLocal_Request created = new ChatProtocol.ChatLocal_Request();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.local=field;
					break;
				}
				default: {
					if(message==null) {
						ChatProtocol.ChatLocal_Request created = new ChatProtocol.ChatLocal_Request();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if(message==null) {
			ChatProtocol.ChatLocal_Request created = new ChatProtocol.ChatLocal_Request();
			ProtoReader.NoteObject(created,reader);
			message=created;
		}
		return message;
	}
	/// <summary>
	/// Writes every rolelist entry under field 1 first and then every locallist entry under field
	/// 2, so both lists come out grouped by field in that order.
	/// </summary>
	private static void Write(ChatProtocol.ChatRecord_List message, ProtoWriter writer) {
		if(message.GetType() != typeof(ChatProtocol.ChatRecord_List)) ThrowUnexpectedSubtype(typeof(ChatProtocol.ChatRecord_List),message.GetType());
		List<ChatProtocol.ChatToRole_Response> roleItems;
		if(((roleItems=message.rolelist)!=null)) {
			foreach(ChatProtocol.ChatToRole_Response item in roleItems) {
				ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
				SubItemToken token = ProtoWriter.StartSubItem(item,writer);
				// Resolves to the ChatToRole_Response overload at the end of this file.
				Write(item,writer);
				ProtoWriter.EndSubItem(token,writer);
			}
		}
		List<ChatProtocol.ChatToLocal_Response> localItems;
		if(((localItems=message.locallist)!=null)) {
			foreach(ChatProtocol.ChatToLocal_Response item in localItems) {
				// The second list uses the same nested, length-delimited pattern under field 2
				// with the ChatToLocal_Response Write overload.
				ProtoWriter.WriteFieldHeader(2,WireType.String,writer);
				SubItemToken token = ProtoWriter.StartSubItem(item,writer);
				Write(item,writer);
				ProtoWriter.EndSubItem(token,writer);
			}
		}
		ProtoWriter.AppendExtensionData(message,writer);
	}
	/// <summary>
	/// The two repeated fields are read independently; if the input alternates between them, each
	/// case is entered again for every new run of its field number.
	/// </summary>
	private static ChatProtocol.ChatRecord_List Read(ChatProtocol.ChatRecord_List message, ProtoReader reader) {
		int field;
		while((field=reader.ReadFieldHeader())>0) {
			switch(field) {
				case 1: {
					if(message==null) {
						ChatProtocol.ChatRecord_List created = new ChatProtocol.ChatRecord_List();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					List<ChatProtocol.ChatToRole_Response> items;
					if((items=message.rolelist)==null) items=new List<ChatProtocol.ChatToRole_Response>();
					int fieldNumber = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Relies on a Read overload for ChatToRole_Response that takes a null
						// target and returns a new instance.
						ChatToRole_Response item = Read((ChatToRole_Response) null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				// Field 2 is handled like field 1 but builds ChatToLocal_Response elements through
				// that type's Read overload.
				case 2: {
					if(message==null) {
						ChatProtocol.ChatRecord_List created = new ChatProtocol.ChatRecord_List();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					List<ChatProtocol.ChatToLocal_Response> items;
					if((items=message.locallist)==null) items=new List<ChatProtocol.ChatToLocal_Response>();
					int fieldNumber = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						ChatToLocal_Response item = Read((ChatToLocal_Response) null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default: {
					if(message==null) {
						ChatProtocol.ChatRecord_List created = new ChatProtocol.ChatRecord_List();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if(message==null) {
			ChatProtocol.ChatRecord_List created = new ChatProtocol.ChatRecord_List();
			ProtoReader.NoteObject(created,reader);
			message=created;
		}
		return message;
	}
	/// <summary>
	/// Writes the local value as field 1 and the message text as field 2; each is written only when
	/// it is non-zero or non-empty.
	/// </summary>
	private static void Write(ChatProtocol.ChatToLocal_Request message, ProtoWriter writer) {
		if(message.GetType() != typeof(ChatProtocol.ChatToLocal_Request)) ThrowUnexpectedSubtype(typeof(ChatProtocol.ChatToLocal_Request),message.GetType());
		int number;
		String text;
		if((number=message.local)!=default(int)) {
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		// An empty message string is not written, so a receiver sees the same result as when no
		// text was set.
		if((text=message.message)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(2,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		ProtoWriter.AppendExtensionData(message,writer);
	}
	/// <summary>
	/// Reads the same two fields back; an empty input returns a default instance instead of null.
	/// </summary>
	private static ChatProtocol.ChatToLocal_Request Read(ChatProtocol.ChatToLocal_Request message, ProtoReader reader) {
		int field;
		while((field=reader.ReadFieldHeader())>0) {
			switch(field) {
				case 1: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Request created = new ChatProtocol.ChatToLocal_Request();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.local=field;
					break;
				}
				case 2: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Request created = new ChatProtocol.ChatToLocal_Request();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					// ReadString consumes the length-prefixed text; a null result leaves any
					// existing message text unchanged.
					String text = reader.ReadString();
					if(text!=null) {
						message.message=text;
					}
					break;
				}
				default: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Request created = new ChatProtocol.ChatToLocal_Request();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if(message==null) {
			ChatProtocol.ChatToLocal_Request created = new ChatProtocol.ChatToLocal_Request();
			ProtoReader.NoteObject(created,reader);
			message=created;
		}
		return message;
	}
	/// <summary>
	/// Writes ten fields numbered 1 to 10: integers as varints (wire type 0) and strings as
	/// length-delimited data (wire type 2), each skipped when it is 0, null or empty.
	/// </summary>
	private static void Write(ChatProtocol.ChatToLocal_Response message, ProtoWriter writer) {
		if(message.GetType() != typeof(ChatProtocol.ChatToLocal_Response)) ThrowUnexpectedSubtype(typeof(ChatProtocol.ChatToLocal_Response),message.GetType());
		int number;
		String text;
		if((number=message.local)!=default(int)) {
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.uid)!=default(int)) {
			ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((text=message.rolename)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(3,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		if((text=message.message)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(4,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		// updatetime is written as a plain Int32 varint like the other integers, so a 0 timestamp
		// is omitted just like any other zero field.
		if((number=message.updatetime)!=default(int)) {
			ProtoWriter.WriteFieldHeader(5,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.mclv)!=default(int)) {
			ProtoWriter.WriteFieldHeader(6,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.viplv)!=default(int)) {
			ProtoWriter.WriteFieldHeader(7,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.avatar)!=default(int)) {
			ProtoWriter.WriteFieldHeader(8,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		// guild_idx of 0 is not sent; together with an empty guild_name, the reader leaves both
		// guild fields at their defaults.
		if((number=message.guild_idx)!=default(int)) {
			ProtoWriter.WriteFieldHeader(9,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((text=message.guild_name)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(10,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		// Any unknown fields kept from an earlier Read are appended after field 10.
		ProtoWriter.AppendExtensionData(message,writer);
	}
	/// <summary>
	/// Maps field numbers 1–10 back to the same properties Write uses, so a message written above
	/// and read here has the same non-default values.
	/// </summary>
	private static ChatProtocol.ChatToLocal_Response Read(ChatProtocol.ChatToLocal_Response message, ProtoReader reader) {
		int field;
		while((field=reader.ReadFieldHeader())>0) {
			switch(field) {
				// Every case repeats the lazy-create-and-NoteObject step, because any field may be
				// the first one in the input.
				case 1: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.local=field;
					break;
				}
				case 2: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.uid=field;
					break;
				}
				case 3: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					// Strings are assigned only when ReadString gives a non-null value; an empty
					// string on the wire is stored as "".
					String text = reader.ReadString();
					if(text!=null) {
						message.rolename=text;
					}
					break;
				}
				case 4: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					String text = reader.ReadString();
					if(text!=null) {
						message.message=text;
					}
					break;
				}
				case 5: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.updatetime=field;
					break;
				}
				case 6: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.mclv=field;
					break;
				}
				case 7: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.viplv=field;
					break;
				}
				case 8: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.avatar=field;
					break;
				}
				case 9: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.guild_idx=field;
					break;
				}
				// Field 10 closes the known range; any higher field number falls through to the
				// default case below.
				case 10: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					String text = reader.ReadString();
					if(text!=null) {
						message.guild_name=text;
					}
					break;
				}
				// Unknown field numbers are preserved here, including ones a newer sender might
				// add beyond 10.
				default: {
					if(message==null) {
						ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		// Reached with message still null only when the input held no field headers at all.
		if(message==null) {
			ChatProtocol.ChatToLocal_Response created = new ChatProtocol.ChatToLocal_Response();
			ProtoReader.NoteObject(created,reader);
			message=created;
		}
		return message;
	}
	/// <summary>
	/// A direct message request carrying uid as field 1 and the text as field 2, using the same
	/// skip-if-default rules as the other writers.
	/// </summary>
	private static void Write(ChatProtocol.ChatToRole_Request message, ProtoWriter writer) {
		if(message.GetType() != typeof(ChatProtocol.ChatToRole_Request)) ThrowUnexpectedSubtype(typeof(ChatProtocol.ChatToRole_Request),message.GetType());
		int number;
		String text;
		if((number=message.uid)!=default(int)) {
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((text=message.message)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(2,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		ProtoWriter.AppendExtensionData(message,writer);
	}
	/// <summary>
	/// Field 1 fills uid and field 2 fills message; a repeated field keeps its last value.
	/// </summary>
	private static ChatProtocol.ChatToRole_Request Read(ChatProtocol.ChatToRole_Request message, ProtoReader reader) {
		int field;
		while((field=reader.ReadFieldHeader())>0) {
			switch(field) {
				case 1: {
					if(message==null) {
						ChatProtocol.ChatToRole_Request created = new ChatProtocol.ChatToRole_Request();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					field=reader.ReadInt32();
					message.uid=field;
					break;
				}
				case 2: {
					if(message==null) {
						ChatProtocol.ChatToRole_Request created = new ChatProtocol.ChatToRole_Request();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					// A null string from the reader leaves message untouched, so a supplied target
					// keeps its earlier text.
					String text = reader.ReadString();
					if(text!=null) {
						message.message=text;
					}
					break;
				}
				default: {
					if(message==null) {
						ChatProtocol.ChatToRole_Request created = new ChatProtocol.ChatToRole_Request();
						ProtoReader.NoteObject(created,reader);
						message=created;
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if(message==null) {
			ChatProtocol.ChatToRole_Request created = new ChatProtocol.ChatToRole_Request();
			ProtoReader.NoteObject(created,reader);
			message=created;
		}
		return message;
	}
	/// <summary>
	/// Uses the same field layout as ChatToLocal_Response, except field 1 is uid and field 2 is
	/// targetuid. ChatRecord_List's Write calls it for each rolelist entry, writing it inside a
	/// sub-item.
	/// </summary>
	private static void Write(ChatProtocol.ChatToRole_Response message, ProtoWriter writer) {
		if(message.GetType() != typeof(ChatProtocol.ChatToRole_Response)) ThrowUnexpectedSubtype(typeof(ChatProtocol.ChatToRole_Response),message.GetType());
		int number;
		String text;
		if((number=message.uid)!=default(int)) {
			ProtoWriter.WriteFieldHeader(1,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		// targetuid is written under field 2 only when non-zero, so a zero target cannot be told
		// apart from an unset one on the wire.
		if((number=message.targetuid)!=default(int)) {
			ProtoWriter.WriteFieldHeader(2,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((text=message.rolename)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(3,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		if((text=message.message)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(4,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		if((number=message.updatetime)!=default(int)) {
			ProtoWriter.WriteFieldHeader(5,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.mclv)!=default(int)) {
			ProtoWriter.WriteFieldHeader(6,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.viplv)!=default(int)) {
			ProtoWriter.WriteFieldHeader(7,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.avatar)!=default(int)) {
			ProtoWriter.WriteFieldHeader(8,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		if((number=message.guild_idx)!=default(int)) {
			ProtoWriter.WriteFieldHeader(9,WireType.Variant,writer);
			ProtoWriter.WriteInt32(number,writer);
		}
		// guild_name follows the same rule as the other strings: null and "" are both left out.
		if((text=message.guild_name)!=null&&text!="") {
			ProtoWriter.WriteFieldHeader(10,WireType.String,writer);
			ProtoWriter.WriteString(text,writer);
		}
		// Extension data is written last, after all ten known fields.
		ProtoWriter.AppendExtensionData(message,writer);
	}
}

/*
 * Converts several Cmd message types to and from the protocol buffers wire format using
 * protobuf-net's ProtoReader and ProtoWriter, with one static Write and one static Read overload
 * per type. Each Write checks the exact runtime type and emits non-default scalar fields in
 * field-number order. It writes each list element as its own length-delimited sub-message through
 * the element type's Write overload, then re-emits any retained unknown fields. Each Read loops
 * over field headers until the reader reports none, creates the target object on the first field
 * it meets, dispatches on the field number and keeps unknown fields as extension data. Nested
 * messages are always read and written between a paired StartSubItem and EndSubItem call.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel {
	/// <summary>
	/// Merges fields from source into instance, or into a new OtherTower_List when instance is
	/// null. The loop stops when ReadFieldHeader returns zero or less, meaning the current message
	/// or sub-item has no more fields.
	/// </summary>
	private static Cmd.OtherTower_List Read(Cmd.OtherTower_List instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					// The object is created lazily on the first field seen and handed to the
					// reader through NoteObject before any of its content is parsed.
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_List(), source); }
					System.Collections.Generic.List<Cmd.OtherTower_Response> list = instance.list;
					if (list == null) { list = new System.Collections.Generic.List<Cmd.OtherTower_Response>(); }
					// Field 1 is repeated, so its number is saved and TryReadFieldHeader below
					// consumes the next header only when it carries the same number. Any other
					// header stays unread for the outer loop. For headers 1, 1, 1, 2 the do loop
					// reads three items and the 2 then reaches the default case.
					int field = source.FieldNumber;
					do {
						// Each item is a length-delimited sub-message. StartSubItem limits reading
						// to its length, and EndSubItem, which must follow the nested Read,
						// returns to the outer message.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Casting null selects the OtherTower_Response overload and makes it build
						// a fresh item instead of merging into an existing one.
						Cmd.OtherTower_Response item = Read((Cmd.OtherTower_Response)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					} while (source.TryReadFieldHeader(field));
					continue;
				// Field numbers with no case are kept, not dropped: they are stored on the
				// instance as extension data. This needs the type to implement IExtensible, or the
				// cast throws InvalidCastException.
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_List(), source); }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		// An empty payload never enters the loop, so this line makes sure a non-null object is
		// always returned.
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_List(), source); }
		return instance;
	}
	private static void Write(Cmd.OtherTower_Response instance, global::ProtoBuf.ProtoWriter dest) {
		// Only the exact type is accepted; a subclass instance makes ThrowUnexpectedSubtype throw
		// before any bytes are written.
		if (instance.GetType() != typeof(Cmd.OtherTower_Response)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.OtherTower_Response), instance.GetType());
		}
		// One scratch variable is reused for all four int fields. A field equal to 0 is skipped
		// entirely, so a reader that never sees it leaves that member as its object was
		// constructed.
		int num = default(int);
		num = instance.toweridx;
		if (num != 0) {
			// Worked example: toweridx = 5 gives header byte (1 << 3) | 0 = 0x08 for field 1 with
			// varint wire type, then the value byte 0x05. Under standard protobuf int32 encoding a
			// negative value takes ten bytes.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.enter;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.reset;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.cdtime;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		// Unknown fields kept by an earlier Read are written after all known fields, so data under
		// other field numbers survives a read and write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Each of fields 1 to 4 overwrites its member, so when a field number appears twice in the
	/// stream the later value wins.
	/// </summary>
	private static Cmd.OtherTower_Response Read(Cmd.OtherTower_Response instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_Response(), source); }
					instance.toweridx = source.ReadInt32();
					continue;
				case 2:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_Response(), source); }
					instance.enter = source.ReadInt32();
					continue;
				case 3:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_Response(), source); }
					instance.reset = source.ReadInt32();
					continue;
				case 4:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_Response(), source); }
					instance.cdtime = source.ReadInt32();
					continue;
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_Response(), source); }
					// Same extension-data path as in the list reader, for any field number other
					// than 1 to 4.
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		// An empty sub-message still yields an object holding its constructed values, never null,
		// so the list reader can add it without a check.
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.OtherTower_Response(), source); }
		return instance;
	}
	private static void Write(Cmd.Positon instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(Cmd.Positon)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Positon), instance.GetType());
		}
		// Floats use the Fixed32 wire type, so each coordinate takes four bytes after a header of
		// (1 << 3) | 5 = 0x0D for x or 0x15 for y. The != 0 test skips both 0.0 and -0.0 because
		// they compare equal, while NaN compares unequal to 0 and is written.
		float num = default(float);
		num = instance.x;
		if (num != (float)0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(num, dest);
		}
		num = instance.y;
		if (num != (float)0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// x and y are read as four-byte floats by ReadSingle. A coordinate absent from the stream
	/// stays as constructed, which is how a 0 skipped by Write comes back.
	/// </summary>
	private static Cmd.Positon Read(Cmd.Positon instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Positon(), source); }
					instance.x = source.ReadSingle();
					continue;
				case 2:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Positon(), source); }
					instance.y = source.ReadSingle();
					continue;
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Positon(), source); }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Positon(), source); }
		return instance;
	}
	private static void Write(Cmd.Praise_Request instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(Cmd.Praise_Request)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Praise_Request), instance.GetType());
		}
		// Single-field message: uid is written as field 1 only when it is not 0, so a zero uid
		// produces no bytes apart from any extension data.
		int num = default(int);
		num = instance.uid;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads uid from field 1; any other field number goes to extension data.
	/// </summary>
	private static Cmd.Praise_Request Read(Cmd.Praise_Request instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Praise_Request(), source); }
					instance.uid = source.ReadInt32();
					continue;
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Praise_Request(), source); }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Praise_Request(), source); }
		return instance;
	}
	private static void Write(Cmd.ProGrd_Availablescore instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(Cmd.ProGrd_Availablescore)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ProGrd_Availablescore), instance.GetType());
		}
		// Same pattern as Praise_Request, with availablescore as field 1 and 0 omitted from the
		// output.
		int num = default(int);
		num = instance.availablescore;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// A zero-length payload leaves the loop at once and returns a new object with its constructed
	/// availablescore.
	/// </summary>
	private static Cmd.ProGrd_Availablescore Read(Cmd.ProGrd_Availablescore instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Availablescore(), source); }
					instance.availablescore = source.ReadInt32();
					continue;
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Availablescore(), source); }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Availablescore(), source); }
		return instance;
	}
	private static void Write(Cmd.ProGrd_Request instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(Cmd.ProGrd_Request)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ProGrd_Request), instance.GetType());
		}
		// The three int fields go out first as fields 1 to 3, then the two HeroHPInfo lists as
		// fields 4 and 5, keeping ascending field order.
		int num = default(int);
		num = instance.type;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.templateidx;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.result;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		// A null list and an empty list both write nothing, so a reader cannot tell them apart.
		System.Collections.Generic.List<Cmd.HeroHPInfo> list;
		list = instance.my_hero;
		if (list != null) {
			// The list's enumerator is used directly and disposed in the finally block, even when
			// writing an element throws.
			System.Collections.Generic.List<Cmd.HeroHPInfo>.Enumerator enumerator = list.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					Cmd.HeroHPInfo current = enumerator.Current;
					// Every element gets its own header, (4 << 3) | 2 = 0x22 with the
					// length-delimited wire type. StartSubItem and EndSubItem wrap the element's
					// own Write so its bytes are length-prefixed.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			} finally {
				enumerator.Dispose();
			}
		}
		// enemy_hero follows the same steps under field 5, with header (5 << 3) | 2 = 0x2A per
		// element.
		list = instance.enemy_hero;
		if (list != null) {
			System.Collections.Generic.List<Cmd.HeroHPInfo>.Enumerator enumerator = list.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					Cmd.HeroHPInfo current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			} finally {
				enumerator.Dispose();
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Fields 4 and 5 may each arrive in several separate runs, for example 4, 4, 5, 4. Each run
	/// re-enters its case and fetches the list member from the instance again before reading items.
	/// </summary>
	private static Cmd.ProGrd_Request Read(Cmd.ProGrd_Request instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Request(), source); }
					instance.type = source.ReadInt32();
					continue;
				case 2:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Request(), source); }
					instance.templateidx = source.ReadInt32();
					continue;
				case 3:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Request(), source); }
					instance.result = source.ReadInt32();
					continue;
				case 4: {
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Request(), source); }
					System.Collections.Generic.List<Cmd.HeroHPInfo> my_hero = instance.my_hero;
					if (my_hero == null) { my_hero = new System.Collections.Generic.List<Cmd.HeroHPInfo>(); }
					// Field 4's header has already been consumed when this case runs, so the do
					// loop always reads at least one HeroHPInfo. It continues only while the next
					// header is also field 4.
					int field = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						Cmd.HeroHPInfo item = Read((Cmd.HeroHPInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						my_hero.Add(item);
					} while (source.TryReadFieldHeader(field));
					continue;
				}
				case 5: {
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Request(), source); }
					System.Collections.Generic.List<Cmd.HeroHPInfo> enemy_hero = instance.enemy_hero;
					if (enemy_hero == null) { enemy_hero = new System.Collections.Generic.List<Cmd.HeroHPInfo>(); }
					// Same run-reading loop for field 5, each item read into a fresh object by the
					// HeroHPInfo overload.
					int field = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						Cmd.HeroHPInfo item = Read((Cmd.HeroHPInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						enemy_hero.Add(item);
					} while (source.TryReadFieldHeader(field));
					continue;
				}
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Request(), source); }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Request(), source); }
		return instance;
	}
	private static void Write(Cmd.ProGrd_Response instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(Cmd.ProGrd_Response)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.ProGrd_Response), instance.GetType());
		}
		// Eight int fields are written as fields 1 to 8, each skipped when 0. For example,
		// resetcount = 3 gives header (4 << 3) | 0 = 0x20 and value byte 0x03.
		int num = default(int);
		num = instance.templateidx;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.highestidx;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.score;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.resetcount;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.buyreset;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.updatetime;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.sweeptime;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.type;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		// The two lists use fields 9 and 10. Field 10 with the length-delimited wire type has
		// header (10 << 3) | 2 = 82, still a single varint byte because it is below 128.
		System.Collections.Generic.List<Cmd.HeroHPInfo> list;
		list = instance.my_hero_state;
		if (list != null) {
			System.Collections.Generic.List<Cmd.HeroHPInfo>.Enumerator enumerator = list.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					Cmd.HeroHPInfo current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			} finally {
				enumerator.Dispose();
			}
		}
		list = instance.enemy_hero_state;
		if (list != null) {
			System.Collections.Generic.List<Cmd.HeroHPInfo>.Enumerator enumerator = list.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					Cmd.HeroHPInfo current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			} finally {
				enumerator.Dispose();
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Fields 1 to 8 map one to one onto the ints written by the matching Write. A field number
	/// outside 1 to 10 is kept as extension data.
	/// </summary>
	private static Cmd.ProGrd_Response Read(Cmd.ProGrd_Response instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					instance.templateidx = source.ReadInt32();
					continue;
				case 2:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					instance.highestidx = source.ReadInt32();
					continue;
				case 3:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					instance.score = source.ReadInt32();
					continue;
				case 4:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					instance.resetcount = source.ReadInt32();
					continue;
				case 5:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					instance.buyreset = source.ReadInt32();
					continue;
				case 6:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					instance.updatetime = source.ReadInt32();
					continue;
				case 7:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					instance.sweeptime = source.ReadInt32();
					continue;
				case 8:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					instance.type = source.ReadInt32();
					continue;
				case 9: {
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					System.Collections.Generic.List<Cmd.HeroHPInfo> my_hero_state = instance.my_hero_state;
					if (my_hero_state == null) { my_hero_state = new System.Collections.Generic.List<Cmd.HeroHPInfo>(); }
					// Runs of field 9 are read as consecutive HeroHPInfo sub-messages until a
					// header with another number appears.
					int field = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						Cmd.HeroHPInfo item = Read((Cmd.HeroHPInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						my_hero_state.Add(item);
					} while (source.TryReadFieldHeader(field));
					continue;
				}
				case 10: {
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					System.Collections.Generic.List<Cmd.HeroHPInfo> enemy_hero_state = instance.enemy_hero_state;
					if (enemy_hero_state == null) { enemy_hero_state = new System.Collections.Generic.List<Cmd.HeroHPInfo>(); }
					// Same as field 9, reading enemy-side HeroHPInfo sub-messages while headers
					// stay at field 10.
					int field = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						Cmd.HeroHPInfo item = Read((Cmd.HeroHPInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						enemy_hero_state.Add(item);
					} while (source.TryReadFieldHeader(field));
					continue;
				}
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.ProGrd_Response(), source); }
		return instance;
	}
	private static void Write(Cmd.Ranking_Request instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(Cmd.Ranking_Request)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Ranking_Request), instance.GetType());
		}
		// requesttype is the only known field, written as field 1 with header 0x08 when it is not
		// 0.
		int num = default(int);
		num = instance.requesttype;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads requesttype from field 1. An empty message returns a new object whose requesttype is
	/// as constructed.
	/// </summary>
	private static Cmd.Ranking_Request Read(Cmd.Ranking_Request instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Ranking_Request(), source); }
					instance.requesttype = source.ReadInt32();
					continue;
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Ranking_Request(), source); }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.Ranking_Request(), source); }
		return instance;
	}
	private static void Write(Cmd.RankingData instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(Cmd.RankingData)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.RankingData), instance.GetType());
		}
		// ranking, uid, templateidx and iscontinue take fields 1 to 4, rolename takes field 5 and
		// avatar field 6. They are written in that order.
		int num = default(int);
		num = instance.ranking;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.uid;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.templateidx;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		num = instance.iscontinue;
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		string text = default(string);
		text = instance.rolename;
		// The test reduces to text being neither null nor empty, so both a null and an empty
		// rolename write nothing. For rolename = "abc" the output is header (5 << 3) | 2 = 0x2A,
		// length byte 3, then the three UTF-8 bytes.
		if (((text == null) || !(text == "")) && (text != null)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		num = instance.avatar;
		// avatar is written last among known fields as field 6, header (6 << 3) | 0 = 0x30, and
		// skipped when 0.
		if (num != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Merges fields into instance or a new RankingData. Each int field overwrites its member, and
	/// field 5 is handled as a string.
	/// </summary>
	private static Cmd.RankingData Read(Cmd.RankingData instance, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.RankingData(), source); }
					instance.ranking = source.ReadInt32();
					continue;
				case 2:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.RankingData(), source); }
					instance.uid = source.ReadInt32();
					continue;
				case 3:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.RankingData(), source); }
					instance.templateidx = source.ReadInt32();
					continue;
				case 4:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.RankingData(), source); }
					instance.iscontinue = source.ReadInt32();
					continue;
				case 5:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.RankingData(), source); }
					// rolename is assigned only when ReadString returns non-null, so an existing
					// value is never replaced by null. An empty string read from the wire is still
					// assigned.
					string text = source.ReadString();
					if (text != null) {
						instance.rolename = text;
					}
					continue;
				case 6:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.RankingData(), source); }
					instance.avatar = source.ReadInt32();
					continue;
				default:
					if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.RankingData(), source); }
					source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
					continue;
			}
		}
		// A message with no fields still returns a RankingData, keeping the non-null result every
		// Read here provides.
		if (instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new Cmd.RankingData(), source); }
		return instance;
	}
}

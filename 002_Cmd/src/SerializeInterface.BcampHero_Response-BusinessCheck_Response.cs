/*
 * Converts several Cmd message types to and from the protocol buffers wire format, as private
 * static members of the SerializeInterface type model. Each message type has a Write overload and,
 * for most of them, a Read overload. Write emits the fields that are set and then any retained
 * unknown fields. Read fills a given or newly created instance field by field until the reader
 * reports the end of the message. The list messages call the element overloads for each nested
 * item, so BlessingList relies on the Blessing pair and BossRoleList on the BossRole pair. Zero
 * integers and null or empty strings are left out when writing, and unknown field numbers met
 * while reading are kept on the object as extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using Cmd;
using ProtoBuf;

public sealed partial class SerializeInterface : TypeModel
{
	/// <summary>
	/// Emits the non-zero integer fields in field-number order 1 to 5, then appends any extension
	/// data held by the object.
	/// </summary>
	private static void Write(global::Cmd.BcampHero_Response obj, ProtoWriter dest)
	{
		// The exact-type comparison rejects derived classes, so an instance of a subclass throws
		// instead of being written as this type.
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.BcampHero_Response))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.BcampHero_Response), ((object)obj).GetType());
		}
		int num = obj.isbcamp;
		// Zero is the default and is skipped entirely, so on reading the field keeps the
		// instance's starting value. Example: isbcamp = 1 emits the header byte 0x08 ((1 << 3) | 0
		// for Variant), followed by 0x01.
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			// Under the protocol buffers int32 encoding, a negative value is sign-extended to 64
			// bits as a varint and takes ten bytes.
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		else
		{
		}
		int num2 = obj.herotid;
		if (num2 != 0)
		{
			// Field 2 with the Variant wire type gives the header byte 0x10.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		else
		{
		}
		int num3 = obj.bcamptype;
		if (num3 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		else
		{
		}
		int num4 = obj.bcampindex;
		if (num4 != 0)
		{
			// Example: bcampindex = 300 gives the header 0x20, then the varint bytes 0xAC 0x02
			// (low seven bits first, with the continuation bit set on the first byte).
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		}
		else
		{
		}
		int num5 = obj.bcamptime;
		if (num5 != 0)
		{
			// Field 5 with the Variant wire type gives the header byte 0x28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
		}
		else
		{
		}
		// Writes back unknown fields that an earlier Read stored on this object, so a message
		// passed through this model keeps fields it does not map.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// obj may be null; an instance is created only once the first field header is seen, or at the
	/// end if none is. The same object is returned, or the new one if obj was null.
	/// </summary>
	private static global::Cmd.BcampHero_Response Read(global::Cmd.BcampHero_Response obj, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message, or at the end of the current
		// sub-item when this is called between StartSubItem and EndSubItem, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
				// NoteObject registers the new instance with the reader before its fields are
				// filled in.
				if ((object)obj == null)
				{
					global::Cmd.BcampHero_Response val = new global::Cmd.BcampHero_Response();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				num2 = source.ReadInt32();
				// Each occurrence overwrites the field, so a field repeated in the stream keeps
				// its last value, and an explicit zero on the wire is assigned as well.
				obj.isbcamp = num2;
				continue;
			case 2:
				if ((object)obj == null)
				{
					global::Cmd.BcampHero_Response val2 = new global::Cmd.BcampHero_Response();
					global::ProtoBuf.ProtoReader.NoteObject((object)val2, source);
					obj = val2;
				}
				num2 = source.ReadInt32();
				obj.herotid = num2;
				continue;
			case 3:
				if ((object)obj == null)
				{
					global::Cmd.BcampHero_Response val3 = new global::Cmd.BcampHero_Response();
					global::ProtoBuf.ProtoReader.NoteObject((object)val3, source);
					obj = val3;
				}
				num2 = source.ReadInt32();
				obj.bcamptype = num2;
				continue;
			case 4:
				if ((object)obj == null)
				{
					global::Cmd.BcampHero_Response val4 = new global::Cmd.BcampHero_Response();
					global::ProtoBuf.ProtoReader.NoteObject((object)val4, source);
					obj = val4;
				}
				num2 = source.ReadInt32();
				obj.bcampindex = num2;
				continue;
			case 5:
				if ((object)obj == null)
				{
					global::Cmd.BcampHero_Response val5 = new global::Cmd.BcampHero_Response();
					global::ProtoBuf.ProtoReader.NoteObject((object)val5, source);
					obj = val5;
				}
				num2 = source.ReadInt32();
				obj.bcamptime = num2;
				continue;
			}
			// Any field number outside 1 to 5 reaches this point. The instance is created first
			// because the extension data has to be stored on an object.
			if ((object)obj == null)
			{
				global::Cmd.BcampHero_Response val6 = new global::Cmd.BcampHero_Response();
				global::ProtoBuf.ProtoReader.NoteObject((object)val6, source);
				obj = val6;
			}
			// Consumes the unknown field's payload and keeps it on obj. The payload has to be read
			// here so that the next ReadFieldHeader starts at a header.
			source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		// With obj null on entry and an empty stream, a fresh default instance is still returned,
		// never null.
		if ((object)obj == null)
		{
			global::Cmd.BcampHero_Response val7 = new global::Cmd.BcampHero_Response();
			global::ProtoBuf.ProtoReader.NoteObject((object)val7, source);
			obj = val7;
		}
		return obj;
	}

	/// <summary>
	/// The three string fields are written with the String wire type: a header, a varint byte
	/// length, then the UTF-8 bytes.
	/// </summary>
	private static void Write(global::Cmd.BindingVisitor_Request obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.BindingVisitor_Request))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.BindingVisitor_Request), ((object)obj).GetType());
		}
		string text = obj.deviceid;
		// Null and "" are both omitted, so the reader cannot tell them apart, and after a round
		// trip either one comes back as the instance's initial value.
		if (text == null)
		{
		}
		else if (!(text == ""))
		{
			// Example: deviceid = "abc" emits 0x0A ((1 << 3) | 2), the length 0x03, then the three
			// character bytes.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		else
		{
		}
		string text2 = obj.username;
		if (text2 == null)
		{
		}
		else if (!(text2 == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}
		else
		{
		}
		string text3 = obj.password;
		if (text3 == null)
		{
		}
		else if (!(text3 == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(text3, dest);
		}
		else
		{
		}
		// Unknown fields go last, after fields 1 to 3.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Follows the same lazy-creation loop as the integer readers, but reads strings.
	/// </summary>
	private static global::Cmd.BindingVisitor_Request Read(global::Cmd.BindingVisitor_Request obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			string text;
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					global::Cmd.BindingVisitor_Request val = new global::Cmd.BindingVisitor_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				text = source.ReadString();
				// Assigns only a non-null result, so the field otherwise keeps its previous value.
				if (text != null)
				{
					obj.deviceid = text;
				}
				continue;
			case 2:
				if ((object)obj == null)
				{
					global::Cmd.BindingVisitor_Request val2 = new global::Cmd.BindingVisitor_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val2, source);
					obj = val2;
				}
				text = source.ReadString();
				if (text != null)
				{
					obj.username = text;
				}
				continue;
			case 3:
				if ((object)obj == null)
				{
					global::Cmd.BindingVisitor_Request val3 = new global::Cmd.BindingVisitor_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val3, source);
					obj = val3;
				}
				text = source.ReadString();
				if (text != null)
				{
					obj.password = text;
				}
				continue;
			}
			if ((object)obj == null)
			{
				global::Cmd.BindingVisitor_Request val4 = new global::Cmd.BindingVisitor_Request();
				global::ProtoBuf.ProtoReader.NoteObject((object)val4, source);
				obj = val4;
			}
			source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		if ((object)obj == null)
		{
			global::Cmd.BindingVisitor_Request val5 = new global::Cmd.BindingVisitor_Request();
			global::ProtoBuf.ProtoReader.NoteObject((object)val5, source);
			obj = val5;
		}
		return obj;
	}

	/// <summary>
	/// Uses the same scheme as the other integer messages. The BlessingList writer also calls this
	/// overload for each list element, inside a sub-item.
	/// </summary>
	private static void Write(global::Cmd.Blessing obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.Blessing))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Blessing), ((object)obj).GetType());
		}
		int num = obj.templateidx;
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		else
		{
		}
		int num2 = obj.count;
		if (num2 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		else
		{
		}
		int num3 = obj.total;
		if (num3 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		else
		{
		}
		// timestamp is an int like the other fields, so it is encoded as an ordinary varint and is
		// skipped when zero.
		int num4 = obj.timestamp;
		if (num4 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		}
		else
		{
		}
		int num5 = obj.paycount;
		if (num5 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
		}
		else
		{
		}
		// Inside a sub-item, these bytes count toward the element's length prefix.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// BlessingList calls this with obj null for every element, so in that use an instance is
	/// always created here, even for an element with no fields.
	/// </summary>
	private static global::Cmd.Blessing Read(global::Cmd.Blessing obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					global::Cmd.Blessing val = new global::Cmd.Blessing();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				num2 = source.ReadInt32();
				obj.templateidx = num2;
				continue;
			case 2:
				if ((object)obj == null)
				{
					global::Cmd.Blessing val2 = new global::Cmd.Blessing();
					global::ProtoBuf.ProtoReader.NoteObject((object)val2, source);
					obj = val2;
				}
				num2 = source.ReadInt32();
				obj.count = num2;
				continue;
			case 3:
				if ((object)obj == null)
				{
					global::Cmd.Blessing val3 = new global::Cmd.Blessing();
					global::ProtoBuf.ProtoReader.NoteObject((object)val3, source);
					obj = val3;
				}
				num2 = source.ReadInt32();
				obj.total = num2;
				continue;
			case 4:
				if ((object)obj == null)
				{
					global::Cmd.Blessing val4 = new global::Cmd.Blessing();
					global::ProtoBuf.ProtoReader.NoteObject((object)val4, source);
					obj = val4;
				}
				num2 = source.ReadInt32();
				obj.timestamp = num2;
				continue;
			case 5:
				if ((object)obj == null)
				{
					global::Cmd.Blessing val5 = new global::Cmd.Blessing();
					global::ProtoBuf.ProtoReader.NoteObject((object)val5, source);
					obj = val5;
				}
				num2 = source.ReadInt32();
				obj.paycount = num2;
				continue;
			}
			if ((object)obj == null)
			{
				global::Cmd.Blessing val6 = new global::Cmd.Blessing();
				global::ProtoBuf.ProtoReader.NoteObject((object)val6, source);
				obj = val6;
			}
			source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		// An empty element therefore still gives a Blessing instance to add to the list.
		if ((object)obj == null)
		{
			global::Cmd.Blessing val7 = new global::Cmd.Blessing();
			global::ProtoBuf.ProtoReader.NoteObject((object)val7, source);
			obj = val7;
		}
		return obj;
	}

	/// <summary>
	/// Writes fields 1 to 4, skipping any that are zero.
	/// </summary>
	private static void Write(global::Cmd.Blessing_Request obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.Blessing_Request))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Blessing_Request), ((object)obj).GetType());
		}
		int num = obj.templateidx;
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		else
		{
		}
		int num2 = obj.subclassidx;
		if (num2 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		else
		{
		}
		int num3 = obj.ischeck;
		if (num3 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		else
		{
		}
		int num4 = obj.ispay;
		if (num4 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		}
		else
		{
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Assigns each known field as it is met, in whatever order the fields arrive on the wire.
	/// </summary>
	private static global::Cmd.Blessing_Request Read(global::Cmd.Blessing_Request obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					global::Cmd.Blessing_Request val = new global::Cmd.Blessing_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				num2 = source.ReadInt32();
				obj.templateidx = num2;
				continue;
			case 2:
				if ((object)obj == null)
				{
					global::Cmd.Blessing_Request val2 = new global::Cmd.Blessing_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val2, source);
					obj = val2;
				}
				num2 = source.ReadInt32();
				obj.subclassidx = num2;
				continue;
			case 3:
				if ((object)obj == null)
				{
					global::Cmd.Blessing_Request val3 = new global::Cmd.Blessing_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val3, source);
					obj = val3;
				}
				num2 = source.ReadInt32();
				obj.ischeck = num2;
				continue;
			case 4:
				if ((object)obj == null)
				{
					global::Cmd.Blessing_Request val4 = new global::Cmd.Blessing_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val4, source);
					obj = val4;
				}
				num2 = source.ReadInt32();
				obj.ispay = num2;
				continue;
			}
			// Unknown field numbers are stored on the instance rather than skipped.
			if ((object)obj == null)
			{
				global::Cmd.Blessing_Request val5 = new global::Cmd.Blessing_Request();
				global::ProtoBuf.ProtoReader.NoteObject((object)val5, source);
				obj = val5;
			}
			source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		if ((object)obj == null)
		{
			global::Cmd.Blessing_Request val6 = new global::Cmd.Blessing_Request();
			global::ProtoBuf.ProtoReader.NoteObject((object)val6, source);
			obj = val6;
		}
		return obj;
	}

	/// <summary>
	/// Writes a repeated message field as separate entries, each under field 1.
	/// </summary>
	private static void Write(global::Cmd.BlessingList obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.BlessingList))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.BlessingList), ((object)obj).GetType());
		}
		List<global::Cmd.Blessing> list = obj.list;
		// A null list writes no field 1 at all, giving the same bytes as an empty list.
		if (list == null)
		{
		}
		else
		{
			List<global::Cmd.Blessing>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					global::Cmd.Blessing current = enumerator.Current;
					// Each element gets its own header with the String (length-delimited) wire
					// type, header byte 0x0A. This is the unpacked form that repeated messages
					// use.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					// StartSubItem and EndSubItem bracket the nested bytes so the writer can
					// prefix them with their length. The token from StartSubItem must be passed to
					// the matching EndSubItem, and the brackets must not overlap.
					SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem((object)current, dest);
					// Overload resolution on the static type of current selects the Blessing
					// writer.
					Write(current, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(val, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Collects the repeated field 1 into Blessing elements. Any other field is kept as extension
	/// data.
	/// </summary>
	private static global::Cmd.BlessingList Read(global::Cmd.BlessingList obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if ((object)obj == null)
				{
					global::Cmd.BlessingList val = new global::Cmd.BlessingList();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				// Elements are added to the list object taken from obj.list.
				List<global::Cmd.Blessing> list = obj.list;
				if (list == null)
				{
					list = new List<global::Cmd.Blessing>();
				}
				// Remembers the field number so the loop below continues only while the following
				// headers have this same number.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<global::Cmd.Blessing> obj2 = list;
					// Reads the element's length prefix and limits the reader to it, so the nested
					// Read stops at the element's end instead of running into the parent's fields.
					SubItemToken val2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the element reader create a new Blessing for each
					// element.
					global::Cmd.Blessing val3 = Read((global::Cmd.Blessing)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(val2, source);
					// TryReadFieldHeader consumes the next header only if it has this field
					// number, and otherwise leaves it for the outer loop. Example: fields 1, 1, 7,
					// 1 are handled as follows: the first two are read in this do-while, field 7
					// goes to extension data, and the last 1 enters this branch again.
					obj2.Add(val3);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				// Non-list fields reach here and are kept as extension data.
				if ((object)obj == null)
				{
					global::Cmd.BlessingList val4 = new global::Cmd.BlessingList();
					global::ProtoBuf.ProtoReader.NoteObject((object)val4, source);
					obj = val4;
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
		}
		if ((object)obj == null)
		{
			global::Cmd.BlessingList val5 = new global::Cmd.BlessingList();
			global::ProtoBuf.ProtoReader.NoteObject((object)val5, source);
			obj = val5;
		}
		return obj;
	}

	/// <summary>
	/// Writes two integer fields, omitting zeros.
	/// </summary>
	private static void Write(global::Cmd.BossResult_Request obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.BossResult_Request))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.BossResult_Request), ((object)obj).GetType());
		}
		int num = obj.templateidx;
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		else
		{
		}
		int num2 = obj.totaldamage;
		if (num2 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		else
		{
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// totaldamage is read as a varint int32, so a value written as ten bytes sign-extended comes
	/// back as the same negative number.
	/// </summary>
	private static global::Cmd.BossResult_Request Read(global::Cmd.BossResult_Request obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					global::Cmd.BossResult_Request val = new global::Cmd.BossResult_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				num2 = source.ReadInt32();
				obj.templateidx = num2;
				continue;
			case 2:
				if ((object)obj == null)
				{
					global::Cmd.BossResult_Request val2 = new global::Cmd.BossResult_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val2, source);
					obj = val2;
				}
				num2 = source.ReadInt32();
				obj.totaldamage = num2;
				continue;
			}
			if ((object)obj == null)
			{
				global::Cmd.BossResult_Request val3 = new global::Cmd.BossResult_Request();
				global::ProtoBuf.ProtoReader.NoteObject((object)val3, source);
				obj = val3;
			}
			source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		if ((object)obj == null)
		{
			global::Cmd.BossResult_Request val4 = new global::Cmd.BossResult_Request();
			global::ProtoBuf.ProtoReader.NoteObject((object)val4, source);
			obj = val4;
		}
		return obj;
	}

	/// <summary>
	/// Mixes integer fields 1, 2, 3 and 5 with the string field 4, writing them in field-number
	/// order.
	/// </summary>
	private static void Write(global::Cmd.BossRole obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.BossRole))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.BossRole), ((object)obj).GetType());
		}
		int num = obj.index;
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		else
		{
		}
		int num2 = obj.uid;
		if (num2 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		else
		{
		}
		int num3 = obj.totaldamage;
		if (num3 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		else
		{
		}
		// rolename is skipped when null or empty, in the same way as the zero integers.
		string text = obj.rolename;
		if (text == null)
		{
		}
		else if (!(text == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		else
		{
		}
		int num4 = obj.avatar;
		if (num4 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		}
		else
		{
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Used by BossRoleList for each element, with obj null. It can also be called with an existing
	/// instance to merge fields into it.
	/// </summary>
	private static global::Cmd.BossRole Read(global::Cmd.BossRole obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
				if ((object)obj == null)
				{
					global::Cmd.BossRole val = new global::Cmd.BossRole();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				num2 = source.ReadInt32();
				obj.index = num2;
				continue;
			case 2:
				if ((object)obj == null)
				{
					global::Cmd.BossRole val2 = new global::Cmd.BossRole();
					global::ProtoBuf.ProtoReader.NoteObject((object)val2, source);
					obj = val2;
				}
				num2 = source.ReadInt32();
				obj.uid = num2;
				continue;
			case 3:
				if ((object)obj == null)
				{
					global::Cmd.BossRole val3 = new global::Cmd.BossRole();
					global::ProtoBuf.ProtoReader.NoteObject((object)val3, source);
					obj = val3;
				}
				num2 = source.ReadInt32();
				obj.totaldamage = num2;
				continue;
			// The braces give text its own scope inside this case.
			case 4:
			{
				if ((object)obj == null)
				{
					global::Cmd.BossRole val4 = new global::Cmd.BossRole();
					global::ProtoBuf.ProtoReader.NoteObject((object)val4, source);
					obj = val4;
				}
				string text = source.ReadString();
				if (text != null)
				{
					obj.rolename = text;
				}
				continue;
			}
			case 5:
				if ((object)obj == null)
				{
					global::Cmd.BossRole val5 = new global::Cmd.BossRole();
					global::ProtoBuf.ProtoReader.NoteObject((object)val5, source);
					obj = val5;
				}
				num2 = source.ReadInt32();
				obj.avatar = num2;
				continue;
			}
			if ((object)obj == null)
			{
				global::Cmd.BossRole val6 = new global::Cmd.BossRole();
				global::ProtoBuf.ProtoReader.NoteObject((object)val6, source);
				obj = val6;
			}
			source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		if ((object)obj == null)
		{
			global::Cmd.BossRole val7 = new global::Cmd.BossRole();
			global::ProtoBuf.ProtoReader.NoteObject((object)val7, source);
			obj = val7;
		}
		return obj;
	}

	/// <summary>
	/// Follows the same pattern as the BlessingList writer, with BossRole elements under field 1.
	/// </summary>
	private static void Write(global::Cmd.BossRoleList obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.BossRoleList))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.BossRoleList), ((object)obj).GetType());
		}
		List<global::Cmd.BossRole> list = obj.list;
		if (list == null)
		{
		}
		else
		{
			List<global::Cmd.BossRole>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					global::Cmd.BossRole current = enumerator.Current;
					// Each BossRole is written as a length-delimited entry with the header byte
					// 0x0A.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem((object)current, dest);
					Write(current, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(val, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads runs of field 1 in one pass, with each element bounded by its own sub-item.
	/// </summary>
	private static global::Cmd.BossRoleList Read(global::Cmd.BossRoleList obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if ((object)obj == null)
				{
					global::Cmd.BossRoleList val = new global::Cmd.BossRoleList();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				List<global::Cmd.BossRole> list = obj.list;
				if (list == null)
				{
					list = new List<global::Cmd.BossRole>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<global::Cmd.BossRole> obj2 = list;
					SubItemToken val2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Each element is read into a new BossRole instance within the bounds that
					// StartSubItem set.
					global::Cmd.BossRole val3 = Read((global::Cmd.BossRole)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(val2, source);
					obj2.Add(val3);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				if ((object)obj == null)
				{
					global::Cmd.BossRoleList val4 = new global::Cmd.BossRoleList();
					global::ProtoBuf.ProtoReader.NoteObject((object)val4, source);
					obj = val4;
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
			}
		}
		if ((object)obj == null)
		{
			global::Cmd.BossRoleList val5 = new global::Cmd.BossRoleList();
			global::ProtoBuf.ProtoReader.NoteObject((object)val5, source);
			obj = val5;
		}
		return obj;
	}

	/// <summary>
	/// Writes the single string field order, or nothing at all if it is null or empty.
	/// </summary>
	private static void Write(global::Cmd.BusinessCheck_Request obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.BusinessCheck_Request))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.BusinessCheck_Request), ((object)obj).GetType());
		}
		string text = obj.order;
		if (text == null)
		{
		}
		else if (!(text == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		else
		{
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// The test is the reverse of the other readers: every field other than 1 is stored as
	/// extension data and the loop moves on.
	/// </summary>
	private static global::Cmd.BusinessCheck_Request Read(global::Cmd.BusinessCheck_Request obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if ((object)obj == null)
				{
					global::Cmd.BusinessCheck_Request val = new global::Cmd.BusinessCheck_Request();
					global::ProtoBuf.ProtoReader.NoteObject((object)val, source);
					obj = val;
				}
				source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				continue;
			}
			if ((object)obj == null)
			{
				global::Cmd.BusinessCheck_Request val2 = new global::Cmd.BusinessCheck_Request();
				global::ProtoBuf.ProtoReader.NoteObject((object)val2, source);
				obj = val2;
			}
			// If order appears more than once, the last non-null value wins.
			string text = source.ReadString();
			if (text != null)
			{
				obj.order = text;
			}
		}
		if ((object)obj == null)
		{
			global::Cmd.BusinessCheck_Request val3 = new global::Cmd.BusinessCheck_Request();
			global::ProtoBuf.ProtoReader.NoteObject((object)val3, source);
			obj = val3;
		}
		return obj;
	}

	/// <summary>
	/// Writes four scalar integers and then the repeated integer field 5.
	/// </summary>
	private static void Write(global::Cmd.BusinessCheck_Response obj, ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Cmd.BusinessCheck_Response))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.BusinessCheck_Response), ((object)obj).GetType());
		}
		int num = obj.token;
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		else
		{
		}
		int num2 = obj.tokennum;
		if (num2 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		else
		{
		}
		int num3 = obj.viplevel;
		if (num3 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		else
		{
		}
		int num4 = obj.vipexp;
		if (num4 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		}
		else
		{
		}
		// Elements are written unpacked, each under its own field-5 header, and zero elements are
		// not skipped. Example: [3, 0] emits 0x28 0x03 0x28 0x00. A null list emits no field 5.
		List<int> list = obj.product_idx_list;
		if (list == null)
		{
		}
		else
		{
			List<int>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		// Extension data follows field 5.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
	}
}

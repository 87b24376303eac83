/*
 * Converts a group of game message types to and from the protobuf wire format, using a static
 * Write and Read overload for each type on a partial TypeModel subclass. Each Write rejects
 * subclasses, emits every non-default field under its field number and wire type, and then appends
 * unknown fields kept from earlier reads. Each Read loops over field headers until its message
 * ends, creates the target object only when needed, registers it with the reader, and stores
 * unrecognized fields as extension data. Messages that hold lists nest each item as a
 * length-delimited sub-message by calling the item type's overload between StartSubItem and
 * EndSubItem, so field numbers in each Write must match the cases in the paired Read.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ProtoBuf.Meta;
using System.Reflection.Emit;

public sealed partial class SerializeInterface : ProtoBuf.Meta.TypeModel
{

  /// <summary>
  /// Writes a RoleUid_Request as its single field 1. For example, uid 300 produces the header byte
  /// 0x08, which is (1 &lt;&lt; 3) | 0 for Variant, followed by the varint bytes 0xAC 0x02. A uid
  /// of 0 writes nothing for the field. The caller must pass a non-null object whose exact type is
  /// RoleUid_Request.
  /// </summary>
  private static void Write(Cmd.RoleUid_Request obj, ProtoBuf.ProtoWriter dest)
  {
    // Derived types are rejected because only the fields listed below would be written, and
    // anything a subclass adds would be lost without notice.
    if ((object) obj.GetType() != typeof (Cmd.RoleUid_Request))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Cmd.RoleUid_Request), obj.GetType());
    int uid = obj.uid;
    // Zero is the protobuf default, so it is left off the wire, and a reader that never sees field
    // 1 keeps whatever value a new object holds. Negative uids are still written, and as Int32
    // varints each one takes ten bytes.
    switch (uid)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        break;
    }
    // Writes fields that an earlier Read stored as extension data because their numbers were
    // unknown, so those fields survive a read, modify and write round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads a RoleUid_Request from the current message or sub-message. Passing null builds a new
  /// object. Passing an existing object merges into it, overwriting only the fields present on the
  /// wire. The result is never null.
  /// </summary>
  private static Cmd.RoleUid_Request Read(Cmd.RoleUid_Request obj, ProtoBuf.ProtoReader source)
  {
    int field;
    // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which ends
    // the loop. Any positive value is the number of the next field.
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          // The object is created when the first field arrives and is passed to NoteObject, which
          // registers it with the reader's object tracking before any value is stored in it.
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.RoleUid_Request()), source);
          // If field 1 appears more than once, each read overwrites the last, so the final value
          // on the wire wins.
          int uid = source.ReadInt32();
          obj.uid = uid;
          continue;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.RoleUid_Request()), source);
          // Field numbers this code does not handle are copied into the object's extension data
          // instead of being skipped, so a later Write can emit them again.
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    // An empty message has no headers, so without this step the method would return null. This
    // step gives a non-null object even for zero-length input.
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.RoleUid_Request()), source);
    return obj;
  }

  /// <summary>
  /// Writes a Sign as up to three Variant fields in a fixed order: templateidx as field 1, state as
  /// field 2 and total as field 3. For example, templateidx 5, state 0 and total 2 produce 0x08
  /// 0x05 0x18 0x02, with state left out because it is zero.
  /// </summary>
  private static void Write(Cmd.Sign obj, ProtoBuf.ProtoWriter dest)
  {
    if ((object) obj.GetType() != typeof (Cmd.Sign))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Cmd.Sign), obj.GetType());
    int templateidx = obj.templateidx;
    switch (templateidx)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(templateidx, dest);
        break;
    }
    // Each field is checked on its own. Leaving one out does not change how the later fields are
    // read, because every value carries its own header.
    int state = obj.state;
    switch (state)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(state, dest);
        break;
    }
    int total = obj.total;
    switch (total)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(total, dest);
        break;
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads a Sign field by field. Fields may arrive in any order, and each case sets only its own
  /// member, so when merging, an absent field leaves the existing member unchanged.
  /// </summary>
  private static Cmd.Sign Read(Cmd.Sign obj, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Sign()), source);
          // ReadInt32 decodes the varint back to a signed value, including the ten-byte form that
          // Write produces for negative numbers.
          int templateidx = source.ReadInt32();
          obj.templateidx = templateidx;
          continue;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Sign()), source);
          int state = source.ReadInt32();
          obj.state = state;
          continue;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Sign()), source);
          int total = source.ReadInt32();
          obj.total = total;
          continue;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Sign()), source);
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Sign()), source);
    return obj;
  }

  /// <summary>
  /// Writes a SignList as each Sign in list under repeated field 1, then index as field 2 and
  /// refreshtime as field 3, then extension data. A null list and an empty list both write nothing
  /// for field 1, so a reader cannot tell them apart.
  /// </summary>
  private static void Write(Cmd.SignList obj, ProtoBuf.ProtoWriter dest)
  {
    if ((object) obj.GetType() != typeof (Cmd.SignList))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Cmd.SignList), obj.GetType());
    List<Cmd.Sign> list = obj.list;
    if (list != null)
    {
      IEnumerator<Cmd.Sign> enumerator = ((IEnumerable<Cmd.Sign>) list).GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          Cmd.Sign item = enumerator.Current;
          // Each item gets its own header with the String wire type, which marks a
          // length-delimited value. For field 1 that header is the byte 0x0A.
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
          // StartSubItem opens a length-delimited frame for the item, the nested Write fills it,
          // and EndSubItem closes it and fixes the length. The token pairs the two calls, so they
          // must stay balanced around exactly one nested Write.
          SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) item, dest);
          // Overload resolution picks Write(Cmd.Sign) from the static type of item, so the nested
          // bytes follow the Sign layout above.
          SerializeInterface.Write(item, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        // Disposes the enumerator the same way a foreach would, even if a nested Write throws.
        if (enumerator != null)
          ((IDisposable) enumerator).Dispose();
      }
    }
    int index = obj.index;
    switch (index)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(index, dest);
        break;
    }
    int refreshtime = obj.refreshtime;
    switch (refreshtime)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(refreshtime, dest);
        break;
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads a SignList. Field 1 entries are decoded as nested Sign messages, while fields 2 and 3
  /// are plain ints that overwrite on repeat.
  /// </summary>
  private static Cmd.SignList Read(Cmd.SignList obj, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SignList()), source);
          List<Cmd.Sign> list = obj.list;
          if (list == null)
            list = new List<Cmd.Sign>();
          // Saves the current field number so the do/while can keep reading items while the next
          // header repeats it. Three consecutive field 1 entries run the loop body three times
          // before control returns to the outer switch. If another field comes between repeated
          // entries, this case is entered again later.
          int fieldNumber = source.FieldNumber;
          do
          {
            // StartSubItem reads the length prefix and limits the reader to that many bytes. This
            // makes the nested Read's header loop stop at the end of the item rather than at the
            // end of the whole message.
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // Passing null makes the nested Read build a new Sign for each entry, so entries never
            // share an instance.
            Cmd.Sign item = SerializeInterface.Read((Cmd.Sign) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            list.Add(item);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SignList()), source);
          int index = source.ReadInt32();
          obj.index = index;
          continue;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SignList()), source);
          int refreshtime = source.ReadInt32();
          obj.refreshtime = refreshtime;
          continue;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SignList()), source);
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SignList()), source);
    return obj;
  }

  /// <summary>
  /// Writes a SimpleRole as nine fields numbered 1 to 9. Eight are ints written as Variants, and
  /// rolename is written as a length-prefixed string at field 4. Each number here must match a case
  /// in the paired Read, or that value ends up in extension data on the other side.
  /// </summary>
  private static void Write(Cmd.SimpleRole obj, ProtoBuf.ProtoWriter dest)
  {
    if ((object) obj.GetType() != typeof (Cmd.SimpleRole))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Cmd.SimpleRole), obj.GetType());
    int uid = obj.uid;
    switch (uid)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        break;
    }
    int level = obj.level;
    switch (level)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(level, dest);
        break;
    }
    int figureidx = obj.figureidx;
    switch (figureidx)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(figureidx, dest);
        break;
    }
    string rolename = obj.rolename;
    // Both null and the empty string are skipped, so an empty name is never sent, and after a
    // round trip the reader keeps the string a new SimpleRole starts with. For example, rolename
    // "ab" writes 0x22, which is (4 << 3) | 2, then the length 0x02, then the two characters.
    if (rolename != null && rolename != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(rolename, dest);
    }
    int toweridx = obj.toweridx;
    switch (toweridx)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(toweridx, dest);
        break;
    }
    int ftcapacity = obj.ftcapacity;
    switch (ftcapacity)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(ftcapacity, dest);
        break;
    }
    int getenergyts = obj.getenergyts;
    switch (getenergyts)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(getenergyts, dest);
        break;
    }
    int avatar = obj.avatar;
    switch (avatar)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(avatar, dest);
        break;
    }
    // Field 9 carries last_active_time as a 32-bit Variant, just like the other ints.
    int lastActiveTime = obj.last_active_time;
    switch (lastActiveTime)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(lastActiveTime, dest);
        break;
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads a SimpleRole. Each of the nine known field numbers maps to one member, and any other
  /// number goes to extension data.
  /// </summary>
  private static Cmd.SimpleRole Read(Cmd.SimpleRole obj, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          int uid = source.ReadInt32();
          obj.uid = uid;
          continue;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          int level = source.ReadInt32();
          obj.level = level;
          continue;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          int figureidx = source.ReadInt32();
          obj.figureidx = figureidx;
          continue;
        case 4:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          // ReadString decodes the length-prefixed string. Only a non-null result replaces the
          // member, so a member already set on a merged object is kept otherwise.
          string rolename = source.ReadString();
          if (rolename != null)
            obj.rolename = rolename;
          continue;
        case 5:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          int toweridx = source.ReadInt32();
          obj.toweridx = toweridx;
          continue;
        case 6:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          int ftcapacity = source.ReadInt32();
          obj.ftcapacity = ftcapacity;
          continue;
        case 7:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          int getenergyts = source.ReadInt32();
          obj.getenergyts = getenergyts;
          continue;
        case 8:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          int avatar = source.ReadInt32();
          obj.avatar = avatar;
          continue;
        case 9:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          int lastActiveTime = source.ReadInt32();
          obj.last_active_time = lastActiveTime;
          continue;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole()), source);
    return obj;
  }

  /// <summary>
  /// Writes a SimpleRole_List as repeated field 1 of nested SimpleRole messages, then extension
  /// data. The type has no scalar fields, so a null or empty list writes only the extension bytes,
  /// if any.
  /// </summary>
  private static void Write(Cmd.SimpleRole_List obj, ProtoBuf.ProtoWriter dest)
  {
    if ((object) obj.GetType() != typeof (Cmd.SimpleRole_List))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Cmd.SimpleRole_List), obj.GetType());
    List<Cmd.SimpleRole> list = obj.list;
    if (list != null)
    {
      IEnumerator<Cmd.SimpleRole> enumerator = ((IEnumerable<Cmd.SimpleRole>) list).GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          Cmd.SimpleRole item = enumerator.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
          SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) item, dest);
          SerializeInterface.Write(item, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        if (enumerator != null)
          ((IDisposable) enumerator).Dispose();
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads a SimpleRole_List. Every field 1 entry is decoded as a nested SimpleRole, and all other
  /// numbers go to extension data.
  /// </summary>
  private static Cmd.SimpleRole_List Read(Cmd.SimpleRole_List obj, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole_List()), source);
          List<Cmd.SimpleRole> list = obj.list;
          if (list == null)
            list = new List<Cmd.SimpleRole>();
          // Uses the same consecutive-run loop as SignList. It stays on field 1 for as long as the
          // following headers repeat that number.
          int fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // Each entry is decoded by the SimpleRole overload inside its own length-bounded
            // frame. Unknown fields within an entry therefore go to that entry's extension data,
            // not to the list's.
            Cmd.SimpleRole item = SerializeInterface.Read((Cmd.SimpleRole) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            list.Add(item);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole_List()), source);
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRole_List()), source);
    return obj;
  }

  /// <summary>
  /// Writes a SimpleRoleInfo as seven ints in Variant form and rolename as raw bytes at field 5.
  /// The numbering differs from SimpleRole, where rolename is field 4 and is a string, so the two
  /// types cannot be read in place of each other.
  /// </summary>
  private static void Write(Cmd.SimpleRoleInfo obj, ProtoBuf.ProtoWriter dest)
  {
    if ((object) obj.GetType() != typeof (Cmd.SimpleRoleInfo))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Cmd.SimpleRoleInfo), obj.GetType());
    int uid = obj.uid;
    switch (uid)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        break;
    }
    int mclevel = obj.mclevel;
    switch (mclevel)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(mclevel, dest);
        break;
    }
    int viplevel = obj.viplevel;
    switch (viplevel)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(viplevel, dest);
        break;
    }
    int figureidx = obj.figureidx;
    switch (figureidx)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(figureidx, dest);
        break;
    }
    byte[] rolename = obj.rolename;
    // Unlike the string case, only null is skipped here. A zero-length array is still sent as the
    // header 0x2A, which is (5 << 3) | 2, followed by the length byte 0x00.
    if (rolename != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteBytes(rolename, dest);
    }
    int ftcapacity = obj.ftcapacity;
    switch (ftcapacity)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(ftcapacity, dest);
        break;
    }
    int skillidx = obj.skillidx;
    switch (skillidx)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(skillidx, dest);
        break;
    }
    int skilllv = obj.skilllv;
    switch (skilllv)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(skilllv, dest);
        break;
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads a SimpleRoleInfo. Ints overwrite on repeat, while rolename bytes are handled by
  /// AppendBytes as shown in case 5.
  /// </summary>
  private static Cmd.SimpleRoleInfo Read(Cmd.SimpleRoleInfo obj, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          int uid = source.ReadInt32();
          obj.uid = uid;
          continue;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          int mclevel = source.ReadInt32();
          obj.mclevel = mclevel;
          continue;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          int viplevel = source.ReadInt32();
          obj.viplevel = viplevel;
          continue;
        case 4:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          int figureidx = source.ReadInt32();
          obj.figureidx = figureidx;
          continue;
        case 5:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          // AppendBytes receives the current array and extends it with the new bytes. If field 5
          // appears more than once, or the object being merged already has a rolename, the byte
          // runs are joined rather than replaced.
          byte[] rolename = ProtoBuf.ProtoReader.AppendBytes(obj.rolename, source);
          if (rolename != null)
            obj.rolename = rolename;
          continue;
        case 6:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          int ftcapacity = source.ReadInt32();
          obj.ftcapacity = ftcapacity;
          continue;
        case 7:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          int skillidx = source.ReadInt32();
          obj.skillidx = skillidx;
          continue;
        case 8:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          int skilllv = source.ReadInt32();
          obj.skilllv = skilllv;
          continue;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.SimpleRoleInfo()), source);
    return obj;
  }

  /// <summary>
  /// Writes a Skill_Request as uid, skillIdx and targetUid in fields 1 to 3. This matches the first
  /// three fields of Skill_Response, so request bytes parse as a response with no field 4 entries.
  /// In the other direction, a request reader puts response targets into extension data.
  /// </summary>
  private static void Write(Cmd.Skill_Request obj, ProtoBuf.ProtoWriter dest)
  {
    if ((object) obj.GetType() != typeof (Cmd.Skill_Request))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Cmd.Skill_Request), obj.GetType());
    int uid = obj.uid;
    switch (uid)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        break;
    }
    int skillIdx = obj.skillIdx;
    switch (skillIdx)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(skillIdx, dest);
        break;
    }
    int targetUid = obj.targetUid;
    switch (targetUid)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(targetUid, dest);
        break;
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads a Skill_Request. Each of the three known fields overwrites its member, and any other
  /// number is kept as extension data.
  /// </summary>
  private static Cmd.Skill_Request Read(Cmd.Skill_Request obj, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Request()), source);
          int uid = source.ReadInt32();
          obj.uid = uid;
          continue;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Request()), source);
          int skillIdx = source.ReadInt32();
          obj.skillIdx = skillIdx;
          continue;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Request()), source);
          int targetUid = source.ReadInt32();
          obj.targetUid = targetUid;
          continue;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Request()), source);
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Request()), source);
    return obj;
  }

  /// <summary>
  /// Writes a Skill_Response as three Variant ints in fields 1 to 3, then each Target in list as a
  /// repeated nested field 4, then extension data. The targets come after the scalars here, but the
  /// reader accepts fields in any order.
  /// </summary>
  private static void Write(Cmd.Skill_Response obj, ProtoBuf.ProtoWriter dest)
  {
    if ((object) obj.GetType() != typeof (Cmd.Skill_Response))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Cmd.Skill_Response), obj.GetType());
    int uid = obj.uid;
    switch (uid)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        break;
    }
    int skillIdx = obj.skillIdx;
    switch (skillIdx)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(skillIdx, dest);
        break;
    }
    int targetUid = obj.targetUid;
    switch (targetUid)
    {
      case 0:
        break;
      default:
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(targetUid, dest);
        break;
    }
    List<Cmd.Skill_Response.Target> list = obj.list;
    if (list != null)
    {
      IEnumerator<Cmd.Skill_Response.Target> enumerator = ((IEnumerable<Cmd.Skill_Response.Target>) list).GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          Cmd.Skill_Response.Target item = enumerator.Current;
          // Each target gets its own header byte 0x22, which is (4 << 3) | 2, so a response with
          // three targets carries three such headers, each followed by its own length.
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
          SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) item, dest);
          // The Target overload of Write is chosen from the static type Cmd.Skill_Response.Target
          // and writes that item's fields inside the frame.
          SerializeInterface.Write(item, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        if (enumerator != null)
          ((IDisposable) enumerator).Dispose();
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads a Skill_Response. Fields 1 to 3 are ints that overwrite on repeat, and field 4 entries
  /// are decoded as nested Target messages.
  /// </summary>
  private static Cmd.Skill_Response Read(Cmd.Skill_Response obj, ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Response()), source);
          int uid = source.ReadInt32();
          obj.uid = uid;
          continue;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Response()), source);
          int skillIdx = source.ReadInt32();
          obj.skillIdx = skillIdx;
          continue;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Response()), source);
          int targetUid = source.ReadInt32();
          obj.targetUid = targetUid;
          continue;
        case 4:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Response()), source);
          List<Cmd.Skill_Response.Target> list = obj.list;
          if (list == null)
            list = new List<Cmd.Skill_Response.Target>();
          // Saves field 4 so that consecutive target entries are read in one pass of the do/while,
          // the same way as in SignList.
          int fieldNumber = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // Each target is read into a new instance through the Target overload of Read, limited
            // to the sub-item frame opened just above.
            Cmd.Skill_Response.Target item = SerializeInterface.Read((Cmd.Skill_Response.Target) null, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            list.Add(item);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Response()), source);
          source.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    // An empty response still yields an object, matching every other Read in this class.
    if (obj == null)
      ProtoBuf.ProtoReader.NoteObject((object) (obj = new Cmd.Skill_Response()), source);
    return obj;
  }
}

#pragma warning disable CS1591, CS0612, CS3021
// Messages of chat.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace ChatProtocol {
  /// <summary>
  /// Repeated string under field 1, not packed. Each entry is written as its own record: tag byte
  /// 0x0A, a length varint, then the UTF-8 bytes. Three entries produce three such records in list
  /// order, and an empty list writes nothing at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BillboardList")]
  public class BillboardList : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The list is readonly with only a getter, so the serializer fills it by adding to this
    /// instance. Merging bytes into an object that already holds entries appends to them rather
    /// than replacing them: two existing entries plus a payload of two gives four.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _list = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> list {
      get { return _list; }
    }
    /// <summary>
    /// Lets protobuf-net store fields whose numbers this class does not declare. With
    /// createIfMissing false it returns whatever was stored, or null if nothing was. With true it
    /// allocates the store on first use. A payload carrying extra field numbers therefore keeps
    /// them when the object is written back out.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Single-field request. Because local defaults to 0 and a default value is never written, an
  /// instance with local 0 serializes to zero bytes. A reader given an empty payload gets local 0
  /// back, which cannot be told apart from an explicit 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatLocal_Request")]
  public class ChatLocal_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _local = (int)0;
    /// <summary>
    /// TwosComplement writes the int as a plain varint: local 5 becomes tag byte 0x08 followed by
    /// 0x05. A negative value such as -1 is sign-extended to 64 bits and takes ten bytes after the
    /// tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"local", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int local {
      get { return _local; }
      set { _local = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Two separate repeated submessage fields. Every ChatToRole_Response goes out under field 1 and
  /// every ChatToLocal_Response under field 2, each as a length-prefixed nested message. Order is
  /// kept within each list, but a reader rebuilds the two lists independently of each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRecord_List")]
  public class ChatRecord_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::ChatProtocol.ChatToRole_Response> _rolelist = new global::System.Collections.Generic.List<global::ChatProtocol.ChatToRole_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rolelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ChatProtocol.ChatToRole_Response> rolelist {
      get { return _rolelist; }
    }
    private readonly global::System.Collections.Generic.List<global::ChatProtocol.ChatToLocal_Response> _locallist = new global::System.Collections.Generic.List<global::ChatProtocol.ChatToLocal_Response>();
    [global::ProtoBuf.ProtoMember(2, Name=@"locallist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ChatProtocol.ChatToLocal_Response> locallist {
      get { return _locallist; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same wire layout as ChatToRole_Request: an int under field 1 and a string under field 2. The
  /// bytes of one therefore parse as the other, with local and uid trading meaning, and only the
  /// class the reader picks decides which it is.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatToLocal_Request")]
  public class ChatToLocal_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _local = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"local", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int local {
      get { return _local; }
      set { _local = value; }
    }
    /// <summary>
    /// The empty string is the default and is not written. A message with no text serializes only
    /// the local field: local 3 with an empty message gives just 0x08 0x03.
    /// </summary>
    private string _message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Fields 3 to 10 match ChatToRole_Response number for number, but fields 1 and 2 differ. Here 1
  /// is local and 2 is uid, while there 1 is uid and 2 is targetuid. Decoding one as the other
  /// silently puts uid into local, or into targetuid, so each must be read with its own type, as
  /// ChatRecord_List does by keeping the two in different fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatToLocal_Response")]
  public class ChatToLocal_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _local = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"local", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int local {
      get { return _local; }
      set { _local = value; }
    }
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Strings are written as tag, byte length and UTF-8 bytes. Field 3 uses tag 0x1A, so a
    /// rolename of "ab" becomes 0x1A 0x02 0x61 0x62.
    /// </summary>
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private string _message = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// Stored as a 32-bit int, so any time value placed here must fit the int range. Unlike
    /// LoadTalk_Request.time, it has no 64-bit room.
    /// </summary>
    private int _updatetime = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    private int _mclv = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mclv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mclv {
      get { return _mclv; }
      set { _mclv = value; }
    }
    private int _viplv = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"viplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int viplv {
      get { return _viplv; }
      set { _viplv = value; }
    }
    private int _avatar = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private int _guild_idx = (int)0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guild_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guild_idx {
      get { return _guild_idx; }
      set { _guild_idx = value; }
    }
    /// <summary>
    /// Field 10 is the highest number in this class, and its string tag is 0x52. Field numbers up
    /// to 15 keep one-byte tags, so five more fields could be added before tags grow to two bytes.
    /// </summary>
    private string _guild_name = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string guild_name {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request addressed by uid rather than local. Field 1 is uid and field 2 the text; each is
  /// omitted when it is 0 or empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatToRole_Request")]
  public class ChatToRole_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Response shape gathered in ChatRecord_List.rolelist. Every field defaults to 0 or the empty
  /// string, so a freshly built instance writes no bytes, and an empty payload reads back as
  /// exactly that instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatToRole_Response")]
  public class ChatToRole_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// targetuid sits at field 2, where ChatToLocal_Response keeps uid. Renumbering either would
    /// change which property existing payloads fill.
    /// </summary>
    private int _targetuid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetuid {
      get { return _targetuid; }
      set { _targetuid = value; }
    }
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private string _message = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    private int _updatetime = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    private int _mclv = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mclv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mclv {
      get { return _mclv; }
      set { _mclv = value; }
    }
    private int _viplv = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"viplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int viplv {
      get { return _viplv; }
      set { _viplv = value; }
    }
    private int _avatar = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private int _guild_idx = (int)0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guild_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guild_idx {
      get { return _guild_idx; }
      set { _guild_idx = value; }
    }
    private string _guild_name = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string guild_name {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Unlike the two response types, rolename is field 4 here and field 3 is captainlv. Shared
  /// property names do not mean shared numbers across these classes, so bytes cannot be moved
  /// between them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Chat_RoleInfo")]
  public class Chat_RoleInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _figureidx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"figureidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int figureidx {
      get { return _figureidx; }
      set { _figureidx = value; }
    }
    private int _captainlv = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"captainlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int captainlv {
      get { return _captainlv; }
      set { _captainlv = value; }
    }
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wrapper holding a repeated Chat_RoleInfo under field 1, each element a length-prefixed nested
  /// message with tag 0x0A. An element whose fields are all at their defaults still takes a slot,
  /// written as a zero-length record, 0x0A 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Chat_RoleInfo_List")]
  public class Chat_RoleInfo_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::ChatProtocol.Chat_RoleInfo> _list = new global::System.Collections.Generic.List<global::ChatProtocol.Chat_RoleInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ChatProtocol.Chat_RoleInfo> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// time is a long, so values beyond the int range, such as 3000000000, round-trip intact. As a
  /// varint that value costs five bytes after the tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoadTalk_Request")]
  public class LoadTalk_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private long _time = (long)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long time {
      get { return _time; }
      set { _time = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries only a uid under field 1. A uid of 0 cannot be told apart from an absent one, because
  /// both read back as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleUid_Request")]
  public class RoleUid_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

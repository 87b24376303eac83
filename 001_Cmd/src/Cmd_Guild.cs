/*
 * Defines protobuf-net message contracts for guild traffic. There are short requests with one or
 * two scalar fields, item messages for one guild, member, applicant, log line or shop slot, and
 * wrapper messages that hold repeated lists of those items. Guild_Response is the item of
 * GuildList, GuildLog_Response of GuildLogList, GuildMemberData of GuildMemberList and
 * GuildShopData of GuildShop_Response; GuildApplyData appears both in GuildApplyList and inside
 * RoleGuild_Response. No call order is needed: a sender fills properties and serializes, or
 * protobuf-net creates an instance and sets members by field number. The only state an instance
 * has is its fields and its extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021
// Messages of guilds.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace Cmd {
  /// <summary>
  /// Request carrying only a guild name in field 1. With guildname "ab" the body is the four bytes
  /// 0A 02 61 62: header 0A (field 1 shifted left three, wire type 2), length 2, then the UTF-8
  /// bytes. With the default empty string the body is empty, because protobuf-net skips a value
  /// equal to its DefaultValue.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateGuild_Request")]
  public class CreateGuild_Request : pb::IExtensible {
    /// <summary>
    /// Holds any fields read from the wire whose numbers this class does not declare. It stays null
    /// until protobuf-net asks for it with createIfMissing true, and what it keeps is written out
    /// again on the next serialization, so unknown fields survive a read followed by a write.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// The initializer must equal the DefaultValue on the property: an omitted field is never
    /// assigned on read, so the receiver keeps this initial value, and a mismatch would change an
    /// empty name into something else after a round trip.
    /// </summary>
    private string _guildname = "";
    /// <summary>
    /// IsRequired = false together with DefaultValue("") is what lets protobuf-net leave the field
    /// out when it holds the empty string; with IsRequired true the header and a zero length would
    /// be written every time. Only the number 1 goes on the wire, and Name labels the field in a
    /// schema.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string guildname {
      get { return _guildname; }
      // The setter stores any value, null included, with no checks; protobuf-net writes nothing
      // for a null string, so the receiving side ends up with the empty string from the
      // initializer.
      set { _guildname = value; }
    }
    /// <summary>
    /// Explicit IExtensible member that protobuf-net calls to fetch, or lazily create, the
    /// extension store; Extensible.GetExtensionObject assigns a new store through the ref argument,
    /// so later calls reuse the same object.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same shape and field number as CreateGuild_Request, so identical bytes decode into either
  /// class; only the type the caller picks tells the two requests apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGuild_Request")]
  public class FindGuild_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _guildname = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string guildname {
      get { return _guildname; }
      set { _guildname = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One applicant entry, used as a list item by GuildApplyList and by
  /// RoleGuild_Response.apply_list. Its seven fields are numbered 1 to 7, so every header fits in
  /// one byte, and zero or empty members are skipped: an entry with only uid = 5 encodes as 08 05.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildApplyData")]
  public class GuildApplyData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    /// <summary>
    /// TwosComplement writes the int as a plain varint: 0 to 127 take one byte, 300 takes two (AC
    /// 02), and any negative value is sign-extended to 64 bits and takes ten bytes plus the header.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Length-prefixed in field 2; the prefix counts UTF-8 bytes, not characters, so a name of
    /// three two-byte characters has length 6.
    /// </summary>
    private string _username = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    /// <summary>
    /// If a field number appears twice in one body, the later value replaces the earlier one, as
    /// for every scalar member in these messages: guildidx 2 followed by guildidx 9 decodes as 9.
    /// </summary>
    private int _guildidx = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildidx {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    /// <summary>
    /// The range is that of int, from -2,147,483,648 to 2,147,483,647; the class applies no unit or
    /// range check of its own.
    /// </summary>
    private int _applytime = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"applytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int applytime {
      get { return _applytime; }
      set { _applytime = value; }
    }
    private int _avatar = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }
    /// <summary>
    /// As with every scalar here, a 0 written by the sender and a field never sent look the same to
    /// the reader, since neither puts anything on the wire.
    /// </summary>
    private int _mclv = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mclv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mclv {
      get { return _mclv; }
      set { _mclv = value; }
    }
    private int _ftcapacity = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ftcapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ftcapacity {
      get { return _ftcapacity; }
      set { _ftcapacity = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wrapper whose only member is the repeated applicant list in field 1; each GuildApplyData is
  /// written as its own length-delimited entry under header 0A, so three applicants produce three
  /// such entries in list order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildApplyList")]
  public class GuildApplyList : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Readonly and created with the object, so the list is never null and never replaced;
    /// protobuf-net has no setter to call and adds decoded items through the getter, so
    /// deserializing into an instance that already holds items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.GuildApplyData> _list = new global::System.Collections.Generic.List<global::Cmd.GuildApplyData>();
    /// <summary>
    /// No DefaultValue is needed here: an empty list writes nothing, so an empty list and a missing
    /// field are the same to the reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.GuildApplyData> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries a single int type in field 1; this class gives the values no meaning, and 0 is both
  /// the default and what an empty body decodes to.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildApplyList_Request")]
  public class GuildApplyList_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Names a guild by guildidx (field 1) and sends a username (field 2). With guildidx 7 and
  /// username "x" the body is 08 07 12 01 78, where 12 is field 2 with wire type 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildApply_Request")]
  public class GuildApply_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _guildidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildidx {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    private string _username = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Single num in field 1; sending 0 produces an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildConvFB_Request")]
  public class GuildConvFB_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _num = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Its list holds GuildDonate_Request items, so every entry has the same tid and num pair that a
  /// single donation request carries; each entry is nested with its own length prefix.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDonate_List")]
  public class GuildDonate_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.GuildDonate_Request> _list = new global::System.Collections.Generic.List<global::Cmd.GuildDonate_Request>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.GuildDonate_Request> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pair of tid (field 1) and num (field 2). With tid 3 and num 10 the body is 08 03 10 0A; as one
  /// entry of GuildDonate_List it becomes 0A 04 08 03 10 0A.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDonate_Request")]
  public class GuildDonate_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _tid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid {
      get { return _tid; }
      set { _tid = value; }
    }
    private int _num = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Repeated Guild_Response entries in field 1; wire order is list order, and protobuf-net appends
  /// in the order read, so the order survives a round trip.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildList")]
  public class GuildList : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.Guild_Response> _list = new global::System.Collections.Generic.List<global::Cmd.Guild_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Guild_Response> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pair of ints idx (field 1) and num (field 2); GuildLog_Request has the same layout, so the
  /// bytes of one decode as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildList_Request")]
  public class GuildList_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _idx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int idx {
      get { return _idx; }
      set { _idx = value; }
    }
    private int _num = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Collects GuildLog_Response entries behind a getter-only list like the other wrappers here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLogList")]
  public class GuildLogList : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.GuildLog_Response> _list = new global::System.Collections.Generic.List<global::Cmd.GuildLog_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.GuildLog_Response> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLog_Request")]
  public class GuildLog_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _idx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int idx {
      get { return _idx; }
      set { _idx = value; }
    }
    private int _num = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One log entry: ints type and updatetime in fields 1 and 2 and the guildlog text in field 3. An
  /// entry with only guildlog "ok" encodes as 1A 02 6F 6B, where 1A is field 3 with wire type 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLog_Response")]
  public class GuildLog_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private int _updatetime = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    private string _guildlog = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildlog", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string guildlog {
      get { return _guildlog; }
      set { _guildlog = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Names a member by uid (field 1) with a post value (field 2); post 0 equals the default and is
  /// not written, so such a request carries only the uid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberChange_Request")]
  public class GuildMemberChange_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _post = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"post", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int post {
      get { return _post; }
      set { _post = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One member row as held by GuildMemberList: uid, guildpost, two contribution counters, username
  /// and an optional nested SimpleRole.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberData")]
  public class GuildMemberData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _guildpost = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildpost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildpost {
      get { return _guildpost; }
      set { _guildpost = value; }
    }
    private int _contribution = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int contribution {
      get { return _contribution; }
      set { _contribution = value; }
    }
    private string _username = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    /// <summary>
    /// Separate from contribution (field 5 against 3); nothing in this class keeps the two in step,
    /// so whoever fills the object sets each one.
    /// </summary>
    private int _total_contribution = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int total_contribution {
      get { return _total_contribution; }
      set { _total_contribution = value; }
    }
    /// <summary>
    /// Nested message reference, null by default and skipped when null. When set,
    /// DataFormat.Default makes protobuf-net write it length-prefixed under header 32 (field 6,
    /// wire type 2) rather than as a group, so readers must check for null before use.
    /// </summary>
    private global::Cmd.SimpleRole _role_info = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"role_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public global::Cmd.SimpleRole role_info {
      get { return _role_info; }
      set { _role_info = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// List wrapper for GuildMemberData; since each entry may or may not carry role_info, entries
  /// differ in encoded size.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberList")]
  public class GuildMemberList : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.GuildMemberData> _list = new global::System.Collections.Generic.List<global::Cmd.GuildMemberData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.GuildMemberData> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Selects a guild by guildidx in field 1; guildidx 0 sends an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberList_Request")]
  public class GuildMemberList_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _guildidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildidx {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Sends a notice string in field 1; this class sets no bound on its length. Guild_Response
  /// carries a notice of the same type in field 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildNotice_Request")]
  public class GuildNotice_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _notice = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string notice {
      get { return _notice; }
      set { _notice = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs a uid with a deal int; deal 0 is omitted on the wire, so the receiver reads 0 whether or
  /// not it was sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildReview_Request")]
  public class GuildReview_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _deal = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int deal {
      get { return _deal; }
      set { _deal = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One shop slot of templateidx and num, the item type of GuildShop_Response.list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildShopData")]
  public class GuildShopData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _templateidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _num = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Two scalars and then the repeated list in field 3. protobuf-net writes fields in number order,
  /// so guildshoplv and updatetime come before the list entries, while a reader accepts them in any
  /// order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildShop_Response")]
  public class GuildShop_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _guildshoplv = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildshoplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildshoplv {
      get { return _guildshoplv; }
      set { _guildshoplv = value; }
    }
    private int _updatetime = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    /// <summary>
    /// Getter only: callers add GuildShopData items to this instance instead of assigning a new
    /// list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.GuildShopData> _list = new global::System.Collections.Generic.List<global::Cmd.GuildShopData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.GuildShopData> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Full guild record with sixteen scalar fields, sent alone and as the item of GuildList. Level
  /// and exp pairs (guild, boss, shop) travel as separate ints, and this class computes neither
  /// from the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Guild_Response")]
  public class Guild_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _guildidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildidx {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    private string _guildname = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string guildname {
      get { return _guildname; }
      set { _guildname = value; }
    }
    /// <summary>
    /// chairmanuid and chairmanname are independent fields; the class does not check that the name
    /// belongs to the id.
    /// </summary>
    private int _chairmanuid = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chairmanuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int chairmanuid {
      get { return _chairmanuid; }
      set { _chairmanuid = value; }
    }
    private string _chairmanname = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chairmanname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string chairmanname {
      get { return _chairmanname; }
      set { _chairmanname = value; }
    }
    private int _memnum = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"memnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int memnum {
      get { return _memnum; }
      set { _memnum = value; }
    }
    private int _guildlv = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guildlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildlv {
      get { return _guildlv; }
      set { _guildlv = value; }
    }
    private string _notice = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string notice {
      get { return _notice; }
      set { _notice = value; }
    }
    private int _guildrank = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guildrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildrank {
      get { return _guildrank; }
      set { _guildrank = value; }
    }
    private int _guildexp = (int)0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guildexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildexp {
      get { return _guildexp; }
      set { _guildexp = value; }
    }
    /// <summary>
    /// vicechairmannum and elitistnum are written and read on their own; the class relates neither
    /// to memnum.
    /// </summary>
    private int _vicechairmannum = (int)0;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vicechairmannum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int vicechairmannum {
      get { return _vicechairmannum; }
      set { _vicechairmannum = value; }
    }
    private int _elitistnum = (int)0;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"elitistnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int elitistnum {
      get { return _elitistnum; }
      set { _elitistnum = value; }
    }
    private int _convfblv = (int)0;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"convfblv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int convfblv {
      get { return _convfblv; }
      set { _convfblv = value; }
    }
    private int _bosslv = (int)0;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bosslv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bosslv {
      get { return _bosslv; }
      set { _bosslv = value; }
    }
    private int _bossexp = (int)0;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"bossexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bossexp {
      get { return _bossexp; }
      set { _bossexp = value; }
    }
    private int _shoplv = (int)0;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"shoplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int shoplv {
      get { return _shoplv; }
      set { _shoplv = value; }
    }
    private int _shopexp = (int)0;
    /// <summary>
    /// Field 16 is the first number whose header needs two bytes: 16 shifted left three is 128,
    /// which does not fit in seven bits and encodes as 80 01; fields 1 to 15 above use one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"shopexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int shopexp {
      get { return _shopexp; }
      set { _shopexp = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Per-role guild state: scalars in fields 1 to 7 and 10, with two repeated fields between them,
  /// apply_list (8) and donated_list (9). Numbers follow declaration order here, so write order
  /// matches source order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleGuild_Response")]
  public class RoleGuild_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _guildidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildidx {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    private int _guildpost = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildpost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int guildpost {
      get { return _guildpost; }
      set { _guildpost = value; }
    }
    private int _energytime = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"energytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int energytime {
      get { return _energytime; }
      set { _energytime = value; }
    }
    private int _contribution = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int contribution {
      get { return _contribution; }
      set { _contribution = value; }
    }
    private int _convfbcount = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"convfbcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int convfbcount {
      get { return _convfbcount; }
      set { _convfbcount = value; }
    }
    private int _convfbtime = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"convfbtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int convfbtime {
      get { return _convfbtime; }
      set { _convfbtime = value; }
    }
    private int _consumecb = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"consumecb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int consumecb {
      get { return _consumecb; }
      set { _consumecb = value; }
    }
    /// <summary>
    /// Reuses GuildApplyData, the item type of GuildApplyList, so entries can be moved between the
    /// two messages without conversion.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.GuildApplyData> _apply_list = new global::System.Collections.Generic.List<global::Cmd.GuildApplyData>();
    [global::ProtoBuf.ProtoMember(8, Name=@"apply_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.GuildApplyData> apply_list {
      get { return _apply_list; }
    }
    /// <summary>
    /// Repeated int with no IsPacked setting, so protobuf-net writes each element under its own
    /// header: the list {4, 9} becomes 48 04 48 09, where 48 is field 9 with wire type 0. Duplicate
    /// values stay as separate entries; the list is not a set.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _donated_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(9, Name=@"donated_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> donated_list {
      get { return _donated_list; }
    }
    private int _total_contribution = (int)0;
    /// <summary>
    /// Shares its name with GuildMemberData.total_contribution but sits at field 10 here rather
    /// than 5, so the two messages do not share a layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"total_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int total_contribution {
      get { return _total_contribution; }
      set { _total_contribution = value; }
    }
    /// <summary>
    /// Same extension hook as every class above; IExtensible requires it, and it is how unknown
    /// fields of this message are kept.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Declares protobuf-net data contracts for the friend feature: plain classes whose public
 * properties map to numbered protobuf fields, with no logic beyond get and set. The types nest.
 * FriendGift_Response, FriendLog_List and FriendPraiseDropList wrap repeated child messages, and
 * RoleFriendInfo gathers counters, id lists, a SimpleRole_List and drop entries into one message.
 * Request classes carry one to four ints. Every class implements IExtensible so that fields it
 * does not declare survive a read-then-write round trip. Instances share no state, and no call
 * order is needed beyond filling the properties before serializing.
 */
#pragma warning disable CS1591, CS0612, CS3021
// Messages of friends, gifts, praise and friend PvP.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace Cmd {
  /// <summary>
  /// FriendEnergyData holds four independent ints on fields 1 to 4; nothing here relates them, so
  /// any combination of values is accepted on read and on write.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendEnergyData")]
  public class FriendEnergyData : pb::IExtensible {
    /// <summary>
    /// Holds fields that arrive on the wire with numbers this class does not declare; protobuf-net
    /// fills it through GetExtensionObject, so re-serializing an instance read from a peer with
    /// more fields writes those fields back out. It stays null until the serializer or a caller
    /// asks with createIfMissing set to true.
    /// </summary>
    private pb::IExtension extensionObject;
    private int _isaward = (int)0;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For field 1 the key byte is (1 &lt;&lt; 3)
    /// | 0 = 8, so isaward = 5 is the two bytes 08 05, while -1 is sign-extended to 64 bits and
    /// costs ten bytes. Because the field is optional with DefaultValue 0, a 0 is left out of the
    /// output, and reading a message without it leaves the initializer's 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isaward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int isaward {
      get { return _isaward; }
      set { _isaward = value; }
    }
    private int _awardtime = (int)0;
    /// <summary>
    /// Field 2 gives the key byte (2 &lt;&lt; 3) | 0 = 16. So awardtime = 300 encodes as 10 AC 02:
    /// the low seven bits, 44, carry the continuation bit, and the remaining 2 follows.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"awardtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int awardtime {
      get { return _awardtime; }
      set { _awardtime = value; }
    }
    private int _getcount = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"getcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int getcount {
      get { return _getcount; }
      set { _getcount = value; }
    }
    private int _gettime = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gettime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int gettime {
      get { return _gettime; }
      set { _gettime = value; }
    }
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference; passing the field by ref lets the library create the store lazily and assign it
    /// back to this instance.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries a single uid on field 1; a zero uid produces an empty body, which is still a valid
  /// message and reads back as uid 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendEnergy_Request")]
  public class FriendEnergy_Request : pb::IExtensible {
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

  /// <summary>
  /// FriendEnergy_Response and FriendGiftData declare the same two fields with the same numbers and
  /// wire types, so the bytes of one parse as the other; only the contract name differs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendEnergy_Response")]
  public class FriendEnergy_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _updatetime = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// This is the element type of FriendGift_Response.list; each element is written as a nested
  /// length-delimited message, and its own zero fields are omitted inside it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendGiftData")]
  public class FriendGiftData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _updatetime = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Has the same single-field shape as FriendEnergy_Request and Praise_Request; only the class
  /// tells them apart, so the message type must be known from context before deserializing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendGift_Request")]
  public class FriendGift_Request : pb::IExtensible {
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

  /// <summary>
  /// Combines a repeated FriendGiftData list with five scalar ints; the scalars follow the same
  /// omit-when-zero rule as the other classes, so a reader cannot tell a sent 0 from an absent
  /// field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendGift_Response")]
  public class FriendGift_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The list is readonly and created with the object, so list is never null and has no setter;
    /// protobuf-net fills it by calling Add on the existing instance. Deserializing into an object
    /// that already holds items appends to them rather than replacing them, and duplicates are
    /// kept. Each element is written as its own field 1 entry, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.FriendGiftData> _list = new global::System.Collections.Generic.List<global::Cmd.FriendGiftData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.FriendGiftData> list {
      get { return _list; }
    }
    /// <summary>
    /// count is a separate field and is not derived from list.Count here; the two are set
    /// independently and can disagree.
    /// </summary>
    private int _count = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    private int _isget = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int isget {
      get { return _isget; }
      set { _isget = value; }
    }
    private int _isgettime = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isgettime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int isgettime {
      get { return _isgettime; }
      set { _isgettime = value; }
    }
    private int _usecount = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"usecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int usecount {
      get { return _usecount; }
      set { _usecount = value; }
    }
    private int _usetime = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"usetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int usetime {
      get { return _usetime; }
      set { _usetime = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Each entry pairs two strings with five ints; the strings are written as UTF-8 with a length
  /// prefix.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendLog")]
  public class FriendLog : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Starts as the empty string and is marked DefaultValue(""), so a reader sees an empty name
    /// rather than null when the field is absent, and an empty name is not written. The setter
    /// accepts null, and the serializer skips a null member on write.
    /// </summary>
    private string _from_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"from_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string from_name {
      get { return _from_name; }
      set { _from_name = value; }
    }
    private string _to_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"to_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string to_name {
      get { return _to_name; }
      set { _to_name = value; }
    }
    /// <summary>
    /// from and to are ints on fields 3 and 4, kept apart from the names on fields 1 and 2; nothing
    /// here checks that a name matches its number.
    /// </summary>
    private int _from = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int from {
      get { return _from; }
      set { _from = value; }
    }
    private int _to = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"to", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int to {
      get { return _to; }
      set { _to = value; }
    }
    private int _time = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int time {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// type is declared as int, not FriendLogType, so any value round-trips unchanged. Turning it
    /// into the enum is a cast the caller makes, and a value outside 1 to 3 gives an unnamed enum
    /// value rather than an error.
    /// </summary>
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private int _val = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int val {
      get { return _val; }
      set { _val = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Nested in FriendLog and marked ProtoContract so its three names and values 1 to 3 can appear
    /// in a schema; no member of this file is declared with this type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FriendLogType")]
    public enum FriendLogType {
      [global::ProtoBuf.ProtoEnum(Name=@"QQ", Value=1)]
      QQ = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"KAIXIN", Value=2)]
      KAIXIN = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"MBLOG", Value=3)]
      MBLOG = 3
    }
  }

  /// <summary>
  /// Wraps a repeated FriendLog so that a whole log travels as one message; the same append-on-read
  /// behaviour as FriendGift_Response.list applies.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendLog_List")]
  public class FriendLog_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.FriendLog> _log_list = new global::System.Collections.Generic.List<global::Cmd.FriendLog>();
    [global::ProtoBuf.ProtoMember(1, Name=@"log_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.FriendLog> log_list {
      get { return _log_list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One drop entry of three ints. It is used both in FriendPraiseDropList on field 1 and in
  /// RoleFriendInfo on field 6, so a change to its fields changes both messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPraiseDropInfo")]
  public class FriendPraiseDropInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _reward_idx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int reward_idx {
      get { return _reward_idx; }
      set { _reward_idx = value; }
    }
    private int _itemid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemid {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private int _itemnum = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemnum {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Contains only a repeated FriendPraiseDropInfo; an empty list serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPraiseDropList")]
  public class FriendPraiseDropList : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo> _drop_list = new global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"drop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo> drop_list {
      get { return _drop_list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only targetuid, on field 1, whereas FriendPvPResult_Request puts targetuid on field 2;
  /// the two are not interchangeable on the wire even though they share the name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPvPEnter_Request")]
  public class FriendPvPEnter_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _targetuid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetuid {
      get { return _targetuid; }
      set { _targetuid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPvPResult_Request")]
  public class FriendPvPResult_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// result, appraise and costtime are opaque ints here. No range is checked, and a 0 in any of
    /// them cannot be told apart from an unset field.
    /// </summary>
    private int _result = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private int _targetuid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetuid {
      get { return _targetuid; }
      set { _targetuid = value; }
    }
    private int _appraise = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"appraise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int appraise {
      get { return _appraise; }
      set { _appraise = value; }
    }
    private int _costtime = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"costtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int costtime {
      get { return _costtime; }
      set { _costtime = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Apart from their names, Praise_Request and FriendGift_Request have identical contracts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Praise_Request")]
  public class Praise_Request : pb::IExtensible {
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

  /// <summary>
  /// reward_idx sits on field 1, as it does in FriendPraiseDropInfo, but this class has only that
  /// one field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecvPraiseReward_Request")]
  public class RecvPraiseReward_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _reward_idx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int reward_idx {
      get { return _reward_idx; }
      set { _reward_idx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Gathers two counters, two repeated int lists, an optional nested SimpleRole_List, a repeated
  /// drop list and one more int. Scalars start at 0 and lists start empty, so a freshly created
  /// instance serializes to an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleFriendInfo")]
  public class RoleFriendInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _praise_count = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"praise_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int praise_count {
      get { return _praise_count; }
      set { _praise_count = value; }
    }
    private int _bepraise_count = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bepraise_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bepraise_count {
      get { return _bepraise_count; }
      set { _bepraise_count = value; }
    }
    /// <summary>
    /// Repeated ints have no IsPacked setting, so each id is written with its own field 3 key plus
    /// a varint; the ids 1, 2, 3 cost six bytes: 18 01 18 02 18 03. Order is kept and duplicates
    /// are not removed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _praised_friend = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"praised_friend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> praised_friend {
      get { return _praised_friend; }
    }
    /// <summary>
    /// Unlike the lists, this member is a settable reference that starts null. A null value is
    /// skipped on write and stays null after reading a message without field 4, so code that uses
    /// friends must check for null.
    /// </summary>
    private global::Cmd.SimpleRole_List _friends = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public global::Cmd.SimpleRole_List friends {
      get { return _friends; }
      set { _friends = value; }
    }
    /// <summary>
    /// Uses the same repeated-int encoding as praised_friend, on field 5; as a plain List it lets
    /// the same index appear more than once.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _received_praise_reward_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"received_praise_reward_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> received_praise_reward_list {
      get { return _received_praise_reward_list; }
    }
    /// <summary>
    /// Holds FriendPraiseDropInfo entries directly rather than through FriendPraiseDropList, so its
    /// bytes are repeated field 6 entries, not one nested list message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo> _drop_list = new global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"drop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.FriendPraiseDropInfo> drop_list {
      get { return _drop_list; }
    }
    /// <summary>
    /// friend_pvp_cdtime is field 7, the highest number declared here. A new field must take a
    /// number not already in use, because the numbers, not the property names, identify values on
    /// the wire.
    /// </summary>
    private int _friend_pvp_cdtime = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"friend_pvp_cdtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int friend_pvp_cdtime {
      get { return _friend_pvp_cdtime; }
      set { _friend_pvp_cdtime = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

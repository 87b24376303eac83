#pragma warning disable CS1591, CS0612, CS3021
// Messages of towers, expedition and level results.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace Cmd {
  /// <summary>
  /// Carries one card template index. With templateidx left at 0 the message encodes to zero bytes,
  /// and the receiver reads 0 back from the field initializer.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Card_Item_Request")]
  public class Card_Item_Request : pb::IExtensible {
    /// <summary>
    /// Holds wire fields whose numbers this class does not declare, so a message that is read and
    /// then written again keeps them. It stays null until the serializer asks for it with
    /// createIfMissing set to true.
    /// </summary>
    private pb::IExtension extensionObject;
    private int _templateidx = (int)0;
    /// <summary>
    /// Field 1 is written as a varint and, because the value matches DefaultValue(0), is skipped
    /// when it is 0. A positive value such as 300 takes a tag byte plus two data bytes. A negative
    /// int is sign-extended and always costs ten data bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    /// <summary>
    /// An explicit interface implementation, so the member is reached only through IExtensible.
    /// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true;
    /// otherwise it returns whatever the field holds, which may be null.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Snapshot of an expedition run. It holds hero HP entries for both sides, the current tower
  /// index, the enemy player ids, a reset count, an update time and a diamond open count. Every
  /// scalar defaults to 0 and is left off the wire at that value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpeditionTowerInfo")]
  public class ExpeditionTowerInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The list is created once and has no setter, so it is never null. Deserializing into an
    /// instance that already has entries appends to them rather than replacing them, so reuse an
    /// instance only after clearing the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.HeroHPInfo> _my_hero_state = new global::System.Collections.Generic.List<global::Cmd.HeroHPInfo>();
    /// <summary>
    /// A repeated embedded message with no packing. Each HeroHPInfo gets its own tag (field 1,
    /// length-delimited, tag byte 10) and its own length prefix. The order of the list is the order
    /// on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"my_hero_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.HeroHPInfo> my_hero_state {
      get { return _my_hero_state; }
    }
    /// <summary>
    /// Same rules as my_hero_state under field 2. The two lists are independent, and nothing here
    /// ties their lengths or positions to each other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.HeroHPInfo> _enemy_hero_state = new global::System.Collections.Generic.List<global::Cmd.HeroHPInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"enemy_hero_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.HeroHPInfo> enemy_hero_state {
      get { return _enemy_hero_state; }
    }
    /// <summary>
    /// Written as a varint under tag byte 24 (field 3 shifted left by three, wire type 0). For
    /// example, tower 3 encodes as the two bytes 24 and 3, and tower 0 is not written at all.
    /// </summary>
    private int _curr_toweridx = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curr_toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int curr_toweridx {
      get { return _curr_toweridx; }
      set { _curr_toweridx = value; }
    }
    /// <summary>
    /// Repeated int32 that is not packed, so every id costs a tag byte plus its varint. Three ids
    /// below 128 take six bytes. An empty list writes nothing and reads back as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _enemy_player_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"enemy_player_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> enemy_player_list {
      get { return _enemy_player_list; }
    }
    /// <summary>
    /// Omitted at 0 like the other scalars, so a count of 0 cannot be told apart from a sender that
    /// never set it.
    /// </summary>
    private int _reset_count = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reset_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int reset_count {
      get { return _reset_count; }
      set { _reset_count = value; }
    }
    /// <summary>
    /// A 64-bit varint. Values up to 127 fit in one byte, larger ones grow by one byte per seven
    /// bits, and any negative value takes ten bytes.
    /// </summary>
    private long _update_time = (long)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long update_time {
      get { return _update_time; }
      set { _update_time = value; }
    }
    /// <summary>
    /// Plain int counter under field 7. Whatever limits apply to it are not enforced in this class.
    /// </summary>
    private int _diamond_open_count = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diamond_open_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int diamond_open_count {
      get { return _diamond_open_count; }
      set { _diamond_open_count = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a repeated OtherTower_Response so that a whole list travels as one message. An empty
  /// list produces an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherTower_List")]
  public class OtherTower_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Readonly and never null. Each read appends, so clear it before reusing an instance for a
    /// second parse.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.OtherTower_Response> _list = new global::System.Collections.Generic.List<global::Cmd.OtherTower_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.OtherTower_Response> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One tower entry of four int fields, each skipped on write when it is 0, so an all-zero entry
  /// still appears in the parent list as an empty element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherTower_Response")]
  public class OtherTower_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _toweridx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int toweridx {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private int _enter = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int enter {
      get { return _enter; }
      set { _enter = value; }
    }
    private int _reset = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int reset {
      get { return _reset; }
      set { _reset = value; }
    }
    /// <summary>
    /// The cdtime value is passed through as the sender wrote it. No unit or range is checked here.
    /// </summary>
    private int _cdtime = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cdtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int cdtime {
      get { return _cdtime; }
      set { _cdtime = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs a level index with an index. Both default to 0, and a message with both at 0 is empty on
  /// the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StarReward")]
  public class StarReward : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _levelidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"levelidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int levelidx {
      get { return _levelidx; }
      set { _levelidx = value; }
    }
    private int _index = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int index {
      get { return _index; }
      set { _index = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request body that names a single tower. toweridx 0 is never written, so the receiver sees the
  /// initializer value 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerIdx_Request")]
  public class TowerIdx_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _toweridx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int toweridx {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries a single level index under field 1. Like the other int fields, it is omitted when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerLevel")]
  public class TowerLevel : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _levelidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"levelidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int levelidx {
      get { return _levelidx; }
      set { _levelidx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// List wrapper for Tower_Response entries. It writes each entry with tag 1 and a length prefix,
  /// in list order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerList_Response")]
  public class TowerList_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.Tower_Response> _list = new global::System.Collections.Generic.List<global::Cmd.Tower_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Tower_Response> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One battle order between a source and a target identified by uid and idx pairs, with a skill
  /// index, a type, a value and a timestamp string. Fields 1 to 8 are varints skipped at 0, and
  /// field 9 is a length-delimited string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerOrder")]
  public class TowerOrder : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _toweridx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int toweridx {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private int _fromuid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fromuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int fromuid {
      get { return _fromuid; }
      set { _fromuid = value; }
    }
    private int _fromidx = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fromidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int fromidx {
      get { return _fromidx; }
      set { _fromidx = value; }
    }
    private int _targetuid = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetuid {
      get { return _targetuid; }
      set { _targetuid = value; }
    }
    private int _targetidx = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"targetidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetidx {
      get { return _targetidx; }
      set { _targetidx = value; }
    }
    private int _skillidx = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skillidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skillidx {
      get { return _skillidx; }
      set { _skillidx = value; }
    }
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The property is named value, so inside its own setter the keyword value still means the
    /// incoming argument. The assignment copies the argument into _value.
    /// </summary>
    private int _value = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int value {
      get { return _value; }
      set { _value = value; }
    }
    /// <summary>
    /// Starts as the empty string and is not written while it equals DefaultValue(""). A null
    /// assigned here is also not written, so the receiver gets the empty string back from its own
    /// initializer.
    /// </summary>
    private string _timestamp = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// List wrapper for TowerOrder entries. Appending on read applies here too, and several orders
  /// keep their list order on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerOrder_List")]
  public class TowerOrder_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.TowerOrder> _list = new global::System.Collections.Generic.List<global::Cmd.TowerOrder>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.TowerOrder> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request that reports a finished tower run. It carries appraise, passtime, an int list, num and
  /// an optional nested expedition result.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerResult_Request")]
  public class TowerResult_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _appraise = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"appraise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int appraise {
      get { return _appraise; }
      set { _appraise = value; }
    }
    private int _passtime = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"passtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int passtime {
      get { return _passtime; }
      set { _passtime = value; }
    }
    /// <summary>
    /// Repeated int32 under field 3, not packed, so each element is tagged separately. The same
    /// appending behaviour applies when an instance is reused.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> list {
      get { return _list; }
    }
    private int _num = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Optional nested message. It is left off the wire while null, and after a read it is null
    /// unless field 5 was present, so readers must check for null before use.
    /// </summary>
    private global::Cmd.Tower_Expedition_Result _expedition_result = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"expedition_result", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public global::Cmd.Tower_Expedition_Result expedition_result {
      get { return _expedition_result; }
      set { _expedition_result = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a level index, a star number and a list of reward ints. The list is readonly, never null
  /// and filled by appending.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerReward")]
  public class TowerReward : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _levelidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"levelidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int levelidx {
      get { return _levelidx; }
      set { _levelidx = value; }
    }
    private int _starnum = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"starnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int starnum {
      get { return _starnum; }
      set { _starnum = value; }
    }
    /// <summary>
    /// Not packed, so a list of n small ints costs 2n bytes. The serializer does not limit the
    /// count or the values.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _rewardlist = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"rewardlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rewardlist {
      get { return _rewardlist; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs an item index with a card template index. Each is omitted at 0, so 0 reads back the same
  /// as absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Card_Response")]
  public class Tower_Card_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _itemidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    private int _templateidx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Outcome of one expedition fight: tower index, two flags and HP lists for both sides. It
  /// travels inside TowerResult_Request field 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Expedition_Result")]
  public class Tower_Expedition_Result : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _toweridx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int toweridx {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    /// <summary>
    /// A bool written as a one-byte varint and skipped when false. A false value and a missing
    /// field both read back as false.
    /// </summary>
    private bool _diamond_open = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond_open", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool diamond_open {
      get { return _diamond_open; }
      set { _diamond_open = value; }
    }
    /// <summary>
    /// Same encoding as diamond_open under field 3. When win is true, the field costs two bytes:
    /// tag 24 and value 1.
    /// </summary>
    private bool _win = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool win {
      get { return _win; }
      set { _win = value; }
    }
    /// <summary>
    /// Repeated HeroHPInfo entries under field 4, each with its own tag and length prefix, appended
    /// on read like the other readonly lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.HeroHPInfo> _my_hero = new global::System.Collections.Generic.List<global::Cmd.HeroHPInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"my_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.HeroHPInfo> my_hero {
      get { return _my_hero; }
    }
    private readonly global::System.Collections.Generic.List<global::Cmd.HeroHPInfo> _enemy_hero = new global::System.Collections.Generic.List<global::Cmd.HeroHPInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"enemy_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.HeroHPInfo> enemy_hero {
      get { return _enemy_hero; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One hero's state in a tower result: template id, level and exp, each a varint skipped when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Hero_Response")]
  public class Tower_Hero_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _level = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int exp {
      get { return _exp; }
      set { _exp = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Progress record for one tower, with the tower index, pass count, appraise, reset count and
  /// total. All five are varint ints that are omitted at 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Response")]
  public class Tower_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _toweridx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int toweridx {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private int _passnum = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"passnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int passnum {
      get { return _passnum; }
      set { _passnum = value; }
    }
    private int _appraise = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"appraise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int appraise {
      get { return _appraise; }
      set { _appraise = value; }
    }
    private int _reset = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int reset {
      get { return _reset; }
      set { _reset = value; }
    }
    private int _total = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int total {
      get { return _total; }
      set { _total = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Result sent back after a tower run. It has scalar fields 1 to 5 and 8, an item list under
  /// field 6 and a hero list under field 7. Field numbers need not follow declaration order, and
  /// energynum sits last in the class with number 8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Result_Response")]
  public class Tower_Result_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// mclevel and mctub are plain ints passed as received. Neither is checked against the other.
    /// </summary>
    private int _mclevel = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mclevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mclevel {
      get { return _mclevel; }
      set { _mclevel = value; }
    }
    private int _mctub = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mctub", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mctub {
      get { return _mctub; }
      set { _mctub = value; }
    }
    private int _appraise = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"appraise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int appraise {
      get { return _appraise; }
      set { _appraise = value; }
    }
    private int _passtime = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"passtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int passtime {
      get { return _passtime; }
      set { _passtime = value; }
    }
    private int _mopuptime = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mopuptime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mopuptime {
      get { return _mopuptime; }
      set { _mopuptime = value; }
    }
    /// <summary>
    /// Repeated ItemData_Response under field 6. It is readonly, so callers add entries rather than
    /// assign a new list, and reading into a reused instance appends.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.ItemData_Response> _items = new global::System.Collections.Generic.List<global::Cmd.ItemData_Response>();
    [global::ProtoBuf.ProtoMember(6, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.ItemData_Response> items {
      get { return _items; }
    }
    /// <summary>
    /// Per-hero results as Tower_Hero_Response entries under field 7. An empty list is simply not
    /// written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.Tower_Hero_Response> _heros = new global::System.Collections.Generic.List<global::Cmd.Tower_Hero_Response>();
    [global::ProtoBuf.ProtoMember(7, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Tower_Hero_Response> heros {
      get { return _heros; }
    }
    /// <summary>
    /// Field number 8 follows the lists and is omitted at 0. Changing any field number here breaks
    /// decoding by the peer that shares this contract.
    /// </summary>
    private int _energynum = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"energynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int energynum {
      get { return _energynum; }
      set { _energynum = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

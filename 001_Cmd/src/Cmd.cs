/*
 * Defines protobuf-net message contracts in the Cmd namespace, each a plain class whose properties
 * map to numbered protobuf fields that protobuf-net encodes and decodes. Scalar properties are
 * optional int or string fields that start at 0 or "" and are left out of the output while they
 * hold that value, so a receiver cannot tell a zero from an absent field. Repeated fields are
 * getter-only lists created once per instance, and decoding appends to them. Several classes exist
 * only to wrap a list of another class, so each element travels as its own nested message. Each
 * class keeps undeclared fields in a private extension slot so they can survive a decode and
 * re-encode.
 */
namespace Cmd {
  /// <summary>
  /// The contract Name is the message name protobuf-net uses when it produces a .proto schema.
  /// Encoded bytes carry only the numeric tags, so renaming the class or this Name leaves the wire
  /// format unchanged, while renumbering a ProtoMember breaks it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mine_Request")]
  public class Mine_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net fills this slot with any input field whose tag the class does not declare, for
    /// example a tag 3 field here. It stays null until the first such field arrives or until
    /// GetExtensionObject is called with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Each backing field starts at default(int), which equals the DefaultValue on its property.
    /// Keeping the two equal is what lets an untouched field be skipped on encode and read back as
    /// 0 on decode.
    /// </summary>
    private int _count1 = default(int);
    private int _count2 = default(int);

    public Mine_Request() {}

    /// <summary>
    /// TwosComplement writes the int as a plain varint after the one-byte key 0x08 (1&lt;&lt;3|0).
    /// So count1 = 5 becomes 0x08 0x05, count1 = 0 writes nothing because it matches DefaultValue,
    /// and -1 is sign-extended to ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count1 {
      get { return _count1; }
      set { _count1 = value; }
    }

    /// <summary>
    /// Tag 2 gives the key byte 0x10 (2&lt;&lt;3|0). Because both fields are optional, a message
    /// with count1 = 0 and count2 = 3 encodes as just 0x10 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count2 {
      get { return _count2; }
      set { _count2 = value; }
    }

    /// <summary>
    /// The method is implemented explicitly, so it can be reached only through the IExtensible
    /// interface. The Extensible helper receives the field by ref, so an extension object it
    /// creates when createIfMissing is true is stored on this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same-named fields do not share tag numbers across messages. uid is tag 1 here but tag 2 in
  /// RankingData, and rolename is tag 4 here but tag 5 there, so bytes encoded as one type and
  /// decoded as the other land in the wrong properties.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimpleRole")]
  public class SimpleRole : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _uid = default(int);
    private int _level = default(int);
    private int _figureidx = default(int);
    /// <summary>
    /// The field starts as the empty string rather than null, so a decoded message with no rolename
    /// field still yields "" to code that calls string methods on it.
    /// </summary>
    private string _rolename = "";
    private int _toweridx = default(int);
    private int _ftcapacity = default(int);
    private int _getenergyts = default(int);
    private int _avatar = default(int);
    private int _last_active_time = default(int);

    public SimpleRole() {}

    /// <summary>
    /// If the input holds tag 1 more than once, the last occurrence wins, as protobuf requires for
    /// non-repeated fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"figureidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int figureidx {
      get { return _figureidx; }
      set { _figureidx = value; }
    }

    /// <summary>
    /// Strings use DataFormat.Default, a length-delimited field with key 0x22 (4&lt;&lt;3|2), then
    /// a byte count, then the UTF-8 bytes. So "ab" encodes as 0x22 0x02 0x61 0x62, and non-ASCII
    /// characters take more than one byte each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int toweridx {
      get { return _toweridx; }
      set { _toweridx = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ftcapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ftcapacity {
      get { return _ftcapacity; }
      set { _ftcapacity = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"getenergyts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int getenergyts {
      get { return _getenergyts; }
      set { _getenergyts = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }

    /// <summary>
    /// Tag 9 still fits in a one-byte key (9&lt;&lt;3|0 = 0x48). Tags up to 15 fit in one key byte,
    /// so a new field numbered 16 or higher would cost two key bytes each time it is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"last_active_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int last_active_time {
      get { return _last_active_time; }
      set { _last_active_time = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Gives a sequence of SimpleRole entries a message of its own, because a protobuf message must
  /// be a set of fields rather than a bare list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimpleRole_List")]
  public class SimpleRole_List : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The list is readonly and created in the initializer, so it is never null and an empty list
    /// encodes to zero bytes. Decoding appends incoming elements, so decoding into an instance that
    /// already has entries keeps the old ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.SimpleRole> _list = new global::System.Collections.Generic.List<Cmd.SimpleRole>();

    public SimpleRole_List() {}

    /// <summary>
    /// Each element is written as its own tag 1 length-delimited entry (key 0x0A) holding one
    /// encoded SimpleRole. Three roles therefore produce three such entries, read back in the same
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.SimpleRole> list {
      get { return _list; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Fields with the same names as in ProGrd_Request use different tags. type is tag 8 here but tag
  /// 1 there, and templateidx is tag 1 here but tag 2 there, so neither class can decode the
  /// other's bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProGrd_Response")]
  public class ProGrd_Response : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _templateidx = default(int);
    private int _highestidx = default(int);
    private int _score = default(int);
    private int _resetcount = default(int);
    private int _buyreset = default(int);
    private int _updatetime = default(int);
    private int _sweeptime = default(int);
    private int _type = default(int);
    /// <summary>
    /// Both hero lists are created per instance and have no setters, so callers fill them with Add
    /// and decoding appends to them. Clearing the lists is the only way to reuse an instance for a
    /// fresh decode.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.HeroHPInfo> _my_hero_state = new global::System.Collections.Generic.List<Cmd.HeroHPInfo>();
    private readonly global::System.Collections.Generic.List<Cmd.HeroHPInfo> _enemy_hero_state = new global::System.Collections.Generic.List<Cmd.HeroHPInfo>();

    public ProGrd_Response() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"highestidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int highestidx {
      get { return _highestidx; }
      set { _highestidx = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score {
      get { return _score; }
      set { _score = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resetcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resetcount {
      get { return _resetcount; }
      set { _resetcount = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"buyreset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buyreset {
      get { return _buyreset; }
      set { _buyreset = value; }
    }

    /// <summary>
    /// Like the other ints here, updatetime is a signed 32-bit varint: it cannot hold a value above
    /// int.MaxValue, and any negative value costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sweeptime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sweeptime {
      get { return _sweeptime; }
      set { _sweeptime = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(9, Name=@"my_hero_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.HeroHPInfo> my_hero_state {
      get { return _my_hero_state; }
    }

    /// <summary>
    /// Tag 10 with the length-delimited wire type gives the key 0x52 (10&lt;&lt;3|2). Each
    /// HeroHPInfo element becomes its own 0x52 entry with a length prefix, and list order is kept
    /// on decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"enemy_hero_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.HeroHPInfo> enemy_hero_state {
      get { return _enemy_hero_state; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Carries the same two hero lists as ProGrd_Response, but under tags 4 and 5 instead of 9 and
  /// 10. It adds a result field that the response does not have.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProGrd_Request")]
  public class ProGrd_Request : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _type = default(int);
    private int _templateidx = default(int);
    private int _result = default(int);
    private readonly global::System.Collections.Generic.List<Cmd.HeroHPInfo> _my_hero = new global::System.Collections.Generic.List<Cmd.HeroHPInfo>();
    private readonly global::System.Collections.Generic.List<Cmd.HeroHPInfo> _enemy_hero = new global::System.Collections.Generic.List<Cmd.HeroHPInfo>();

    public ProGrd_Request() {}

    /// <summary>
    /// type is tag 1 here, whereas the response keeps its type under tag 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }

    /// <summary>
    /// result is an optional int, so a value of 0 is not encoded and arrives as 0 from the field
    /// default, exactly like a request that never set it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// my_hero is tag 4 with key 0x22, while the response's list, named my_hero_state, sits under
    /// tag 9. Code that copies heroes between the two must move the elements itself.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"my_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.HeroHPInfo> my_hero {
      get { return _my_hero; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"enemy_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.HeroHPInfo> enemy_hero {
      get { return _enemy_hero; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// With requesttype 0 this message encodes to an empty byte array, which still decodes into a
  /// valid instance with requesttype 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Ranking_Request")]
  public class Ranking_Request : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _requesttype = default(int);

    public Ranking_Request() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"requesttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int requesttype {
      get { return _requesttype; }
      set { _requesttype = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// For availablescore = 300 the bytes are 0x08 0xAC 0x02. 300 needs two varint bytes: 300 &amp;
  /// 0x7F is 0x2C, sent with the continuation bit as 0xAC, then 300 &gt;&gt; 7 = 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProGrd_Availablescore")]
  public class ProGrd_Availablescore : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _availablescore = default(int);

    public ProGrd_Availablescore() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"availablescore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int availablescore {
      get { return _availablescore; }
      set { _availablescore = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// RankingData carries rolename and avatar like SimpleRole, but at tags 5 and 6 rather than 4 and
  /// 8, and its uid sits at tag 2 behind ranking at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankingData")]
  public class RankingData : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _ranking = default(int);
    private int _uid = default(int);
    private int _templateidx = default(int);
    private int _iscontinue = default(int);
    private string _rolename = "";
    private int _avatar = default(int);

    public RankingData() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ranking {
      get { return _ranking; }
      set { _ranking = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iscontinue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iscontinue {
      get { return _iscontinue; }
      set { _iscontinue = value; }
    }

    /// <summary>
    /// rolename is a length-delimited string at tag 5 with key 0x2A (5&lt;&lt;3|2). The
    /// empty-string default is not written, so a receiver gets "" both for an empty name and for a
    /// missing one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Uses the same wrapper shape as SimpleRole_List: a readonly RankingData list at tag 1 that is
  /// never null, is appended to on decode and keeps encoded order. Nothing here sorts the list by
  /// the ranking field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankingList")]
  public class RankingList : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<Cmd.RankingData> _list = new global::System.Collections.Generic.List<Cmd.RankingData>();

    public RankingList() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.RankingData> list {
      get { return _list; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// actid sits at tag 1 as a varint, the same tag and wire type as actidx in ActivityData, so
  /// bytes from one decode into the other's first field even though the names differ.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Activity_Request")]
  public class Activity_Request : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _actid = default(int);

    public Activity_Request() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int actid {
      get { return _actid; }
      set { _actid = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// templateidx is tag 2 here but tag 1 in AchieveData, Achieve_Request and OnlineReward. These
  /// small messages are not interchangeable despite sharing the field name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityData")]
  public class ActivityData : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _actidx = default(int);
    private int _templateidx = default(int);
    private int _isget = default(int);
    private int _updatetime = default(int);

    public ActivityData() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int actidx {
      get { return _actidx; }
      set { _actidx = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }

    /// <summary>
    /// isget is written only when it is nonzero, and any nonzero value, not just 1, is carried
    /// unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isget {
      get { return _isget; }
      set { _isget = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Wraps ActivityData entries under tag 1. The list has no setter, so a message is built by
  /// adding to list rather than by assigning a new list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityList")]
  public class ActivityList : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<Cmd.ActivityData> _list = new global::System.Collections.Generic.List<Cmd.ActivityData>();

    public ActivityList() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.ActivityData> list {
      get { return _list; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A code of "" and a code that was never set both produce no bytes, so the receiver sees the
  /// same empty message in either case.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivationCode_Request")]
  public class ActivationCode_Request : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private string _code = "";

    public ActivationCode_Request() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string code {
      get { return _code; }
      set { _code = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An entry with templateidx 7 and isget 0 encodes as 0x08 0x07 only, because isget at its
  /// default is omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchieveData")]
  public class AchieveData : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _templateidx = default(int);
    private int _isget = default(int);

    public AchieveData() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isget {
      get { return _isget; }
      set { _isget = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Wraps AchieveData entries under tag 1, encoded in list order. A fresh instance's list is empty
  /// and encodes to nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchieveList")]
  public class AchieveList : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<Cmd.AchieveData> _list = new global::System.Collections.Generic.List<Cmd.AchieveData>();

    public AchieveList() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.AchieveData> list {
      get { return _list; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Holds only templateidx at tag 1, the same tag and wire type as in AchieveData. An
  /// Achieve_Request and an AchieveData with isget 0 and the same templateidx therefore encode to
  /// identical bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Achieve_Request")]
  public class Achieve_Request : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _templateidx = default(int);

    public Achieve_Request() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Each Achieve_Request element is a nested message behind its own key and length. templateidx 7
  /// costs four bytes per entry: 0x0A 0x02 0x08 0x07.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchieveList_Request")]
  public class AchieveList_Request : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<Cmd.Achieve_Request> _list = new global::System.Collections.Generic.List<Cmd.Achieve_Request>();

    public AchieveList_Request() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.Achieve_Request> list {
      get { return _list; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Eight independent optional int counters sit at tags 1 through 8. Each is written only when
  /// nonzero, so a fresh instance encodes to zero bytes and decoding sets only the fields that are
  /// present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchieveDetailData")]
  public class AchieveDetailData : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _logincontinuous = default(int);
    private int _logintime = default(int);
    private int _progrdcontinuous = default(int);
    private int _progrdtime = default(int);
    private int _compcount = default(int);
    private int _rechargetoken = default(int);
    private int _consumetoken = default(int);
    private int _monsternum = default(int);

    public AchieveDetailData() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"logincontinuous", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int logincontinuous {
      get { return _logincontinuous; }
      set { _logincontinuous = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"logintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int logintime {
      get { return _logintime; }
      set { _logintime = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"progrdcontinuous", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int progrdcontinuous {
      get { return _progrdcontinuous; }
      set { _progrdcontinuous = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"progrdtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int progrdtime {
      get { return _progrdtime; }
      set { _progrdtime = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"compcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int compcount {
      get { return _compcount; }
      set { _compcount = value; }
    }

    /// <summary>
    /// rechargetoken and consumetoken are int properties, so they cannot carry values beyond
    /// int.MaxValue. The wire field is a 32-bit varint in the same format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rechargetoken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rechargetoken {
      get { return _rechargetoken; }
      set { _rechargetoken = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"consumetoken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int consumetoken {
      get { return _consumetoken; }
      set { _consumetoken = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"monsternum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int monsternum {
      get { return _monsternum; }
      set { _monsternum = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Two optional ints at tags 1 and 2. When count and updatetime are both 0, the message has no
  /// bytes at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyDraw_Response")]
  public class LuckyDraw_Response : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _count = default(int);
    private int _updatetime = default(int);

    public LuckyDraw_Response() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count {
      get { return _count; }
      set { _count = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The only field is templateidx at tag 1, so its bytes match Achieve_Request's for the same
  /// value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineReward")]
  public class OnlineReward : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _templateidx = default(int);

    public OnlineReward() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// difftime is a signed int, so it can carry negative values, at ten bytes each on the wire. Zero
  /// is omitted, as every default is here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineRewardTime")]
  public class OnlineRewardTime : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private int _difftime = default(int);

    public OnlineRewardTime() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"difftime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int difftime {
      get { return _difftime; }
      set { _difftime = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      // As in the other classes, the helper gets the field by ref, so an extension object it
      // creates stays on this instance for later encodes.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

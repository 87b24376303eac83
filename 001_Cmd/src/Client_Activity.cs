/*
 * Defines the protobuf-net message contracts that the client sends and receives for activities,
 * avatars, skills, role lookups and purchase orders. Each class only holds data, and its numeric
 * field tags, not its property names, decide the wire layout. Scalar properties start at 0 or an
 * empty string and are marked optional with a matching default, so they are left off the wire
 * while they hold that value, and a reader sees the same result whether the sender set it or not.
 * Collection properties are read-only lists created with their object, so deserialization fills
 * them in place. Several messages nest others: an activity reply carries configurations and
 * states, and a skill reply carries a tree of targets. The warnings silenced here, for missing XML
 * docs, obsolete members and CLS attributes, are turned back on after the namespace closes.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using pb = global::ProtoBuf;
using System.Collections.Generic;

namespace Cmd {
  /// <summary>
  /// One reward entry with two optional ints at tags 1 and 2. An entry with both at 0 encodes to
  /// zero bytes, but it is still kept as an element of its parent's reward_list, because every list
  /// element is written with its own key and length even when that length is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewActivityReward")]
  public class NewActivityReward : pb::IExtensible {
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare, so they survive a
    /// read followed by a write. It stays null until the serializer or GetExtensionObject with
    /// createIfMissing set to true creates it.
    /// </summary>
    private pb::IExtension extensionObject;
    private int _item_idx = (int)0;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative item_idx costs ten bytes on
    /// the wire. A value of 0 is not written at all, because it equals the declared default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int item_idx {
      get { return _item_idx; }
      set { _item_idx = value; }
    }
    private int _item_num = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int item_num {
      get { return _item_num; }
      set { _item_num = value; }
    }
    /// <summary>
    /// Gives the serializer the extension slot. The field is passed by ref so that the helper can
    /// create the slot and store it on first use when createIfMissing is true; otherwise a missing
    /// slot comes back as null.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Describes one activity in fields at tags 1 to 17: ints, strings, two times, a condition list,
  /// a reward list and a server value. Every scalar here is optional, so a configuration carrying
  /// only a tid encodes as that single field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewActivityConf")]
  public class NewActivityConf : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _tid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid {
      get { return _tid; }
      set { _tid = value; }
    }
    private int _title_type = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int title_type {
      get { return _title_type; }
      set { _title_type = value; }
    }
    private int _repeat = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"repeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int repeat {
      get { return _repeat; }
      set { _repeat = value; }
    }
    private int _cycle = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int cycle {
      get { return _cycle; }
      set { _cycle = value; }
    }
    private int _show_type = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"show_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int show_type {
      get { return _show_type; }
      set { _show_type = value; }
    }

    /// <summary>
    /// DefaultValue("") makes an empty title count as unset, so it is not written. A reader that
    /// finds no tag 6 leaves the field at its initializer, "" rather than null.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// For a ulong, TwosComplement is an unsigned varint, so small values stay short. A value of 0
    /// is omitted, as the other defaults are.
    /// </summary>
    private ulong _begin_time = (ulong)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((ulong)0)]
    public ulong begin_time {
      get { return _begin_time; }
      set { _begin_time = value; }
    }
    private ulong _end_time = (ulong)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((ulong)0)]
    public ulong end_time {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private string _time_show = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="time_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string time_show {
      get { return _time_show; }
      set { _time_show = value; }
    }

    private string _message = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// Sits next to condition_list at tag 12, but the two fields are serialized independently, and
    /// nothing in this class keeps them consistent.
    /// </summary>
    private string _condition_word = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="condition_word", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string condition_word {
      get { return _condition_word; }
      set { _condition_word = value; }
    }

    /// <summary>
    /// The serializer adds decoded entries to this same list instead of assigning a new one.
    /// Deserializing into an instance that already holds entries therefore appends to them. Each
    /// element is written as its own tag-12 field, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NewActivityCondition> _condition_list = new global::System.Collections.Generic.List<NewActivityCondition>();
    [global::ProtoBuf.ProtoMember(12, Name="condition_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NewActivityCondition> condition_list {
      get { return _condition_list; }
    }

    private int _jump_ui = (int)0;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"jump_ui", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int jump_ui {
      get { return _jump_ui; }
      set { _jump_ui = value; }
    }

    private string _before_text = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="before_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string before_text {
      get { return _before_text; }
      set { _before_text = value; }
    }

    private string _after_text = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="after_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string after_text {
      get { return _after_text; }
      set { _after_text = value; }
    }

    /// <summary>
    /// Every NewActivityReward gets a separate length-delimited tag-16 entry, so element order
    /// survives a round trip and duplicate entries stay as separate elements.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NewActivityReward> _reward_list = new global::System.Collections.Generic.List<NewActivityReward>();
    [global::ProtoBuf.ProtoMember(16, Name="reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NewActivityReward> reward_list {
      get { return _reward_list; }
    }

    /// <summary>
    /// The key for tag 17 takes two bytes on the wire: (17 &lt;&lt; 3) | 0 is 136, which is above
    /// the 127 that fits in a one-byte varint. Tags 1 to 15 need one byte.
    /// </summary>
    private int _server = (int)0;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int server {
      get { return _server; }
      set { _server = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Progress record for one activity identified by tid, holding a state code, a time value, its
  /// own condition list and a repeat counter. It has no reference to a NewActivityConf, so any
  /// matching has to go through tid values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewActivityState")]
  public class NewActivityState : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _tid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid {
      get { return _tid; }
      set { _tid = value; }
    }
    /// <summary>
    /// Stored as a plain int rather than the nested STATE enum, so any number read from the wire is
    /// kept as it is, including 0 when tag 2 was absent. Comparing it with STATE needs a cast.
    /// </summary>
    private int _state = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int state {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Unsigned varint that is omitted when 0, like begin_time and end_time in NewActivityConf.
    /// </summary>
    private ulong _time = (ulong)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((ulong)0)]
    public ulong time {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Holds the same element type as NewActivityConf.condition_list, but each object owns a
    /// separate list instance, so filling one never changes the other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NewActivityCondition> _condition_list = new global::System.Collections.Generic.List<NewActivityCondition>();
    [global::ProtoBuf.ProtoMember(4, Name=@"condition_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NewActivityCondition> condition_list {
      get { return _condition_list; }
    }

    /// <summary>
    /// Omitted when 0, so a reader cannot tell a zero count from a sender that never set the field.
    /// </summary>
    private int _repeat_count = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"repeat_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int repeat_count {
      get { return _repeat_count; }
      set { _repeat_count = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #region Nested types
    
    /// <summary>
    /// Only the values 1 and 2 are named. The 0 that state holds when its tag is absent has no name
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"STATE")]
    public enum STATE {
            
      [global::ProtoBuf.ProtoEnum(Name=@"DOING", Value=1)]
      DOING = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DONE", Value=2)]
      DONE = 2,
      // The serializer's names for the same two values.
      NOT_BEGIN = DOING,
      /// <summary>
      /// NOT_BEGIN and BEGIN share their values with DOING and DONE, so Enum.ToString on 1 or 2 may
      /// return either name. A switch also cannot list both names of one value as separate cases,
      /// because they are the same constant.
      /// </summary>
      BEGIN = DONE
    }
  
    #endregion
  }

  /// <summary>
  /// Bundles three lists in one reply: configurations at tag 1, states at tag 2 and plain ints at
  /// tag 3. Nothing in this class links their entries; each entry carries its own tid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityInfo_Response")]
  public class ActivityInfo_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<NewActivityConf> _activity_conf_list = new global::System.Collections.Generic.List<NewActivityConf>();
    [global::ProtoBuf.ProtoMember(1, Name=@"activity_conf_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NewActivityConf> activity_conf_list {
      get { return _activity_conf_list; }
    }

    private readonly global::System.Collections.Generic.List<NewActivityState> _activity_list = new global::System.Collections.Generic.List<NewActivityState>();
    [global::ProtoBuf.ProtoMember(2, Name=@"activity_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NewActivityState> activity_list {
      get { return _activity_list; }
    }

    /// <summary>
    /// Repeated ints are written one tag-3 key and one varint per element. For example, the list
    /// [5, 7] becomes four bytes: key, 5, key, 7.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _history_activity_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"history_activity_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> history_activity_list {
      get { return _history_activity_list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries only a tid. With tid 0 the encoded body is empty, because 0 equals the default and is
  /// not written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecvActivityReward_Request")]
  public class RecvActivityReward_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _tid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid {
      get { return _tid; }
      set { _tid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries a single optional avatar int at tag 1. Avatar 0 produces an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeAvatar_Request")]
  public class ChangeAvatar_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _avatar = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Has the same layout as ChangeAvatar_Request, an int avatar at tag 1, so both produce identical
  /// bytes for the same value. Only the type chosen by the reader decides which message it is.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockAvatar_Request")]
  public class UnlockAvatar_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _avatar = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The avatar ints are written unpacked, one key and varint per element. An empty list encodes as
  /// an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleAvatarList")]
  public class RoleAvatarList : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<int> _avatar_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"avatar_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> avatar_list {
      get { return _avatar_list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds uid, skillIdx and targetUid at tags 1 to 3. Skill_Response uses the same tags and
  /// formats for the same names, so a request's bytes also parse as a response whose list is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skill_Request")]
  public class Skill_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _skillIdx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skillIdx {
      get { return _skillIdx; }
      set { _skillIdx = value; }
    }
    private int _targetUid = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetUid {
      get { return _targetUid; }
      set { _targetUid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Repeats the three request fields and adds a list of Target results at tag 4. A response
  /// without targets looks on the wire just like a request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skill_Response")]
  public class Skill_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _skillIdx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skillIdx {
      get { return _skillIdx; }
      set { _skillIdx = value; }
    }
    private int _targetUid = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetUid {
      get { return _targetUid; }
      set { _targetUid = value; }
    }
    /// <summary>
    /// Top-level results in the order the sender wrote them. Each Target may hold further Targets
    /// in its own triggerlist.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Target> _list = new global::System.Collections.Generic.List<Target>();
    [global::ProtoBuf.ProtoMember(4, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Target> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #region Nested types
    
    /// <summary>
    /// Nested in Skill_Response, so outside code names it Skill_Response.Target. Each entry holds a
    /// uid, two ints named type and value, a hitstate int, and child Targets.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Target")]
    public class Target : pb::IExtensible {
      private pb::IExtension extensionObject;
      private int _uid = (int)0;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
      public int uid {
        get { return _uid; }
        set { _uid = value; }
      }
      private int _type = (int)0;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
      public int type {
        get { return _type; }
        set { _type = value; }
      }
      private int _value = (int)0;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
      public int value {
        get { return _value; }
        // Inside this setter, value means the setter's implicit parameter, not the property of the
        // same name, so _value receives the assigned number.
        set { _value = value; }
      }

      private int _hitstate = (int)0;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hitstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
      public int hitstate {
        get { return _hitstate; }
        set { _hitstate = value; }
      }
      /// <summary>
      /// Each child is a full Target written at tag 5 inside its parent's bytes, so the parent's
      /// length prefix covers the whole subtree. A long chain of triggers means one level of nested
      /// serialization per link.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Target> _triggerlist = new global::System.Collections.Generic.List<Target>();
      [global::ProtoBuf.ProtoMember(5, Name=@"triggerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<Target> triggerlist {
        get { return _triggerlist; }
      }
      pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    #endregion
  }

  /// <summary>
  /// Pairs a skill id with its level at tags 1 and 2. Both are optional, so level 0 is not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RealSkill_Data")]
  public class RealSkill_Data : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _skill_id = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_id {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private int _skill_lv = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_lv {
      get { return _skill_lv; }
      set { _skill_lv = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a repeated RealSkill_Data at tag 1. Entries keep their order, and duplicate skill ids
  /// are kept as separate elements.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RealSkill_List")]
  public class RealSkill_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<RealSkill_Data> _list = new global::System.Collections.Generic.List<RealSkill_Data>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RealSkill_Data> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The uids go out as one tag-1 varint each, in list order. Duplicates are sent as they are, and
  /// an empty list sends an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleList_Request")]
  public class RoleList_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<int> _uids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> uids {
      get { return _uids; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Compact role summary of seven ints and a byte-array name at tags 1 to 8. Any field left at its
  /// default is missing from the wire and reads back as that default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimpleRoleInfo")]
  public class SimpleRoleInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _mclevel = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mclevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mclevel {
      get { return _mclevel; }
      set { _mclevel = value; }
    }
    private int _viplevel = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int viplevel {
      get { return _viplevel; }
      set { _viplevel = value; }
    }
    private int _figureidx = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"figureidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int figureidx {
      get { return _figureidx; }
      set { _figureidx = value; }
    }
    /// <summary>
    /// Kept as raw bytes instead of a string, so deserialization does no text decoding, and turning
    /// the bytes into text is left to the caller. Null is the default and is not written.
    /// </summary>
    private byte[] _rolename = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _ftcapacity = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ftcapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ftcapacity {
      get { return _ftcapacity; }
      set { _ftcapacity = value; }
    }
    private int _skillidx = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skillidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skillidx {
      get { return _skillidx; }
      set { _skillidx = value; }
    }
    private int _skilllv = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"skilllv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skilllv {
      get { return _skilllv; }
      set { _skilllv = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a repeated SimpleRoleInfo at tag 1. Its layout matches RealSkill_List apart from the
  /// element type, so only the reader's choice of type tells the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfo_List")]
  public class RoleInfo_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<SimpleRoleInfo> _list = new global::System.Collections.Generic.List<SimpleRoleInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SimpleRoleInfo> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Order request with two string identifiers and two ints. No range is enforced in this class,
  /// and a goodscount of 0 is not sent at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BusinessOrder_Request")]
  public class BusinessOrder_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Written as a UTF-8 string with a length prefix when it is not empty. An empty formid is left
    /// off the wire.
    /// </summary>
    private string _formid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="formid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formid {
      get { return _formid; }
      set { _formid = value; }
    }
    private int _goodsidx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int goodsidx {
      get { return _goodsidx; }
      set { _goodsidx = value; }
    }
    private int _goodscount = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int goodscount {
      get { return _goodscount; }
      set { _goodscount = value; }
    }
    /// <summary>
    /// Held as a string even though the name resembles the int goodsidx, so it is encoded as
    /// length-prefixed UTF-8 text rather than a varint.
    /// </summary>
    private string _productidx = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="productidx", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string productidx {
      get { return _productidx; }
      set { _productidx = value; }
    }
    /// <summary>
    /// Same extension hook as in the other messages. Unknown tags read into a BusinessOrder_Request
    /// are written back out with it.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

#endregion
}
#pragma warning restore CS1591, CS0612, CS3021

/*
 * Declares protobuf-net message contracts: classes whose properties hold ints, strings or lists,
 * each tagged with a field number that fixes its place on the wire. List classes such as TaskList,
 * SignList and BossRoleList wrap repeated entries of the messages declared beside them, so the
 * serializer walks from the list into each element and back. Every class also implements
 * IExtensible with a private slot, so fields this schema does not know survive a read-and-write
 * pass. Nothing here validates or computes values. NewActivityCondition alone adds nested enums
 * that give names to its int codes.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
                  
namespace Cmd {

    /// <summary>
    /// Writes its entries as repeated field 1, one length-delimited record with tag byte 0x0A per
    /// entry, in list order. An empty list writes nothing, so an empty list and an absent one read
    /// back the same.
    /// </summary>
    [ProtoContract(Name=@"AllRankingList")]
    [global::System.Serializable]
    public class AllRankingList : IExtensible
    {
        /// <summary>
        /// Holds fields the contract does not know, captured on read and written back out on write.
        /// It stays null until the library or a caller asks for it to be created.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Readonly with no setter, so protobuf-net fills it by calling Add on this instance.
        /// Deserializing into an object that already has entries appends to them rather than
        /// replacing them.
        /// </summary>
        private readonly List<AllRankingData> _list = new List<AllRankingData>();
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"list")]
        public List<AllRankingData> list
        {
            get { return _list; }
        }

        /// <summary>
        /// An explicit implementation, so the slot is reachable only through an IExtensible
        /// reference. The helper allocates into the ref field when createIfMissing is true;
        /// otherwise it returns whatever is already there.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// All four fields are optional ints, and protobuf-net skips any that equals its DefaultValue
    /// of 0. A Task with taskidx 5 and the rest 0 therefore encodes as just 0x08 0x05, and a field
    /// set to 0 cannot be told apart from one never set.
    /// </summary>
    [ProtoContract(Name=@"Task")]
    [global::System.Serializable]
    public class Task : IExtensible
    {
        private IExtension extensionObject;

        private int _taskidx = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint. 300 takes two bytes, 0xAC 0x02, but any
        /// negative value such as -1 is sign-extended and takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int taskidx
        {
            get { return _taskidx; }
            set { _taskidx = value; }
        }
        private int _type = default(int);
        /// <summary>
        /// A raw int with no enum attached, so any number round-trips without a check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _target = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int target
        {
            get { return _target; }
            set { _target = value; }
        }
        private int _value = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            // Inside this setter, value is the implicit parameter, not the property of the same
            // name, so the assignment stores the incoming number.
            set { _value = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Carries two independent repeated fields: tasks as nested records under field 1 and finishs
    /// as bare ints under field 2. Nothing here ties a finishs entry to an element of tasks.
    /// </summary>
    [ProtoContract(Name=@"TaskList")]
    [global::System.Serializable]
    public class TaskList : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Getter-only like the other lists, so callers fill it with Add and cannot swap in another
        /// list instance.
        /// </summary>
        private readonly List<Task> _tasks = new List<Task>();
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"tasks")]
        public List<Task> tasks
        {
            get { return _tasks; }
        }
        private readonly List<int> _finishs = new List<int>();
        /// <summary>
        /// Not marked packed, so each int gets its own tag. finishs [3, 4] becomes 0x10 0x03 0x10
        /// 0x04, one tag byte per element.
        /// </summary>
        [ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"finishs")]
        public List<int> finishs
        {
            get { return _finishs; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Wraps a single int so it can be repeated inside TaskIdxList. With taskid 0 it serializes to
    /// zero bytes, an empty message.
    /// </summary>
    [ProtoContract(Name=@"TaskIdx")]
    [global::System.Serializable]
    public class TaskIdx : IExtensible
    {
        private IExtension extensionObject;

        private int _taskid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [ProtoContract(Name=@"TaskIdxList")]
    [global::System.Serializable]
    public class TaskIdxList : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Each element is a full TaskIdx message. An entry with taskid 7 costs four bytes: 0x0A
        /// 0x02 0x08 0x07. An entry with taskid 0 is still written as 0x0A 0x00 and reads back as
        /// an element, so list length is kept.
        /// </summary>
        private readonly List<TaskIdx> _list = new List<TaskIdx>();
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"list")]
        public List<TaskIdx> list
        {
            get { return _list; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Pairs an index with a state code. Both are omitted at 0, so a record with neither set reads
    /// back as taskidx 0, state 0.
    /// </summary>
    [ProtoContract(Name=@"TaskState")]
    [global::System.Serializable]
    public class TaskState : IExtensible
    {
        private IExtension extensionObject;

        private int _taskidx = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int taskidx
        {
            get { return _taskidx; }
            set { _taskidx = value; }
        }
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Mixes three scalar counters with a repeated list of TaskState. Nothing here keeps count
    /// within total, or the list length in step with either.
    /// </summary>
    [ProtoContract(Name=@"DailyTask")]
    [global::System.Serializable]
    public class DailyTask : IExtensible
    {
        private IExtension extensionObject;

        private int _count = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private int _total = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total
        {
            get { return _total; }
            set { _total = value; }
        }
        private int _reset = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"reset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reset
        {
            get { return _reset; }
            set { _reset = value; }
        }
        /// <summary>
        /// Field 4 entries may arrive interleaved with the scalar fields on the wire. protobuf-net
        /// still appends them here in arrival order.
        /// </summary>
        private readonly List<TaskState> _list = new List<TaskState>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"list")]
        public List<TaskState> list
        {
            get { return _list; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Three optional ints, each dropped from the output when 0.
    /// </summary>
    [ProtoContract(Name=@"Sign")]
    [global::System.Serializable]
    public class Sign : IExtensible
    {
        private IExtension extensionObject;

        private int _templateidx = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _total = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total
        {
            get { return _total; }
            set { _total = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Combines repeated Sign records with two scalars. index is a plain int that is never checked
    /// against list.Count, so code using it to pick an element must bound it first.
    /// </summary>
    [ProtoContract(Name=@"SignList")]
    [global::System.Serializable]
    public class SignList : IExtensible
    {
        private IExtension extensionObject;

        private readonly List<Sign> _list = new List<Sign>();
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"list")]
        public List<Sign> list
        {
            get { return _list; }
        }
        /// <summary>
        /// Defaults to 0, the same as an unset field, so a reader cannot tell "first element" from
        /// "not sent".
        /// </summary>
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Held as an int, so it is limited to 2147483647 and written as a varint. This code does
        /// not fix its unit.
        /// </summary>
        private int _refreshtime = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refreshtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int refreshtime
        {
            get { return _refreshtime; }
            set { _refreshtime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// An int key paired with one string.
    /// </summary>
    [ProtoContract(Name=@"ActivitySimple")]
    [global::System.Serializable]
    public class ActivitySimple : IExtensible
    {
        private IExtension extensionObject;

        private int _templateidx = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }
        /// <summary>
        /// Starts as the empty string, matching DefaultValue. A freshly built instance therefore
        /// has a non-null title, and an empty title is not written.
        /// </summary>
        private string _title = "";
        /// <summary>
        /// String fields use wire type 2, tag byte 0x12 for field 2. The title "ab" encodes as 0x12
        /// 0x02 followed by its two UTF-8 bytes; the length counts bytes, not chars.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [ProtoContract(Name=@"ActivitySimpleList")]
    [global::System.Serializable]
    public class ActivitySimpleList : IExtensible
    {
        private IExtension extensionObject;

        private readonly List<ActivitySimple> _list = new List<ActivitySimple>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"list")]
        public List<ActivitySimple> list
        {
            get { return _list; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Like ActivitySimple but with two text fields under numbers 2 and 3.
    /// </summary>
    [ProtoContract(Name=@"ActivityInfo")]
    [global::System.Serializable]
    public class ActivityInfo : IExtensible
    {
        private IExtension extensionObject;

        private int _templateidx = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }
        /// <summary>
        /// Both text fields follow the same pattern: empty by default, omitted when empty, and
        /// otherwise length-prefixed UTF-8.
        /// </summary>
        private string _mtext = "";
        [ProtoMember(2, IsRequired = false, Name=@"mtext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string mtext
        {
            get { return _mtext; }
            set { _mtext = value; }
        }
        private string _rtext = "";
        [ProtoMember(3, IsRequired = false, Name=@"rtext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string rtext
        {
            get { return _rtext; }
            set { _rtext = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Three optional ints, each omitted at 0, so a record with only templateidx set carries one
    /// field.
    /// </summary>
    [ProtoContract(Name=@"BusinessData_Response")]
    [global::System.Serializable]
    public class BusinessData_Response : IExtensible
    {
        private IExtension extensionObject;

        private int _templateidx = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }
        private int _buycount = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buycount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buycount
        {
            get { return _buycount; }
            set { _buycount = value; }
        }
        private int _buytime = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buytime
        {
            get { return _buytime; }
            set { _buytime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Repeats BusinessData_Response records under field 1 in list order. Any pairing of entries
    /// with a key is left to the caller.
    /// </summary>
    [ProtoContract(Name=@"BusinessDataList")]
    [global::System.Serializable]
    public class BusinessDataList : IExtensible
    {
        private IExtension extensionObject;

        private readonly List<BusinessData_Response> _list = new List<BusinessData_Response>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"list")]
        public List<BusinessData_Response> list
        {
            get { return _list; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Seven independent int fields numbered 1 to 7. Field numbers, not declaration order, identify
    /// values on the wire, so reordering the properties is harmless but renumbering a ProtoMember
    /// breaks exchange with peers using the old numbers.
    /// </summary>
    [ProtoContract(Name=@"WorldBossInfo")]
    [global::System.Serializable]
    public class WorldBossInfo : IExtensible
    {
        private IExtension extensionObject;

        private int _templateidx = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }
        private int _toweridx = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int toweridx
        {
            get { return _toweridx; }
            set { _toweridx = value; }
        }
        private int _starttime = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int starttime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }
        private int _endtime = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        private int _defaulthp = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"defaulthp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int defaulthp
        {
            get { return _defaulthp; }
            set { _defaulthp = value; }
        }
        /// <summary>
        /// No relation to defaulthp is enforced. currenthp may exceed it or go negative, and a
        /// negative value costs ten bytes.
        /// </summary>
        private int _currenthp = default(int);
        [ProtoMember(6, IsRequired = false, Name=@"currenthp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currenthp
        {
            get { return _currenthp; }
            set { _currenthp = value; }
        }
        private int _currentlv = default(int);
        [ProtoMember(7, IsRequired = false, Name=@"currentlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currentlv
        {
            get { return _currentlv; }
            set { _currentlv = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// A two-field request; a totaldamage of 0 is not written at all.
    /// </summary>
    [ProtoContract(Name=@"BossResult_Request")]
    [global::System.Serializable]
    public class BossResult_Request : IExtensible
    {
        private IExtension extensionObject;

        private int _templateidx = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }
        /// <summary>
        /// Capped at int.MaxValue, 2147483647. Code summing damage into it must guard against
        /// overflow, since unchecked int addition in C# wraps to negative.
        /// </summary>
        private int _totaldamage = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"totaldamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int totaldamage
        {
            get { return _totaldamage; }
            set { _totaldamage = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Five fields, four ints and one string. Each is omitted when equal to its default of 0 or
    /// empty.
    /// </summary>
    [ProtoContract(Name=@"BossRole")]
    [global::System.Serializable]
    public class BossRole : IExtensible
    {
        private IExtension extensionObject;

        private int _index = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _uid = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _totaldamage = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totaldamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int totaldamage
        {
            get { return _totaldamage; }
            set { _totaldamage = value; }
        }
        /// <summary>
        /// Empty by default and omitted when empty, so a reader gets "" back, not null.
        /// </summary>
        private string _rolename = "";
        [ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string rolename
        {
            get { return _rolename; }
            set { _rolename = value; }
        }
        private int _avatar = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int avatar
        {
            get { return _avatar; }
            set { _avatar = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Repeated BossRole records under field 1. Order on the wire is list order, and no sorting
    /// happens here.
    /// </summary>
    [ProtoContract(Name=@"BossRoleList")]
    [global::System.Serializable]
    public class BossRoleList : IExtensible
    {
        private IExtension extensionObject;

          private readonly List<BossRole> _list = new List<BossRole>();
          [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"list")]
          public List<BossRole> list
          {
              get { return _list; }
          }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// A one-field message. Sending templateidx 0 yields an empty payload, which the receiver reads
    /// back as 0.
    /// </summary>
    [ProtoContract(Name=@"TemplateIdx_Request")]
    [global::System.Serializable]
    public class TemplateIdx_Request : IExtensible
    {
        private IExtension extensionObject;

        private int _templateidx = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Three optional ints. A record where all three are 0 serializes to zero bytes.
    /// </summary>
    [ProtoContract(Name=@"WorldBossRole")]
    [global::System.Serializable]
    public class WorldBossRole : IExtensible
    {
        private IExtension extensionObject;

        private int _count = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private int _totaldamage = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"totaldamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int totaldamage
        {
            get { return _totaldamage; }
            set { _totaldamage = value; }
        }
        private int _timestamp = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Stores a condition as int codes. compare_type, cal_type and init_type are plain ints named
    /// by the nested enums below, so with nothing set a condition reads as GE, ADD and CONST_VAL
    /// with finish_value 0.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"NewActivityCondition")]
    public class NewActivityCondition : IExtensible
    {
        private IExtension extensionObject;

        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Unlike the single int target in Task, this is repeated and written unpacked, one 0x10
        /// tag per element.
        /// </summary>
        private readonly List<int> _target = new List<int>();
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name=@"target")]
        public List<int> target
        {
            get { return _target; }
        }
        private int _init_type = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"init_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int init_type
        {
            get { return _init_type; }
            set { _init_type = value; }
        }
        private int _init_value = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"init_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int init_value
        {
            get { return _init_value; }
            set { _init_value = value; }
        }
        private int _finish_value = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"finish_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int finish_value
        {
            get { return _finish_value; }
            set { _finish_value = value; }
        }
        /// <summary>
        /// Read it with (COMPARE_TYPE)compare_type. The cast never throws, so an out-of-range code
        /// such as 9 becomes an unnamed enum value that a switch must handle in its default branch.
        /// </summary>
        private int _compare_type = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"compare_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int compare_type
        {
            get { return _compare_type; }
            set { _compare_type = value; }
        }
        /// <summary>
        /// Casting to CAL_TYPE turns 0 to 5 into named members. Any other int becomes an unnamed
        /// value, with no exception.
        /// </summary>
        private int _cal_type = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cal_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cal_type
        {
            get { return _cal_type; }
            set { _cal_type = value; }
        }
        private int _count = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Same extension slot as the other classes. The enums nested below are types, not fields,
        /// and add nothing to the wire format.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The numeric values of ADD, INC, SUB and DEC are what travel in cal_type; renumbering them
        /// would change the meaning of stored and sent data. NONE and MUL never travel.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"CAL_TYPE")]
        public enum CAL_TYPE
        {
            /// <summary>
            /// The ProtoEnum Value matches the C# value for each attributed member, so casting the
            /// int field and serializing the enum give the same number.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ADD", Value=0)]
            ADD = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"INC", Value=1)]
            INC = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"SUB", Value=2)]
            SUB = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"DEC", Value=3)]
            DEC = 3,
            // The serializer writes NONE as 0, ADD as 1, SUB as 2 and MUL as 3; NONE and MUL have no
            // member above, so they take numbers of their own here.
            NONE = 4,
            MUL = 5
        }

        /// <summary>
        /// Each alias below shares a number with an original member, so ToString on 0 may return
        /// either GE or EQULE; .NET does not fix which name wins for duplicate values. Compare by
        /// value, never by name string.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"COMPARE_TYPE")]
        public enum COMPARE_TYPE
        {
            /// <summary>
            /// GE is 0, so a condition whose compare_type was never set or sent compares with GE.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GE", Value=0)]
            GE = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"GT", Value=1)]
            GT = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"LE", Value=2)]
            LE = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"LT", Value=3)]
            LT = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"EQ", Value=4)]
            EQ = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"NE", Value=5)]
            NE = 5,
            // The serializer's names for the same six values.
            EQULE = GE,
            /// <summary>
            /// Aliases equal their originals, so GRE == GT is true, and a switch cannot hold case
            /// labels for both; the compiler rejects the duplicate.
            /// </summary>
            GRE = GT,
            GRD = LE,
            LES = LT,
            LED = EQ,
            NON = NE
        }

        /// <summary>
        /// Two names per value, as in COMPARE_TYPE. VALUE equals CONST_VAL (0), the value an unset
        /// init_type reads as.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"INIT_TYPE")]
        public enum INIT_TYPE
        {
            [global::ProtoBuf.ProtoEnum(Name=@"CONST_VAL", Value=0)]
            CONST_VAL = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT_VAL", Value=1)]
            DEFAULT_VAL = 1,
            // The serializer's names for the same two values.
            VALUE = CONST_VAL,
            /// <summary>
            /// SUM and DEFAULT_VAL are one value, 1, so a switch over INIT_TYPE needs only two
            /// cases.
            /// </summary>
            SUM = DEFAULT_VAL
        }
    }
}

/*
 * Defines protobuf-net message contracts that a network layer turns into bytes and back; apart
 * from storing values, none of the members here contains logic. Each class pairs private backing
 * fields with properties. The fields' initial values match the values named in DefaultValue, and
 * the ProtoMember tag numbers on the properties decide which wire field each value uses. Each
 * class also keeps an extension object, so unknown fields read from the wire survive a later
 * write. Several request and response classes form pairs. ArenaRole_List and AshopData hold lists
 * of ArenaRole and AshopItem, so those two are read and written inside their containers. No
 * instance shares state with another, and no call order is required.
 */
namespace Cmd
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    

    /// <summary>
    /// Carries a single uid. With the field left at 0, the serializer writes no bytes for it, so an
    /// all-default request is an empty message. With uid = 5 the body is the two bytes 0x08 0x05:
    /// the key byte (1 &lt;&lt; 3) | 0 marks field 1 as a varint, and the value follows.
    /// </summary>
    [Serializable, ProtoContract(Name="Dead_Request")]
    public class Dead_Request : IExtensible
    {
        /// <summary>
        /// Starts null. Extensible.GetExtensionObject fills it only when protobuf-net asks with
        /// createIfMissing true, which happens when it meets a tag this class does not declare.
        /// Those unknown bytes are kept here and written out again on the next serialize.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Starts at 0 to match DefaultValue(0). If the two disagreed, an omitted field would
        /// decode to the initializer while the serializer skipped a different value, so a round
        /// trip could change the number.
        /// </summary>
        private int _uid = 0;

        /// <summary>
        /// TwosComplement writes the int as a plain varint. Non-negative values up to 127 take one
        /// byte, while any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="uid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }

        /// <summary>
        /// The explicit implementation keeps this method off the public surface of the class, and
        /// protobuf-net reaches it through IExtensible. The ref lets the helper store a newly
        /// created extension back into this instance's field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Uses the same tag 1 for uid as Dead_Request and adds a bool result under tag 2. A bool
    /// travels as varint 0 or 1, so uid 5 with result true gives 0x08 0x05 0x10 0x01, while a false
    /// result is left out entirely.
    /// </summary>
    [Serializable, ProtoContract(Name="Dead_Response")]
    public class Dead_Response : IExtensible
    {
        private IExtension extensionObject;
        private int _uid = 0;
        /// <summary>
        /// Because false equals the default, a response with result false and uid 0 serializes to
        /// zero bytes. The receiver cannot tell a sent false from an absent field, since both read
        /// back as false.
        /// </summary>
        private bool _result = false;

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="uid", DataFormat=DataFormat.TwosComplement)]
        public int uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Thirteen int fields at tags 1 through 13, each written only when non-zero. Every tag is
    /// below 16, so each key fits in one byte; buytime's key, for example, is (13 &lt;&lt; 3) | 0 =
    /// 104 (0x68). A message with only rank = 3 set is just 0x10 0x03.
    /// </summary>
    [Serializable, ProtoContract(Name="ArenaInfo")]
    public class ArenaInfo : IExtensible
    {
        private IExtension extensionObject;
        private int _group = 0;
        private int _rank = 0;
        private int _score = 0;
        /// <summary>
        /// count, total, score and cdtime also appear in ArenaEnter_Response, but here they use
        /// tags 4, 7, 3 and 8, and there 1, 2, 3 and 4. Values can move between the two types only
        /// through the properties; one message's bytes cannot be read as the other.
        /// </summary>
        private int _count = 0;
        private int _daycount = 0;
        private int _victory = 0;
        private int _total = 0;
        private int _cdtime = 0;
        private int _dayaward = 0;
        private int _weekaward = 0;
        private int _round = 0;
        private int _buycount = 0;
        private int _buytime = 0;

        /// <summary>
        /// The order of DefaultValue and ProtoMember inside the brackets differs across this file
        /// and has no effect, since attribute order means nothing to reflection.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="group", DataFormat=DataFormat.TwosComplement)]
        public int group
        {
            get
            {
                return this._group;
            }
            set
            {
                this._group = value;
            }
        }

        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement)]
        public int rank
        {
            get
            {
                return this._rank;
            }
            set
            {
                this._rank = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement)]
        public int score
        {
            get
            {
                return this._score;
            }
            set
            {
                this._score = value;
            }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="count", DataFormat=DataFormat.TwosComplement)]
        public int count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }

        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="daycount", DataFormat=DataFormat.TwosComplement)]
        public int daycount
        {
            get
            {
                return this._daycount;
            }
            set
            {
                this._daycount = value;
            }
        }

        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="victory", DataFormat=DataFormat.TwosComplement)]
        public int victory
        {
            get
            {
                return this._victory;
            }
            set
            {
                this._victory = value;
            }
        }

        [DefaultValue(0), ProtoMember(7, IsRequired=false, Name="total", DataFormat=DataFormat.TwosComplement)]
        public int total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }

        [DefaultValue(0), ProtoMember(8, IsRequired=false, Name="cdtime", DataFormat=DataFormat.TwosComplement)]
        public int cdtime
        {
            get
            {
                return this._cdtime;
            }
            set
            {
                this._cdtime = value;
            }
        }

        [DefaultValue(0), ProtoMember(9, IsRequired=false, Name="dayaward", DataFormat=DataFormat.TwosComplement)]
        public int dayaward
        {
            get
            {
                return this._dayaward;
            }
            set
            {
                this._dayaward = value;
            }
        }

        [DefaultValue(0), ProtoMember(10, IsRequired=false, Name="weekaward", DataFormat=DataFormat.TwosComplement)]
        public int weekaward
        {
            get
            {
                return this._weekaward;
            }
            set
            {
                this._weekaward = value;
            }
        }

        /// <summary>
        /// The Name string only labels the field for schema output, so renaming it or the property
        /// leaves the wire bytes unchanged. Changing the number does change them. A new field in
        /// this class needs tag 14 or higher, because reusing a taken tag makes readers decode the
        /// new value into the old property.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="round", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int round
        {
            get
            {
                return this._round;
            }
            set
            {
                this._round = value;
            }
        }

        [ProtoMember(12, IsRequired=false, Name="buycount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int buycount
        {
            get
            {
                return this._buycount;
            }
            set
            {
                this._buycount = value;
            }
        }

        [DefaultValue(0), ProtoMember(13, IsRequired=false, Name="buytime", DataFormat=DataFormat.TwosComplement)]
        public int buytime
        {
            get
            {
                return this._buytime;
            }
            set
            {
                this._buytime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Mixes ints with one string. rolename under tag 2 is length-delimited: its key byte is (2
    /// &lt;&lt; 3) | 2 = 0x12, followed by the UTF-8 byte count and the bytes. A rolename of "ab"
    /// with everything else at default serializes as 0x12 0x02 0x61 0x62.
    /// </summary>
    [Serializable, ProtoContract(Name="ArenaRole")]
    public class ArenaRole : IExtensible
    {
        private IExtension extensionObject;
        private int _uid = 0;
        /// <summary>
        /// Starts as the empty string rather than null, matching DefaultValue(""). A new role, or
        /// one decoded without a rolename, therefore reads as empty, and a null appears only if a
        /// caller assigns one.
        /// </summary>
        private string _rolename = "";
        private int _ftcapacity = 0;
        private int _captainidx = 0;
        private int _figureidx = 0;
        private int _captainlv = 0;
        /// <summary>
        /// rank and score use tags 7 and 8 here but 2 and 3 in ArenaInfo. The two types are
        /// separate contracts and share no encoding, so their bytes are not interchangeable.
        /// </summary>
        private int _rank = 0;
        private int _score = 0;
        private int _avatar = 0;
        private int _mclv = 0;

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="uid", DataFormat=DataFormat.TwosComplement)]
        public int uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }

        /// <summary>
        /// For a string, DataFormat.Default means length-prefixed UTF-8; strings have no varint or
        /// fixed-width choice.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="rolename", DataFormat=DataFormat.Default), DefaultValue("")]
        public string rolename
        {
            get
            {
                return this._rolename;
            }
            set
            {
                this._rolename = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="ftcapacity", DataFormat=DataFormat.TwosComplement)]
        public int ftcapacity
        {
            get
            {
                return this._ftcapacity;
            }
            set
            {
                this._ftcapacity = value;
            }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="captainidx", DataFormat=DataFormat.TwosComplement)]
        public int captainidx
        {
            get
            {
                return this._captainidx;
            }
            set
            {
                this._captainidx = value;
            }
        }

        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="figureidx", DataFormat=DataFormat.TwosComplement)]
        public int figureidx
        {
            get
            {
                return this._figureidx;
            }
            set
            {
                this._figureidx = value;
            }
        }

        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="captainlv", DataFormat=DataFormat.TwosComplement)]
        public int captainlv
        {
            get
            {
                return this._captainlv;
            }
            set
            {
                this._captainlv = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int rank
        {
            get
            {
                return this._rank;
            }
            set
            {
                this._rank = value;
            }
        }

        [ProtoMember(8, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int score
        {
            get
            {
                return this._score;
            }
            set
            {
                this._score = value;
            }
        }

        [DefaultValue(0), ProtoMember(9, IsRequired=false, Name="avatar", DataFormat=DataFormat.TwosComplement)]
        public int avatar
        {
            get
            {
                return this._avatar;
            }
            set
            {
                this._avatar = value;
            }
        }

        [DefaultValue(0), ProtoMember(10, IsRequired=false, Name="mclv", DataFormat=DataFormat.TwosComplement)]
        public int mclv
        {
            get
            {
                return this._mclv;
            }
            set
            {
                this._mclv = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps a repeated ArenaRole field so that a whole list travels as one message. Each element
    /// is written with its own 0x0A key, a length, and that role's encoded fields. An empty list
    /// writes nothing, and it decodes back to an empty list, not null.
    /// </summary>
    [Serializable, ProtoContract(Name="ArenaRole_List")]
    public class ArenaRole_List : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly with a getter only, so the list object is created once per instance and never
        /// replaced; callers fill it with Add and empty it with Clear. protobuf-net adds decoded
        /// items to this existing list, so deserializing into an instance that already holds items
        /// appends to them rather than replacing them.
        /// </summary>
        private readonly List<ArenaRole> _list = new List<ArenaRole>();

        /// <summary>
        /// Has no IsRequired or DefaultValue, because a repeated field has no default. Elements go
        /// onto the wire in list order and come back in that order.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.Default, Name="list")]
        public List<ArenaRole> list
        {
            get
            {
                return this._list;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Both fields are ints defaulting to 0, so a request with agreement 0 and targetuid 0 is empty
    /// on the wire. With only targetuid = 7 set, the body is 0x10 0x07.
    /// </summary>
    [Serializable, ProtoContract(Name="ArenaEnter_Request")]
    public class ArenaEnter_Request : IExtensible
    {
        private IExtension extensionObject;
        private int _agreement = 0;
        private int _targetuid = 0;

        [ProtoMember(1, IsRequired=false, Name="agreement", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int agreement
        {
            get
            {
                return this._agreement;
            }
            set
            {
                this._agreement = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="targetuid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int targetuid
        {
            get
            {
                return this._targetuid;
            }
            set
            {
                this._targetuid = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The reply counterpart to ArenaEnter_Request, with four int fields at tags 1 to 4. It carries
    /// no copy of the request's targetuid, so matching a reply to its request is left to the
    /// caller.
    /// </summary>
    [ProtoContract(Name="ArenaEnter_Response"), Serializable]
    public class ArenaEnter_Response : IExtensible
    {
        private IExtension extensionObject;
        private int _count = 0;
        private int _total = 0;
        private int _score = 0;
        private int _cdtime = 0;

        [ProtoMember(1, IsRequired=false, Name="count", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="total", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement)]
        public int score
        {
            get
            {
                return this._score;
            }
            set
            {
                this._score = value;
            }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="cdtime", DataFormat=DataFormat.TwosComplement)]
        public int cdtime
        {
            get
            {
                return this._cdtime;
            }
            set
            {
                this._cdtime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// result is an int here, unlike the bool result in Dead_Response, so it can hold values beyond
    /// 0 and 1. As with every int field in this file, 0 is not written and reads back as 0.
    /// </summary>
    [Serializable, ProtoContract(Name="ArenaResult_Request")]
    public class ArenaResult_Request : IExtensible
    {
        private IExtension extensionObject;
        private int _result = 0;
        private int _targetuid = 0;
        private int _appraise = 0;
        private int _costtime = 0;

        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="targetuid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int targetuid
        {
            get
            {
                return this._targetuid;
            }
            set
            {
                this._targetuid = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="appraise", DataFormat=DataFormat.TwosComplement)]
        public int appraise
        {
            get
            {
                return this._appraise;
            }
            set
            {
                this._appraise = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="costtime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int costtime
        {
            get
            {
                return this._costtime;
            }
            set
            {
                this._costtime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries score and finalscore as independent tags 2 and 3. The class does no arithmetic
    /// between them, so any relation between the two comes from whoever fills the message.
    /// </summary>
    [ProtoContract(Name="ArenaResult_Response"), Serializable]
    public class ArenaResult_Response : IExtensible
    {
        private IExtension extensionObject;
        private int _result = 0;
        private int _score = 0;
        private int _finalscore = 0;

        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement)]
        public int score
        {
            get
            {
                return this._score;
            }
            set
            {
                this._score = value;
            }
        }
        
        /// <summary>
        /// finalscore = 300 encodes as 0x18 0xAC 0x02. The key is (3 &lt;&lt; 3) | 0 = 0x18. The
        /// value 300 (0b100101100) goes low seven bits first with the continuation bit set, 44 |
        /// 0x80 = 0xAC, and then the remaining 300 &gt;&gt; 7 = 2.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="finalscore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int finalscore
        {
            get
            {
                return this._finalscore;
            }
            set
            {
                this._finalscore = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Six ints s0 to s5, each at tag index + 1, so s0 is tag 1 and s5 is tag 6. Only the non-zero
    /// ones reach the wire, and a missing one reads back as 0.
    /// </summary>
    [ProtoContract(Name="ArenaRule_Response"), Serializable]
    public class ArenaRule_Response : IExtensible
    {
        private IExtension extensionObject;
        private int _s0 = 0;
        private int _s1 = 0;
        private int _s2 = 0;
        private int _s3 = 0;
        private int _s4 = 0;
        private int _s5 = 0;

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="s0", DataFormat=DataFormat.TwosComplement)]
        public int s0
        {
            get
            {
                return this._s0;
            }
            set
            {
                this._s0 = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="s1", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int s1
        {
            get
            {
                return this._s1;
            }
            set
            {
                this._s1 = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="s2", DataFormat=DataFormat.TwosComplement)]
        public int s2
        {
            get
            {
                return this._s2;
            }
            set
            {
                this._s2 = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="s3", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int s3
        {
            get
            {
                return this._s3;
            }
            set
            {
                this._s3 = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="s4", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int s4
        {
            get
            {
                return this._s4;
            }
            set
            {
                this._s4 = value;
            }
        }

        [ProtoMember(6, IsRequired=false, Name="s5", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int s5
        {
            get
            {
                return this._s5;
            }
            set
            {
                this._s5 = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two ints at tags 1 and 2. A message with award = 0 and final = 0 deserializes from an empty
    /// byte array. final is not a C# keyword, so the property needs no @ escape.
    /// </summary>
    [ProtoContract(Name="ArenaAward_Response"), Serializable]
    public class ArenaAward_Response : IExtensible
    {
        private IExtension extensionObject;
        private int _award = 0;
        private int _final = 0;

        [ProtoMember(1, IsRequired=false, Name="award", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int award
        {
            get
            {
                return this._award;
            }
            set
            {
                this._award = value;
            }
        }

        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="final", DataFormat=DataFormat.TwosComplement)]
        public int final
        {
            get
            {
                return this._final;
            }
            set
            {
                this._final = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Pairs an int shoptid with an AShopType enum, which is written as a varint of its underlying
    /// value. ASHOP_TYPE_ARENA is both the field initializer and the DefaultValue, so an item of
    /// that type leaves field 2 out entirely.
    /// </summary>
    [Serializable, ProtoContract(Name="AshopItem")]
    public class AshopItem : IExtensible
    {
        private IExtension extensionObject;
        private int _shoptid = 0;
        /// <summary>
        /// Keeping this initializer equal to DefaultValue matters for decoding. An item whose type
        /// field is absent decodes as ASHOP_TYPE_ARENA, so a sender that skips the field and one
        /// that writes that value produce the same object.
        /// </summary>
        private AShopType _type = AShopType.ASHOP_TYPE_ARENA;

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="shoptid", DataFormat=DataFormat.TwosComplement)]
        public int shoptid
        {
            get
            {
                return this._shoptid;
            }
            set
            {
                this._shoptid = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(AShopType.ASHOP_TYPE_ARENA)]
        public AShopType type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds the item list at tag 2, between the scalar fields. Tag numbers, not declaration order,
    /// decide identity on the wire. The other ints come in autoupts/upcount pairs: the unprefixed
    /// pair sits at tags 1 and 3 around the list, and the expedition_, progrd_, juedou_ and guild_
    /// pairs take consecutive tags 4 through 11.
    /// </summary>
    [ProtoContract(Name="AshopData"), Serializable]
    public class AshopData : IExtensible
    {
        private IExtension extensionObject;
        private int _autoupts = 0;
        /// <summary>
        /// Same rule as the list in ArenaRole_List: there is no setter, so the shop list changes
        /// only in place, and decoding appends each AshopItem it reads in wire order.
        /// </summary>
        private readonly List<AshopItem> _list = new List<AshopItem>();
        private int _upcount = 0;
        private int _expedition_autoupts = 0;
        private int _expedition_upcount = 0;
        private int _progrd_autoupts = 0;
        private int _progrd_upcount = 0;
        private int _juedou_autoupts = 0;
        private int _juedou_upcount = 0;
        private int _guild_autoupts = 0;
        private int _guild_upcount = 0;

        [ProtoMember(1, IsRequired=false, Name="autoupts", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int autoupts
        {
            get
            {
                return this._autoupts;
            }
            set
            {
                this._autoupts = value;
            }
        }

        /// <summary>
        /// Each AshopItem is written as its own length-delimited entry with key 0x12, which is (2
        /// &lt;&lt; 3) | 2. An item with shoptid 0 and type ASHOP_TYPE_ARENA still appears as an
        /// entry of length 0, so the decoded list keeps the same count.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.Default, Name="list")]
        public List<AshopItem> list
        {
            get
            {
                return this._list;
            }
        }

        /// <summary>
        /// upcount is tag 3, not 2, because tag 2 belongs to list. A scalar added to this class
        /// must avoid tags 1 through 11.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="upcount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int upcount
        {
            get
            {
                return this._upcount;
            }
            set
            {
                this._upcount = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="expedition_autoupts", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int expedition_autoupts
        {
            get
            {
                return this._expedition_autoupts;
            }
            set
            {
                this._expedition_autoupts = value;
            }
        }

        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="expedition_upcount", DataFormat=DataFormat.TwosComplement)]
        public int expedition_upcount
        {
            get
            {
                return this._expedition_upcount;
            }
            set
            {
                this._expedition_upcount = value;
            }
        }

        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="progrd_autoupts", DataFormat=DataFormat.TwosComplement)]
        public int progrd_autoupts
        {
            get
            {
                return this._progrd_autoupts;
            }
            set
            {
                this._progrd_autoupts = value;
            }
        }

        [DefaultValue(0), ProtoMember(7, IsRequired=false, Name="progrd_upcount", DataFormat=DataFormat.TwosComplement)]
        public int progrd_upcount
        {
            get
            {
                return this._progrd_upcount;
            }
            set
            {
                this._progrd_upcount = value;
            }
        }

        [ProtoMember(8, IsRequired=false, Name="juedou_autoupts", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int juedou_autoupts
        {
            get
            {
                return this._juedou_autoupts;
            }
            set
            {
                this._juedou_autoupts = value;
            }
        }

        [ProtoMember(9, IsRequired=false, Name="juedou_upcount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int juedou_upcount
        {
            get
            {
                return this._juedou_upcount;
            }
            set
            {
                this._juedou_upcount = value;
            }
        }

        [DefaultValue(0), ProtoMember(10, IsRequired=false, Name="guild_autoupts", DataFormat=DataFormat.TwosComplement)]
        public int guild_autoupts
        {
            get
            {
                return this._guild_autoupts;
            }
            set
            {
                this._guild_autoupts = value;
            }
        }

        [DefaultValue(0), ProtoMember(11, IsRequired=false, Name="guild_upcount", DataFormat=DataFormat.TwosComplement)]
        public int guild_upcount
        {
            get
            {
                return this._guild_upcount;
            }
            set
            {
                this._guild_upcount = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Four hero id slots stored as separate ints at tags 1 to 4 rather than as a repeated field,
    /// so the message has exactly four named positions. A slot holding 0 is left out and reads back
    /// as 0, and any other number round-trips as sent.
    /// </summary>
    [Serializable, ProtoContract(Name="TeamData")]
    public class TeamData : IExtensible
    {
        private IExtension extensionObject;
        private int _heroid1 = 0;
        private int _heroid2 = 0;
        private int _heroid3 = 0;
        private int _heroid4 = 0;

        /// <summary>
        /// heroid1 = 1000 encodes as 0x08 0xE8 0x07. 1000 &amp; 127 = 104, which with the
        /// continuation bit becomes 0xE8, and 1000 &gt;&gt; 7 = 7. Any value from 128 up needs two
        /// or more bytes.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="heroid1", DataFormat=DataFormat.TwosComplement)]
        public int heroid1
        {
            get
            {
                return this._heroid1;
            }
            set
            {
                this._heroid1 = value;
            }
        }

        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="heroid2", DataFormat=DataFormat.TwosComplement)]
        public int heroid2
        {
            get
            {
                return this._heroid2;
            }
            set
            {
                this._heroid2 = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="heroid3", DataFormat=DataFormat.TwosComplement)]
        public int heroid3
        {
            get
            {
                return this._heroid3;
            }
            set
            {
                this._heroid3 = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="heroid4", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int heroid4
        {
            get
            {
                return this._heroid4;
            }
            set
            {
                this._heroid4 = value;
            }
        }

        /// <summary>
        /// As in every class here, the extension object lets a TeamData decoded from a message with
        /// an extra, undeclared tag keep that field and write it out again when reserialized.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

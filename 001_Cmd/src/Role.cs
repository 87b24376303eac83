#pragma warning disable CS1591, CS0612
namespace Cmd
{
    /// <summary>
    /// LoginRewardData carries nine optional int fields numbered 1 to 9. Any field equal to 0 is
    /// left off the wire, so an instance with every field 0 encodes to zero bytes and decodes back
    /// to the same all-zero state. Role_Reponse embeds it as field 20.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginRewardData")]
    public class LoginRewardData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stores fields the decoder met whose numbers this class does not declare, and writes them
        /// back on serialize. A message from a peer with a wider schema therefore survives a decode
        /// and re-encode without losing data. The field stays null until something requests storage
        /// with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// protobuf-net calls this public parameterless constructor when decoding, so the field
        /// initializers run first and give every absent field its default.
        /// </summary>
        public LoginRewardData() {}

        private int _logincontinuous = default(int);
        /// <summary>
        /// The number 1 is what goes on the wire, not the property name; renumbering or reusing a
        /// number breaks compatibility with peers built against the current numbering.
        /// TwosComplement writes a plain varint: the value 5 becomes key byte 0x08 then 0x05, two
        /// bytes, while any negative value needs ten bytes. DefaultValue(0) makes protobuf-net skip
        /// the field when it holds 0, so a reader cannot tell an explicit 0 from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"logincontinuous", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int logincontinuous
        {
            get { return _logincontinuous; }
            set { _logincontinuous = value; }
        }
        private int _reward_1 = default(int);
        /// <summary>
        /// reward_1 to reward_7 take field numbers 2 to 8 in order. A key is the field number times
        /// 8 plus the wire type, so field 8 as a varint gives 8 * 8 + 0 = 64, which still fits in
        /// one key byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_1
        {
            get { return _reward_1; }
            set { _reward_1 = value; }
        }
        private int _reward_2 = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reward_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_2
        {
            get { return _reward_2; }
            set { _reward_2 = value; }
        }
        private int _reward_3 = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reward_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_3
        {
            get { return _reward_3; }
            set { _reward_3 = value; }
        }
        private int _reward_4 = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"reward_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_4
        {
            get { return _reward_4; }
            set { _reward_4 = value; }
        }
        private int _reward_5 = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"reward_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_5
        {
            get { return _reward_5; }
            set { _reward_5 = value; }
        }
        private int _reward_6 = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"reward_6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_6
        {
            get { return _reward_6; }
            set { _reward_6 = value; }
        }
        private int _reward_7 = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"reward_7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_7
        {
            get { return _reward_7; }
            set { _reward_7 = value; }
        }
        private int _updatetime = default(int);
        /// <summary>
        /// updatetime is an int like the others, so it holds at most 2,147,483,647. Because of the
        /// zero default, a value that was never set reads as 0 and costs no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net uses to reach the unknown-field
        /// store. Extensible.GetExtensionObject allocates storage into __pbn__extensionData through
        /// the ref only when createIfMissing is true; otherwise it returns whatever is already
        /// there, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// LoginReward_Request carries a single optional int, num, as field 1. When num is 0 nothing is
    /// written, so the encoded request is empty and the receiver sees num as 0 from the
    /// initializer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginReward_Request")]
    public class LoginReward_Request : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public LoginReward_Request() {}

        private int _num = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        /// <summary>
        /// Same extension hook as in LoginRewardData; unknown fields sent with this request are
        /// kept here.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Role_Reponse is the largest contract here: 23 fields, mostly ints, one string and three
    /// nested messages. The contract name is passed explicitly and matches the class name exactly
    /// as spelled, so both are referenced consistently by the schema name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Role_Reponse")]
    public class Role_Reponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public Role_Reponse() {}

        /// <summary>
        /// Fields 1 to 15 of this message take a one-byte key. Fields 16 to 23 need two key bytes,
        /// because 16 * 8 = 128 exceeds the 127 that a single varint byte can hold.
        /// </summary>
        private int _towerlevel = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"towerlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int towerlevel
        {
            get { return _towerlevel; }
            set { _towerlevel = value; }
        }
        private int _toweridx = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int toweridx
        {
            get { return _toweridx; }
            set { _toweridx = value; }
        }
        private int _figureidx = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"figureidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int figureidx
        {
            get { return _figureidx; }
            set { _figureidx = value; }
        }
        private int _captainidx = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"captainidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int captainidx
        {
            get { return _captainidx; }
            set { _captainidx = value; }
        }
        /// <summary>
        /// viplevel and viptub, like mclevel and mctub below, are independent int fields; nothing
        /// in this class links their values or checks their ranges.
        /// </summary>
        private int _viplevel = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        private int _viptub = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"viptub", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int viptub
        {
            get { return _viptub; }
            set { _viptub = value; }
        }
        private int _mclevel = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mclevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mclevel
        {
            get { return _mclevel; }
            set { _mclevel = value; }
        }
        private int _mctub = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mctub", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mctub
        {
            get { return _mctub; }
            set { _mctub = value; }
        }
        /// <summary>
        /// ftcapacity is field 9 here, while FtCap_Request carries its own ftcap as field 1; field
        /// numbers are scoped to each message.
        /// </summary>
        private int _ftcapacity = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"ftcapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ftcapacity
        {
            get { return _ftcapacity; }
            set { _ftcapacity = value; }
        }
        /// <summary>
        /// energytime appears here as field 10 and in Energy_Response as field 2. The two are
        /// separate fields in separate messages, and the serializer never copies one to the other.
        /// </summary>
        private int _energytime = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"energytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int energytime
        {
            get { return _energytime; }
            set { _energytime = value; }
        }
        private int _lasttask = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"lasttask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int lasttask
        {
            get { return _lasttask; }
            set { _lasttask = value; }
        }
        private int _mopuptime = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mopuptime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mopuptime
        {
            get { return _mopuptime; }
            set { _mopuptime = value; }
        }
        /// <summary>
        /// rolename starts as the empty string rather than null, so a reader can use it without a
        /// null check when the field is absent. An empty name equals the DefaultValue and is not
        /// written. Strings travel as length-prefixed UTF-8: "abc" as field 13 is key 13 * 8 + 2 =
        /// 106 (0x6A), then length 3, then three bytes.
        /// </summary>
        private string _rolename = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string rolename
        {
            get { return _rolename; }
            set { _rolename = value; }
        }
        private int _newbies = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"newbies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int newbies
        {
            get { return _newbies; }
            set { _newbies = value; }
        }
        private int _authcard = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"authcard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int authcard
        {
            get { return _authcard; }
            set { _authcard = value; }
        }
        /// <summary>
        /// authtime is the first field above 15. Its varint key is 16 * 8 + 0 = 128, written as the
        /// two bytes 0x80 0x01.
        /// </summary>
        private int _authtime = default(int);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"authtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int authtime
        {
            get { return _authtime; }
            set { _authtime = value; }
        }
        private int _skillidx = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"skillidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int skillidx
        {
            get { return _skillidx; }
            set { _skillidx = value; }
        }
        private int _skilllv = default(int);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"skilllv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int skilllv
        {
            get { return _skilllv; }
            set { _skilllv = value; }
        }
        /// <summary>
        /// timer is a nested RoleTimer message under field 19, with no object created by default.
        /// When the field is absent from the input the property stays null, so callers must check
        /// before reading its members. Nested messages are length-delimited, with key 19 * 8 + 2 =
        /// 154, which needs two bytes.
        /// </summary>
        private Cmd.RoleTimer _timer = null;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"timer", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public Cmd.RoleTimer timer
        {
            get { return _timer; }
            set { _timer = value; }
        }
        /// <summary>
        /// login_reward nests LoginRewardData as field 20 and stays null unless the input contains
        /// it. An all-zero LoginRewardData assigned here is still written as a key with length 0,
        /// so the reader gets a non-null instance with every field 0 instead of null.
        /// </summary>
        private Cmd.LoginRewardData _login_reward = null;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"login_reward", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public Cmd.LoginRewardData login_reward
        {
            get { return _login_reward; }
            set { _login_reward = value; }
        }
        /// <summary>
        /// first_recharge follows the same rule as timer and login_reward: it is null until
        /// assigned or decoded.
        /// </summary>
        private Cmd.FirstRechargeData _first_recharge = null;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"first_recharge", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public Cmd.FirstRechargeData first_recharge
        {
            get { return _first_recharge; }
            set { _first_recharge = value; }
        }
        /// <summary>
        /// rename_count, field 22, has key 22 * 8 = 176, two bytes. Like avatar at field 23, it is
        /// skipped when 0.
        /// </summary>
        private int _rename_count = default(int);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"rename_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int rename_count
        {
            get { return _rename_count; }
            set { _rename_count = value; }
        }
        private int _avatar = default(int);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int avatar
        {
            get { return _avatar; }
            set { _avatar = value; }
        }
        /// <summary>
        /// Unknown fields of Role_Reponse are kept here, for example numbers above 23 from a peer
        /// with more fields.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// RoleRename_Request carries one string, name, as field 1. An empty name is omitted, and the
    /// receiver reads "" from the initializer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleRename_Request")]
    public class RoleRename_Request : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public RoleRename_Request() {}

        private string _name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Energy_Response pairs energynum (field 1) with energytime (field 2). Both are skipped at 0,
    /// so a response with both values 0 encodes to no bytes at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Energy_Response")]
    public class Energy_Response : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public Energy_Response() {}

        private int _energynum = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"energynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int energynum
        {
            get { return _energynum; }
            set { _energynum = value; }
        }
        private int _energytime = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"energytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int energytime
        {
            get { return _energytime; }
            set { _energytime = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// FtCap_Request holds one int, ftcap, as field 1. Its wire form is identical to the other
    /// single-int requests in this namespace.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FtCap_Request")]
    public class FtCap_Request : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public FtCap_Request() {}

        private int _ftcap = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ftcap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ftcap
        {
            get { return _ftcap; }
            set { _ftcap = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// RoleUid_Request sends uid as field 1. A uid of 0 is not sent, and a negative uid costs ten
    /// payload bytes under TwosComplement.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleUid_Request")]
    public class RoleUid_Request : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public RoleUid_Request() {}

        private int _uid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Count_Request has the same shape, field number and type as LoginReward_Request, so bytes
    /// written by one decode cleanly as the other. Only the type the receiver chooses separates
    /// them, not the wire data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Count_Request")]
    public class Count_Request : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public Count_Request() {}

        private int _num = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// EmailItem_Response holds templateidx (field 1) and itemnum (field 2). Within this namespace
    /// it appears only as an entry of Email_Response.list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EmailItem_Response")]
    public class EmailItem_Response : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public EmailItem_Response() {}

        private int _templateidx = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }
        /// <summary>
        /// itemnum is signed; this class itself does not reject negative or zero counts.
        /// </summary>
        private int _itemnum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int itemnum
        {
            get { return _itemnum; }
            set { _itemnum = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Email_Response mixes string fields (emailidx, sname, text, title) with int ids and a
    /// timestamp, then a repeated list of items as field 9. Every scalar is skipped when it equals
    /// its default, so an email with empty text sends no text field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Email_Response")]
    public class Email_Response : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public Email_Response() {}

        private string _emailidx = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"emailidx", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string emailidx
        {
            get { return _emailidx; }
            set { _emailidx = value; }
        }
        /// <summary>
        /// uid and suid are separate int fields 2 and 3; a 0 in either one is indistinguishable
        /// from absent.
        /// </summary>
        private int _uid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _suid = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"suid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int suid
        {
            get { return _suid; }
            set { _suid = value; }
        }
        private string _sname = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string sname
        {
            get { return _sname; }
            set { _sname = value; }
        }
        private string _text = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private string _title = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// timestamp is an int, so it shares the 2,147,483,647 ceiling of the other int fields.
        /// </summary>
        private int _timestamp = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// list is readonly with only a getter, so protobuf-net adds decoded entries to this
        /// existing list. Callers fill it with Add and cannot replace it. Each entry is written as
        /// its own field-9 record with a length prefix. An empty list writes nothing and decodes
        /// back to an empty list, never null. No DefaultValue is given because a repeated field has
        /// no single default.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Cmd.EmailItem_Response> _list = new global::System.Collections.Generic.List<Cmd.EmailItem_Response>();
        [global::ProtoBuf.ProtoMember(9, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Cmd.EmailItem_Response> list
        {
            get { return _list; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EmailList_Response")]
    public class EmailList_Response : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public EmailList_Response() {}

        /// <summary>
        /// EmailList_Response wraps repeated Email_Response entries as field 1, giving three
        /// levels: list, email, item. Decoded entries are appended to this getter-only list in wire
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Cmd.Email_Response> _list = new global::System.Collections.Generic.List<Cmd.Email_Response>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Cmd.Email_Response> list
        {
            get { return _list; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// EmailIdx_Request names an email by a string emailidx, matching the type of
    /// Email_Response.emailidx at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EmailIdx_Request")]
    public class EmailIdx_Request : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public EmailIdx_Request() {}

        private string _emailidx = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"emailidx", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string emailidx
        {
            get { return _emailidx; }
            set { _emailidx = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Log_Response carries six fields. logidx and rolename are strings defaulting to "", and uid,
    /// templateidx, targetuid and timestamp are ints defaulting to 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Log_Response")]
    public class Log_Response : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public Log_Response() {}

        private string _logidx = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"logidx", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string logidx
        {
            get { return _logidx; }
            set { _logidx = value; }
        }
        private string _rolename = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string rolename
        {
            get { return _rolename; }
            set { _rolename = value; }
        }
        private int _uid = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _templateidx = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int templateidx
        {
            get { return _templateidx; }
            set { _templateidx = value; }
        }
        /// <summary>
        /// targetuid is independent of uid at field 3; both are plain ints with no relation checked
        /// here.
        /// </summary>
        private int _targetuid = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"targetuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int targetuid
        {
            get { return _targetuid; }
            set { _targetuid = value; }
        }
        private int _timestamp = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// LogList_Response holds repeated Log_Response entries as field 1, under the same getter-only
    /// list rules as EmailList_Response.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LogList_Response")]
    public class LogList_Response : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public LogList_Response() {}

        /// <summary>
        /// Entries are appended during decoding, so reading into an instance that already has
        /// entries keeps the old ones ahead of the new.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Cmd.Log_Response> _list = new global::System.Collections.Generic.List<Cmd.Log_Response>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Cmd.Log_Response> list
        {
            get { return _list; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// LogIdx_Request names a log entry by string logidx, the same type as Log_Response.logidx.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LogIdx_Request")]
    public class LogIdx_Request : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public LogIdx_Request() {}

        private string _logidx = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"logidx", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string logidx
        {
            get { return _logidx; }
            set { _logidx = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
    
    /// <summary>
    /// Mine_Response carries seven int fields, numbered 1 to 7, all with 0 defaults. A response
    /// where every value is 0 therefore encodes to an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Mine_Response")]
    public class Mine_Response : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        public Mine_Response() {}

        private int _count1 = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"count1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int count1
        {
            get { return _count1; }
            set { _count1 = value; }
        }
        private int _count2 = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"count2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int count2
        {
            get { return _count2; }
            set { _count2 = value; }
        }
        private int _element = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int element
        {
            get { return _element; }
            set { _element = value; }
        }
        /// <summary>
        /// gold1time, gold10time and tokentime are three separate fields 4 to 6; this class does
        /// not tie them together.
        /// </summary>
        private int _gold1time = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gold1time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int gold1time
        {
            get { return _gold1time; }
            set { _gold1time = value; }
        }
        private int _gold10time = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"gold10time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int gold10time
        {
            get { return _gold10time; }
            set { _gold10time = value; }
        }
        private int _tokentime = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"tokentime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int tokentime
        {
            get { return _tokentime; }
            set { _tokentime = value; }
        }
        private int _updatetime = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        /// <summary>
        /// Keeps unknown fields of Mine_Response, as in the other classes, so fields numbered above
        /// 7 survive a decode and re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612

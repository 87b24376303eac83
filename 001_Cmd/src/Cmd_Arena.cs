/*
 * Declares the protobuf-net contracts for arena play: player arena state, ranking rows and their
 * lists, battle reports, challenge entries, lock and fight-result requests, team lists and kill
 * counters. Row types such as ArenaRank_Data, ArenaReport_Data, ChallengeData and KillAction are
 * used on their own and inside matching list wrappers, where each element is written as a
 * length-prefixed nested message. Every scalar is an int or string defaulting to 0 or empty, and
 * is dropped from the wire at that value. Field numbers, not property names or declaration order,
 * fix where each value sits in the bytes.
 */
#pragma warning disable CS1591, CS0612, CS3021
// Messages of arena, challenge ladder and ranking.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace Cmd {
  /// <summary>
  /// Holds a repeated TeamData under field 1 and an int avgfc under field 2. KTeamData_list has
  /// exactly the same numbers and types, so bytes of either parse as the other without error.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ATeamData_list")]
  public class ATeamData_list : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.TeamData> _list = new global::System.Collections.Generic.List<global::Cmd.TeamData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.TeamData> list {
      get { return _list; }
    }
    /// <summary>
    /// avgfc is independent of the list: nothing here computes it from the entries or checks it
    /// against them. At its default of 0 it is not written, so an empty list with avgfc 0
    /// serializes to zero bytes.
    /// </summary>
    private int _avgfc = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avgfc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avgfc {
      get { return _avgfc; }
      set { _avgfc = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One ranking row: six ints plus rolename at field 5. Zero-valued fields vanish from the wire,
  /// so a row with ranking 1, uid 7 and everything else at default is just 0x08 0x01 0x10 0x07.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllRankingData")]
  public class AllRankingData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _ranking = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ranking {
      get { return _ranking; }
      set { _ranking = value; }
    }
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    /// <summary>
    /// num is a plain int with no range enforced here. Values from 0 to 127 take one byte after the
    /// tag, 128 to 16383 take two, and negatives take ten.
    /// </summary>
    private int _num = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _avatar = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private int _mclv = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mclv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mclv {
      get { return _mclv; }
      set { _mclv = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request with two ints. isself is an int rather than a bool, so any varint value is accepted
  /// and kept as sent, not narrowed to 0 or 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllRanking_Request")]
  public class AllRanking_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _type = (int)0;
    /// <summary>
    /// type is a raw int, not an enum, so unknown values pass through the serializer unchanged and
    /// are never rejected here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private int _isself = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isself", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int isself {
      get { return _isself; }
      set { _isself = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Player arena state with fifteen int fields, the most of any class here. Numbers 1 to 15 all
  /// fit their tag in one byte: field 15 as a varint is 15 &lt;&lt; 3 = 120, or 0x78. A sixteenth
  /// field would need a two-byte tag, 0x80 0x01, so each field added from then on costs one more
  /// byte whenever it is written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaPlayerData")]
  public class ArenaPlayerData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _rank = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _count = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// victory and total are separate ints; nothing here keeps victory no greater than total, or
    /// either no greater than count.
    /// </summary>
    private int _victory = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"victory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int victory {
      get { return _victory; }
      set { _victory = value; }
    }
    private int _total = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int total {
      get { return _total; }
      set { _total = value; }
    }
    /// <summary>
    /// cdtime, resettime, ranktime and locktime are all 32-bit ints, so any time or duration placed
    /// in them must fit the int range.
    /// </summary>
    private int _cdtime = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cdtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int cdtime {
      get { return _cdtime; }
      set { _cdtime = value; }
    }
    private int _resettime = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"resettime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int resettime {
      get { return _resettime; }
      set { _resettime = value; }
    }
    private int _ranktime = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ranktime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ranktime {
      get { return _ranktime; }
      set { _ranktime = value; }
    }
    private int _locktime = (int)0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"locktime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int locktime {
      get { return _locktime; }
      set { _locktime = value; }
    }
    /// <summary>
    /// locksts and lockuid are separate fields with no link enforced here, so either can be set
    /// without the other.
    /// </summary>
    private int _locksts = (int)0;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"locksts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int locksts {
      get { return _locksts; }
      set { _locksts = value; }
    }
    private int _lockuid = (int)0;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lockuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int lockuid {
      get { return _lockuid; }
      set { _lockuid = value; }
    }
    private int _keepavgfc = (int)0;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"keepavgfc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int keepavgfc {
      get { return _keepavgfc; }
      set { _keepavgfc = value; }
    }
    private int _attackavgfc = (int)0;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"attackavgfc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int attackavgfc {
      get { return _attackavgfc; }
      set { _attackavgfc = value; }
    }
    /// <summary>
    /// As with every int here, a negative value is sign-extended and costs ten bytes after the tag,
    /// while values below 128 take one.
    /// </summary>
    private int _totalgold = (int)0;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"totalgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int totalgold {
      get { return _totalgold; }
      set { _totalgold = value; }
    }
    private int _daycount = (int)0;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"daycount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int daycount {
      get { return _daycount; }
      set { _daycount = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Row type for ArenaRank_List, with rolename at field 2. ChallengeData also has rank, victory
  /// and rolename, but at numbers 2, 5 and 6, so the two rows are not byte-compatible.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaRank_Data")]
  public class ArenaRank_Data : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _rank = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _victory = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"victory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int victory {
      get { return _victory; }
      set { _victory = value; }
    }
    private int _avatar = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaRank_List")]
  public class ArenaRank_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Entries are written in list order and read back in that order, so whatever ranking order the
    /// sender built survives. Nothing here sorts by rank or removes duplicate uids.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.ArenaRank_Data> _list = new global::System.Collections.Generic.List<global::Cmd.ArenaRank_Data>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.ArenaRank_Data> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One report row: chgeid, chgename and five ints. oldrank and newrank are stored as given, and
  /// nothing here derives one from the other or from result.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaReport_Data")]
  public class ArenaReport_Data : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _chgeid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chgeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int chgeid {
      get { return _chgeid; }
      set { _chgeid = value; }
    }
    private string _chgename = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chgename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string chgename {
      get { return _chgename; }
      set { _chgename = value; }
    }
    private int _oldrank = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"oldrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int oldrank {
      get { return _oldrank; }
      set { _oldrank = value; }
    }
    private int _newrank = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int newrank {
      get { return _newrank; }
      set { _newrank = value; }
    }
    private int _result = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// time is an int here, unlike the long time in LoadTalk_Request, so values above 2147483647 do
    /// not fit.
    /// </summary>
    private int _time = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int time {
      get { return _time; }
      set { _time = value; }
    }
    private int _attackid = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"attackid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int attackid {
      get { return _attackid; }
      set { _attackid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaReport_List")]
  public class ArenaReport_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Repeated ArenaReport_Data under field 1. Merging bytes into an instance that already holds
    /// reports adds to the existing entries rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.ArenaReport_Data> _list = new global::System.Collections.Generic.List<global::Cmd.ArenaReport_Data>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.ArenaReport_Data> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Challenge entry with ten fields; rolename is the only string, at field 6. Its chgeid is at
  /// field 1, the same number that ChallengeLock_Request and FightResult_Request use for chgeid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChallengeData")]
  public class ChallengeData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _chgeid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chgeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int chgeid {
      get { return _chgeid; }
      set { _chgeid = value; }
    }
    private int _rank = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// avgfc is stored per entry as sent and is not recomputed or compared against any team list
    /// here.
    /// </summary>
    private int _avgfc = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avgfc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avgfc {
      get { return _avgfc; }
      set { _avgfc = value; }
    }
    private int _locksts = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"locksts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int locksts {
      get { return _locksts; }
      set { _locksts = value; }
    }
    private int _victory = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"victory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int victory {
      get { return _victory; }
      set { _victory = value; }
    }
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _mclevel = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mclevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int mclevel {
      get { return _mclevel; }
      set { _mclevel = value; }
    }
    private int _figureidx = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"figureidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int figureidx {
      get { return _figureidx; }
      set { _figureidx = value; }
    }
    /// <summary>
    /// skillidx and skilllv are fields 9 and 10, and neither is written while it is 0. A row
    /// carrying only chgeid and rolename is therefore two short records.
    /// </summary>
    private int _skillidx = (int)0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"skillidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skillidx {
      get { return _skillidx; }
      set { _skillidx = value; }
    }
    private int _skilllv = (int)0;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"skilllv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skilllv {
      get { return _skilllv; }
      set { _skilllv = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request made of chgeid and flag. flag is an int, so its values are whatever the sender writes,
  /// and a flag of 0 is never sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChallengeLock_Request")]
  public class ChallengeLock_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _chgeid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chgeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int chgeid {
      get { return _chgeid; }
      set { _chgeid = value; }
    }
    private int _flag = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int flag {
      get { return _flag; }
      set { _flag = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Three repeated Hero_Response fields sharing one element type. The reader routes each element
  /// by its field number, so an entry tagged 2 lands in list2 wherever it appears in the bytes.
  /// Entries never move between lists, and an empty list writes no record under its number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChallengeTeam_list")]
  public class ChallengeTeam_list : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.Hero_Response> _list1 = new global::System.Collections.Generic.List<global::Cmd.Hero_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Hero_Response> list1 {
      get { return _list1; }
    }
    private readonly global::System.Collections.Generic.List<global::Cmd.Hero_Response> _list2 = new global::System.Collections.Generic.List<global::Cmd.Hero_Response>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Hero_Response> list2 {
      get { return _list2; }
    }
    private readonly global::System.Collections.Generic.List<global::Cmd.Hero_Response> _list3 = new global::System.Collections.Generic.List<global::Cmd.Hero_Response>();
    [global::ProtoBuf.ProtoMember(3, Name=@"list3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Hero_Response> list3 {
      get { return _list3; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wrapper for ChallengeData rows under field 1. The list is created with the object and has no
  /// setter, so it is never null: an empty list writes nothing and reads back as empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Challenge_list")]
  public class Challenge_list : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.ChallengeData> _list = new global::System.Collections.Generic.List<global::Cmd.ChallengeData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.ChallengeData> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Three-int request. With chgeid 4, result 1 and wincount 0 it serializes to 0x08 0x04 0x10
  /// 0x01, leaving wincount out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightResult_Request")]
  public class FightResult_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _chgeid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chgeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int chgeid {
      get { return _chgeid; }
      set { _chgeid = value; }
    }
    /// <summary>
    /// result is an int kept as sent; nothing here limits it to particular values.
    /// </summary>
    private int _result = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private int _wincount = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wincount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int wincount {
      get { return _wincount; }
      set { _wincount = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same shape as ATeamData_list, with the list under 1 and avgfc under 2. Only the class chosen
  /// at read time tells the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KTeamData_list")]
  public class KTeamData_list : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.TeamData> _list = new global::System.Collections.Generic.List<global::Cmd.TeamData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.TeamData> list {
      get { return _list; }
    }
    private int _avgfc = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avgfc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int avgfc {
      get { return _avgfc; }
      set { _avgfc = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A pair of ints, target and count. With target 0 and count 3, only 0x10 0x03 is written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KillAction")]
  public class KillAction : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _target = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int target {
      get { return _target; }
      set { _target = value; }
    }
    private int _count = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KillAction_List")]
  public class KillAction_List : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Repeated KillAction under field 1. Entries with the same target stay separate, and nothing
    /// here merges them or sums their counts.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.KillAction> _list = new global::System.Collections.Generic.List<global::Cmd.KillAction>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.KillAction> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

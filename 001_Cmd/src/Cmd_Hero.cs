/*
 * Declares protobuf-net message contracts for heroes. Requests name a hero by herotid and a
 * template index, responses describe a hero's level, talent pairs, quality, combat figures and
 * skill slots, and further messages cover the bcamp slots and team line-ups keyed by TeamType.
 * Container messages nest item messages: Bcamp_Response holds BcampHero_Response, HeroFtCapList
 * holds HeroFtCapData, HeroIdxList_Request holds HeroIdx_Request, HeroList_Response holds
 * Hero_Response and HeroQualAdv_Request holds ItemData_Response. Each class only stores values;
 * protobuf-net maps properties to field numbers, skips default values when writing and keeps
 * unknown fields in each instance's extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
// Messages of heroes, training camp and team line-ups.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace Cmd {
  /// <summary>
  /// One slot as listed by Bcamp_Response, with ints isbcamp, herotid, bcamptype, bcampindex and
  /// bcamptime in fields 1 to 5. isbcamp is an int rather than a bool, so any value passes through,
  /// and 0 reads the same as absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BcampHero_Response")]
  public class BcampHero_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _isbcamp = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isbcamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int isbcamp {
      get { return _isbcamp; }
      set { _isbcamp = value; }
    }
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _bcamptype = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bcamptype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bcamptype {
      get { return _bcamptype; }
      set { _bcamptype = value; }
    }
    private int _bcampindex = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bcampindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bcampindex {
      get { return _bcampindex; }
      set { _bcampindex = value; }
    }
    private int _bcamptime = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bcamptime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bcamptime {
      get { return _bcamptime; }
      set { _bcamptime = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// bcampnum is a count of its own, separate from list.Count; the class keeps no link between
  /// them, so the two can differ.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Bcamp_Response")]
  public class Bcamp_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _bcampnum = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bcampnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bcampnum {
      get { return _bcampnum; }
      set { _bcampnum = value; }
    }
    /// <summary>
    /// Entries are nested, length-prefixed sub-messages. An instance with bcampnum 2 and one entry
    /// holding only herotid 5 encodes as 08 02 12 02 10 05: the count, then header 12 for field 2,
    /// length 2, and the inner herotid.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.BcampHero_Response> _list = new global::System.Collections.Generic.List<global::Cmd.BcampHero_Response>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.BcampHero_Response> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Only a templateidx in field 1; templateidx 0 yields an empty body, the same as a request with
  /// nothing set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateHero_Request")]
  public class CreateHero_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _templateidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Asks for a team by uid (field 1) and TeamType (field 2).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTeam_Request")]
  public class GetTeam_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Enum written as its underlying integer in a varint. The initializer and the DefaultValue
    /// both name TEAM_TYPE_NORMAL, so that value is never written, and a reader that finds no field
    /// 2 keeps it.
    /// </summary>
    private global::Cmd.TeamType _type = global::Cmd.TeamType.TEAM_TYPE_NORMAL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(global::Cmd.TeamType.TEAM_TYPE_NORMAL)]
    public global::Cmd.TeamType type {
      get { return _type; }
      set { _type = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// herotid and templateidx in fields 1 and 2, the same as the first two fields of
  /// HeroChange_Request, so a HeroAdvance_Request body decodes as a HeroChange_Request with
  /// changeidx and shopidx left at 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroAdvance_Request")]
  public class HeroAdvance_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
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
  /// Adds changeidx and shopidx in fields 3 and 4 to the herotid and templateidx pair. Decoding
  /// this body as HeroAdvance_Request puts fields 3 and 4 into that object's extension store
  /// instead of dropping them, so they return when it is written again.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroChange_Request")]
  public class HeroChange_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _templateidx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _changeidx = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"changeidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int changeidx {
      get { return _changeidx; }
      set { _changeidx = value; }
    }
    private int _shopidx = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shopidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int shopidx {
      get { return _shopidx; }
      set { _shopidx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Six int figures for one hero keyed by heroid, the item type of HeroFtCapList.list; the key
  /// member here is heroid, while most messages in this file use herotid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroFtCapData")]
  public class HeroFtCapData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _heroid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int heroid {
      get { return _heroid; }
      set { _heroid = value; }
    }
    /// <summary>
    /// Each figure is its own varint field; a record with all six values below 128 takes 12 bytes,
    /// one header and one value byte each, and zero figures are left out entirely.
    /// </summary>
    private int _attack = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int attack {
      get { return _attack; }
      set { _attack = value; }
    }
    private int _defense = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int defense {
      get { return _defense; }
      set { _defense = value; }
    }
    private int _hp = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int hp {
      get { return _hp; }
      set { _hp = value; }
    }
    private int _recovery = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recovery", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int recovery {
      get { return _recovery; }
      set { _recovery = value; }
    }
    private int _dodge = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int dodge {
      get { return _dodge; }
      set { _dodge = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A type int in field 1 and the list in field 2; one type value covers the whole message, and
  /// the entries carry none of their own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroFtCapList")]
  public class HeroFtCapList : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private readonly global::System.Collections.Generic.List<global::Cmd.HeroFtCapData> _list = new global::System.Collections.Generic.List<global::Cmd.HeroFtCapData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.HeroFtCapData> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pair of hero_id and hero_hp in fields 1 and 2; the snake_case names matter only as schema
  /// labels, since the wire carries only the numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroHPInfo")]
  public class HeroHPInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _hero_id = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int hero_id {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private int _hero_hp = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int hero_hp {
      get { return _hero_hp; }
      set { _hero_hp = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A type plus a list of HeroIdx_Request entries, each a uid and herotid pair, so one request can
  /// name heroes belonging to several uids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroIdxList_Request")]
  public class HeroIdxList_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private readonly global::System.Collections.Generic.List<global::Cmd.HeroIdx_Request> _list = new global::System.Collections.Generic.List<global::Cmd.HeroIdx_Request>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.HeroIdx_Request> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// uid 3 with herotid 12 encodes as 08 03 10 0C; inside HeroIdxList_Request the same entry is
  /// wrapped as 12 04 08 03 10 0C under field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroIdx_Request")]
  public class HeroIdx_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// List-only wrapper; an empty hero list encodes to zero bytes, the same as a fresh instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroList_Response")]
  public class HeroList_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::Cmd.Hero_Response> _list = new global::System.Collections.Generic.List<global::Cmd.Hero_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Hero_Response> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries one string, herolock, in field 1; this class does not parse or check its content and
  /// only moves it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroLock_Data")]
  public class HeroLock_Data : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _herolock = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herolock", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string herolock {
      get { return _herolock; }
      set { _herolock = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// herotid plus a repeated list of ItemData_Response messages in field 2, each written as a
  /// nested length-prefixed message in list order; an empty list adds no bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroQualAdv_Request")]
  public class HeroQualAdv_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private readonly global::System.Collections.Generic.List<global::Cmd.ItemData_Response> _list = new global::System.Collections.Generic.List<global::Cmd.ItemData_Response>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.ItemData_Response> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// herotid and tid in fields 1 and 2; either at 0 is left off the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroTalentUp_Request")]
  public class HeroTalentUp_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _tid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid {
      get { return _tid; }
      set { _tid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Single lev in field 1; lev 0 writes nothing, so a default instance encodes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroTalentUp_Response")]
  public class HeroTalentUp_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _lev = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int lev {
      get { return _lev; }
      set { _lev = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Full hero record and item type of HeroList_Response. Talents are four fixed tid and lev pairs
  /// in fields 6 to 13 rather than a list, so more than four pairs cannot be carried without adding
  /// fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Hero_Response")]
  public class Hero_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _herolv = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"herolv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herolv {
      get { return _herolv; }
      set { _herolv = value; }
    }
    private int _exptub = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exptub", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int exptub {
      get { return _exptub; }
      set { _exptub = value; }
    }
    private int _advlv = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"advlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int advlv {
      get { return _advlv; }
      set { _advlv = value; }
    }
    /// <summary>
    /// tid_1 and lev_1 are pair one; pairs two to four follow at fields 8 and 9, 10 and 11, and 12
    /// and 13. A pair left at 0 and 0 costs no bytes.
    /// </summary>
    private int _tid_1 = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tid_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid_1 {
      get { return _tid_1; }
      set { _tid_1 = value; }
    }
    private int _lev_1 = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lev_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int lev_1 {
      get { return _lev_1; }
      set { _lev_1 = value; }
    }
    private int _tid_2 = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tid_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid_2 {
      get { return _tid_2; }
      set { _tid_2 = value; }
    }
    private int _lev_2 = (int)0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lev_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int lev_2 {
      get { return _lev_2; }
      set { _lev_2 = value; }
    }
    private int _tid_3 = (int)0;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"tid_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid_3 {
      get { return _tid_3; }
      set { _tid_3 = value; }
    }
    private int _lev_3 = (int)0;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lev_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int lev_3 {
      get { return _lev_3; }
      set { _lev_3 = value; }
    }
    private int _tid_4 = (int)0;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"tid_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tid_4 {
      get { return _tid_4; }
      set { _tid_4 = value; }
    }
    private int _lev_4 = (int)0;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"lev_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int lev_4 {
      get { return _lev_4; }
      set { _lev_4 = value; }
    }
    private int _quality = (int)0;
    /// <summary>
    /// quality and qualexp at 14 and 15 are the last numbers with one-byte headers; any field 16 or
    /// higher here would need two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int quality {
      get { return _quality; }
      set { _quality = value; }
    }
    private int _qualexp = (int)0;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"qualexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int qualexp {
      get { return _qualexp; }
      set { _qualexp = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// herotid plus six skill slots skill_1 to skill_6 in fields 2 to 7; a slot at 0 is omitted, so a
  /// hero with one filled slot sends just two fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInfo_Response")]
  public class SkillInfo_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _skill_1 = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_1 {
      get { return _skill_1; }
      set { _skill_1 = value; }
    }
    private int _skill_2 = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skill_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_2 {
      get { return _skill_2; }
      set { _skill_2 = value; }
    }
    private int _skill_3 = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skill_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_3 {
      get { return _skill_3; }
      set { _skill_3 = value; }
    }
    private int _skill_4 = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skill_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_4 {
      get { return _skill_4; }
      set { _skill_4 = value; }
    }
    private int _skill_5 = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skill_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_5 {
      get { return _skill_5; }
      set { _skill_5 = value; }
    }
    private int _skill_6 = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skill_6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_6 {
      get { return _skill_6; }
      set { _skill_6 = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// type, herotid and bcampindex in fields 1 to 3. bcampindex has a different number in each
  /// message that carries it: 3 here, 4 in BcampHero_Response and 1 in UnlockBcamp_Request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartBcamp_Request")]
  public class StartBcamp_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _bcampindex = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bcampindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bcampindex {
      get { return _bcampindex; }
      set { _bcampindex = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A line-up of four ints sit_1 to sit_4, plus bar and idle, with the TeamType at field 7. A seat
  /// left at 0 is not written, so the reader cannot tell an empty seat from one never sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Team_Response")]
  public class Team_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _sit_1 = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sit_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int sit_1 {
      get { return _sit_1; }
      set { _sit_1 = value; }
    }
    private int _sit_2 = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sit_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int sit_2 {
      get { return _sit_2; }
      set { _sit_2 = value; }
    }
    private int _sit_3 = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sit_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int sit_3 {
      get { return _sit_3; }
      set { _sit_3 = value; }
    }
    private int _sit_4 = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sit_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int sit_4 {
      get { return _sit_4; }
      set { _sit_4 = value; }
    }
    private int _bar = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bar {
      get { return _bar; }
      set { _bar = value; }
    }
    private int _idle = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"idle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int idle {
      get { return _idle; }
      set { _idle = value; }
    }
    /// <summary>
    /// Same enum default as GetTeam_Request.type but at field 7 rather than 2; a line-up of the
    /// normal type carries no type field at all.
    /// </summary>
    private global::Cmd.TeamType _type = global::Cmd.TeamType.TEAM_TYPE_NORMAL;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(global::Cmd.TeamType.TEAM_TYPE_NORMAL)]
    public global::Cmd.TeamType type {
      get { return _type; }
      set { _type = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Only bcampindex in field 1; index 0 gives an empty body, which the receiver cannot tell from
  /// an omitted index.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockBcamp_Request")]
  public class UnlockBcamp_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _bcampindex = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bcampindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int bcampindex {
      get { return _bcampindex; }
      set { _bcampindex = value; }
    }
    /// <summary>
    /// The extension hook again; IExtensible needs it, and the last message of the file keeps
    /// unknown fields through it like every other class.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

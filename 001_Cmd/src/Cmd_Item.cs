#pragma warning disable CS1591, CS0612, CS3021
// Messages of items, equipment, blessing and the mystery shop.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace Cmd {
  /// <summary>
  /// The contract and member Name strings only appear in generated schema text; the binary form
  /// carries field numbers alone. Renaming a C# property therefore changes nothing on the wire,
  /// while changing a ProtoMember number breaks decoding for every peer. All five fields are 0 by
  /// default, so a fresh Blessing serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Blessing")]
  public class Blessing : pb::IExtensible {
    /// <summary>
    /// Starts null and is allocated only when GetExtensionObject is called with createIfMissing
    /// true. protobuf-net does that when it meets a field number this class does not declare; such
    /// fields are stored here and re-emitted on serialization, so a message passed through keeps
    /// fields it cannot read.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// The initializer and the DefaultValue attribute must stay equal. A value equal to
    /// DefaultValue is omitted when writing, and an absent field keeps the initializer's value when
    /// reading. If the initializer became 5 while DefaultValue stayed 0, a sender holding 0 would
    /// write nothing and the receiver would read 5.
    /// </summary>
    private int _templateidx = (int)0;
    /// <summary>
    /// TwosComplement writes the int as a plain varint: values 0 to 127 take one byte and any
    /// negative value, such as -1, takes ten. Field 1 with the varint wire type gives the tag byte
    /// 0x08, so templateidx 3 encodes as 0x08 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _count = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    private int _total = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int total {
      get { return _total; }
      set { _total = value; }
    }
    private int _timestamp = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private int _paycount = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"paycount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int paycount {
      get { return _paycount; }
      set { _paycount = value; }
    }
    /// <summary>
    /// Explicit IExtensible member called by protobuf-net rather than by user code. The backing
    /// field is passed by ref so the helper can create the store on first need, and it returns null
    /// when nothing is stored and createIfMissing is false.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlessingList")]
  public class BlessingList : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net adds each decoded Blessing to this
    /// same instance. Merging a second stream into an existing object appends to the list rather
    /// than replacing it. An empty list writes no bytes, which a reader cannot tell apart from an
    /// absent field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.Blessing> _list = new global::System.Collections.Generic.List<global::Cmd.Blessing>();
    /// <summary>
    /// DataFormat.Default on a message type writes each entry as field 1 with the length-delimited
    /// wire type: tag byte 0x0A, then the entry's byte length, then its own fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Blessing> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// templateidx is field 1 here as in Blessing, but fields 2 to 4 carry other properties. Decoding
  /// a Blessing's bytes as this type would succeed silently and put count into subclassidx, total
  /// into ischeck and timestamp into ispay.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Blessing_Request")]
  public class Blessing_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _templateidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _subclassidx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subclassidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int subclassidx {
      get { return _subclassidx; }
      set { _subclassidx = value; }
    }
    /// <summary>
    /// ischeck and ispay are int32, not bool, so any integer passes through unchanged; only 0 is
    /// dropped from the stream, and a receiver reads 0 for both an unset and an explicit 0.
    /// </summary>
    private int _ischeck = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ischeck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ischeck {
      get { return _ischeck; }
      set { _ischeck = value; }
    }
    private int _ispay = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ispay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ispay {
      get { return _ispay; }
      set { _ispay = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The encoder treats itemidx and templateidx as unrelated fields 1 and 2. A request that sets
  /// only one of them leaves the other at 0 on the receiving side, and nothing here checks that
  /// they agree.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConsumeItem_Request")]
  public class ConsumeItem_Request : pb::IExtensible {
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
    /// <summary>
    /// itemnum is a signed int32 with no range check, so a negative count is encoded (as ten bytes)
    /// and delivered as is.
    /// </summary>
    private int _itemnum = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemnum {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    private int _heroid = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int heroid {
      get { return _heroid; }
      set { _heroid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Entry type of ItemData_Response.list. An entry with both type and value 0 still occupies a
  /// slot in the list: it is written as field 10 followed by length 0, so the receiver gets an
  /// entry whose fields are both 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Eqiup_MagicValue")]
  public class Eqiup_MagicValue : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private int _value = (int)0;
    /// <summary>
    /// Because the property is named value, inside its setter the word value means the implicit
    /// setter argument, not the property; the assignment stores the incoming value in _value. To
    /// read the property inside the class, use this.value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int value {
      get { return _value; }
      set { _value = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Single-field message. An itemidx of 0 encodes as an empty body, so the receiver reads 0
  /// whether or not the caller set it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipBreak_Request")]
  public class EquipBreak_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _itemidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// templateidx is field 1 here, while EquipEvolve_Request puts it at field 2. Field numbers
  /// belong to each message, so the same name cannot be assumed to share a number across classes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipCreate_Request")]
  public class EquipCreate_Request : pb::IExtensible {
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
  /// itemidx comes first as field 1 and templateidx second as field 2. Setting only itemidx yields
  /// the bytes 0x08 followed by the varint of itemidx.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipEvolve_Request")]
  public class EquipEvolve_Request : pb::IExtensible {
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
  /// equipidx, holeid and gemidx are independent fields 1 to 3. holeid is a plain int with no bound
  /// here, so any value, including 0 or a negative one, is carried unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipGem_Request")]
  public class EquipGem_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _equipidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equipidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int equipidx {
      get { return _equipidx; }
      set { _equipidx = value; }
    }
    private int _holeid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"holeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int holeid {
      get { return _holeid; }
      set { _holeid = value; }
    }
    private int _gemidx = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int gemidx {
      get { return _gemidx; }
      set { _gemidx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// type and itemidx are scalars, and locks is a repeated int field. Holding the list by reference
  /// lets callers fill it before serializing, but it cannot be swapped for another list instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipWash_Request")]
  public class EquipWash_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _type = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private int _itemidx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    /// <summary>
    /// locks is not marked IsPacked, so each int is written as its own field-3 entry: [1, 2]
    /// becomes 0x18 0x01 0x18 0x02. Order and duplicates are preserved, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _locks = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"locks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> locks {
      get { return _locks; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// combine_idx is an int field and combine_all a bool field, and the two are serialized
  /// independently; nothing here stops both from being set at once.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemCombine_Request")]
  public class ItemCombine_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _combine_idx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"combine_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int combine_idx {
      get { return _combine_idx; }
      set { _combine_idx = value; }
    }
    /// <summary>
    /// A bool is encoded as a varint, with true as 1, so combine_all true writes 0x10 0x01. false
    /// equals the DefaultValue and is omitted, so combine_idx 0 with combine_all false serializes
    /// to an empty message.
    /// </summary>
    private bool _combine_all = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combine_all", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool combine_all {
      get { return _combine_all; }
      set { _combine_all = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Nine int32 fields and one repeated sub-message use numbers 1 to 10. Every tag fits in one
  /// byte, as any field number up to 15 does. The type sits in the middle of a three-level nesting:
  /// ItemList_Response, then this, then Eqiup_MagicValue.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemData_Response")]
  public class ItemData_Response : pb::IExtensible {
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
    private int _itemnum = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemnum {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    /// <summary>
    /// uid and herotid are further int32 fields with default 0, so an item message can leave them
    /// out entirely, and the receiver then reads 0.
    /// </summary>
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _herotid = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int herotid {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _level = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// hole_1 to hole_3 are three separate scalar fields, 7 to 9, not a repeated field. Adding
    /// another would need a new number, and 10 is already taken by list, so the next free one is
    /// 11.
    /// </summary>
    private int _hole_1 = (int)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hole_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int hole_1 {
      get { return _hole_1; }
      set { _hole_1 = value; }
    }
    private int _hole_2 = (int)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hole_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int hole_2 {
      get { return _hole_2; }
      set { _hole_2 = value; }
    }
    private int _hole_3 = (int)0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hole_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int hole_3 {
      get { return _hole_3; }
      set { _hole_3 = value; }
    }
    /// <summary>
    /// Each Eqiup_MagicValue is written as a field-10 entry with its own length prefix. A value
    /// pair {type 2, value 5} gives 0x52 0x04 0x08 0x02 0x10 0x05, and entries are read back in
    /// list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.Eqiup_MagicValue> _list = new global::System.Collections.Generic.List<global::Cmd.Eqiup_MagicValue>();
    [global::ProtoBuf.ProtoMember(10, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Eqiup_MagicValue> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries one item index as field 1. Because 0 is never written, an empty payload and itemidx 0
  /// decode to the same object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemIdx_Request")]
  public class ItemIdx_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _itemidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps many ItemData_Response entries under field 1, each with its own length prefix. The whole
  /// response grows with the number of items, and each item also carries its own list of value
  /// pairs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemList_Response")]
  public class ItemList_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The list is filled in place by the deserializer, so reusing one ItemList_Response for
    /// several merges keeps every earlier item. A fresh instance per response keeps the lists
    /// separate.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.ItemData_Response> _list = new global::System.Collections.Generic.List<global::Cmd.ItemData_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.ItemData_Response> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// There is no count field, only five fixed slots numbered 1 to 5. A slot left at 0 is not
  /// written, so the receiver sees 0 in every unused slot and has to treat 0 as empty if it needs
  /// that.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeEquip_Request")]
  public class MakeEquip_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _itemidx_1 = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemidx_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_1 {
      get { return _itemidx_1; }
      set { _itemidx_1 = value; }
    }
    private int _itemidx_2 = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemidx_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_2 {
      get { return _itemidx_2; }
      set { _itemidx_2 = value; }
    }
    private int _itemidx_3 = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemidx_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_3 {
      get { return _itemidx_3; }
      set { _itemidx_3 = value; }
    }
    private int _itemidx_4 = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemidx_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_4 {
      get { return _itemidx_4; }
      set { _itemidx_4 = value; }
    }
    private int _itemidx_5 = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"itemidx_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_5 {
      get { return _itemidx_5; }
      set { _itemidx_5 = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// ruleidx and gemitemidx occupy fields 1 and 2, and the four item slots follow at fields 3 to 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeGem_Request")]
  public class MakeGem_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _ruleidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ruleidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ruleidx {
      get { return _ruleidx; }
      set { _ruleidx = value; }
    }
    private int _gemitemidx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gemitemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int gemitemidx {
      get { return _gemitemidx; }
      set { _gemitemidx = value; }
    }
    /// <summary>
    /// Here itemidx_1 is field 3, not field 1 as in MakeEquip_Request. Copying ProtoMember
    /// attributes between the two classes by property name would shift every slot by two.
    /// </summary>
    private int _itemidx_1 = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemidx_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_1 {
      get { return _itemidx_1; }
      set { _itemidx_1 = value; }
    }
    private int _itemidx_2 = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemidx_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_2 {
      get { return _itemidx_2; }
      set { _itemidx_2 = value; }
    }
    private int _itemidx_3 = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"itemidx_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_3 {
      get { return _itemidx_3; }
      set { _itemidx_3 = value; }
    }
    private int _itemidx_4 = (int)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"itemidx_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemidx_4 {
      get { return _itemidx_4; }
      set { _itemidx_4 = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// autoupts is a scalar at field 1 and the shop entries form the repeated field 2. A message with
  /// autoupts 0 and no entries serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MshopData")]
  public class MshopData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _autoupts = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"autoupts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int autoupts {
      get { return _autoupts; }
      set { _autoupts = value; }
    }
    /// <summary>
    /// MshopItem is declared further down the file; declaration order does not matter to C# or to
    /// the serializer, which resolves the type when it builds the model.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.MshopItem> _list = new global::System.Collections.Generic.List<global::Cmd.MshopItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.MshopItem> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Four int32 fields numbered 1 to 4. isbuy is an int rather than a bool, so values other than 0
  /// and 1 are carried unchanged, and 0 is never written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MshopItem")]
  public class MshopItem : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _shoptid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shoptid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int shoptid {
      get { return _shoptid; }
      set { _shoptid = value; }
    }
    private int _itemtid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemtid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemtid {
      get { return _itemtid; }
      set { _itemtid = value; }
    }
    /// <summary>
    /// num is signed and unchecked here, so 0 is indistinguishable from absent and negative values
    /// reach the receiver as they are.
    /// </summary>
    private int _num = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
    private int _isbuy = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int isbuy {
      get { return _isbuy; }
      set { _isbuy = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The only content is the repeated StoreItem_Request field 1. Sending several items means adding
  /// entries to item_list; an empty list produces an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreItemList_Request")]
  public class StoreItemList_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Entries are written in list order, each as tag 0x0A, a length, then its templateidx and
    /// itemnum. An entry with both fields 0 is still sent, with length 0.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.StoreItem_Request> _item_list = new global::System.Collections.Generic.List<global::Cmd.StoreItem_Request>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.StoreItem_Request> item_list {
      get { return _item_list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// templateidx and itemnum use fields 1 and 2, whereas ConsumeItem_Request puts itemnum at field
  /// 3. A wire-level tool must use this class's numbers, not names shared with other types.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreItem_Request")]
  public class StoreItem_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _templateidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int templateidx {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _itemnum = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int itemnum {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// heroidx, onitem and downitem are independent fields 1 to 3. A request that sets only onitem
  /// leaves downitem absent, and the receiver reads 0 for it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WearItem_Request")]
  public class WearItem_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _heroidx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int heroidx {
      get { return _heroidx; }
      set { _heroidx = value; }
    }
    /// <summary>
    /// onitem and downitem are both plain ints with default 0, so sending both as 0 yields a
    /// message that carries only heroidx, or nothing at all if heroidx is also 0.
    /// </summary>
    private int _onitem = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"onitem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int onitem {
      get { return _onitem; }
      set { _onitem = value; }
    }
    private int _downitem = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"downitem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int downitem {
      get { return _downitem; }
      set { _downitem = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

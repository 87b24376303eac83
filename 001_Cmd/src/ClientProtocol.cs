/*
 * Declares small protobuf-net contracts: a server time reply, a typed show flag, and a list of
 * index entries. Values equal to their declared defaults are not written, so a reader treats an
 * absent field and a default one alike. Unknown field numbers are held in each class's extension
 * object.
 */
#pragma warning disable CS1591, CS0612, CS3021
// Messages of heartbeat, red points and hero unlocks.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace ClientProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeartBeat_Response")]
  public class HeartBeat_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// A long, so the time keeps the full 64-bit range. The default is 0, and an instance carrying
    /// 0 writes no bytes.
    /// </summary>
    private long _srv_time = (long)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"srv_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long srv_time {
      get { return _srv_time; }
      set { _srv_time = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPoint")]
  public class RedPoint : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The default is the RED_POINT_TYPE_BLESSING member. A RedPoint of that type writes no field
    /// 1, and a reader that sees no field 1 gets that member back. Any other member goes out as a
    /// varint of its numeric value.
    /// </summary>
    private global::ClientProtocol.RedPointType _type = global::ClientProtocol.RedPointType.RED_POINT_TYPE_BLESSING;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(global::ClientProtocol.RedPointType.RED_POINT_TYPE_BLESSING)]
    public global::ClientProtocol.RedPointType type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// A bool is written as a varint 0 or 1, and since false is the default only true is sent: show
    /// true gives 0x10 0x01.
    /// </summary>
    private bool _show = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"show", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool show {
      get { return _show; }
      set { _show = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockHeroList")]
  public class UnlockHeroList : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Repeated UnlockHeroStuct under field 1, kept in list order. An entry with idx 0 still takes
    /// a slot but carries an empty body.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::ClientProtocol.UnlockHeroStuct> _list = new global::System.Collections.Generic.List<global::ClientProtocol.UnlockHeroStuct>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::ClientProtocol.UnlockHeroStuct> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockHeroStuct")]
  public class UnlockHeroStuct : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _idx = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int idx {
      get { return _idx; }
      set { _idx = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

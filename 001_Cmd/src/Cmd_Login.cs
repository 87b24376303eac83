#pragma warning disable CS1591, CS0612, CS3021
// Messages of login, server list, role and account.
// Field numbers and names are those that the serializer (002_Cmd) reads and writes.

using pb = global::ProtoBuf;

namespace Cmd {
  /// <summary>
  /// Carries a list of Server entries. Because the list is created together with the object,
  /// reading a message that has no field 1 leaves an empty list rather than null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Balance_Reponse")]
  public class Balance_Reponse : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The field is readonly and the property has only a getter, so the serializer fills it by
    /// adding to this same instance. Callers add entries with list.Add and cannot swap in another
    /// list. Deserializing into an instance that already has entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.Balance_Reponse.Server> _list = new global::System.Collections.Generic.List<global::Cmd.Balance_Reponse.Server>();
    /// <summary>
    /// Each Server is written as its own length-delimited entry under tag byte 0x0A, which is
    /// (1&lt;&lt;3)|2. An empty list writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Balance_Reponse.Server> list {
      get { return _list; }
    }
    /// <summary>
    /// This is an explicit IExtensible implementation. Extensible.GetExtensionObject creates the
    /// store on first use when createIfMissing is true; otherwise it returns the existing one,
    /// which stays null until something is stored. Fields whose numbers this class does not declare
    /// are kept there on read and written out again on write. The same pattern repeats in every
    /// class below.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Server is nested and is serialized only as an element of Balance_Reponse.list, never as a
    /// top-level message here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Server")]
    public class Server : pb::IExtensible {
      private pb::IExtension extensionObject;
      private int _sid = (int)0;
      /// <summary>
      /// With IsRequired false and DefaultValue(0), a value equal to 0 is not written at all. For
      /// example, sid = 5 becomes 0x08 0x05, while sid = 0 adds no bytes, so a reader cannot tell a
      /// sent 0 from a missing field.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
      public int sid {
        get { return _sid; }
        set { _sid = value; }
      }
      private int _state = (int)0;
      /// <summary>
      /// TwosComplement is a plain varint. Values from 0 to 127 take one byte after the tag, but a
      /// negative state such as -1 is sign-extended to 64 bits and takes ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
      public int state {
        get { return _state; }
        set { _state = value; }
      }
      /// <summary>
      /// Strings start as "" rather than null, so a message without field 3 yields an empty name. A
      /// non-empty name is written as tag 0x1A, then a length varint, then the UTF-8 bytes.
      /// </summary>
      private string _name = "";
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
      public string name {
        get { return _name; }
        set { _name = value; }
      }
      pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Holds a single version string. Since "" is the default and is skipped, a request whose version
  /// was never set serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Balance_Request")]
  public class Balance_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _version = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string version {
      get { return _version; }
      set { _version = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds deviceid, username and password at fields 1 to 3. The username and password pair sits at
  /// fields 2 and 3 here but at 1 and 2 in LoginAC_Request and Register_Request, so the bytes of
  /// one of those messages do not parse correctly as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BindingVisitor_Request")]
  public class BindingVisitor_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _deviceid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string deviceid {
      get { return _deviceid; }
      set { _deviceid = value; }
    }
    private string _username = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    private string _password = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string password {
      get { return _password; }
      set { _password = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only the name at field 1. With the default "" an unset name produces an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateRole_Request")]
  public class CreateRole_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a repeated list of ints and nothing else.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstRechargeData")]
  public class FirstRechargeData : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// This list is readonly and filled in place, like every list property in this namespace.
    /// Reading a message twice into the same object doubles its entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _recharge_list = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Without IsPacked, each element gets its own tag and varint. For example, [3, 7] is written
    /// as 0x08 0x03 0x08 0x07. An empty list writes nothing, so an empty list and an absent field
    /// look the same to the reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"recharge_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> recharge_list {
      get { return _recharge_list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds uid, x, y and rolename. It is used as a message of its own and also as the element type
  /// of LobbyRole_Reponse.list, so changing its field numbers affects both.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameRole_Reponse")]
  public class GameRole_Reponse : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Here x and y are ints encoded as varints, unlike the float FixedSize fields of Positon. A
    /// negative coordinate costs ten bytes and a 0 coordinate is omitted.
    /// </summary>
    private int _x = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int x {
      get { return _x; }
      set { _x = value; }
    }
    private int _y = (int)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int y {
      get { return _y; }
      set { _y = value; }
    }
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Level_Request and Level_Response both use field 1 for an int uid and field 2 for a string.
  /// Because only numbers go on the wire, the bytes of one parse as the other, with eventTriggered
  /// landing in eventToTrigger and back.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Level_Request")]
  public class Level_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// An empty eventTriggered is not sent, so the receiver sees "" both when nothing was triggered
    /// and when the field was left unset.
    /// </summary>
    private string _eventTriggered = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventTriggered", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string eventTriggered {
      get { return _eventTriggered; }
      set { _eventTriggered = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// This message mirrors Level_Request field for field. Only the C# name of field 2 differs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Level_Response")]
  public class Level_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _eventToTrigger = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventToTrigger", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string eventToTrigger {
      get { return _eventToTrigger; }
      set { _eventToTrigger = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a list of GameRole_Reponse items. Each item is written as a nested length-delimited
  /// message under tag 0x0A.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LobbyRole_Reponse")]
  public class LobbyRole_Reponse : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The list follows the same readonly, fill-in-place rule as the other lists here. No dedup or
    /// ordering is applied, so items arrive in the order they were added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.GameRole_Reponse> _list = new global::System.Collections.Generic.List<global::Cmd.GameRole_Reponse>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.GameRole_Reponse> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a single uid. A uid of 0 yields a zero-byte message, the same bytes as an empty one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LobbyUid_Reponse")]
  public class LobbyUid_Reponse : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds username and password strings at fields 1 and 2, with the same numbers and types as
  /// Register_Request. The bytes of this message therefore read as a Register_Request with an empty
  /// formid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginAC_Request")]
  public class LoginAC_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _username = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    private string _password = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string password {
      get { return _password; }
      set { _password = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds an int uid at field 1 and a string platuid at field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginAC_Response")]
  public class LoginAC_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _platuid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platuid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string platuid {
      get { return _platuid; }
      set { _platuid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds an int ticket, an int port and a string host. Login_Request carries a ticket of the same
  /// int type, so a value read here can be copied there without conversion.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginP_Reponse")]
  public class LoginP_Reponse : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _ticket = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ticket {
      get { return _ticket; }
      set { _ticket = value; }
    }
    /// <summary>
    /// As a varint, a port such as 8080 (0x1F90) becomes 0x10 0x90 0x3F. That is tag
    /// (2&lt;&lt;3)|0, then the low seven bits 16 with the continuation bit set, then 63.
    /// </summary>
    private int _port = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int port {
      get { return _port; }
      set { _port = value; }
    }
    /// <summary>
    /// The host defaults to "". An unset host is not written and reads back as an empty string,
    /// never null.
    /// </summary>
    private string _host = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"host", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string host {
      get { return _host; }
      set { _host = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds two ints (uid, srvidx) followed by four strings (version, device, system, uniqueness) at
  /// fields 3 to 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginP_Request")]
  public class LoginP_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// A srvidx of 0 is omitted on write. The receiver reads 0 whether index 0 was meant or the
    /// field was never set.
    /// </summary>
    private int _srvidx = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"srvidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int srvidx {
      get { return _srvidx; }
      set { _srvidx = value; }
    }
    private string _version = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string version {
      get { return _version; }
      set { _version = value; }
    }
    private string _device = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string device {
      get { return _device; }
      set { _device = value; }
    }
    private string _system = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"system", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string system {
      get { return _system; }
      set { _system = value; }
    }
    private string _uniqueness = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uniqueness", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string uniqueness {
      get { return _uniqueness; }
      set { _uniqueness = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds four strings: formid, fromuid, session and deviceid. Any of them left as "" is skipped
  /// on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginPlatform")]
  public class LoginPlatform : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _formid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"formid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string formid {
      get { return _formid; }
      set { _formid = value; }
    }
    private string _fromuid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fromuid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string fromuid {
      get { return _fromuid; }
      set { _fromuid = value; }
    }
    private string _session = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string session {
      get { return _session; }
      set { _session = value; }
    }
    private string _deviceid = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deviceid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string deviceid {
      get { return _deviceid; }
      set { _deviceid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only deviceid at field 1, with the same number and type as in BindingVisitor_Request.
  /// Its bytes therefore parse as a BindingVisitor_Request whose username and password are empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginVisitor_Request")]
  public class LoginVisitor_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _deviceid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string deviceid {
      get { return _deviceid; }
      set { _deviceid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds uid at field 1 and ticket at field 2, both ints. A ticket of 0 is omitted like every
  /// other default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Login_Request")]
  public class Login_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _ticket = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int ticket {
      get { return _ticket; }
      set { _ticket = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a single signed int, tz_minuteswest. A negative value is sign-extended and costs ten
  /// bytes, and 0 produces a zero-byte message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Login_Response")]
  public class Login_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _tz_minuteswest = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tz_minuteswest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int tz_minuteswest {
      get { return _tz_minuteswest; }
      set { _tz_minuteswest = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Move_Request and Move_Response share fields 1 to 4 with the same numbers and types, and the
  /// response adds a bool at field 5. A request's bytes therefore read as a response with result
  /// false. A response read as a request keeps field 5 in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Move_Request")]
  public class Move_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _targetUid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetUid {
      get { return _targetUid; }
      set { _targetUid = value; }
    }
    /// <summary>
    /// targetPos starts as null, and reading a message without field 3 leaves it null, so callers
    /// must check it before reading x or y. A non-null Positon is written under tag 0x1A even when
    /// both coordinates are 0, as a zero-length nested message.
    /// </summary>
    private global::Cmd.Positon _targetPos = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetPos", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public global::Cmd.Positon targetPos {
      get { return _targetPos; }
      set { _targetPos = value; }
    }
    /// <summary>
    /// targetSlot 0 is not sent, so slot 0 and "no slot" are indistinguishable on the receiving
    /// side.
    /// </summary>
    private int _targetSlot = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetSlot {
      get { return _targetSlot; }
      set { _targetSlot = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Move_Response")]
  public class Move_Response : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _uid = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _targetUid = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetUid {
      get { return _targetUid; }
      set { _targetUid = value; }
    }
    /// <summary>
    /// This field follows the same null-default rule as in Move_Request, so a response without
    /// field 3 carries no position.
    /// </summary>
    private global::Cmd.Positon _targetPos = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetPos", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public global::Cmd.Positon targetPos {
      get { return _targetPos; }
      set { _targetPos = value; }
    }
    private int _targetSlot = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int targetSlot {
      get { return _targetSlot; }
      set { _targetSlot = value; }
    }
    /// <summary>
    /// false is the default and is skipped. true is written as 0x28 0x01, which is tag
    /// (5&lt;&lt;3)|0 followed by the varint 1.
    /// </summary>
    private bool _result = false;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool result {
      get { return _result; }
      set { _result = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds one key and int value pair. Nothing in these classes prevents a NewbieGuideList from
  /// carrying the same key twice.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewbieGuideData")]
  public class NewbieGuideData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _key = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string key {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// A value of 0 is omitted. A key sent with value 0 arrives with only field 1 present and reads
    /// back as 0.
    /// </summary>
    private int _value = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int value {
      get { return _value; }
      set { _value = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewbieGuideList")]
  public class NewbieGuideList : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// The readonly list is filled in place, in wire order. Entries with duplicate keys are kept as
    /// separate items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.NewbieGuideData> _list = new global::System.Collections.Generic.List<global::Cmd.NewbieGuideData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.NewbieGuideData> list {
      get { return _list; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a float x and y, and is embedded in both Move messages as targetPos.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Positon")]
  public class Positon : pb::IExtensible {
    private pb::IExtension extensionObject;
    private float _x = (float)0;
    /// <summary>
    /// FixedSize writes a float as four little-endian IEEE 754 bytes after the tag. x uses tag
    /// 0x0D, which is (1&lt;&lt;3)|5, and y uses 0x15. A coordinate equal to 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue((float)0)]
    public float x {
      get { return _x; }
      set { _x = value; }
    }
    private float _y = (float)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue((float)0)]
    public float y {
      get { return _y; }
      set { _y = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds username, password and formid. formid sits at field 3 here but at field 1 in
  /// LoginPlatform, so the same string takes a different tag in the two messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Register_Request")]
  public class Register_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private string _username = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    private string _password = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string password {
      get { return _password; }
      set { _password = value; }
    }
    private string _formid = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"formid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string formid {
      get { return _formid; }
      set { _formid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds eight long values at fields 1 to 8. Every field defaults to 0 and is skipped on the wire
  /// when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleTimer")]
  public class RoleTimer : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// A long varint uses seven bits per byte. A value of 2^31 needs 32 bits and so takes five
    /// bytes, while negative values always take ten.
    /// </summary>
    private long _last_min_update = (long)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_min_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long last_min_update {
      get { return _last_min_update; }
      set { _last_min_update = value; }
    }
    private long _last_hour_update = (long)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_hour_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long last_hour_update {
      get { return _last_hour_update; }
      set { _last_hour_update = value; }
    }
    private long _last_day_update = (long)0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_day_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long last_day_update {
      get { return _last_day_update; }
      set { _last_day_update = value; }
    }
    private long _last_week_update = (long)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_week_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long last_week_update {
      get { return _last_week_update; }
      set { _last_week_update = value; }
    }
    private long _last_month_update = (long)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_month_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long last_month_update {
      get { return _last_month_update; }
      set { _last_month_update = value; }
    }
    private long _last_year_update = (long)0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_year_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long last_year_update {
      get { return _last_year_update; }
      set { _last_year_update = value; }
    }
    /// <summary>
    /// Fields 7 and 8 still fit a one-byte tag, 0x38 and 0x40. Only field numbers up to 15 keep the
    /// tag to a single byte.
    /// </summary>
    private long _last_login = (long)0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long last_login {
      get { return _last_login; }
      set { _last_login = value; }
    }
    private long _last_recharge = (long)0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"last_recharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((long)0)]
    public long last_recharge {
      get { return _last_recharge; }
      set { _last_recharge = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mixes int scalars with the repeated reward_list, which sits at field 3 between updatetime and
  /// diggoldcount.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VIPData")]
  public class VIPData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _energycount = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"energycount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int energycount {
      get { return _energycount; }
      set { _energycount = value; }
    }
    /// <summary>
    /// updatetime and diggoldtime are ints here, unlike the long fields of RoleTimer. Any value
    /// above 2147483647 cannot be stored in them.
    /// </summary>
    private int _updatetime = (int)0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int updatetime {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    /// <summary>
    /// This list is unpacked like recharge_list, with tag 0x18 per element, so [3, 7] becomes 0x18
    /// 0x03 0x18 0x07.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _reward_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> reward_list {
      get { return _reward_list; }
    }
    private int _diggoldcount = (int)0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diggoldcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int diggoldcount {
      get { return _diggoldcount; }
      set { _diggoldcount = value; }
    }
    private int _diggoldtime = (int)0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"diggoldtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int diggoldtime {
      get { return _diggoldtime; }
      set { _diggoldtime = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a single reward_index. Index 0 is sent as an empty message, and the receiver reads 0
  /// either way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VIPReward_Request")]
  public class VIPReward_Request : pb::IExtensible {
    private pb::IExtension extensionObject;
    private int _reward_index = (int)0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)0)]
    public int reward_index {
      get { return _reward_index; }
      set { _reward_index = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

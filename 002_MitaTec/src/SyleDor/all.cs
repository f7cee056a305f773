/*
 * Declares protobuf-net message contracts, one class per message, each a plain holder of typed
 * values with no logic of its own; the ProtoMember number on each property fixes where that value
 * sits on the wire. protobuf-net writes and reads through the public properties, so whatever a
 * property holds when serialized is what is sent, and decoding fills a new instance through those
 * same properties. Members marked IsRequired are always written, even at zero or false. Optional
 * members with a DefaultValue of zero or false are skipped at that value, so a reader cannot tell
 * an absent optional field from one set to its default. Every class also keeps an extension object
 * where protobuf-net stores field numbers it does not recognise, so those fields survive a
 * read-then-write round trip.
 */
namespace SyleDor {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ChatRoleInfoReturn")]
  public partial class Msg_LC_ChatRoleInfoReturn : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor sets nothing, so every backing field starts at its CLR default (0, null or
    /// false). An optional field missing from the input keeps that default after decoding.
    /// </summary>
    private ulong _m_TargetGuid;
    private string _m_TargetNickName;
    private int _m_TargetLevel;
    private int _m_TargetPower;
    private bool _m_IsShield;
    private bool _m_IsOnline;
    private int _m_HeroId;
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set, which happens when it
    /// reads a field number this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor when decoding, so it
    /// must stay parameterless. Any work added here runs once per decoded message.
    /// </summary>
    public Msg_LC_ChatRoleInfoReturn() {
    }
  
    /// <summary>
    /// A required unsigned varint, always written. A guid of 5 costs two bytes: key 0x08 (field 1,
    /// wire type 0), then 0x05. Values at or above 2^63 take ten bytes plus the key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_TargetGuid
    {
      get { return _m_TargetGuid; }
      set { _m_TargetGuid = value; }
    }
    /// <summary>
    /// Strings go out as length-prefixed UTF-8 under key 0x12 (field 2, wire type 2). A
    /// four-character ASCII name takes six bytes in all: key, length 4, then four bytes of text.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TargetNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_TargetNickName
    {
      get { return _m_TargetNickName; }
      set { _m_TargetNickName = value; }
    }
    /// <summary>
    /// Fields 3 to 7 are optional and left out when they equal their DefaultValue, so a level of 0
    /// sends no bytes and the reader still sees 0. A negative int under TwosComplement is
    /// sign-extended to ten bytes, so -1 costs eleven bytes with its key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_TargetLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_TargetLevel
    {
      get { return _m_TargetLevel; }
      set { _m_TargetLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_TargetPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_TargetPower
    {
      get { return _m_TargetPower; }
      set { _m_TargetPower = value; }
    }
    /// <summary>
    /// Booleans encode as varint 0 or 1. With a false default, only true is ever sent, as two
    /// bytes: key 0x28 (field 5), then 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_IsShield", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool m_IsShield
    {
      get { return _m_IsShield; }
      set { _m_IsShield = value; }
    }
    /// <summary>
    /// Same rule under key 0x30: a false value and an absent field read back identically.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_IsOnline", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool m_IsOnline
    {
      get { return _m_IsOnline; }
      set { _m_IsOnline = value; }
    }
    /// <summary>
    /// Peers match members by these numbers, not by the Name strings, so renumbering any of fields
    /// 1 to 7 breaks exchange with peers that use the current numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_HeroId
    {
      get { return _m_HeroId; }
      set { _m_HeroId = value; }
    }
    /// <summary>
    /// Extensible.GetExtensionObject returns the stored extension. Only when createIfMissing is
    /// true and none exists does it create one and store it in extensionObject through the ref
    /// parameter; otherwise it returns what is there, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_RequireChatEquipInfo")]
  public partial class Msg_CL_RequireChatEquipInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The only field is required, so even a guid of 0 is written as 0x08 0x00 and the message is
    /// never empty on the wire.
    /// </summary>
    private ulong _m_TargetGuid;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_CL_RequireChatEquipInfo() {
    }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_TargetGuid
    {
      get { return _m_TargetGuid; }
      set { _m_TargetGuid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ChatEquipInfoReturn")]
  public partial class Msg_LC_ChatEquipInfoReturn : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Has the same single required field 1 as Msg_CL_RequireChatEquipInfo, so both encode to
    /// identical bytes for the same guid. Only the type the receiver decodes into tells them apart.
    /// </summary>
    private ulong _m_TargetGuid;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_ChatEquipInfoReturn() {
    }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_TargetGuid
    {
      get { return _m_TargetGuid; }
      set { _m_TargetGuid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_RequireChatShieldList")]
  public partial class Msg_CL_RequireChatShieldList : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No fields are declared, so an instance serializes to zero bytes unless its extension holds
    /// unknown fields captured on an earlier read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_CL_RequireChatShieldList() {
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatShieldInfoForMsg")]
  public partial class ChatShieldInfoForMsg : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Unlike the matching optional fields in Msg_LC_ChatRoleInfoReturn, all seven members here are
    /// required. Every entry therefore carries all seven fields, even when they are zero or false.
    /// </summary>
    private ulong _Guid;
    private string _Nickname;
    private int _HeroId;
    private int _Level;
    private int _FightingScore;
    private bool _IsOnline;
    private int _VipMedalId;
    private global::ProtoBuf.IExtension extensionObject;
    public ChatShieldInfoForMsg() {
    }
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Guid
    {
      get { return _Guid; }
      set { _Guid = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Nickname
    {
      get { return _Nickname; }
      set { _Nickname = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeroId
    {
      get { return _HeroId; }
      set { _HeroId = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    /// <summary>
    /// A signed 32-bit int, so scores are limited to 2147483647. A negative score is sign-extended
    /// and costs ten bytes after the key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"FightingScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightingScore
    {
      get { return _FightingScore; }
      set { _FightingScore = value; }
    }
    /// <summary>
    /// Because this member is required, a false value is still sent as key 0x30 followed by 0x00,
    /// two bytes rather than none.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"IsOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsOnline
    {
      get { return _IsOnline; }
      set { _IsOnline = value; }
    }
    /// <summary>
    /// Also required, so a medal id of 0 goes out as 0x38 0x00 (field 7, wire type 0).
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int VipMedalId
    {
      get { return _VipMedalId; }
      set { _VipMedalId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ChatShieldListReturn")]
  public partial class Msg_LC_ChatShieldListReturn : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Created once with the instance and exposed through a get-only property. protobuf-net
    /// therefore decodes by adding items to this existing list rather than assigning a new one. It
    /// is never null, and an empty list writes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChatShieldInfoForMsg> _m_ShieldInfoList = new global::System.Collections.Generic.List<ChatShieldInfoForMsg>();
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_ChatShieldListReturn() {
    }
  
    /// <summary>
    /// A repeated field: each entry is written as its own key 0x0A followed by a length-prefixed
    /// ChatShieldInfoForMsg, in list order. Reading appends entries in arrival order, and merging
    /// into an instance that already holds entries adds to them instead of replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"m_ShieldInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatShieldInfoForMsg> m_ShieldInfoList
    {
      get { return _m_ShieldInfoList; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SendScreenTip")]
  public partial class Msg_LC_SendScreenTip : global::ProtoBuf.IExtensible {
    private string _m_Content;
    private int _m_Align;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_SendScreenTip() {
    }
  
    /// <summary>
    /// The text is carried exactly as given; this class neither trims nor bounds it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_Content
    {
      get { return _m_Content; }
      set { _m_Content = value; }
    }
    /// <summary>
    /// Optional with a default of 0, so an alignment of 0 is never written and an absent value
    /// reads back as 0. Any nonzero value goes out under key 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Align", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Align
    {
      get { return _m_Align; }
      set { _m_Align = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_SetCorpsNotice")]
  public partial class Msg_CL_SetCorpsNotice : global::ProtoBuf.IExtensible {
    private string _m_Content;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_CL_SetCorpsNotice() {
    }
  
    /// <summary>
    /// Same single required string shape as m_Content in Msg_LC_SendScreenTip: key 0x0A, a length,
    /// then the UTF-8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_Content
    {
      get { return _m_Content; }
      set { _m_Content = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmPay")]
  public partial class Msg_CL_GmPay : global::ProtoBuf.IExtensible {
    private int _m_Diamonds;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_CL_GmPay() {
    }
  
    /// <summary>
    /// Encoded as a varint. An amount of 300 becomes 0x08 0xAC 0x02: the low seven bits 0x2C with
    /// the continuation bit set, then the remaining 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Diamonds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Diamonds
    {
      get { return _m_Diamonds; }
      set { _m_Diamonds = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmPayResult")]
  public partial class Msg_LC_GmPayResult : global::ProtoBuf.IExtensible {
    private int _m_Vip;
    private int _m_Diamonds;
    private string _m_DateTime;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_GmPayResult() {
    }
  
    /// <summary>
    /// All three members are required, so a result always carries a level and a diamond count, even
    /// when both are 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Vip
    {
      get { return _m_Vip; }
      set { _m_Vip = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Diamonds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Diamonds
    {
      get { return _m_Diamonds; }
      set { _m_Diamonds = value; }
    }
    /// <summary>
    /// Carried as free text, not as a timestamp type, so its format is whatever the writer put in.
    /// This class neither parses nor checks it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_DateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_DateTime
    {
      get { return _m_DateTime; }
      set { _m_DateTime = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GainVipReward")]
  public partial class Msg_CL_GainVipReward : global::ProtoBuf.IExtensible {
    private int _m_VipLevel;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_CL_GainVipReward() {
    }
  
    /// <summary>
    /// Msg_LC_GainVipRewardResult carries m_VipLevel at field 2 rather than 1, so the two types do
    /// not share a layout even though both have a level member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_VipLevel
    {
      get { return _m_VipLevel; }
      set { _m_VipLevel = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GainVipRewardResult")]
  public partial class Msg_LC_GainVipRewardResult : global::ProtoBuf.IExtensible {
    private int _m_ResultCode;
    private int _m_VipLevel;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_GainVipRewardResult() {
    }
  
    /// <summary>
    /// A bare int whose values get no meaning in these types. A receiver has to know the codes to
    /// interpret them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ResultCode
    {
      get { return _m_ResultCode; }
      set { _m_ResultCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_VipLevel
    {
      get { return _m_VipLevel; }
      set { _m_VipLevel = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_QueryValidCorpsList")]
  public partial class Msg_CL_QueryValidCorpsList : global::ProtoBuf.IExtensible {
    private int _m_Start;
    private int _m_Count;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_CL_QueryValidCorpsList() {
    }
  
    /// <summary>
    /// Both members are plain required ints. A request with start 20 and count 10 encodes as 08 14
    /// 10 0A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Start
    {
      get { return _m_Start; }
      set { _m_Start = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Count
    {
      get { return _m_Count; }
      set { _m_Count = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncValidCorpsList")]
  public partial class Msg_LC_SyncValidCorpsList : global::ProtoBuf.IExtensible {
    private int _m_Start;
    private int _m_Count;
    /// <summary>
    /// Readonly and created with the instance, so decoding appends Msg_LC_SyncCorpsInfo entries to
    /// this list, and it is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Msg_LC_SyncCorpsInfo> _m_List = new global::System.Collections.Generic.List<Msg_LC_SyncCorpsInfo>();
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_SyncValidCorpsList() {
    }
  
    /// <summary>
    /// m_Start and m_Count are independent of m_List. Nothing in this class ties m_Count to
    /// m_List.Count, so the two can differ unless the sender keeps them equal.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Start
    {
      get { return _m_Start; }
      set { _m_Start = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Count
    {
      get { return _m_Count; }
      set { _m_Count = value; }
    }
    /// <summary>
    /// Each entry goes under key 0x1A (field 3, length-delimited), one per item in list order. An
    /// empty list adds nothing to the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"m_List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Msg_LC_SyncCorpsInfo> m_List
    {
      get { return _m_List; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncGowRankInfo")]
  public partial class Msg_LC_SyncGowRankInfo : global::ProtoBuf.IExtensible {
    private GowDataMsg _m_Gow;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_SyncGowRankInfo() {
    }
  
    /// <summary>
    /// A required nested message: its bytes are the GowDataMsg's own encoding, preceded by key 0x0A
    /// and their length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Gow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GowDataMsg m_Gow
    {
      get { return _m_Gow; }
      set { _m_Gow = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GainFirstPayRewardResult")]
  public partial class Msg_LC_GainFirstPayRewardResult : global::ProtoBuf.IExtensible {
    private int _m_ResultCode;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_GainFirstPayRewardResult() {
    }
  
    /// <summary>
    /// The only member is required, so even a code of 0 goes out as 08 00 and the message is never
    /// empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ResultCode
    {
      get { return _m_ResultCode; }
      set { _m_ResultCode = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_BuyFashion")]
  public partial class Msg_CL_BuyFashion : global::ProtoBuf.IExtensible {
    private int _m_ItemID;
    private int _m_TimeType;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_CL_BuyFashion() {
    }
  
    /// <summary>
    /// Both members are required varints. A request for item 1001 with time type 2 encodes as 08 E9
    /// 07 10 02, because 1001 splits into the seven-bit groups 0x69 (sent with the continuation bit
    /// as 0xE9) and 0x07.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ItemID
    {
      get { return _m_ItemID; }
      set { _m_ItemID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TimeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_TimeType
    {
      get { return _m_TimeType; }
      set { _m_TimeType = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_BuyFashionResult")]
  public partial class Msg_LC_BuyFashionResult : global::ProtoBuf.IExtensible {
    private int _m_Result;
    private int _m_ItemID;
    private int _m_TimeType;
    private int _m_DeadlineSeconds;
    private bool _m_DressOn;
    private int _m_Money;
    private int _m_Diamond;
    private int _m_GoldCash;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_BuyFashionResult() {
    }
  
    /// <summary>
    /// Only m_Result is required. Fields 2 to 8 are optional with zero or false defaults, so a
    /// result that sets only a code encodes to two bytes, and every other member reads back as 0 or
    /// false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_ItemID
    {
      get { return _m_ItemID; }
      set { _m_ItemID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_TimeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_TimeType
    {
      get { return _m_TimeType; }
      set { _m_TimeType = value; }
    }
    /// <summary>
    /// A signed int, so it holds at most 2147483647. A value of 0 is omitted and reads back as 0,
    /// exactly like an unset deadline.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_DeadlineSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_DeadlineSeconds
    {
      get { return _m_DeadlineSeconds; }
      set { _m_DeadlineSeconds = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_DressOn", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool m_DressOn
    {
      get { return _m_DressOn; }
      set { _m_DressOn = value; }
    }
    /// <summary>
    /// The three amounts at fields 6 to 8 are independent optional ints. A zero amount is omitted
    /// and reads back as 0, the same as an amount the sender never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Money
    {
      get { return _m_Money; }
      set { _m_Money = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Diamond
    {
      get { return _m_Diamond; }
      set { _m_Diamond = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_GoldCash
    {
      get { return _m_GoldCash; }
      set { _m_GoldCash = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_AwardFashionResult")]
  public partial class Msg_LC_AwardFashionResult : global::ProtoBuf.IExtensible {
    private int _m_ItemID;
    private int _m_DeadlineSeconds;
    private bool _m_DressOn;
    private int _m_UseDays;
    private bool _m_IsForever;
    private global::ProtoBuf.IExtension extensionObject;
    public Msg_LC_AwardFashionResult() {
    }
  
    /// <summary>
    /// m_ItemID is the one required member. The other four default to 0 or false and are skipped at
    /// those values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ItemID
    {
      get { return _m_ItemID; }
      set { _m_ItemID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_DeadlineSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_DeadlineSeconds
    {
      get { return _m_DeadlineSeconds; }
      set { _m_DeadlineSeconds = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_DressOn", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool m_DressOn
    {
      get { return _m_DressOn; }
      set { _m_DressOn = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_UseDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_UseDays
    {
      get { return _m_UseDays; }
      set { _m_UseDays = value; }
    }
    /// <summary>
    /// m_IsForever, m_UseDays and m_DeadlineSeconds are separate fields with no link enforced here.
    /// Any combination can arrive, and the class keeps whatever the sender wrote.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_IsForever", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool m_IsForever
    {
      get { return _m_IsForever; }
      set { _m_IsForever = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Defines protobuf-net message contracts for a reward status record, an expedition reset request
 * and its result, a role list result and an expedition request. Each class only holds data. A
 * caller sets properties and passes the object to a protobuf-net serializer, which writes each
 * member under its field number and fills a new instance on the other side.
 * Msg_LC_ExpeditionResetResult nests its own records: a TollgateDataForMsg holds a list of
 * ImageDataMsg entries, each ImageDataMsg holds a list of GemInfo entries, and ExpeditionPartner
 * entries fill its Partners list. Every class implements IExtensible, so fields it does not
 * declare are kept and written back out when the same instance is serialized again.
 */
namespace SyleDor
{
  /// <summary>
  /// All four members are marked required, so protobuf-net writes each of them on every
  /// serialization, even when the value is 0 or false. A reader therefore gets an explicit value
  /// for every field instead of falling back to a default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MorrowRewardInfo")]
  public class MorrowRewardInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates an instance through this parameterless constructor before it assigns
    /// the decoded members. If it is removed and only constructors with parameters are added,
    /// deserialization stops working unless the serializer is configured to skip constructors.
    /// </summary>
    public MorrowRewardInfo() {}
    
    private int _m_ActiveId;
    /// <summary>
    /// The number 1 identifies the member on the wire, and Name is only a label. Changing the
    /// number breaks compatibility with peers that use the old one, while renaming the property
    /// does not. TwosComplement writes the int as a plain varint: 300 takes two bytes, but any
    /// negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ActiveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ActiveId
    {
      get { return _m_ActiveId; }
      set { _m_ActiveId = value; }
    }
    private bool _m_IsActive;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_IsActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_IsActive
    {
      get { return _m_IsActive; }
      set { _m_IsActive = value; }
    }
    private int _m_LeftSeconds;
    /// <summary>
    /// Nothing here keeps m_LeftSeconds non-negative. Under TwosComplement a negative count is
    /// still sent, but it takes ten bytes, as described for field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_LeftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LeftSeconds
    {
      get { return _m_LeftSeconds; }
      set { _m_LeftSeconds = value; }
    }
    private bool _m_CanGetReward;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_CanGetReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_CanGetReward
    {
      get { return _m_CanGetReward; }
      set { _m_CanGetReward = value; }
    }
    /// <summary>
    /// The extension object holds any fields read from the wire that this class does not declare.
    /// When createIfMissing is true, Extensible.GetExtensionObject creates the holder on first
    /// need. Otherwise it returns whatever is stored, which is null until something has been kept.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All seven members are required, so every one is written on each send, including false flags
  /// and zero counters. Field numbers 1 to 7 must stay as they are to match the reader.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_ExpeditionReset")]
  public class Msg_CL_ExpeditionReset : global::ProtoBuf.IExtensible
  {
    public Msg_CL_ExpeditionReset() {}
    
    private int _m_Hp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Hp
    {
      get { return _m_Hp; }
      set { _m_Hp = value; }
    }
    private int _m_Mp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Mp
    {
      get { return _m_Mp; }
      set { _m_Mp = value; }
    }
    private int _m_Rage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Rage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Rage
    {
      get { return _m_Rage; }
      set { _m_Rage = value; }
    }
    private int _m_RequestNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_RequestNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RequestNum
    {
      get { return _m_RequestNum; }
      set { _m_RequestNum = value; }
    }
    private bool _m_IsReset;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_IsReset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_IsReset
    {
      get { return _m_IsReset; }
      set { _m_IsReset = value; }
    }
    private bool _m_AllowCostGold;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_AllowCostGold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_AllowCostGold
    {
      get { return _m_AllowCostGold; }
      set { _m_AllowCostGold = value; }
    }
    /// <summary>
    /// m_Timestamp is a 64-bit varint. A non-negative value grows by one byte for every seven bits
    /// it uses, and a negative value takes ten bytes.
    /// </summary>
    private long _m_Timestamp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_Timestamp
    {
      get { return _m_Timestamp; }
      set { _m_Timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This class mixes the two kinds of member. m_Schedule and m_CurResetCount are required and are
  /// always written. Every other scalar is optional with a DefaultValue, so protobuf-net leaves it
  /// out whenever it equals that default, and a reader cannot tell a sent 0 or false from one that
  /// was never set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ExpeditionResetResult")]
  public class Msg_LC_ExpeditionResetResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_ExpeditionResetResult() {}
    
    /// <summary>
    /// The initializer and the DefaultValue attribute both give 0. If m_Hp is 0, field 1 is not
    /// written, and the reader keeps its own initializer value of 0, so the value still arrives as
    /// 0. A value of 120 is written and read back as 120.
    /// </summary>
    private int _m_Hp = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Hp
    {
      get { return _m_Hp; }
      set { _m_Hp = value; }
    }
    private int _m_Mp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Mp
    {
      get { return _m_Mp; }
      set { _m_Mp = value; }
    }
    private int _m_Rage = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Rage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Rage
    {
      get { return _m_Rage; }
      set { _m_Rage = value; }
    }
    private int _m_Schedule;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Schedule
    {
      get { return _m_Schedule; }
      set { _m_Schedule = value; }
    }
    private int _m_CurResetCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_CurResetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_CurResetCount
    {
      get { return _m_CurResetCount; }
      set { _m_CurResetCount = value; }
    }
    /// <summary>
    /// Tollgates starts as null. While it is null, field 6 is not written and the reader also ends
    /// up with null, so code that uses this property must handle null. When it is set, the nested
    /// record is written as one length-delimited entry.
    /// </summary>
    private Msg_LC_ExpeditionResetResult.TollgateDataForMsg _Tollgates = default(Msg_LC_ExpeditionResetResult.TollgateDataForMsg);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Tollgates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Msg_LC_ExpeditionResetResult.TollgateDataForMsg Tollgates
    {
      get { return _Tollgates; }
      set { _Tollgates = value; }
    }
    private bool _m_AllowCostGold = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_AllowCostGold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool m_AllowCostGold
    {
      get { return _m_AllowCostGold; }
      set { _m_AllowCostGold = value; }
    }
    private bool _m_IsUnlock = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_IsUnlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool m_IsUnlock
    {
      get { return _m_IsUnlock; }
      set { _m_IsUnlock = value; }
    }
    private int _m_Result = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so it is never null. protobuf-net adds decoded
    /// entries to the existing list instead of replacing it, which means reading into an instance
    /// that already holds partners appends to them. An empty list adds no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ExpeditionPartner> _Partners = new global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ExpeditionPartner>();
    [global::ProtoBuf.ProtoMember(10, Name=@"Partners", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ExpeditionPartner> Partners
    {
      get { return _Partners; }
    }
    /// <summary>
    /// LastAchievedSchedule is optional like the scalars above: a value of 0 is not sent and reads
    /// back as 0.
    /// </summary>
    private int _LastAchievedSchedule = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"LastAchievedSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LastAchievedSchedule
    {
      get { return _LastAchievedSchedule; }
      set { _LastAchievedSchedule = value; }
    }
    /// <summary>
    /// Unknown fields of the result message are kept here and written out again on the next
    /// serialization of this instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// ImageDataMsg has only optional scalars and repeated lists. A new instance with nothing set
    /// therefore serializes to zero bytes but is still sent as an empty entry inside a parent list.
    /// The class is used by TollgateDataForMsg.UserImageArray.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImageDataMsg")]
    public class ImageDataMsg : global::ProtoBuf.IExtensible
    {
      public ImageDataMsg() {}
      
      /// <summary>
      /// Guid is a ulong written as a plain varint. It is left out when it is 0, and the largest
      /// values take ten bytes.
      /// </summary>
      private ulong _Guid = default(ulong);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(ulong))]
      public ulong Guid
      {
        get { return _Guid; }
        set { _Guid = value; }
      }
      private int _HeroId = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int HeroId
      {
        get { return _HeroId; }
        set { _HeroId = value; }
      }
      /// <summary>
      /// The field starts as "" to match its DefaultValue, so an empty nickname is not written and
      /// reads back as an empty string rather than null.
      /// </summary>
      private string _Nickname = "";
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string Nickname
      {
        get { return _Nickname; }
        set { _Nickname = value; }
      }
      private int _Level = default(int);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int Level
      {
        get { return _Level; }
        set { _Level = value; }
      }
      private int _FightingScore = default(int);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FightingScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightingScore
      {
        get { return _FightingScore; }
        set { _FightingScore = value; }
      }
      /// <summary>
      /// Each list entry is written as its own length-delimited field 6 record, in list order, and
      /// the reader appends the entries in the same order. The same holds for the message lists
      /// that follow, up to Fashions.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ItemDataMsg> _EquipInfo = new global::System.Collections.Generic.List<ItemDataMsg>();
      [global::ProtoBuf.ProtoMember(6, Name=@"EquipInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ItemDataMsg> EquipInfo
      {
        get { return _EquipInfo; }
      }

      private readonly global::System.Collections.Generic.List<SkillDataInfo> _SkillInfo = new global::System.Collections.Generic.List<SkillDataInfo>();
      [global::ProtoBuf.ProtoMember(7, Name=@"SkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<SkillDataInfo> SkillInfo
      {
        get { return _SkillInfo; }
      }

      private readonly global::System.Collections.Generic.List<LegacyDataMsg> _LegacyInfo = new global::System.Collections.Generic.List<LegacyDataMsg>();
      [global::ProtoBuf.ProtoMember(8, Name=@"LegacyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<LegacyDataMsg> LegacyInfo
      {
        get { return _LegacyInfo; }
      }

      private readonly global::System.Collections.Generic.List<PartnerDataMsg> _Partners = new global::System.Collections.Generic.List<PartnerDataMsg>();
      [global::ProtoBuf.ProtoMember(9, Name=@"Partners", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<PartnerDataMsg> Partners
      {
        get { return _Partners; }
      }

      private readonly global::System.Collections.Generic.List<XSoulDataMsg> _XSouls = new global::System.Collections.Generic.List<XSoulDataMsg>();
      [global::ProtoBuf.ProtoMember(10, Name=@"XSouls", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<XSoulDataMsg> XSouls
      {
        get { return _XSouls; }
      }

      private readonly global::System.Collections.Generic.List<TalentDataMsg> _Talents = new global::System.Collections.Generic.List<TalentDataMsg>();
      [global::ProtoBuf.ProtoMember(11, Name=@"Talents", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<TalentDataMsg> Talents
      {
        get { return _Talents; }
      }

      private readonly global::System.Collections.Generic.List<FashionSynMsg> _Fashions = new global::System.Collections.Generic.List<FashionSynMsg>();
      [global::ProtoBuf.ProtoMember(12, Name=@"Fashions", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<FashionSynMsg> Fashions
      {
        get { return _Fashions; }
      }

      private int _TitleId = default(int);
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"TitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int TitleId
      {
        get { return _TitleId; }
        set { _TitleId = value; }
      }
      /// <summary>
      /// Each GemInfo carries its own ItemId list, so Gems is a list of lists. An entry whose
      /// ItemId is empty is still written as a zero-length record, so entries keep their positions
      /// after a round trip.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo> _Gems = new global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo>();
      [global::ProtoBuf.ProtoMember(14, Name=@"Gems", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo> Gems
      {
        get { return _Gems; }
      }
      private int _VipMedalId = default(int);
      [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int VipMedalId
      {
        get { return _VipMedalId; }
        set { _VipMedalId = value; }
      }
      /// <summary>
      /// Magics is not marked packed, so each value gets its own tag. Because the field number is
      /// 16 or higher, that tag takes two bytes. The values [5, 7, 9] therefore cost 3 × (2 + 1) =
      /// 9 bytes. Refines at field 17 costs the same per value.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _Magics = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(16, Name=@"Magics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> Magics
      {
        get { return _Magics; }
      }

      private readonly global::System.Collections.Generic.List<int> _Refines = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(17, Name=@"Refines", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> Refines
      {
        get { return _Refines; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      /// <summary>
      /// GemInfo wraps a single unpacked int list at field 1, whose tag takes one byte. The values
      /// [5, 7, 9] are encoded in 3 × (1 + 1) = 6 bytes.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GemInfo")]
      public class GemInfo : global::ProtoBuf.IExtensible
      {
        public GemInfo() {}
        
        private readonly global::System.Collections.Generic.List<int> _ItemId = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> ItemId
        {
          get { return _ItemId; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }

    /// <summary>
    /// TollgateDataForMsg has two optional scalars and four repeated lists. Type 0 and IsFinish
    /// false are not written. The lists are appended to on read, like the other getter-only lists
    /// here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TollgateDataForMsg")]
    public class TollgateDataForMsg : global::ProtoBuf.IExtensible
    {
      public TollgateDataForMsg() {}
      
      private int _Type = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int Type
      {
        get { return _Type; }
        set { _Type = value; }
      }
      private bool _IsFinish = default(bool);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool IsFinish
      {
        get { return _IsFinish; }
        set { _IsFinish = value; }
      }
      /// <summary>
      /// Each bool is written with a tag byte and a one-byte varint, and list order is kept. An
      /// empty list sends nothing, so the reader gets an empty list and no null.
      /// </summary>
      private readonly global::System.Collections.Generic.List<bool> _IsAcceptedAward = new global::System.Collections.Generic.List<bool>();
      [global::ProtoBuf.ProtoMember(3, Name=@"IsAcceptedAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<bool> IsAcceptedAward
      {
        get { return _IsAcceptedAward; }
      }
      /// <summary>
      /// EnemyArray and EnemyAttrArray are separate lists, and nothing in this class ties their
      /// lengths together. Both are sent unpacked, with one tag per value.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _EnemyArray = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(4, Name=@"EnemyArray", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> EnemyArray
      {
        get { return _EnemyArray; }
      }
      private readonly global::System.Collections.Generic.List<int> _EnemyAttrArray = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(5, Name=@"EnemyAttrArray", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> EnemyAttrArray
      {
        get { return _EnemyAttrArray; }
      }
      /// <summary>
      /// Each entry is a full ImageDataMsg with its own nested lists, so this list can make up most
      /// of the message's size.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ImageDataMsg> _UserImageArray = new global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ImageDataMsg>();
      [global::ProtoBuf.ProtoMember(6, Name=@"UserImageArray", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<Msg_LC_ExpeditionResetResult.ImageDataMsg> UserImageArray
      {
        get { return _UserImageArray; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Id and Hp are both required, so a partner always sends both values, even when Hp is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpeditionPartner")]
    public class ExpeditionPartner : global::ProtoBuf.IExtensible
    {
      public ExpeditionPartner() {}
      
      private int _Id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Id
      {
        get { return _Id; }
        set { _Id = value; }
      }
      private int _Hp;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Hp
      {
        get { return _Hp; }
        set { _Hp = value; }
      }
      /// <summary>
      /// Unknown fields of each partner entry are kept here, one holder per entry.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  /// <summary>
  /// m_Result and m_UserInfoCount are required ints and are always written. Nothing in this class
  /// derives m_UserInfoCount from m_UserInfos.Count, so the two can differ if the sender does not
  /// set both.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_RoleListResult")]
  public class Msg_LC_RoleListResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_RoleListResult() {}
    
    private int _m_Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private int _m_UserInfoCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_UserInfoCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_UserInfoCount
    {
      get { return _m_UserInfoCount; }
      set { _m_UserInfoCount = value; }
    }
    /// <summary>
    /// The list is readonly and is appended to on read, so reading twice into the same instance
    /// would double its entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Msg_LC_RoleListResult.UserInfoForMessage> _m_UserInfos = new global::System.Collections.Generic.List<Msg_LC_RoleListResult.UserInfoForMessage>();
    [global::ProtoBuf.ProtoMember(3, Name=@"m_UserInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Msg_LC_RoleListResult.UserInfoForMessage> m_UserInfos
    {
      get { return _m_UserInfos; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// All four members are required and are written on every send. m_Nickname has no initializer,
    /// so it stays null until it is assigned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoForMessage")]
    public class UserInfoForMessage : global::ProtoBuf.IExtensible
    {
      public UserInfoForMessage() {}
      
      private string _m_Nickname;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string m_Nickname
      {
        get { return _m_Nickname; }
        set { _m_Nickname = value; }
      }
      private int _m_HeroId;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_HeroId
      {
        get { return _m_HeroId; }
        set { _m_HeroId = value; }
      }
      private int _m_Level;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_Level
      {
        get { return _m_Level; }
        set { _m_Level = value; }
      }
      /// <summary>
      /// m_UserGuid is a ulong varint and, being required, is written even when it is 0.
      /// </summary>
      private ulong _m_UserGuid;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_UserGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong m_UserGuid
      {
        get { return _m_UserGuid; }
        set { _m_UserGuid = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  /// <summary>
  /// Both members are required. A request therefore always carries m_SceneId and m_TollgateNum, and
  /// each value takes one to five bytes when non-negative.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_RequestExpedition")]
  public class Msg_CL_RequestExpedition : global::ProtoBuf.IExtensible
  {
    public Msg_CL_RequestExpedition() {}
    
    private int _m_SceneId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_SceneId
    {
      get { return _m_SceneId; }
      set { _m_SceneId = value; }
    }
    private int _m_TollgateNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TollgateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_TollgateNum
    {
      get { return _m_TollgateNum; }
      set { _m_TollgateNum = value; }
    }
    /// <summary>
    /// Unknown fields in the request are kept here, so an instance that is read and then forwarded
    /// keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

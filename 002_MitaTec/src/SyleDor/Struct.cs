/*
 * Data records exchanged as protobuf messages: item, skill, legacy, XSoul and talent records, plus
 * two reward-configuration records that each nest a list of award entries. Every class follows the
 * same pattern of a private field, a public property tagged with ProtoMember, and an explicit
 * IExtensible implementation that keeps unrecognized fields. protobuf-net therefore drives all
 * reading and writing, and the classes hold no logic. Members marked IsRequired=false with a
 * DefaultValue are skipped on the wire when they hold that default, and required members are
 * written regardless. Time values are held as plain strings and are not parsed here.
 */
namespace SyleDor {
  using System;
  using System.Collections.Generic;
  using ProtoBuf;

  /// <summary>
  /// Only ItemId and CreateTime are required; every other member is optional with a zero or false
  /// default. A new item with just ItemId set to 5 writes key byte 0x10 (tag 2 shifted left three
  /// bits, wire type 0) and then 0x05 for that member.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ItemDataMsg")]
  public class ItemDataMsg : IExtensible
  {
    /// <summary>
    /// Unsigned 64-bit id written as a varint; left at zero it equals the declared default and is
    /// not written at all.
    /// </summary>
    private ulong _Guid = default(ulong);
    [ProtoMember(1, IsRequired = false, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(ulong))]
    public ulong Guid
    {
      get { return _Guid; }
      set { _Guid = value; }
    }
    private int _ItemId;
    [ProtoMember(2, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    private int _Level = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _Experience = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"Experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int Experience
    {
      get { return _Experience; }
      set { _Experience = value; }
    }
    /// <summary>
    /// Under TwosComplement a negative int such as -1 is sign-extended to 64 bits and costs ten
    /// bytes on the wire. Zero is omitted as the default, and values 1 to 127 take one byte.
    /// </summary>
    private int _Num = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int Num
    {
      get { return _Num; }
      set { _Num = value; }
    }
    private int _AppendProperty = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"AppendProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int AppendProperty
    {
      get { return _AppendProperty; }
      set { _AppendProperty = value; }
    }
    private int _EnhanceStarLevel = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"EnhanceStarLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int EnhanceStarLevel
    {
      get { return _EnhanceStarLevel; }
      set { _EnhanceStarLevel = value; }
    }
    private int _StrengthLevel = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"StrengthLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int StrengthLevel
    {
      get { return _StrengthLevel; }
      set { _StrengthLevel = value; }
    }
    private int _StrengthFailCount = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"StrengthFailCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int StrengthFailCount
    {
      get { return _StrengthFailCount; }
      set { _StrengthFailCount = value; }
    }
    /// <summary>
    /// Written as a one-byte varint 0 or 1; false equals the default and is therefore omitted.
    /// </summary>
    private bool _IsCanTrade = default(bool);
    [ProtoMember(10, IsRequired = false, Name=@"IsCanTrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(default(bool))]
    public bool IsCanTrade
    {
      get { return _IsCanTrade; }
      set { _IsCanTrade = value; }
    }
    /// <summary>
    /// The backing field starts as null rather than "", so a new item has no creation text until
    /// one is assigned; being required, it is written whenever it holds a value, even an empty one.
    /// </summary>
    private string _CreateTime;
    [ProtoMember(11, IsRequired = true, Name=@"CreateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CreateTime
    {
      get { return _CreateTime; }
      set { _CreateTime = value; }
    }
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All three members are optional with zero defaults, so a record with ID, Level and Postions all
  /// zero serializes to zero bytes, and reading zero bytes yields such a record.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SkillDataInfo")]
  public class SkillDataInfo : IExtensible
  {
    private int _ID = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Level = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _Postions = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"Postions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int Postions
    {
      get { return _Postions; }
      set { _Postions = value; }
    }
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shares member names with ItemDataMsg but not its tags: ItemId is tag 1 and optional here but
  /// tag 2 and required there. Bytes written by one type would land in the wrong members if read as
  /// the other.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LegacyDataMsg")]
  public class LegacyDataMsg : IExtensible
  {
    private int _ItemId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    private int _Level = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _AppendProperty = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"AppendProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int AppendProperty
    {
      get { return _AppendProperty; }
      set { _AppendProperty = value; }
    }
    private bool _IsUnlock = default(bool);
    [ProtoMember(4, IsRequired = false, Name=@"IsUnlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(default(bool))]
    public bool IsUnlock
    {
      get { return _IsUnlock; }
      set { _IsUnlock = value; }
    }
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Every member is required, so all four are written even when zero. A record with ItemId 1 and
  /// the rest zero still emits four one-byte keys (0x08, 0x10, 0x18, 0x20), each followed by a
  /// one-byte value, eight bytes in total.
  /// </summary>
  [Serializable, ProtoContract(Name=@"XSoulDataMsg")]
  public class XSoulDataMsg : IExtensible
  {
    private int _ItemId;
    [ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    private int _Level;
    [ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _ModelLevel;
    [ProtoMember(3, IsRequired = true, Name=@"ModelLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ModelLevel
    {
      get { return _ModelLevel; }
      set { _ModelLevel = value; }
    }
    private int _Experience;
    [ProtoMember(4, IsRequired = true, Name=@"Experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Experience
    {
      get { return _Experience; }
      set { _Experience = value; }
    }
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes an unsigned 64-bit ItemGuid at tag 2 with signed ints. TwosComplement on the ulong is an
  /// ordinary varint, while a negative Slot, Level or Experience would take ten bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TalentDataMsg")]
  public class TalentDataMsg : IExtensible
  {
    private int _Slot;
    [ProtoMember(1, IsRequired = true, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _Slot; }
      set { _Slot = value; }
    }
    private ulong _ItemGuid;
    [ProtoMember(2, IsRequired = true, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ItemGuid
    {
      get { return _ItemGuid; }
      set { _ItemGuid = value; }
    }
    private int _ItemId;
    [ProtoMember(3, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    private int _Level;
    [ProtoMember(4, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _Experience;
    [ProtoMember(5, IsRequired = true, Name=@"Experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Experience
    {
      get { return _Experience; }
      set { _Experience = value; }
    }
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Eleven scalar members (tags 1 to 10 and 12) are required and written every time, even when
  /// zero. Only the award list at tag 11 is optional, and it writes nothing while empty.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PaymentRebateDataMsg")]
  public class PaymentRebateDataMsg : IExtensible
  {
    private int _Id;
    [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Group;
    [ProtoMember(2, IsRequired = true, Name=@"Group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Group
    {
      get { return _Group; }
      set { _Group = value; }
    }
    /// <summary>
    /// String members here start as null, not "" as with the optional string in the start-game
    /// result. The three time members are kept as unparsed text.
    /// </summary>
    private string _Describe;
    [ProtoMember(3, IsRequired = true, Name=@"Describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Describe
    {
      get { return _Describe; }
      set { _Describe = value; }
    }
    private string _AnnounceTime;
    [ProtoMember(4, IsRequired = true, Name=@"AnnounceTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AnnounceTime
    {
      get { return _AnnounceTime; }
      set { _AnnounceTime = value; }
    }
    private string _StartTime;
    [ProtoMember(5, IsRequired = true, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    private string _EndTime;
    [ProtoMember(6, IsRequired = true, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string EndTime
    {
      get { return _EndTime; }
      set { _EndTime = value; }
    }
    private int _TotalDiamond;
    [ProtoMember(7, IsRequired = true, Name=@"TotalDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalDiamond
    {
      get { return _TotalDiamond; }
      set { _TotalDiamond = value; }
    }
    private int _Diamond;
    [ProtoMember(8, IsRequired = true, Name=@"Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Diamond
    {
      get { return _Diamond; }
      set { _Diamond = value; }
    }
    private int _Gold;
    [ProtoMember(9, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    private int _Exp;
    [ProtoMember(10, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    /// <summary>
    /// Repeated field at tag 11 with no setter, so protobuf-net fills the list created here by
    /// adding to it. Deserializing into an instance that already has entries appends to them rather
    /// than replacing them.
    /// </summary>
    private readonly List<PaymentRebateDataMsg.AwardItemInfo> _AwardItems = new List<PaymentRebateDataMsg.AwardItemInfo>();
    [ProtoMember(11, Name=@"AwardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PaymentRebateDataMsg.AwardItemInfo> AwardItems
    {
      get { return _AwardItems; }
    }
  
    /// <summary>
    /// Declared after the list but tagged 12, so it follows AwardItems in tag order; position in
    /// the class does not change the wire layout.
    /// </summary>
    private int _DiamondAlready;
    [ProtoMember(12, IsRequired = true, Name=@"DiamondAlready", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DiamondAlready
    {
      get { return _DiamondAlready; }
      set { _DiamondAlready = value; }
    }
    /// <summary>
    /// Keeps fields with tags this class does not declare, so they are not lost when a record
    /// passes through.
    /// </summary>
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Nested entry with two required ints. EveryDayFirstPayConfigDataMsg declares its own
    /// AwardItemInfo with the same contract name and tags, so their bytes match, but the C# types
    /// differ and one list cannot hold the other's entries.
    /// </summary>
    [Serializable, ProtoContract(Name=@"AwardItemInfo")]
    public class AwardItemInfo : IExtensible
    {
      private int _m_Id;
      [ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_Id
      {
        get { return _m_Id; }
        set { _m_Id = value; }
      }
      private int _m_Num;
      [ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_Num
      {
        get { return _m_Num; }
        set { _m_Num = value; }
      }
      IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }

  /// <summary>
  /// Matches PaymentRebateDataMsg through Describe and the three times. Then ScrollMessage takes
  /// tag 7 and pushes TotalDiamond, Diamond, Gold, Exp and AwardItems one tag higher, and there is
  /// no DiamondAlready. Reading one config's bytes as the other would assign values to the wrong
  /// members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EveryDayFirstPayConfigDataMsg")]
  public class EveryDayFirstPayConfigDataMsg : IExtensible
  {
    private int _Id;
    [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Group;
    [ProtoMember(2, IsRequired = true, Name=@"Group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Group
    {
      get { return _Group; }
      set { _Group = value; }
    }
    private string _Describe;
    [ProtoMember(3, IsRequired = true, Name=@"Describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Describe
    {
      get { return _Describe; }
      set { _Describe = value; }
    }
    private string _AnnounceTime;
    [ProtoMember(4, IsRequired = true, Name=@"AnnounceTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AnnounceTime
    {
      get { return _AnnounceTime; }
      set { _AnnounceTime = value; }
    }
    private string _StartTime;
    [ProtoMember(5, IsRequired = true, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    private string _EndTime;
    [ProtoMember(6, IsRequired = true, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string EndTime
    {
      get { return _EndTime; }
      set { _EndTime = value; }
    }
    /// <summary>
    /// Required text at tag 7; in PaymentRebateDataMsg tag 7 is the int TotalDiamond, so the two
    /// layouts diverge from here.
    /// </summary>
    private string _ScrollMessage;
    [ProtoMember(7, IsRequired = true, Name=@"ScrollMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ScrollMessage
    {
      get { return _ScrollMessage; }
      set { _ScrollMessage = value; }
    }
    private int _TotalDiamond;
    [ProtoMember(8, IsRequired = true, Name=@"TotalDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalDiamond
    {
      get { return _TotalDiamond; }
      set { _TotalDiamond = value; }
    }
    private int _Diamond;
    [ProtoMember(9, IsRequired = true, Name=@"Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Diamond
    {
      get { return _Diamond; }
      set { _Diamond = value; }
    }
    private int _Gold;
    [ProtoMember(10, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    private int _Exp;
    [ProtoMember(11, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    /// <summary>
    /// Tag 12 here is the award list, whereas in PaymentRebateDataMsg tag 12 is DiamondAlready.
    /// Like that list, it has no setter and grows by appending during deserialization.
    /// </summary>
    private readonly List<EveryDayFirstPayConfigDataMsg.AwardItemInfo> _AwardItems = new List<EveryDayFirstPayConfigDataMsg.AwardItemInfo>();
    [ProtoMember(12, Name=@"AwardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<EveryDayFirstPayConfigDataMsg.AwardItemInfo> AwardItems
    {
      get { return _AwardItems; }
    }
  
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Same shape as PaymentRebateDataMsg.AwardItemInfo: m_Id at tag 1 and m_Num at tag 2, both
    /// required, so an entry with both zero still costs four bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"AwardItemInfo")]
    public class AwardItemInfo : IExtensible
    {
      private int _m_Id;
      [ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_Id
      {
        get { return _m_Id; }
        set { _m_Id = value; }
      }
      private int _m_Num;
      [ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_Num
      {
        get { return _m_Num; }
        set { _m_Num = value; }
      }
      IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }

}

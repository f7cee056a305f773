/*
 * Defines protobuf-net message contracts that are turned into bytes and back. Most are pairs: a
 * request type, then a result type that repeats the request's identifying fields under the same
 * tag numbers and adds a result code and updated counters. Each class only holds data: public
 * properties wrap private fields, and a ProtoMember attribute gives each property its tag number.
 * A serializer reads these attributes, and the tag numbers, not the property names or their order,
 * decide which bytes fill which field. Every class keeps an extension store, so fields with tags
 * it does not declare survive being read and written again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace SyleDor
{
/// <summary>
/// The contract Name matches the class name here. It is a separate string, so renaming the class
/// does not change the name the contract reports.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_CL_UpgradeSkill")]
public class Msg_CL_UpgradeSkill : IExtensible
{
    /// <summary>
    /// The serializer uses this public parameterless constructor to create an empty instance before
    /// filling its properties from the stream. Every class in the file has one.
    /// </summary>
    public Msg_CL_UpgradeSkill() {}
    private int _m_PresetIndex;
    /// <summary>
    /// Tag 1 marks this field on the wire. TwosComplement writes the int as a plain varint, so a
    /// negative value such as -1 takes ten bytes instead of the one byte zigzag encoding would use.
    /// IsRequired = true makes the serializer write the field even when it holds 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"m_PresetIndex", DataFormat = DataFormat.TwosComplement)]
    public int m_PresetIndex
    {
        get { return _m_PresetIndex; }
        set { _m_PresetIndex = value; }
    }
    private int _m_SkillID;
    [ProtoMember(2, IsRequired = true, Name=@"m_SkillID", DataFormat = DataFormat.TwosComplement)]
    public int m_SkillID
    {
        get { return _m_SkillID; }
        set { _m_SkillID = value; }
    }
    /// <summary>
    /// This flag is sent with the request, so the other side learns whether it may draw on the gold
    /// balance.
    /// </summary>
    private bool _m_AllowCostGold;
    /// <summary>
    /// DataFormat.Default writes a bool as a varint 0 or 1. Because the field is required, false is
    /// still written rather than left out.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"m_AllowCostGold", DataFormat = DataFormat.Default)]
    public bool m_AllowCostGold
    {
        get { return _m_AllowCostGold; }
        set { _m_AllowCostGold = value; }
    }
    /// <summary>
    /// Stores fields read from a message whose tags this class does not declare, so they can be
    /// written back unchanged. It stays null until the serializer asks for it.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation. When createIfMissing is true, Extensible can
    /// allocate the store into extensionObject through the ref parameter on first use. When it is
    /// false, an absent store is not created.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Tags 1 to 3 repeat the three upgrade-request fields with the same types. A reply can therefore
/// be matched to the preset and skill that were asked about.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_UpgradeSkillResult")]
public class Msg_LC_UpgradeSkillResult : IExtensible
{
    public Msg_LC_UpgradeSkillResult() {}
    private int _m_PresetIndex;
    [ProtoMember(1, IsRequired = true, Name=@"m_PresetIndex", DataFormat = DataFormat.TwosComplement)]
    public int m_PresetIndex
    {
        get { return _m_PresetIndex; }
        set { _m_PresetIndex = value; }
    }
    private int _m_SkillID;
    [ProtoMember(2, IsRequired = true, Name=@"m_SkillID", DataFormat = DataFormat.TwosComplement)]
    public int m_SkillID
    {
        get { return _m_SkillID; }
        set { _m_SkillID = value; }
    }
    private bool _m_AllowCostGold;
    [ProtoMember(3, IsRequired = true, Name=@"m_AllowCostGold", DataFormat = DataFormat.Default)]
    public bool m_AllowCostGold
    {
        get { return _m_AllowCostGold; }
        set { _m_AllowCostGold = value; }
    }
    /// <summary>
    /// Tags 4 to 8 carry the updated balances and the result code. A new field needs a tag number
    /// not used in this class. Reusing a tag for another type would make peers built against this
    /// layout misread it.
    /// </summary>
    private int _m_Money;
    [ProtoMember(4, IsRequired = true, Name=@"m_Money", DataFormat = DataFormat.TwosComplement)]
    public int m_Money
    {
        get { return _m_Money; }
        set { _m_Money = value; }
    }
    private int _m_Gold;
    [ProtoMember(5, IsRequired = true, Name=@"m_Gold", DataFormat = DataFormat.TwosComplement)]
    public int m_Gold
    {
        get { return _m_Gold; }
        set { _m_Gold = value; }
    }
    private int _m_Vigor;
    [ProtoMember(6, IsRequired = true, Name=@"m_Vigor", DataFormat = DataFormat.TwosComplement)]
    public int m_Vigor
    {
        get { return _m_Vigor; }
        set { _m_Vigor = value; }
    }
    /// <summary>
    /// The result code is a raw int with no meaning or range attached here. Because it is required,
    /// 0 is sent like any other value.
    /// </summary>
    private int _m_Result;
    [ProtoMember(7, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
    public int m_Result
    {
        get { return _m_Result; }
        set { _m_Result = value; }
    }
    private int _m_GoldCash;
    [ProtoMember(8, IsRequired = true, Name=@"m_GoldCash", DataFormat = DataFormat.TwosComplement)]
    public int m_GoldCash
    {
        get { return _m_GoldCash; }
        set { _m_GoldCash = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Uses the same tags 1 and 2 as the upgrade request, with no gold flag at tag 3.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_CL_UnlockSkill")]
public class Msg_CL_UnlockSkill : IExtensible
{
    public Msg_CL_UnlockSkill() {}
    private int _m_PresetIndex;
    [ProtoMember(1, IsRequired = true, Name=@"m_PresetIndex", DataFormat = DataFormat.TwosComplement)]
    public int m_PresetIndex
    {
        get { return _m_PresetIndex; }
        set { _m_PresetIndex = value; }
    }
    private int _m_SkillID;
    [ProtoMember(2, IsRequired = true, Name=@"m_SkillID", DataFormat = DataFormat.TwosComplement)]
    public int m_SkillID
    {
        get { return _m_SkillID; }
        set { _m_SkillID = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Repeats the preset index and skill id at tags 1 and 2. It then adds the user level, slot
/// position and result code at tags 3 to 5.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_UnlockSkillResult")]
public class Msg_LC_UnlockSkillResult : IExtensible
{
    public Msg_LC_UnlockSkillResult() {}
    private int _m_PresetIndex;
    [ProtoMember(1, IsRequired = true, Name=@"m_PresetIndex", DataFormat = DataFormat.TwosComplement)]
    public int m_PresetIndex
    {
        get { return _m_PresetIndex; }
        set { _m_PresetIndex = value; }
    }
    private int _m_SkillID;
    [ProtoMember(2, IsRequired = true, Name=@"m_SkillID", DataFormat = DataFormat.TwosComplement)]
    public int m_SkillID
    {
        get { return _m_SkillID; }
        set { _m_SkillID = value; }
    }
    private int _m_UserLevel;
    [ProtoMember(3, IsRequired = true, Name=@"m_UserLevel", DataFormat = DataFormat.TwosComplement)]
    public int m_UserLevel
    {
        get { return _m_UserLevel; }
        set { _m_UserLevel = value; }
    }
    /// <summary>
    /// The slot position is returned with the reply, so the receiver learns where the unlocked
    /// skill was placed without sending it in the request.
    /// </summary>
    private int _m_SlotPos;
    [ProtoMember(4, IsRequired = true, Name=@"m_SlotPos", DataFormat = DataFormat.TwosComplement)]
    public int m_SlotPos
    {
        get { return _m_SlotPos; }
        set { _m_SlotPos = value; }
    }
    private int _m_Result;
    [ProtoMember(5, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
    public int m_Result
    {
        get { return _m_Result; }
        set { _m_Result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// The property here is spelled m_SkillId, while the reply spells it m_SkillID. Both sit at tag 1,
/// and fields are matched by tag, so the spelling difference does not change the bytes.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_CL_LiftSkill")]
public class Msg_CL_LiftSkill : IExtensible
{
    public Msg_CL_LiftSkill() {}
    private int _m_SkillId;
    [ProtoMember(1, IsRequired = true, Name=@"m_SkillId", DataFormat = DataFormat.TwosComplement)]
    public int m_SkillId
    {
        get { return _m_SkillId; }
        set { _m_SkillId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// The reply carries the skill id at tag 1 and the result code at tag 2. Unlike the other skill
/// messages, it has no preset index.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_LiftSkillResult")]
public class Msg_LC_LiftSkillResult : IExtensible
{
    public Msg_LC_LiftSkillResult() {}
    private int _m_SkillID;
    [ProtoMember(1, IsRequired = true, Name=@"m_SkillID", DataFormat = DataFormat.TwosComplement)]
    public int m_SkillID
    {
        get { return _m_SkillID; }
        set { _m_SkillID = value; }
    }
    private int _m_Result;
    [ProtoMember(2, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
    public int m_Result
    {
        get { return _m_Result; }
        set { _m_Result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// The request names a position, an item id and the gold flag at tags 1 to 3. The gold flag is
/// encoded the same way as in the skill upgrade request.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_CL_UpgradeItem")]
public class Msg_CL_UpgradeItem : IExtensible
{
    public Msg_CL_UpgradeItem() {}
    private int _m_Position;
    [ProtoMember(1, IsRequired = true, Name=@"m_Position", DataFormat = DataFormat.TwosComplement)]
    public int m_Position
    {
        get { return _m_Position; }
        set { _m_Position = value; }
    }
    private int _m_ItemId;
    [ProtoMember(2, IsRequired = true, Name=@"m_ItemId", DataFormat = DataFormat.TwosComplement)]
    public int m_ItemId
    {
        get { return _m_ItemId; }
        set { _m_ItemId = value; }
    }
    private bool _m_AllowCostGold;
    [ProtoMember(3, IsRequired = true, Name=@"m_AllowCostGold", DataFormat = DataFormat.Default)]
    public bool m_AllowCostGold
    {
        get { return _m_AllowCostGold; }
        set { _m_AllowCostGold = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Only the position is repeated from the request, at tag 1. The item id is not sent back. m_Gold
/// uses tag 3 here but tag 5 in the skill upgrade result, so code handling these messages cannot
/// assume a shared tag layout.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_UpgradeItemResult")]
public class Msg_LC_UpgradeItemResult : IExtensible
{
    public Msg_LC_UpgradeItemResult() {}
    private int _m_Position;
    [ProtoMember(1, IsRequired = true, Name=@"m_Position", DataFormat = DataFormat.TwosComplement)]
    public int m_Position
    {
        get { return _m_Position; }
        set { _m_Position = value; }
    }
    private int _m_Money;
    [ProtoMember(2, IsRequired = true, Name=@"m_Money", DataFormat = DataFormat.TwosComplement)]
    public int m_Money
    {
        get { return _m_Money; }
        set { _m_Money = value; }
    }
    private int _m_Gold;
    [ProtoMember(3, IsRequired = true, Name=@"m_Gold", DataFormat = DataFormat.TwosComplement)]
    public int m_Gold
    {
        get { return _m_Gold; }
        set { _m_Gold = value; }
    }
    private int _m_Result;
    [ProtoMember(4, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
    public int m_Result
    {
        get { return _m_Result; }
        set { _m_Result = value; }
    }
    private int _m_GoldCash;
    [ProtoMember(5, IsRequired = true, Name=@"m_GoldCash", DataFormat = DataFormat.TwosComplement)]
    public int m_GoldCash
    {
        get { return _m_GoldCash; }
        set { _m_GoldCash = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// All four fields are required: the preset, the skill being moved, and the positions it moves from
/// and to.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_CL_SwapSkill")]
public class Msg_CL_SwapSkill : IExtensible
{
    public Msg_CL_SwapSkill() {}
    private int _m_PresetIndex;
    [ProtoMember(1, IsRequired = true, Name=@"m_PresetIndex", DataFormat = DataFormat.TwosComplement)]
    public int m_PresetIndex
    {
        get { return _m_PresetIndex; }
        set { _m_PresetIndex = value; }
    }
    private int _m_SkillID;
    [ProtoMember(2, IsRequired = true, Name=@"m_SkillID", DataFormat = DataFormat.TwosComplement)]
    public int m_SkillID
    {
        get { return _m_SkillID; }
        set { _m_SkillID = value; }
    }
    /// <summary>
    /// The source and target positions are plain ints. This class does not check their range or
    /// whether they are equal.
    /// </summary>
    private int _m_SourcePos;
    [ProtoMember(3, IsRequired = true, Name=@"m_SourcePos", DataFormat = DataFormat.TwosComplement)]
    public int m_SourcePos
    {
        get { return _m_SourcePos; }
        set { _m_SourcePos = value; }
    }
    private int _m_TargetPos;
    [ProtoMember(4, IsRequired = true, Name=@"m_TargetPos", DataFormat = DataFormat.TwosComplement)]
    public int m_TargetPos
    {
        get { return _m_TargetPos; }
        set { _m_TargetPos = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Repeats all four request fields at the same tags and appends the result code at tag 5. A reply
/// therefore describes the whole move it answers.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_SwapSkillResult")]
public class Msg_LC_SwapSkillResult : IExtensible
{
    public Msg_LC_SwapSkillResult() {}
    private int _m_PresetIndex;
    [ProtoMember(1, IsRequired = true, Name=@"m_PresetIndex", DataFormat = DataFormat.TwosComplement)]
    public int m_PresetIndex
    {
        get { return _m_PresetIndex; }
        set { _m_PresetIndex = value; }
    }
    private int _m_SkillID;
    [ProtoMember(2, IsRequired = true, Name=@"m_SkillID", DataFormat = DataFormat.TwosComplement)]
    public int m_SkillID
    {
        get { return _m_SkillID; }
        set { _m_SkillID = value; }
    }
    private int _m_SourcePos;
    [ProtoMember(3, IsRequired = true, Name=@"m_SourcePos", DataFormat = DataFormat.TwosComplement)]
    public int m_SourcePos
    {
        get { return _m_SourcePos; }
        set { _m_SourcePos = value; }
    }
    private int _m_TargetPos;
    [ProtoMember(4, IsRequired = true, Name=@"m_TargetPos", DataFormat = DataFormat.TwosComplement)]
    public int m_TargetPos
    {
        get { return _m_TargetPos; }
        set { _m_TargetPos = value; }
    }
    private int _m_Result;
    [ProtoMember(5, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
    public int m_Result
    {
        get { return _m_Result; }
        set { _m_Result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Three required ints: a result code at tag 1, then the gold and gold-cash balances at tags 2 and
/// 3.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_BuyStaminaResult")]
public class Msg_LC_BuyStaminaResult : IExtensible
{
    public Msg_LC_BuyStaminaResult() {}
    private int _m_Result;
    [ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
    public int m_Result
    {
        get { return _m_Result; }
        set { _m_Result = value; }
    }
    private int _m_Gold;
    [ProtoMember(2, IsRequired = true, Name=@"m_Gold", DataFormat = DataFormat.TwosComplement)]
    public int m_Gold
    {
        get { return _m_Gold; }
        set { _m_Gold = value; }
    }
    private int _m_GoldCash;
    [ProtoMember(3, IsRequired = true, Name=@"m_GoldCash", DataFormat = DataFormat.TwosComplement)]
    public int m_GoldCash
    {
        get { return _m_GoldCash; }
        set { _m_GoldCash = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// The request carries a single required mission id at tag 1.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_CL_FinishMission")]
public class Msg_CL_FinishMission : IExtensible
{
    public Msg_CL_FinishMission() {}
    private int _m_MissionId;
    [ProtoMember(1, IsRequired = true, Name=@"m_MissionId", DataFormat = DataFormat.TwosComplement)]
    public int m_MissionId
    {
        get { return _m_MissionId; }
        set { _m_MissionId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// This message mixes required and optional fields. Only the result code at tag 1 is required. The
/// reward fields at tags 2 to 5 and the mission list at tag 6 may be absent.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_FinishMissionResult")]
public class Msg_LC_FinishMissionResult : IExtensible
{
    public Msg_LC_FinishMissionResult() {}
    private int _m_ResultCode;
    [ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = DataFormat.TwosComplement)]
    public int m_ResultCode
    {
        get { return _m_ResultCode; }
        set { _m_ResultCode = value; }
    }
    /// <summary>
    /// For this optional field, the initializer and DefaultValue are both 0. A value of 0 is
    /// therefore not written, and a reader that finds tag 2 absent keeps 0. If the two values
    /// differed, a value equal to DefaultValue would be left out and then read back as the
    /// initializer's value.
    /// </summary>
    private int _m_FinishMissionId = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"m_FinishMissionId", DataFormat = DataFormat.TwosComplement)]
    public int m_FinishMissionId
    {
        get { return _m_FinishMissionId; }
        set { _m_FinishMissionId = value; }
    }
    /// <summary>
    /// Gold, exp and diamond follow the same optional pattern at tags 3 to 5. A zero reward costs
    /// no bytes and reads back as zero.
    /// </summary>
    private int _m_Gold = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"m_Gold", DataFormat = DataFormat.TwosComplement)]
    public int m_Gold
    {
        get { return _m_Gold; }
        set { _m_Gold = value; }
    }
    private int _m_Exp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"m_Exp", DataFormat = DataFormat.TwosComplement)]
    public int m_Exp
    {
        get { return _m_Exp; }
        set { _m_Exp = value; }
    }
    private int _m_Diamond = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"m_Diamond", DataFormat = DataFormat.TwosComplement)]
    public int m_Diamond
    {
        get { return _m_Diamond; }
        set { _m_Diamond = value; }
    }
    /// <summary>
    /// The list is readonly and created with the object, so it is never null and has no setter. The
    /// serializer adds decoded elements to this existing list. Reading into an instance that
    /// already holds items appends to them.
    /// </summary>
    private readonly List<MissionInfoForSync> _m_UnlockMissions = new List<MissionInfoForSync>();
    /// <summary>
    /// A repeated field needs no IsRequired. Each element is written as its own length-delimited
    /// entry under tag 6. An empty list writes nothing, and the reader sees an empty list.
    /// </summary>
    [ProtoMember(6, Name=@"m_UnlockMissions", DataFormat = DataFormat.Default)]
    public List<MissionInfoForSync> m_UnlockMissions
    {
        get { return _m_UnlockMissions; }
    }
  
    /// <summary>
    /// The element type is nested in the result class and has its own contract. Its tags start
    /// again at 1 because each message has a separate tag space.
    /// </summary>
    [System.Serializable, ProtoContract(Name=@"MissionInfoForSync")]
    public class MissionInfoForSync : IExtensible
    {
        public MissionInfoForSync() {}
        private int _m_MissionId;
        [ProtoMember(1, IsRequired = true, Name=@"m_MissionId", DataFormat = DataFormat.TwosComplement)]
        public int m_MissionId
        {
            get { return _m_MissionId; }
            set { _m_MissionId = value; }
        }
        private bool _m_IsCompleted;
        [ProtoMember(2, IsRequired = true, Name=@"m_IsCompleted", DataFormat = DataFormat.Default)]
        public bool m_IsCompleted
        {
            get { return _m_IsCompleted; }
            set { _m_IsCompleted = value; }
        }
        /// <summary>
        /// Progress is carried as a string, so this class does no parsing or range checking on it.
        /// Until set, it holds null.
        /// </summary>
        private string _m_Progress;
        [ProtoMember(3, IsRequired = true, Name=@"m_Progress", DataFormat = DataFormat.Default)]
        public string m_Progress
        {
            get { return _m_Progress; }
            set { _m_Progress = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Success is reported as a bool at tag 1 rather than the int result code most results here use.
/// The current diamond count, the relive stones spent and the gold cash follow at tags 2 to 4.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_BuyLifeResult")]
public class Msg_LC_BuyLifeResult : IExtensible
{
    public Msg_LC_BuyLifeResult() {}
    private bool _m_Succeed;
    [ProtoMember(1, IsRequired = true, Name=@"m_Succeed", DataFormat = DataFormat.Default)]
    public bool m_Succeed
    {
        get { return _m_Succeed; }
        set { _m_Succeed = value; }
    }
    private int _m_CurDiamond;
    [ProtoMember(2, IsRequired = true, Name=@"m_CurDiamond", DataFormat = DataFormat.TwosComplement)]
    public int m_CurDiamond
    {
        get { return _m_CurDiamond; }
        set { _m_CurDiamond = value; }
    }
    /// <summary>
    /// This carries the amount spent in the purchase, not a remaining balance like m_CurDiamond at
    /// tag 2.
    /// </summary>
    private int _m_CostReliveStone;
    [ProtoMember(3, IsRequired = true, Name=@"m_CostReliveStone", DataFormat = DataFormat.TwosComplement)]
    public int m_CostReliveStone
    {
        get { return _m_CostReliveStone; }
        set { _m_CostReliveStone = value; }
    }
    private int _m_GoldCash;
    [ProtoMember(4, IsRequired = true, Name=@"m_GoldCash", DataFormat = DataFormat.TwosComplement)]
    public int m_GoldCash
    {
        get { return _m_GoldCash; }
        set { _m_GoldCash = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
/// <summary>
/// Three required ints: an index, an item id and a result code. The reply identifies what was
/// unlocked alongside the outcome.
/// </summary>
[System.Serializable, ProtoContract(Name=@"Msg_LC_UnlockLegacyResult")]
public class Msg_LC_UnlockLegacyResult : IExtensible
{
    public Msg_LC_UnlockLegacyResult() {}
    /// <summary>
    /// The index is sent as a plain int. This class does not check it against any range.
    /// </summary>
    private int _m_Index;
    [ProtoMember(1, IsRequired = true, Name=@"m_Index", DataFormat = DataFormat.TwosComplement)]
    public int m_Index
    {
        get { return _m_Index; }
        set { _m_Index = value; }
    }
    private int _m_ItemID;
    [ProtoMember(2, IsRequired = true, Name=@"m_ItemID", DataFormat = DataFormat.TwosComplement)]
    public int m_ItemID
    {
        get { return _m_ItemID; }
        set { _m_ItemID = value; }
    }
    private int _m_Result;
    [ProtoMember(3, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
    public int m_Result
    {
        get { return _m_Result; }
        set { _m_Result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}

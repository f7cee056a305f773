/*
 * Defines protobuf-net message contracts that carry game data: first-payment info, ranked match
 * stats, fashion items and hide flags, promotion shop contents with purchase counts, idle chest
 * entries and item-use details. Each class is a plain data holder whose members are tagged with
 * field numbers that ProtoBuf.Serializer reads and writes. Nested types link by containment:
 * PromotionShopMsg holds lists of PromotionItemMsg and BuyedItemMsg, which are written as
 * length-delimited sub-messages in list order. No class holds logic or shared state beyond its own
 * fields, so calls can come in any order. Each class keeps fields it does not recognise in its
 * extension object, so they survive a read followed by a write.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591, 0612
#region Messages
namespace SyleDor
{
    #region Msg_LC_TodayFirstPaymentInfoMsg
    /// <summary>
    /// Carries a diamond amount and a time text as one message, and both members are marked
    /// required, so they are written even when zero or empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Msg_LC_TodayFirstPaymentInfoMsg")]
    public class Msg_LC_TodayFirstPaymentInfoMsg : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets the serializer create an empty instance before
        /// it fills members from the stream; every class in the namespace has one for the same
        /// reason.
        /// </summary>
        public Msg_LC_TodayFirstPaymentInfoMsg() { }

        private int _Diamond;
        /// <summary>
        /// TwosComplement writes the int as a plain varint after a one-byte tag (0x08 for field 1).
        /// For example, 300 becomes 0xAC 0x02 (low seven bits 0x2C with the continue bit set, then
        /// 300&gt;&gt;7 = 2), three bytes in all. A negative value is sign-extended to 64 bits and
        /// always takes ten varint bytes plus the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Diamond
        {
            get { return _Diamond; }
            set { _Diamond = value; }
        }
        private string _Time;
        /// <summary>
        /// The time travels as UTF-8 text with a length prefix, and no parsing happens here, so
        /// sender and receiver must agree on its format themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        /// <summary>
        /// Holds fields from the stream whose numbers match no member of this class, so that
        /// serializing the object again writes them back out; it stays null until the serializer
        /// asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation that protobuf-net calls; Extensible.GetExtensionObject
        /// creates the backing store through the ref field only when createIfMissing is true,
        /// otherwise it hands back what is there.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
  
    #region Msg_DF_GameData
    
    /// <summary>
    /// Ranked match statistics in which every member is optional and defaults to zero or false, so
    /// a message carries only the values that differ from those defaults.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "GowDataMsg")]
    public class GowDataMsg : global::ProtoBuf.IExtensible
    {
        public GowDataMsg() { }

        private int _GowElo;
        /// <summary>
        /// With IsRequired false and DefaultValue of 0, a zero is not written, and reading a
        /// message without field 1 leaves 0, so the receiver cannot tell an absent value from a
        /// zero. For example, with only GowElo = 1500 set, the whole message is three bytes: tag
        /// 0x08, then 0xDC 0x0B.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "GowElo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GowElo
        {
            get { return _GowElo; }
            set { _GowElo = value; }
        }
        private int _GowMatches;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "GowMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GowMatches
        {
            get { return _GowMatches; }
            set { _GowMatches = value; }
        }
        private int _GowWinMatches;
        /// <summary>
        /// Nothing here keeps GowWinMatches at or below GowMatches; any such bound has to be kept
        /// by whoever fills the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "GowWinMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GowWinMatches
        {
            get { return _GowWinMatches; }
            set { _GowWinMatches = value; }
        }
        private int _LeftMatchCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "LeftMatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int LeftMatchCount
        {
            get { return _LeftMatchCount; }
            set { _LeftMatchCount = value; }
        }
        private int _RankId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "RankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int RankId
        {
            get { return _RankId; }
            set { _RankId = value; }
        }
        private int _Point;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "Point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        private int _CriticalTotalMatches;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "CriticalTotalMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CriticalTotalMatches
        {
            get { return _CriticalTotalMatches; }
            set { _CriticalTotalMatches = value; }
        }
        private int _CriticalAmassWinMatches;
        /// <summary>
        /// The amassed win and loss counters are independent optional ints; the type does not tie
        /// them to CriticalTotalMatches or to each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "CriticalAmassWinMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CriticalAmassWinMatches
        {
            get { return _CriticalAmassWinMatches; }
            set { _CriticalAmassWinMatches = value; }
        }
        private int _CriticalAmassLossMatches;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "CriticalAmassLossMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CriticalAmassLossMatches
        {
            get { return _CriticalAmassLossMatches; }
            set { _CriticalAmassLossMatches = value; }
        }
        private bool _IsAcquirePrize;
        /// <summary>
        /// A bool goes on the wire as a varint 0 or 1. Because the default is false, only true is
        /// actually written, as two bytes: tag 0x50 for field 10, then 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "IsAcquirePrize", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsAcquirePrize
        {
            get { return _IsAcquirePrize; }
            set { _IsAcquirePrize = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Msg_LS_FashionInfo
    #region FashionMsg内容
    /// <summary>
    /// Describes one fashion item: its id is required, while the forever flag, deadline seconds and
    /// worn flag are optional and are left out when false or zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FashionMsg")]
    public class FashionMsg : global::ProtoBuf.IExtensible
    {
        public FashionMsg() { }

        private int _m_FsnId;
        /// <summary>
        /// The only required member of FashionMsg, so it is written even when the id is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "m_FsnId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_FsnId
        {
            get { return _m_FsnId; }
            set { _m_FsnId = value; }
        }
        private bool _m_UseForever;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "m_UseForever", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool m_UseForever
        {
            get { return _m_UseForever; }
            set { _m_UseForever = value; }
        }
        private int _m_DeadlineSeconds;
        /// <summary>
        /// An optional int that is skipped at zero. The type does not enforce how it relates to
        /// m_UseForever, so a message may carry both a true flag and a nonzero deadline.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "m_DeadlineSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_DeadlineSeconds
        {
            get { return _m_DeadlineSeconds; }
            set { _m_DeadlineSeconds = value; }
        }
        private bool _m_DressOn;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "m_DressOn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool m_DressOn
        {
            get { return _m_DressOn; }
            set { _m_DressOn = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region Msg_CL_FashionHideState
    /// <summary>
    /// Three required hide flags. Since required bools are written even when false, every instance
    /// takes six bytes: tags 0x08, 0x10 and 0x18, each followed by a one-byte 0 or 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FashionHideMsg")]
    public class FashionHideMsg : global::ProtoBuf.IExtensible
    {
        public FashionHideMsg() { }

        private bool _m_IsWingHide;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "m_IsWingHide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_IsWingHide
        {
            get { return _m_IsWingHide; }
            set { _m_IsWingHide = value; }
        }
        private bool _m_IsWeaponHide;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "m_IsWeaponHide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_IsWeaponHide
        {
            get { return _m_IsWeaponHide; }
            set { _m_IsWeaponHide = value; }
        }
        private bool _m_IsClothHide;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "m_IsClothHide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_IsClothHide
        {
            get { return _m_IsClothHide; }
            set { _m_IsClothHide = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Msg_CL_FashionSyn
    /// <summary>
    /// Pairs one fashion id with a hide flag. Both are required, so a false flag and a zero id
    /// still appear on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FashionSynMsg")]
    public class FashionSynMsg : global::ProtoBuf.IExtensible
    {
        public FashionSynMsg() { }

        private int _FashionId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "FashionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FashionId
        {
            get { return _FashionId; }
            set { _FashionId = value; }
        }
        private bool _IsHide;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "IsHide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsHide
        {
            get { return _IsHide; }
            set { _IsHide = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #endregion
    #region Msg_SL_GetPromotionShop

    /// <summary>
    /// One promotion shop: required scalar and text fields, three repeated lists of sub-messages,
    /// and the required Ad text at field 10. The serializer writes the members in field-number
    /// order, so Ad follows the lists in the stream.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PromotionShopMsg")]
    public class PromotionShopMsg : global::ProtoBuf.IExtensible
    {
        public PromotionShopMsg() { }

        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private int _ShopVersion;
        /// <summary>
        /// ShopVersion and SelfShopVersion are two separate required ints, and this type does no
        /// comparison between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "ShopVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShopVersion
        {
            get { return _ShopVersion; }
            set { _ShopVersion = value; }
        }
        private int _SelfShopVersion;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "SelfShopVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SelfShopVersion
        {
            get { return _SelfShopVersion; }
            set { _SelfShopVersion = value; }
        }
        private string _ShopName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "ShopName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ShopName
        {
            get { return _ShopName; }
            set { _ShopName = value; }
        }
        private string _OpenTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "OpenTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string OpenTime
        {
            get { return _OpenTime; }
            set { _OpenTime = value; }
        }
        private string _CloseTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "CloseTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CloseTime
        {
            get { return _CloseTime; }
            set { _CloseTime = value; }
        }
        /// <summary>
        /// The list is readonly and the property has no setter, so the serializer adds decoded
        /// items to the instance created here instead of replacing it. Reading into an object that
        /// already has items therefore appends to them, and an empty list writes nothing.
        /// </summary>
        private readonly List<SyleDor.PromotionItemMsg> _Items = new List<SyleDor.PromotionItemMsg>();
        [global::ProtoBuf.ProtoMember(7, Name = "Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SyleDor.PromotionItemMsg> Items
        {
            get { return _Items; }
        }

        /// <summary>
        /// TotalBuyedItems and DailyBuyedItems share the element type but use different field
        /// numbers (8 and 9), so entries can never move from one list to the other on the wire.
        /// </summary>
        private readonly List<SyleDor.BuyedItemMsg> _TotalBuyedItems = new List<SyleDor.BuyedItemMsg>();
        [global::ProtoBuf.ProtoMember(8, Name = "TotalBuyedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SyleDor.BuyedItemMsg> TotalBuyedItems
        {
            get { return _TotalBuyedItems; }
        }

        private readonly List<SyleDor.BuyedItemMsg> _DailyBuyedItems = new List<SyleDor.BuyedItemMsg>();
        [global::ProtoBuf.ProtoMember(9, Name = "DailyBuyedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SyleDor.BuyedItemMsg> DailyBuyedItems
        {
            get { return _DailyBuyedItems; }
        }

        private string _Ad;
        /// <summary>
        /// Marked required, so it is written even when empty; a reader sees it only after all list
        /// entries, at tag 0x52 (field 10, length-delimited).
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "Ad", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Ad
        {
            get { return _Ad; }
            set { _Ad = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   
    /// <summary>
    /// A single shop offer with required limits, price, discount, level and VIP limits and open and
    /// close texts, plus two repeated int lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PromotionItemMsg")]
    public class PromotionItemMsg : global::ProtoBuf.IExtensible
    {
        public PromotionItemMsg() { }

        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Repeated ints without IsPacked are written one by one, each with its own tag. For
        /// example, [5, 300] becomes 0x10 0x05 0x10 0xAC 0x02, five bytes. The list keeps the order
        /// the sender used.
        /// </summary>
        private readonly List<int> _ItemIds = new List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = "ItemIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> ItemIds
        {
            get { return _ItemIds; }
        }

        private string _ItemName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "ItemName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private int _DayLimit;
        /// <summary>
        /// DayLimit and TotalLimit are plain required ints. The code does not check them against
        /// the BuyedItemMsg counts, so any limit logic lies outside this type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "DayLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DayLimit
        {
            get { return _DayLimit; }
            set { _DayLimit = value; }
        }
        private int _TotalLimit;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "TotalLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalLimit
        {
            get { return _TotalLimit; }
            set { _TotalLimit = value; }
        }
        private int _Price;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private int _DisCount;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "DisCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DisCount
        {
            get { return _DisCount; }
            set { _DisCount = value; }
        }
        /// <summary>
        /// Kept as a separate list from ItemIds, and nothing in the type forces the two to have the
        /// same length, so code that reads them by index must check both counts.
        /// </summary>
        private readonly List<int> _ItemsNum = new List<int>();
        [global::ProtoBuf.ProtoMember(9, Name = "ItemsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> ItemsNum
        {
            get { return _ItemsNum; }
        }

        private int _LevelLimit;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "LevelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LevelLimit
        {
            get { return _LevelLimit; }
            set { _LevelLimit = value; }
        }
        private int _VipLimit;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = "VipLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int VipLimit
        {
            get { return _VipLimit; }
            set { _VipLimit = value; }
        }
        private string _OpenTime;
        /// <summary>
        /// The open and close texts are passed through without parsing, just like the shop-level
        /// OpenTime and CloseTime.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = "OpenTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string OpenTime
        {
            get { return _OpenTime; }
            set { _OpenTime = value; }
        }
        private string _CloseTime;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = "CloseTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CloseTime
        {
            get { return _CloseTime; }
            set { _CloseTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An id and count pair used both for the shop's total and its daily purchase lists. Both
    /// members are required, so a zero count is still sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "BuyedItemMsg")]
    public class BuyedItemMsg : global::ProtoBuf.IExtensible
    {
        public BuyedItemMsg() { }

        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private int _Num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region Msg_SL_QueryAFKRewards
    /// <summary>
    /// A pair of required ints for one chest entry, a type and a chest value, and both are written
    /// even when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "AFKMpveChest")]
    public class AFKMpveChest : global::ProtoBuf.IExtensible
    {
        public AFKMpveChest() { }

        private int _m_Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Type
        {
            get { return _m_Type; }
            set { _m_Type = value; }
        }
        private int _m_Chest;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "m_Chest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Chest
        {
            get { return _m_Chest; }
            set { _m_Chest = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region ItemInfo_UseItem
    /// <summary>
    /// Describes one item use: a required item id, a 64-bit guid, a count and a random property
    /// value, all written on every serialization.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ItemInfo_UseItem")]
    public class ItemInfo_UseItem : global::ProtoBuf.IExtensible
    {
        public ItemInfo_UseItem() { }
        private int _ItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }
        private ulong _ItemGuid;
        /// <summary>
        /// A ulong with TwosComplement is written as an unsigned 64-bit varint. Values up to 127
        /// take one byte, and any value with the top bit set takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; }
        }
        private int _Num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        private int _RandomProperty;
        /// <summary>
        /// Sent as a plain required int, so a negative value costs ten varint bytes, as described
        /// for Diamond.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "RandomProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RandomProperty
        {
            get { return _RandomProperty; }
            set { _RandomProperty = value; }
        }
        /// <summary>
        /// Like the other classes, it holds any unrecognised field numbers from the stream, so they
        /// can be written out again along with the known members.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
#endregion
#pragma warning restore 1591, 0612

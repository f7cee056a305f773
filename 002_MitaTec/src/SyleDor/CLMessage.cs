/*
 * Defines protobuf-net data contracts whose instances are turned into protobuf wire bytes and
 * back, keyed by the field numbers in each ProtoMember attribute. Each class is a plain holder
 * with no logic. A caller fills the properties and hands the object to a protobuf-net serializer.
 * On read, protobuf-net builds an instance through the parameterless constructor and assigns or
 * appends each field it finds. No class holds shared state or calls another; the only nesting is
 * Msg_LC_DrawRewardResult, which carries a list of its inner LotteryInfo. Every class keeps an
 * extension object, so fields it does not declare are stored on read and written back on a later
 * write.
 */
namespace SyleDor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;
    
    
    /// <summary>
    /// Carries one required int in field 1. For the value 5 the body is two bytes: the tag 0x08
    /// (field 1, varint wire type) and then 0x05. Because the member is required, a zero is still
    /// written, as 0x08 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_MountFashion")]
    public class Msg_CL_MountFashion : IExtensible
    {
        private int _m_FashionID;
        /// <summary>
        /// Starts null and is filled only through the extension accessor below. An ordinary message
        /// with no unknown fields therefore never allocates extension storage.
        /// </summary>
        private IExtension extensionObject;
        
        public Msg_CL_MountFashion()
        {
        }
        
        /// <summary>
        /// TwosComplement is a plain varint. Non-negative ids below 128 take one byte, but a
        /// negative id is sign-extended to 64 bits and always costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_FashionID", DataFormat=DataFormat.TwosComplement)]
        public int m_FashionID
        {
            get
            {
                return this._m_FashionID;
            }
            set
            {
                this._m_FashionID = value;
            }
        }
        
        /// <summary>
        /// This is an explicit interface implementation, so the hook stays off the public surface.
        /// protobuf-net passes createIfMissing true when it must keep unknown fields, and false
        /// when it only wants to read back any stored ones during a write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Pairs a required code in field 1 with an optional id in field 2. The wire carries field
    /// numbers, never property or contract names. Renaming a property is therefore invisible to
    /// peers, but renumbering a field breaks them.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_MountFashionResult")]
    public class Msg_LC_MountFashionResult : IExtensible
    {
        private int _m_Result;
        private int _m_FashionID;
        private IExtension extensionObject;
        
        public Msg_LC_MountFashionResult()
        {
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }
        
        /// <summary>
        /// Optional with DefaultValue 0, so a zero id is left off the wire. A reader that finds no
        /// field 2 keeps the constructor value, which is also 0, so a zero and an absent id cannot
        /// be told apart. An id of 7 adds 0x10 0x07.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="m_FashionID", DataFormat=DataFormat.TwosComplement)]
        public int m_FashionID
        {
            get
            {
                return this._m_FashionID;
            }
            set
            {
                this._m_FashionID = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Has exactly the wire layout of Msg_CL_MountFashion: one required int in field 1. Protobuf
    /// bytes carry no type name, so a reader must already know which of the two types it is
    /// decoding.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_UnmountFashion")]
    public class Msg_CL_UnmountFashion : IExtensible
    {
        private int _m_FashionID;
        private IExtension extensionObject;
        
        public Msg_CL_UnmountFashion()
        {
        }
        
        /// <summary>
        /// Field 1 as a varint, tag 0x08. Because it is required, the field is present even when
        /// the id is zero.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_FashionID", DataFormat=DataFormat.TwosComplement)]
        public int m_FashionID
        {
            get
            {
                return this._m_FashionID;
            }
            set
            {
                this._m_FashionID = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Mirrors Msg_LC_MountFashionResult field for field, so either type decodes the other's bytes
    /// without error.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_UnmountFashionResult")]
    public class Msg_LC_UnmountFashionResult : IExtensible
    {
        private int _m_Result;
        private int _m_FashionID;
        private IExtension extensionObject;
        
        public Msg_LC_UnmountFashionResult()
        {
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }
        
        /// <summary>
        /// Like the id in the other result type, a zero here is omitted on write and reads back as
        /// 0. A receiver cannot tell "no id" from "id 0".
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="m_FashionID", DataFormat=DataFormat.TwosComplement)]
        public int m_FashionID
        {
            get
            {
                return this._m_FashionID;
            }
            set
            {
                this._m_FashionID = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Holds one required item id in field 1. Msg_LC_NoticeFashionOverdue below has the identical
    /// layout, so only the surrounding context tells the two notices apart.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_NoticeFashionOverdueSoon")]
    public class Msg_LC_NoticeFashionOverdueSoon : IExtensible
    {
        private int _m_ItemID;
        private IExtension extensionObject;
        
        public Msg_LC_NoticeFashionOverdueSoon()
        {
        }
        
        /// <summary>
        /// A value of 300 encodes as 0x08 0xAC 0x02, because each varint byte carries seven bits
        /// and sets the high bit when more bytes follow.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_ItemID", DataFormat=DataFormat.TwosComplement)]
        public int m_ItemID
        {
            get
            {
                return this._m_ItemID;
            }
            set
            {
                this._m_ItemID = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Same single required int in field 1 as the previous notice; the class name is the only
    /// difference.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_NoticeFashionOverdue")]
    public class Msg_LC_NoticeFashionOverdue : IExtensible
    {
        private int _m_ItemID;
        private IExtension extensionObject;
        
        public Msg_LC_NoticeFashionOverdue()
        {
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_ItemID", DataFormat=DataFormat.TwosComplement)]
        public int m_ItemID
        {
            get
            {
                return this._m_ItemID;
            }
            set
            {
                this._m_ItemID = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// All nine members are required, so false flags and zero counts are written rather than
    /// skipped. The string members are serialized independently of one another, and the class
    /// itself checks none of their contents.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_BuyGoodsSucceed")]
    public class Msg_LC_BuyGoodsSucceed : IExtensible
    {
        private string _m_GoodsId;
        private bool _m_IsFirstPay;
        private bool _m_IsFirstBuyThis;
        private int _m_VipLevel;
        private string _m_AccountId;
        private string _m_OrderId;
        private string _m_PayType;
        private int _m_GoodsNum;
        private string _m_CurrencyType;
        private IExtension extensionObject;
        
        public Msg_LC_BuyGoodsSucceed()
        {
        }
        
        /// <summary>
        /// DataFormat.Default on a string means a length-prefixed UTF-8 field. The value "A1" in
        /// field 1 becomes 0x0A 0x02 followed by the two character bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_GoodsId", DataFormat=DataFormat.Default)]
        public string m_GoodsId
        {
            get
            {
                return this._m_GoodsId;
            }
            set
            {
                this._m_GoodsId = value;
            }
        }
        
        /// <summary>
        /// A bool is a varint 0 or 1. Because this member is required, a false flag still costs two
        /// bytes: the tag 0x10 and then 0x00.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="m_IsFirstPay", DataFormat=DataFormat.Default)]
        public bool m_IsFirstPay
        {
            get
            {
                return this._m_IsFirstPay;
            }
            set
            {
                this._m_IsFirstPay = value;
            }
        }
        
        /// <summary>
        /// Field 3 uses tag 0x18. It is written independently of m_IsFirstPay, and nothing here
        /// makes the two flags agree.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="m_IsFirstBuyThis", DataFormat=DataFormat.Default)]
        public bool m_IsFirstBuyThis
        {
            get
            {
                return this._m_IsFirstBuyThis;
            }
            set
            {
                this._m_IsFirstBuyThis = value;
            }
        }
        
        /// <summary>
        /// Field 4 uses tag 0x20 with a varint value. A negative level would cost ten bytes under
        /// TwosComplement.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="m_VipLevel", DataFormat=DataFormat.TwosComplement)]
        public int m_VipLevel
        {
            get
            {
                return this._m_VipLevel;
            }
            set
            {
                this._m_VipLevel = value;
            }
        }
        
        /// <summary>
        /// Field 5 is a length-prefixed string under tag 0x2A. An empty string is written as 0x2A
        /// 0x00.
        /// </summary>
        [ProtoMember(5, IsRequired=true, Name="m_AccountId", DataFormat=DataFormat.Default)]
        public string m_AccountId
        {
            get
            {
                return this._m_AccountId;
            }
            set
            {
                this._m_AccountId = value;
            }
        }
        
        [ProtoMember(6, IsRequired=true, Name="m_OrderId", DataFormat=DataFormat.Default)]
        public string m_OrderId
        {
            get
            {
                return this._m_OrderId;
            }
            set
            {
                this._m_OrderId = value;
            }
        }
        
        [ProtoMember(7, IsRequired=true, Name="m_PayType", DataFormat=DataFormat.Default)]
        public string m_PayType
        {
            get
            {
                return this._m_PayType;
            }
            set
            {
                this._m_PayType = value;
            }
        }
        
        /// <summary>
        /// Field 8 uses tag 0x40, the first tag whose field number needs the fourth bit. Counts up
        /// to 127 fit in one more byte.
        /// </summary>
        [ProtoMember(8, IsRequired=true, Name="m_GoodsNum", DataFormat=DataFormat.TwosComplement)]
        public int m_GoodsNum
        {
            get
            {
                return this._m_GoodsNum;
            }
            set
            {
                this._m_GoodsNum = value;
            }
        }
        
        /// <summary>
        /// Field 9 is the last member, a length-prefixed string under tag 0x4A.
        /// </summary>
        [ProtoMember(9, IsRequired=true, Name="m_CurrencyType", DataFormat=DataFormat.Default)]
        public string m_CurrencyType
        {
            get
            {
                return this._m_CurrencyType;
            }
            set
            {
                this._m_CurrencyType = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Mixes scalar members with two repeated ones. The lists have no setters, so protobuf-net
    /// fills them by adding to the instances the constructor creates.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_DrawRewardResult")]
    public class Msg_LC_DrawRewardResult : IExtensible
    {
        private int _m_Result;
        private int _m_Money;
        private int _m_Diamond;
        /// <summary>
        /// The readonly keyword fixes the reference, not the contents. Callers may add or clear
        /// items but cannot replace the list, so every holder of this message sees the same one.
        /// </summary>
        private readonly List<int> _m_RewardId;
        private readonly List<LotteryInfo> _m_Lottery;
        private int _m_LotteryType;
        private int _m_DiamondCash;
        private IExtension extensionObject;
        
        /// <summary>
        /// Both lists must exist before deserialization, because the get-only properties give
        /// protobuf-net nothing to assign. Reading into an already filled instance appends to these
        /// lists, so clear them before reusing a message.
        /// </summary>
        public Msg_LC_DrawRewardResult()
        {
            this._m_RewardId = new List<int>();
            this._m_Lottery = new List<LotteryInfo>();
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }
        
        /// <summary>
        /// Optional with default 0. A zero amount is omitted on write and restored as 0 on read.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="m_Money", DataFormat=DataFormat.TwosComplement)]
        public int m_Money
        {
            get
            {
                return this._m_Money;
            }
            set
            {
                this._m_Money = value;
            }
        }
        
        /// <summary>
        /// Behaves the same as m_Money, under field 3 with tag 0x18.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="m_Diamond", DataFormat=DataFormat.TwosComplement)]
        public int m_Diamond
        {
            get
            {
                return this._m_Diamond;
            }
            set
            {
                this._m_Diamond = value;
            }
        }
        
        /// <summary>
        /// A repeated field that is not packed, so each id gets its own tag. The ids 3 and 4 encode
        /// as 0x20 0x03 0x20 0x04, and an empty list writes nothing at all.
        /// </summary>
        [ProtoMember(4, Name="m_RewardId", DataFormat=DataFormat.TwosComplement)]
        public List<int> m_RewardId
        {
            get
            {
                return this._m_RewardId;
            }
        }
        
        /// <summary>
        /// Each entry is written as a length-delimited nested message under tag 0x2A (field 5, wire
        /// type 2). Entries appear one per list item, in list order, and are read back in the same
        /// order.
        /// </summary>
        [ProtoMember(5, Name="m_Lottery", DataFormat=DataFormat.Default)]
        public List<LotteryInfo> m_Lottery
        {
            get
            {
                return this._m_Lottery;
            }
        }
        
        /// <summary>
        /// Required, although it follows the optional and repeated fields. Field order on the wire
        /// follows the field numbers, not which fields are required.
        /// </summary>
        [ProtoMember(6, IsRequired=true, Name="m_LotteryType", DataFormat=DataFormat.TwosComplement)]
        public int m_LotteryType
        {
            get
            {
                return this._m_LotteryType;
            }
            set
            {
                this._m_LotteryType = value;
            }
        }
        
        /// <summary>
        /// Field 7 uses tag 0x38. Because it is required, it is written even when zero.
        /// </summary>
        [ProtoMember(7, IsRequired=true, Name="m_DiamondCash", DataFormat=DataFormat.TwosComplement)]
        public int m_DiamondCash
        {
            get
            {
                return this._m_DiamondCash;
            }
            set
            {
                this._m_DiamondCash = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Used only as an element of m_Lottery. Its field numbers start again at 1 and are
        /// independent of the outer message's numbering.
        /// </summary>
        [Serializable, ProtoContract(Name="LotteryInfo")]
        public class LotteryInfo : IExtensible
        {
            private int _m_Id;
            private int _m_CurFreeCount;
            private string _m_LastDrawTime;
            private bool _m_IsShowHint;
            private int _m_SurplusTime;
            private IExtension extensionObject;
            
            public LotteryInfo()
            {
            }
            
            /// <summary>
            /// Field 1 inside the nested message. Its bytes count toward the length prefix that the
            /// outer m_Lottery entry writes.
            /// </summary>
            [ProtoMember(1, IsRequired=true, Name="m_Id", DataFormat=DataFormat.TwosComplement)]
            public int m_Id
            {
                get
                {
                    return this._m_Id;
                }
                set
                {
                    this._m_Id = value;
                }
            }
            
            /// <summary>
            /// Required, so a zero count is still written inside each entry.
            /// </summary>
            [ProtoMember(2, IsRequired=true, Name="m_CurFreeCount", DataFormat=DataFormat.TwosComplement)]
            public int m_CurFreeCount
            {
                get
                {
                    return this._m_CurFreeCount;
                }
                set
                {
                    this._m_CurFreeCount = value;
                }
            }
            
            /// <summary>
            /// A required string holding a time as text. The class neither parses nor checks its
            /// format.
            /// </summary>
            [ProtoMember(3, IsRequired=true, Name="m_LastDrawTime", DataFormat=DataFormat.Default)]
            public string m_LastDrawTime
            {
                get
                {
                    return this._m_LastDrawTime;
                }
                set
                {
                    this._m_LastDrawTime = value;
                }
            }
            
            /// <summary>
            /// Optional with default false, so only a true flag is written, as 0x20 0x01. An absent
            /// field reads back as false.
            /// </summary>
            [DefaultValue(false), ProtoMember(4, IsRequired=false, Name="m_IsShowHint", DataFormat=DataFormat.Default)]
            public bool m_IsShowHint
            {
                get
                {
                    return this._m_IsShowHint;
                }
                set
                {
                    this._m_IsShowHint = value;
                }
            }
            
            /// <summary>
            /// Optional with default 0. A stated zero and an omitted field read back the same.
            /// </summary>
            [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="m_SurplusTime", DataFormat=DataFormat.TwosComplement)]
            public int m_SurplusTime
            {
                get
                {
                    return this._m_SurplusTime;
                }
                set
                {
                    this._m_SurplusTime = value;
                }
            }
            
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// Three required scalars. m_Time is a long, so it can hold values outside the int range.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_DrawReward")]
    public class Msg_CL_DrawReward : IExtensible
    {
        private int _m_RewardType;
        private int _m_LotteryType;
        private long _m_Time;
        private IExtension extensionObject;
        
        public Msg_CL_DrawReward()
        {
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_RewardType", DataFormat=DataFormat.TwosComplement)]
        public int m_RewardType
        {
            get
            {
                return this._m_RewardType;
            }
            set
            {
                this._m_RewardType = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="m_LotteryType", DataFormat=DataFormat.TwosComplement)]
        public int m_LotteryType
        {
            get
            {
                return this._m_LotteryType;
            }
            set
            {
                this._m_LotteryType = value;
            }
        }
        
        /// <summary>
        /// Field 3 uses tag 0x18. The long is a varint too, so 300 encodes as 0x18 0xAC 0x02, and
        /// large or negative values need up to ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="m_Time", DataFormat=DataFormat.TwosComplement)]
        public long m_Time
        {
            get
            {
                return this._m_Time;
            }
            set
            {
                this._m_Time = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Carries two independent repeated lists. Nothing in the class ties their counts or order
    /// together, so any pairing by index depends on the code that fills and reads them.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_CombinTalentCard")]
    public class Msg_CL_CombinTalentCard : IExtensible
    {
        private readonly List<ulong> _m_PartGuid;
        private readonly List<int> _m_ItemNum;
        private IExtension extensionObject;
        
        public Msg_CL_CombinTalentCard()
        {
            this._m_PartGuid = new List<ulong>();
            this._m_ItemNum = new List<int>();
        }
        
        /// <summary>
        /// A ulong with TwosComplement is an unsigned varint. Values below 128 fit in one byte, and
        /// the largest values take ten.
        /// </summary>
        [ProtoMember(1, Name="m_PartGuid", DataFormat=DataFormat.TwosComplement)]
        public List<ulong> m_PartGuid
        {
            get
            {
                return this._m_PartGuid;
            }
        }
        
        /// <summary>
        /// Unpacked, like the other lists, so each count repeats the tag 0x10 before its value.
        /// </summary>
        [ProtoMember(2, Name="m_ItemNum", DataFormat=DataFormat.TwosComplement)]
        public List<int> m_ItemNum
        {
            get
            {
                return this._m_ItemNum;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Repeats both input lists and adds a required result and an optional item id. The lists are
    /// again created in the constructor and exposed get-only.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_CombinTalentCardResult")]
    public class Msg_CL_CombinTalentCardResult : IExtensible
    {
        private readonly List<ulong> _m_PartGuid;
        private readonly List<int> _m_ItemNum;
        private int _m_Result;
        private int _m_gainItemId;
        private IExtension extensionObject;
        
        public Msg_CL_CombinTalentCardResult()
        {
            this._m_PartGuid = new List<ulong>();
            this._m_ItemNum = new List<int>();
        }
        
        [ProtoMember(1, Name="m_PartGuid", DataFormat=DataFormat.TwosComplement)]
        public List<ulong> m_PartGuid
        {
            get
            {
                return this._m_PartGuid;
            }
        }
        
        [ProtoMember(2, Name="m_ItemNum", DataFormat=DataFormat.TwosComplement)]
        public List<int> m_ItemNum
        {
            get
            {
                return this._m_ItemNum;
            }
        }
        
        /// <summary>
        /// Field 3 uses tag 0x18. The result is required, while the item id after it may be left
        /// off.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }
        
        /// <summary>
        /// Optional with default 0, so a zero id is not written and cannot be told from an absent
        /// one.
        /// </summary>
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="m_gainItemId", DataFormat=DataFormat.TwosComplement)]
        public int m_gainItemId
        {
            get
            {
                return this._m_gainItemId;
            }
            set
            {
                this._m_gainItemId = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One required int in field 1. A zero id is still written, as 0x08 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_BuyEliteCount")]
    public class Msg_CL_BuyEliteCount : IExtensible
    {
        private int _m_EliteId;
        private IExtension extensionObject;
        
        public Msg_CL_BuyEliteCount()
        {
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_EliteId", DataFormat=DataFormat.TwosComplement)]
        public int m_EliteId
        {
            get
            {
                return this._m_EliteId;
            }
            set
            {
                this._m_EliteId = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// All four members are required, so every reply carries the id, the code and both amounts,
    /// zeros included.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_BuyEliteCountResult")]
    public class Msg_LC_BuyEliteCountResult : IExtensible
    {
        private int _m_EliteId;
        private int _m_ResultCode;
        private int _m_DiamondCount;
        private int _m_GoldCash;
        private IExtension extensionObject;
        
        public Msg_LC_BuyEliteCountResult()
        {
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_EliteId", DataFormat=DataFormat.TwosComplement)]
        public int m_EliteId
        {
            get
            {
                return this._m_EliteId;
            }
            set
            {
                this._m_EliteId = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="m_ResultCode", DataFormat=DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get
            {
                return this._m_ResultCode;
            }
            set
            {
                this._m_ResultCode = value;
            }
        }
        
        /// <summary>
        /// Field 3 uses tag 0x18 and is written even when zero.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="m_DiamondCount", DataFormat=DataFormat.TwosComplement)]
        public int m_DiamondCount
        {
            get
            {
                return this._m_DiamondCount;
            }
            set
            {
                this._m_DiamondCount = value;
            }
        }
        
        /// <summary>
        /// Field 4 uses tag 0x20. A negative value would take ten bytes under TwosComplement.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="m_GoldCash", DataFormat=DataFormat.TwosComplement)]
        public int m_GoldCash
        {
            get
            {
                return this._m_GoldCash;
            }
            set
            {
                this._m_GoldCash = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    [Serializable, ProtoContract(Name="Msg_CL_StartPartnerBattle")]
    public class Msg_CL_StartPartnerBattle : IExtensible
    {
        private int _m_IndexId;
        private IExtension extensionObject;
        
        public Msg_CL_StartPartnerBattle()
        {
        }
        
        /// <summary>
        /// Field 1 uses tag 0x08. A non-negative index below 128 makes the whole body two bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_IndexId", DataFormat=DataFormat.TwosComplement)]
        public int m_IndexId
        {
            get
            {
                return this._m_IndexId;
            }
            set
            {
                this._m_IndexId = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Only m_ResultCode is required. The other three ints default to 0 and are omitted when zero,
    /// so a reply with just a non-negative code below 128 is two bytes long.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_StartPartnerBattleResult")]
    public class Msg_LC_StartPartnerBattleResult : IExtensible
    {
        private int _m_ResultCode;
        private int _m_MatchKey;
        private int _m_HideAttrKey;
        private int _m_Index;
        private IExtension extensionObject;
        
        public Msg_LC_StartPartnerBattleResult()
        {
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_ResultCode", DataFormat=DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get
            {
                return this._m_ResultCode;
            }
            set
            {
                this._m_ResultCode = value;
            }
        }
        
        /// <summary>
        /// Has the same name as the required m_MatchKey in Msg_CL_EndPartnerBattle. Nothing in
        /// these classes copies one value into the other.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="m_MatchKey", DataFormat=DataFormat.TwosComplement)]
        public int m_MatchKey
        {
            get
            {
                return this._m_MatchKey;
            }
            set
            {
                this._m_MatchKey = value;
            }
        }
        
        /// <summary>
        /// Optional with default 0. Zero is omitted on write and reads back as 0.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="m_HideAttrKey", DataFormat=DataFormat.TwosComplement)]
        public int m_HideAttrKey
        {
            get
            {
                return this._m_HideAttrKey;
            }
            set
            {
                this._m_HideAttrKey = value;
            }
        }
        
        /// <summary>
        /// Field 4 uses tag 0x20. This optional index is separate from the required m_IndexId in
        /// Msg_CL_StartPartnerBattle, and the class does not link them.
        /// </summary>
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="m_Index", DataFormat=DataFormat.TwosComplement)]
        public int m_Index
        {
            get
            {
                return this._m_Index;
            }
            set
            {
                this._m_Index = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Both members are required, so the result and the key are always on the wire, even as zeros.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_EndPartnerBattle")]
    public class Msg_CL_EndPartnerBattle : IExtensible
    {
        private int _m_BattleResult;
        private int _m_MatchKey;
        private IExtension extensionObject;
        
        public Msg_CL_EndPartnerBattle()
        {
        }
        
        [ProtoMember(1, IsRequired=true, Name="m_BattleResult", DataFormat=DataFormat.TwosComplement)]
        public int m_BattleResult
        {
            get
            {
                return this._m_BattleResult;
            }
            set
            {
                this._m_BattleResult = value;
            }
        }
        
        /// <summary>
        /// Field 2 uses tag 0x10. Here the key is required, unlike the optional m_MatchKey in the
        /// start result.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="m_MatchKey", DataFormat=DataFormat.TwosComplement)]
        public int m_MatchKey
        {
            get
            {
                return this._m_MatchKey;
            }
            set
            {
                this._m_MatchKey = value;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

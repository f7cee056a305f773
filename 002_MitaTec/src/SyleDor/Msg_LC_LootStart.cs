/*
 * Declares LootInfoMsg, a protobuf-net message that gathers ids, a name, level and score, flags,
 * session times, loot figures and many repeated lists. It also declares the nested GemInfo type,
 * which LootInfoMsg lists under tag 25, and Msg_LC_SyncLootInfo, which wraps a single LootInfoMsg
 * under tag 1. LootInfoMsg is also the Target of Msg_LC_LootMatchResult, so changing a tag or type
 * here changes both messages on the wire. Scalar fields are required and always written, and list
 * fields are repeated, readonly and filled by appending on read.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    [global::ProtoBuf.ProtoContract(Name="LootInfoMsg")]
    [global::System.Serializable]
    public class LootInfoMsg : proto::IExtensible
    {
        public LootInfoMsg() 
		{
		}

		private ulong _Key = default(ulong);
		/// <summary>
		/// Key and Guid are separate ulong fields under tags 1 and 2. Both are required, so each is
		/// written even when zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Key", DataFormat = proto::DataFormat.TwosComplement)]
        public ulong Key
		{
			get { return _Key; }
			set { _Key = value; }
		}
		private ulong _Guid = default(ulong);

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Guid", DataFormat = proto::DataFormat.TwosComplement)]
        public ulong Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }
		private int _HeroId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="HeroId", DataFormat = proto::DataFormat.TwosComplement)]
        public int HeroId
		{
			get { return _HeroId; }
			set { _HeroId = value; }
		}

		private string _NickName;
		/// <summary>
		/// NickName is written as UTF-8 with a varint length prefix, like the two session time
		/// strings below.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="NickName", DataFormat = proto::DataFormat.Default)]
        public string NickName
		{
			get { return _NickName; }
			set { _NickName = value; }
		}

		private int _Level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="Level", DataFormat = proto::DataFormat.TwosComplement)]
        public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		private int _FightScore = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "FightScore", DataFormat = proto::DataFormat.TwosComplement)]
        public int FightScore
        {
            get { return _FightScore; }
            set { _FightScore = value; }
        }
		private bool _IsOpen = default(bool);
		/// <summary>
		/// IsOpen and IsGetAward are required bools, and each is written as its key plus a single 0
		/// or 1 byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="IsOpen", DataFormat = proto::DataFormat.Default)]
        public bool IsOpen
		{
			get { return _IsOpen; }
			set { _IsOpen = value; }
		}

		private bool _IsGetAward = default(bool);
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="IsGetAward", DataFormat = proto::DataFormat.Default)]
        public bool IsGetAward
		{
			get { return _IsGetAward; }
			set { _IsGetAward = value; }
		}

		private int _DomainType = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="DomainType", DataFormat = proto::DataFormat.TwosComplement)]
        public int DomainType
		{
			get { return _DomainType; }
			set { _DomainType = value; }
		}

		private string _SessionStartTime;
		/// <summary>
		/// Both session times travel as plain text. Nothing here parses or checks them, so any
		/// agreement on their format lies with the code that sets and reads them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="SessionStartTime", DataFormat = proto::DataFormat.Default)]
        public string SessionStartTime
		{
			get { return _SessionStartTime; }
			set { _SessionStartTime = value; }
		}

		private string _SessionEndTime;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="SessionEndTime", DataFormat = proto::DataFormat.Default)]
        public string SessionEndTime
		{
			get { return _SessionEndTime; }
			set { _SessionEndTime = value; }
		}

        private readonly global::System.Collections.Generic.List<ItemDataMsg> _EquipInfo = new global::System.Collections.Generic.List<ItemDataMsg>();
		/// <summary>
		/// EquipInfo is the first list field. Each element is written as its own tag-12 entry: the
		/// key byte (12 &lt;&lt; 3) | 2 = 0x62, then the element's length and bytes. List order is
		/// kept on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, Name="EquipInfo", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDataMsg> EquipInfo
		{
			get { return _EquipInfo; }
		}

		/// <summary>
		/// As with EquipInfo, the getter exposes the live list, so callers add to it instead of
		/// assigning a new one.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillDataInfo> _ActiveSkills = new global::System.Collections.Generic.List<SkillDataInfo>();
		[global::ProtoBuf.ProtoMember(13, Name="ActiveSkills", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillDataInfo> ActiveSkills
		{
			get { return _ActiveSkills; }
		}

        private readonly global::System.Collections.Generic.List<PartnerDataMsg> _FightParters = new global::System.Collections.Generic.List<PartnerDataMsg>();
        [global::ProtoBuf.ProtoMember(14, Name = "FightParters", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<PartnerDataMsg> FightParters
        {
            get { return _FightParters; }
        }

        private readonly global::System.Collections.Generic.List<LegacyDataMsg> _LegacyAttr = new global::System.Collections.Generic.List<LegacyDataMsg>();
        [global::ProtoBuf.ProtoMember(15, Name = "LegacyAttr", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<LegacyDataMsg> LegacyAttr
        {
            get { return _LegacyAttr; }
        }

        //玄晶数据
        private readonly global::System.Collections.Generic.List<XSoulDataMsg> _XSouls = new global::System.Collections.Generic.List<XSoulDataMsg>();
        /// <summary>
        /// From tag 16 onward each key needs two bytes. For example, (16 &lt;&lt; 3) | 2 = 130 is
        /// over 127, so it is written as 0x82 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name = "XSouls", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<XSoulDataMsg> XSouls
        {
            get { return _XSouls; }
        }

        //天赋数据
        private readonly global::System.Collections.Generic.List<TalentDataMsg> _Talents = new global::System.Collections.Generic.List<TalentDataMsg>();
        [global::ProtoBuf.ProtoMember(17, Name = "Talents", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<TalentDataMsg> Talents
        {
            get { return _Talents; }
        }

        //出战顺序
        private readonly global::System.Collections.Generic.List<int> _FightOrder = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// FightOrder and LootOrder are unpacked int lists, so every element carries its own key. A
        /// five-entry order under tag 18 costs ten key bytes plus five value bytes when the values
        /// are below 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name = "FightOrder", DataFormat = proto::DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> FightOrder
        {
            get { return _FightOrder; }
        }

        //备用顺序
        private readonly global::System.Collections.Generic.List<int> _LootOrder = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(19, Name = "LootOrder", DataFormat = proto::DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> LootOrder
        {
            get { return _LootOrder; }
        }
        // 装备时装
        private readonly global::System.Collections.Generic.List<FashionSynMsg> _FashionInfo = new global::System.Collections.Generic.List<FashionSynMsg>();
        [global::ProtoBuf.ProtoMember(20, Name = "FashionInfo", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<FashionSynMsg> FashionInfo
        {
            get { return _FashionInfo; }
        }

        //收益
        private int _Income = default(int);
        /// <summary>
        /// Income, Loss, LootType and TitleId are required ints, unlike the optional Income in
        /// Msg_LC_LootMatchResult, so zero is still sent here. A negative Loss costs ten value
        /// bytes, because TwosComplement keeps the sign bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = "Income", DataFormat = proto::DataFormat.TwosComplement)]
        public int Income
        {
            get { return _Income; }
            set { _Income = value; }
        }
        //损耗
        private int _Loss = default(int);
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = "Loss", DataFormat = proto::DataFormat.TwosComplement)]
        public int Loss
        {
            get { return _Loss; }
            set { _Loss = value; }
        }
        //lootType
        private int _LootType = default(int);
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name = "LootType", DataFormat = proto::DataFormat.TwosComplement)]
        public int LootType
        {
            get { return _LootType; }
            set { _LootType = value; }
        }

        //称号数据
        private int _TitleId = default(int);
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name = "TitleId", DataFormat = proto::DataFormat.TwosComplement)]
        public int TitleId
        {
            get { return _TitleId; }
            set { _TitleId = value; }
        }

        /// <summary>
        /// GemInfo is nested, so other code refers to it as LootInfoMsg.GemInfo. Each instance
        /// holds only a repeated ItemId list and its own extension object.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "GemInfo")]
        [global::System.Serializable]
        public class GemInfo : proto::IExtensible
        {
            public GemInfo() { }

            /// <summary>
            /// As with the outer lists, ItemId is readonly and appended to on read. An empty
            /// GemInfo still goes out as a zero-length entry inside Gems, so a receiver sees that
            /// entry with an empty ItemId list.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _ItemId = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name = "ItemId", DataFormat = proto::DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> ItemId
            {
                get { return _ItemId; }
            }

            private proto::IExtension extensionObject;
            proto::IExtension proto::IExtensible.GetExtensionObject(bool createIfMissing)
            { return proto::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private int _VipMedalId = default(int);
        /// <summary>
        /// VipMedalId is declared before Gems but uses tag 26. protobuf-net writes fields in tag
        /// order, so Gems (25) goes out first, and declaration order has no effect on the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name = "VipMedalId", DataFormat = proto::DataFormat.TwosComplement)]
        public int VipMedalId
        {
            get { return _VipMedalId; }
            set { _VipMedalId = value; }
        }
        
        private readonly global::System.Collections.Generic.List<LootInfoMsg.GemInfo> _Gems = new global::System.Collections.Generic.List<LootInfoMsg.GemInfo>();
        [global::ProtoBuf.ProtoMember(25, Name = "Gems", DataFormat = proto::DataFormat.Default)]
        public global::System.Collections.Generic.List<LootInfoMsg.GemInfo> Gems
        {
            get { return _Gems; }
        }
        
        //魔力
        private readonly global::System.Collections.Generic.List<int> _Magics = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Magics and Refines are unpacked int lists under tags 27 and 28. The class does not tie
        /// their lengths to EquipInfo or to each other, so any pairing by index is up to the code
        /// that fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, Name = "Magics", DataFormat = proto::DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Magics
        {
            get { return _Magics; }
        }
        
        //装备精炼等级
        private readonly global::System.Collections.Generic.List<int> _Refines = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(28, Name = "Refines", DataFormat = proto::DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Refines
        {
            get { return _Refines; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Tags this class does not declare, for example data under tag 29, are kept in this lazily
        /// created object, so writing the instance back out keeps them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    #region Msg_LC_SyncLootInfo
    [global::ProtoBuf.ProtoContract(Name="Msg_LC_SyncLootInfo")]
    [global::System.Serializable]
    public class Msg_LC_SyncLootInfo : proto::IExtensible
    {
        public Msg_LC_SyncLootInfo() 
		{
		}

		private LootInfoMsg _Info = null;
		/// <summary>
		/// Info starts as null and the constructor does not create one. A sender assigns a
		/// LootInfoMsg before writing, and a receiver gets the decoded instance here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Info", DataFormat = proto::DataFormat.Default)]
        public LootInfoMsg Info
		{
			get { return _Info; }
			set { _Info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    #endregion

}

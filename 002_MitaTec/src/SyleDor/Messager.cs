/*
 * Defines protobuf-net message contracts that are serialized to and from the protocol buffer wire
 * format, with no logic beyond field storage. Each class maps its properties to numbered wire tags
 * through ProtoMember, and those tag numbers, not the property names, are what the two sides must
 * agree on. Repeated fields are exposed as get-only lists that the deserializer fills in place,
 * and nested classes and shared types such as DamageInfoData and ChallengeEntityData are embedded
 * as length-delimited sub-messages. Every class keeps an extension object so that fields it does
 * not declare survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
	/// <summary>
	/// Carries a shop configuration id, several parallel-looking integer lists, and two lists of
	/// nested records. The lists have no stated length relation to each other, so readers should
	/// not assume equal counts.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_LC_GetAllExchangeGoodsResult")]
	public class Msg_LC_GetAllExchangeGoodsResult : IExtensible
	{
		private int _m_ExchangeShopConfigId;
		/// <summary>
		/// Tag 1 with varint wire type gives the one-byte key (1&lt;&lt;3)|0 = 0x08; a value of 300
		/// then follows as the two varint bytes 0xAC 0x02.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"m_ExchangeShopConfigId", DataFormat = DataFormat.TwosComplement)]
		public int m_ExchangeShopConfigId
		{
			get { return _m_ExchangeShopConfigId; }
			set { _m_ExchangeShopConfigId = value; }
		}
		/// <summary>
		/// The list is created once and has no setter, so protobuf-net adds decoded elements to
		/// this same instance; merging into an object that already holds data appends rather than
		/// replaces.
		/// </summary>
		private readonly List<int> _m_Currencys = new List<int>();
		/// <summary>
		/// Not marked packed, so each element is written with its own key: [5, 7] encodes as 0x10
		/// 0x05 0x10 0x07. A negative entry under TwosComplement costs ten bytes.
		/// </summary>
		[ProtoMember(2, Name=@"m_Currencys", DataFormat = DataFormat.TwosComplement)]
		public List<int> m_Currencys
		{
			get { return _m_Currencys; }
		}
  
		private readonly List<string> _m_CurrencySprites = new List<string>();
		/// <summary>
		/// Strings are length-delimited, so each entry is written as key 0x1A, a varint byte count,
		/// then the UTF-8 bytes.
		/// </summary>
		[ProtoMember(3, Name=@"m_CurrencySprites", DataFormat = DataFormat.Default)]
		public List<string> m_CurrencySprites
		{
			get { return _m_CurrencySprites; }
		}
  
		private readonly List<int> _m_RefreshCost = new List<int>();
		[ProtoMember(4, Name=@"m_RefreshCost", DataFormat = DataFormat.TwosComplement)]
		public List<int> m_RefreshCost
		{
			get { return _m_RefreshCost; }
		}
  
		private readonly List<int> _m_VipRefreshLimit = new List<int>();
		[ProtoMember(5, Name=@"m_VipRefreshLimit", DataFormat = DataFormat.TwosComplement)]
		public List<int> m_VipRefreshLimit
		{
			get { return _m_VipRefreshLimit; }
		}
  
		private readonly List<int> _m_DynamicRefreshHour = new List<int>();
		[ProtoMember(6, Name=@"m_DynamicRefreshHour", DataFormat = DataFormat.TwosComplement)]
		public List<int> m_DynamicRefreshHour
		{
			get { return _m_DynamicRefreshHour; }
		}
  
		private readonly List<int> _m_DynamicRefreshMinute = new List<int>();
		[ProtoMember(7, Name=@"m_DynamicRefreshMinute", DataFormat = DataFormat.TwosComplement)]
		public List<int> m_DynamicRefreshMinute
		{
			get { return _m_DynamicRefreshMinute; }
		}
  
		private int _m_Num;
		/// <summary>
		/// Marked required, so it is written even when zero instead of being skipped as a default.
		/// </summary>
		[ProtoMember(8, IsRequired = true, Name=@"m_Num", DataFormat = DataFormat.TwosComplement)]
		public int m_Num
		{
			get { return _m_Num; }
			set { _m_Num = value; }
		}
		/// <summary>
		/// Each GoodsItemInfo is written as a separate length-delimited sub-message under key
		/// (9&lt;&lt;3)|2 = 0x4A, so the list order on the wire matches the order of entries in the
		/// list.
		/// </summary>
		private readonly List<Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo> _m_GoodsItems = new List<Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo>();
		[ProtoMember(9, Name=@"m_GoodsItems", DataFormat = DataFormat.Default)]
		public List<Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo> m_GoodsItems
		{
			get { return _m_GoodsItems; }
		}
  
		/// <summary>
		/// Written under key (10&lt;&lt;3)|2 = 0x52; all tags in this file stay at or below 15, so
		/// every field key fits in one byte.
		/// </summary>
		private readonly List<Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData> _m_GoodsItemsBuyData = new List<Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData>();
		[ProtoMember(10, Name=@"m_GoodsItemsBuyData", DataFormat = DataFormat.Default)]
		public List<Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData> m_GoodsItemsBuyData
		{
			get { return _m_GoodsItemsBuyData; }
		}
  
		/// <summary>
		/// Holds fields read from the wire that have no matching ProtoMember here;
		/// Extensible.GetExtensionObject creates it lazily only when createIfMissing is true, so it
		/// stays null for messages with no unknown fields.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// Describes one goods entry; its tag numbers are scoped to this nested contract and do not
		/// clash with the outer message's tags 1 to 10.
		/// </summary>
		[Serializable, ProtoContract(Name=@"GoodsItemInfo")]
		public class GoodsItemInfo : IExtensible
		{
			private int _m_Id;
			[ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = DataFormat.TwosComplement)]
			public int m_Id
			{
				get { return _m_Id; }
				set { _m_Id = value; }
			}
			private int _m_ItemId;
			[ProtoMember(2, IsRequired = true, Name=@"m_ItemId", DataFormat = DataFormat.TwosComplement)]
			public int m_ItemId
			{
				get { return _m_ItemId; }
				set { _m_ItemId = value; }
			}
			private int _m_DayLimit;
			[ProtoMember(3, IsRequired = true, Name=@"m_DayLimit", DataFormat = DataFormat.TwosComplement)]
			public int m_DayLimit
			{
				get { return _m_DayLimit; }
				set { _m_DayLimit = value; }
			}
			/// <summary>
			/// The only repeated field in this record; like the outer lists it is filled in place
			/// and written one key per element.
			/// </summary>
			private readonly List<int> _m_Price = new List<int>();
			[ProtoMember(4, Name=@"m_Price", DataFormat = DataFormat.TwosComplement)]
			public List<int> m_Price
			{
				get { return _m_Price; }
			}
  
			private int _m_ItemNum;
			[ProtoMember(5, IsRequired = true, Name=@"m_ItemNum", DataFormat = DataFormat.TwosComplement)]
			public int m_ItemNum
			{
				get { return _m_ItemNum; }
				set { _m_ItemNum = value; }
			}
			private int _m_Currency;
			[ProtoMember(6, IsRequired = true, Name=@"m_Currency", DataFormat = DataFormat.TwosComplement)]
			public int m_Currency
			{
				get { return _m_Currency; }
				set { _m_Currency = value; }
			}
			private int _m_ExchangeShopId;
			[ProtoMember(7, IsRequired = true, Name=@"m_ExchangeShopId", DataFormat = DataFormat.TwosComplement)]
			public int m_ExchangeShopId
			{
				get { return _m_ExchangeShopId; }
				set { _m_ExchangeShopId = value; }
			}
			private int _m_CanBuyLevel;
			[ProtoMember(8, IsRequired = true, Name=@"m_CanBuyLevel", DataFormat = DataFormat.TwosComplement)]
			public int m_CanBuyLevel
			{
				get { return _m_CanBuyLevel; }
				set { _m_CanBuyLevel = value; }
			}
			private int _m_VipLimit;
			[ProtoMember(9, IsRequired = true, Name=@"m_VipLimit", DataFormat = DataFormat.TwosComplement)]
			public int m_VipLimit
			{
				get { return _m_VipLimit; }
				set { _m_VipLimit = value; }
			}
			private int _m_Weight;
			/// <summary>
			/// Required like the other scalars here, so a weight of zero is still sent explicitly.
			/// </summary>
			[ProtoMember(10, IsRequired = true, Name=@"m_Weight", DataFormat = DataFormat.TwosComplement)]
			public int m_Weight
			{
				get { return _m_Weight; }
				set { _m_Weight = value; }
			}
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  
		}
	  
		/// <summary>
		/// Pairs an id with a bought count; nothing in this contract links m_Id to
		/// GoodsItemInfo.m_Id, so any matching is done by whatever code reads both lists.
		/// </summary>
		[Serializable, ProtoContract(Name=@"GooodsItemBuyData")]
		public class GooodsItemBuyData : IExtensible
		{
			private int _m_Id;
			[ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = DataFormat.TwosComplement)]
			public int m_Id
			{
				get { return _m_Id; }
				set { _m_Id = value; }
			}
			private int _m_BuyNum;
			/// <summary>
			/// A varint, so counts under 128 cost a single byte after the key 0x10.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name=@"m_BuyNum", DataFormat = DataFormat.TwosComplement)]
			public int m_BuyNum
			{
				get { return _m_BuyNum; }
				set { _m_BuyNum = value; }
			}
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  
		}
		
	}
	
	/// <summary>
	/// A two-field request: both values are required scalars, so the encoded body is the keys 0x08
	/// and 0x10 each followed by its varint.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_CL_DiamondExtraBuyBox")]
	public class Msg_CL_DiamondExtraBuyBox : IExtensible
	{
		private int _m_BoxPlace;
		[ProtoMember(1, IsRequired = true, Name=@"m_BoxPlace", DataFormat = DataFormat.TwosComplement)]
		public int m_BoxPlace
		{
			get { return _m_BoxPlace; }
			set { _m_BoxPlace = value; }
		}
		private int _m_SceneId;
		[ProtoMember(2, IsRequired = true, Name=@"m_SceneId", DataFormat = DataFormat.TwosComplement)]
		public int m_SceneId
		{
			get { return _m_SceneId; }
			set { _m_SceneId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	}
	/// <summary>
	/// Reply that echoes m_BoxPlace alongside a result code, currency deltas, an award list and
	/// totals.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_LC_DiamondExtraBuyBoxResult")]
	public class Msg_LC_DiamondExtraBuyBoxResult : IExtensible
	{
		private int _m_BoxPlace;
		[ProtoMember(1, IsRequired = true, Name=@"m_BoxPlace", DataFormat = DataFormat.TwosComplement)]
		public int m_BoxPlace
		{
			get { return _m_BoxPlace; }
			set { _m_BoxPlace = value; }
		}
		private int _m_Result;
		[ProtoMember(2, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private bool _m_Fresh;
		/// <summary>
		/// A bool under DataFormat.Default is written as a varint 0 or 1, so true encodes as 0x18
		/// 0x01.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name=@"m_Fresh", DataFormat = DataFormat.Default)]
		public bool m_Fresh
		{
			get { return _m_Fresh; }
			set { _m_Fresh = value; }
		}
		private int _m_AddMoney;
		[ProtoMember(4, IsRequired = true, Name=@"m_AddMoney", DataFormat = DataFormat.TwosComplement)]
		public int m_AddMoney
		{
			get { return _m_AddMoney; }
			set { _m_AddMoney = value; }
		}
		private int _m_AddGold;
		[ProtoMember(5, IsRequired = true, Name=@"m_AddGold", DataFormat = DataFormat.TwosComplement)]
		public int m_AddGold
		{
			get { return _m_AddGold; }
			set { _m_AddGold = value; }
		}
		/// <summary>
		/// Award entries are nested AwardItemInfo messages; an empty list writes nothing for tag 6.
		/// </summary>
		private readonly List<Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo> _m_Items = new List<Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo>();
		[ProtoMember(6, Name=@"m_Items", DataFormat = DataFormat.Default)]
		public List<Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo> m_Items
		{
			get { return _m_Items; }
		}
  
		/// <summary>
		/// m_Gold and m_GoldCash are separate required fields, each always sent even when zero.
		/// </summary>
		private int _m_Gold;
		[ProtoMember(7, IsRequired = true, Name=@"m_Gold", DataFormat = DataFormat.TwosComplement)]
		public int m_Gold
		{
			get { return _m_Gold; }
			set { _m_Gold = value; }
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
	  
		/// <summary>
		/// Same id-and-count shape as GooodsItemBuyData but a distinct contract type, so the two
		/// cannot be swapped without changing the declared list element types.
		/// </summary>
		[Serializable, ProtoContract(Name=@"AwardItemInfo")]
		public class AwardItemInfo : IExtensible
		{
			private int _m_Id;
			[ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = DataFormat.TwosComplement)]
			public int m_Id
			{
				get { return _m_Id; }
				set { _m_Id = value; }
			}
			private int _m_Num;
			[ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = DataFormat.TwosComplement)]
			public int m_Num
			{
				get { return _m_Num; }
				set { _m_Num = value; }
			}
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  
		}
		
	}
	
	[Serializable, ProtoContract(Name=@"Msg_CL_ArenaStartChallenge")]
	public class Msg_CL_ArenaStartChallenge : IExtensible
	{
		private ulong _m_TargetGuid;
		/// <summary>
		/// TwosComplement on a ulong writes a plain unsigned varint; any value of 2^63 or more
		/// needs the full ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	}
	/// <summary>
	/// Reply to the start request: echoes m_TargetGuid and adds two integer codes, m_Prime and an
	/// optional target description.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_LC_ArenaStartCallengeResult")]
	public class Msg_LC_ArenaStartCallengeResult : IExtensible
	{
		private ulong _m_TargetGuid;
		[ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private int _m_Sign;
		[ProtoMember(2, IsRequired = true, Name=@"m_Sign", DataFormat = DataFormat.TwosComplement)]
		public int m_Sign
		{
			get { return _m_Sign; }
			set { _m_Sign = value; }
		}
		private int _m_ResultCode;
		[ProtoMember(3, IsRequired = true, Name=@"m_ResultCode", DataFormat = DataFormat.TwosComplement)]
		public int m_ResultCode
		{
			get { return _m_ResultCode; }
			set { _m_ResultCode = value; }
		}
		private int _m_Prime;
		[ProtoMember(4, IsRequired = true, Name=@"m_Prime", DataFormat = DataFormat.TwosComplement)]
		public int m_Prime
		{
			get { return _m_Prime; }
			set { _m_Prime = value; }
		}
		private ArenaInfoMsg _TargetInfo = null;
		/// <summary>
		/// Not required and defaulting to null, so a null TargetInfo is left out of the output
		/// entirely, and on read the property stays null when tag 5 is absent; readers must check
		/// for null before using it.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"TargetInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ArenaInfoMsg TargetInfo
		{
			get { return _TargetInfo; }
			set { _TargetInfo = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	}
	/// <summary>
	/// Reports a finished challenge: an outcome flag, two totals and two per-partner damage lists,
	/// all under one message.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_CL_ArenaChallengeOver")]
	public class Msg_CL_ArenaChallengeOver : IExtensible
	{
		private bool _IsSuccess;
		[ProtoMember(1, IsRequired = true, Name=@"IsSuccess", DataFormat = DataFormat.Default)]
		public bool IsSuccess
		{
			get { return _IsSuccess; }
			set { _IsSuccess = value; }
		}
		private int _ChallengerDamage;
		[ProtoMember(2, IsRequired = true, Name=@"ChallengerDamage", DataFormat = DataFormat.TwosComplement)]
		public int ChallengerDamage
		{
			get { return _ChallengerDamage; }
			set { _ChallengerDamage = value; }
		}
		private int _TargetDamage;
		[ProtoMember(3, IsRequired = true, Name=@"TargetDamage", DataFormat = DataFormat.TwosComplement)]
		public int TargetDamage
		{
			get { return _TargetDamage; }
			set { _TargetDamage = value; }
		}
		/// <summary>
		/// Challenger and target partner damages travel in two separate lists under tags 4 and 5,
		/// so which side an entry belongs to is decided by the list, not by anything inside
		/// DamageInfoData.
		/// </summary>
		private readonly List<DamageInfoData> _ChallengerPartnerDamage = new List<DamageInfoData>();
		[ProtoMember(4, Name=@"ChallengerPartnerDamage", DataFormat = DataFormat.Default)]
		public List<DamageInfoData> ChallengerPartnerDamage
		{
			get { return _ChallengerPartnerDamage; }
		}
  
		private readonly List<DamageInfoData> _TargetPartnerDamage = new List<DamageInfoData>();
		[ProtoMember(5, Name=@"TargetPartnerDamage", DataFormat = DataFormat.Default)]
		public List<DamageInfoData> TargetPartnerDamage
		{
			get { return _TargetPartnerDamage; }
		}
  
		private int _Sign;
		/// <summary>
		/// Tag 6 is required and always written; its value is carried as is, with nothing computed
		/// from the other fields here.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name=@"Sign", DataFormat = DataFormat.TwosComplement)]
		public int Sign
		{
			get { return _Sign; }
			set { _Sign = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	}
	[Serializable, ProtoContract(Name=@"Msg_LC_ArenaChallengeResult")]
	public class Msg_LC_ArenaChallengeResult : IExtensible
	{
		/// <summary>
		/// The whole result is one nested ChallengeInfoData under key 0x0A, itself length-delimited
		/// and containing two further ChallengeEntityData messages.
		/// </summary>
		private ChallengeInfoData _m_ChallengeInfo;
		[ProtoMember(1, IsRequired = true, Name=@"m_ChallengeInfo", DataFormat = DataFormat.Default)]
		public ChallengeInfoData m_ChallengeInfo
		{
			get { return _m_ChallengeInfo; }
			set { _m_ChallengeInfo = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	}
	/// <summary>
	/// Shared record reused by Msg_CL_ArenaChallengeOver and ChallengeEntityData; changing its tags
	/// alters the wire form of both.
	/// </summary>
	[Serializable, ProtoContract(Name=@"DamageInfoData")]
	public class DamageInfoData : IExtensible
	{
		private int _OwnerId;
		[ProtoMember(1, IsRequired = true, Name=@"OwnerId", DataFormat = DataFormat.TwosComplement)]
		public int OwnerId
		{
			get { return _OwnerId; }
			set { _OwnerId = value; }
		}
		private int _Damage;
		/// <summary>
		/// A negative Damage would cost ten bytes under TwosComplement, while small positive values
		/// take one or two.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"Damage", DataFormat = DataFormat.TwosComplement)]
		public int Damage
		{
			get { return _Damage; }
			set { _Damage = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	}
	/// <summary>
	/// Describes one side of a challenge; ChallengeInfoData embeds two of these, one per side.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ChallengeEntityData")]
	public class ChallengeEntityData : IExtensible
	{
		private ulong _Guid;
		[ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = DataFormat.TwosComplement)]
		public ulong Guid
		{
			get { return _Guid; }
			set { _Guid = value; }
		}
		private int _HeroId;
		[ProtoMember(2, IsRequired = true, Name=@"HeroId", DataFormat = DataFormat.TwosComplement)]
		public int HeroId
		{
			get { return _HeroId; }
			set { _HeroId = value; }
		}
		private int _Level;
		[ProtoMember(3, IsRequired = true, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		private int _Rank;
		[ProtoMember(4, IsRequired = true, Name=@"Rank", DataFormat = DataFormat.TwosComplement)]
		public int Rank
		{
			get { return _Rank; }
			set { _Rank = value; }
		}
		private int _FightScore;
		[ProtoMember(5, IsRequired = true, Name=@"FightScore", DataFormat = DataFormat.TwosComplement)]
		public int FightScore
		{
			get { return _FightScore; }
			set { _FightScore = value; }
		}
		private string _NickName;
		/// <summary>
		/// The only string in this record; it is required and written length-delimited under key
		/// 0x32.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name=@"NickName", DataFormat = DataFormat.Default)]
		public string NickName
		{
			get { return _NickName; }
			set { _NickName = value; }
		}
		private int _UserDamage;
		/// <summary>
		/// UserDamage is a single total held apart from the per-partner entries in PartnerDamage.
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name=@"UserDamage", DataFormat = DataFormat.TwosComplement)]
		public int UserDamage
		{
			get { return _UserDamage; }
			set { _UserDamage = value; }
		}
		private readonly List<DamageInfoData> _PartnerDamage = new List<DamageInfoData>();
		[ProtoMember(8, Name=@"PartnerDamage", DataFormat = DataFormat.Default)]
		public List<DamageInfoData> PartnerDamage
		{
			get { return _PartnerDamage; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	}
	/// <summary>
	/// Bundles both sides, the outcome and an end time; Challenger and Target are both required
	/// references of the same type.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ChallengeInfoData")]
	public class ChallengeInfoData : IExtensible
	{
		private ChallengeEntityData _Challenger;
		[ProtoMember(1, IsRequired = true, Name=@"Challenger", DataFormat = DataFormat.Default)]
		public ChallengeEntityData Challenger
		{
			get { return _Challenger; }
			set { _Challenger = value; }
		}
		private ChallengeEntityData _Target;
		[ProtoMember(2, IsRequired = true, Name=@"Target", DataFormat = DataFormat.Default)]
		public ChallengeEntityData Target
		{
			get { return _Target; }
			set { _Target = value; }
		}
		private bool _IsChallengeSuccess;
		[ProtoMember(3, IsRequired = true, Name=@"IsChallengeSuccess", DataFormat = DataFormat.Default)]
		public bool IsChallengeSuccess
		{
			get { return _IsChallengeSuccess; }
			set { _IsChallengeSuccess = value; }
		}
		private long _EndTime;
		/// <summary>
		/// Stored as a 64-bit varint, so a negative EndTime encodes in ten bytes and a small
		/// positive one in just a few.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name=@"EndTime", DataFormat = DataFormat.TwosComplement)]
		public long EndTime
		{
			get { return _EndTime; }
			set { _EndTime = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	}
	
}

/*
 * Defines a protobuf-net message that carries one result code and a large snapshot of a player's
 * state: counters, currencies, flags, collections of items, missions, partners, shop and lottery
 * records, and several embedded messages of other types. Whoever sends it sets the scalar
 * properties and fills the get-only lists with Add, and protobuf-net writes each member under its
 * ProtoMember number. On the receiving side each list is appended to. Nested classes describe the
 * shapes of list entries, and each of them keeps its own store for fields it does not recognise.
 * Instances share no state, so reusing one across several reads keeps adding to the same lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace SyleDor
{
	/// <summary>
	/// Only field numbers travel on the wire; the Name strings and the C# member names do not.
	/// Renaming a property is therefore wire-compatible, but changing or reusing a number breaks
	/// decoding by any peer that still uses the old numbers. The nested classes sit between field 1
	/// and field 2 in the source, which has no effect on encoding order.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_RoleEnterResult")]
	public class Msg_LC_RoleEnterResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates the instance through this constructor before reading any field.
		/// That is why the field initializers (empty lists, and "" for m_Progress in
		/// MissionInfoForSync) are already in place when data arrives.
		/// </summary>
		public Msg_LC_RoleEnterResult() {}
		
		/// <summary>
		/// With no initializer this starts at 0, and it keeps that value if a message without field
		/// 1 is read.
		/// </summary>
		private int _m_Result;
		/// <summary>
		/// IsRequired = true makes the value get written even when it is zero, so a result of 0
		/// still costs two bytes: tag 0x08 then 0x00. TwosComplement sign-extends negatives to 64
		/// bits, so a result of -1 takes a 10-byte varint, 11 bytes with the tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Element type for m_Missions (field 18). All three members are optional with defaults, so
		/// an all-default entry has an empty body. It still appears in the list as tag 0x92 0x01
		/// plus length 0x00, three bytes, and is read back as an entry, not dropped.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MissionInfoForSync")]
		public class MissionInfoForSync : global::ProtoBuf.IExtensible
		{
			public MissionInfoForSync() {}
			
			/// <summary>
			/// The initializer matches the DefaultValue below. A mission id of 0 is not written,
			/// and an absent field reads back as 0, so the two cases cannot be told apart.
			/// </summary>
			private int _m_MissionId = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_MissionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int m_MissionId
			{
				get { return _m_MissionId; }
				set { _m_MissionId = value; }
			}
			private bool _m_IsCompleted = default(bool);
			/// <summary>
			/// False equals the declared default, so it is left off the wire. Only true produces
			/// bytes: tag 0x10 then 0x01.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_IsCompleted", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool m_IsCompleted
			{
				get { return _m_IsCompleted; }
				set { _m_IsCompleted = value; }
			}
			/// <summary>
			/// The "" initializer and DefaultValue("") must agree. An empty progress is skipped
			/// when writing and, when the field is missing, the reader leaves the initializer in
			/// place, so "" round-trips as "". If the two differed, a skipped value would come back
			/// as the initializer instead.
			/// </summary>
			private string _m_Progress = "";
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Progress", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string m_Progress
			{
				get { return _m_Progress; }
				set { _m_Progress = value; }
			}
			/// <summary>
			/// Stays null until protobuf-net meets a field number this class does not declare, or
			/// until someone asks for the store with createIfMissing set. Unknown fields kept here
			/// are written out again on the next serialization.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// Implemented explicitly, so it is only reachable through the IExtensible interface.
			/// It hands the field by ref to Extensible.GetExtensionObject, which allocates the
			/// store only when createIfMissing is true.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Element type for m_SceneData (field 20). Both ints are optional, so a scene entry with
		/// id 0 and grade 0 has an empty body.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SceneDataMsg")]
		public class SceneDataMsg : global::ProtoBuf.IExtensible
		{
			public SceneDataMsg() {}
			
			private int _m_SceneId = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int m_SceneId
			{
				get { return _m_SceneId; }
				set { _m_SceneId = value; }
			}
			private int _m_Grade = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int m_Grade
			{
				get { return _m_Grade; }
				set { _m_Grade = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Has the same two-int layout as SceneDataMsg, so the encoded bytes of an entry look
		/// alike. Only the outer field number (20 for scene data, 21 here) tells a reader which
		/// list an entry belongs to.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScenesCompletedCountDataMsg")]
		public class ScenesCompletedCountDataMsg : global::ProtoBuf.IExtensible
		{
			public ScenesCompletedCountDataMsg() {}
			
			private int _m_SceneId = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int m_SceneId
			{
				get { return _m_SceneId; }
				set { _m_SceneId = value; }
			}
			private int _m_Count = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int m_Count
			{
				get { return _m_Count; }
				set { _m_Count = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Element type for m_Exchanges (field 26). Both members are required, so zeros are always
		/// written. An entry with m_Id 7 and m_Num 2 encodes as 0x08 0x07 0x10 0x02. Inside the
		/// outer message it costs 7 bytes: a two-byte tag 0xD2 0x01, a length of 4, then the body.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExchangeGoodsMsg")]
		public class ExchangeGoodsMsg : global::ProtoBuf.IExtensible
		{
			public ExchangeGoodsMsg() {}
			
			private int _m_Id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_Id
			{
				get { return _m_Id; }
				set { _m_Id = value; }
			}
			private int _m_Num;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_Num
			{
				get { return _m_Num; }
				set { _m_Num = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Element type for m_RefreshExchangeNum (field 32). It has the same required two-int
		/// layout as ExchangeGoodsMsg, so each entry always carries both values even when they are
		/// zero.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExchangeRefreshMsg")]
		public class ExchangeRefreshMsg : global::ProtoBuf.IExtensible
		{
			public ExchangeRefreshMsg() {}
			
			private int _m_CurrencyId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_CurrencyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_CurrencyId
			{
				get { return _m_CurrencyId; }
				set { _m_CurrencyId = value; }
			}
			private int _m_Num;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_Num
			{
				get { return _m_Num; }
				set { _m_Num = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Element type for m_GoodsInfo (field 43). Unlike m_Progress above, the string here has no
		/// initializer, so it is null until a caller or the reader assigns it.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsPurchasedMsg")]
		public class GoodsPurchasedMsg : global::ProtoBuf.IExtensible
		{
			public GoodsPurchasedMsg() {}
			
			private string _m_GoodsId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_GoodsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_GoodsId
			{
				get { return _m_GoodsId; }
				set { _m_GoodsId = value; }
			}
			private int _m_GoodsCount;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_GoodsCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_GoodsCount
			{
				get { return _m_GoodsCount; }
				set { _m_GoodsCount = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Element type for m_Lottery (field 48). Fields 1–3 are required and always written.
		/// Fields 4 and 5 are optional and are omitted when false or 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LotteryInfo")]
		public class LotteryInfo : global::ProtoBuf.IExtensible
		{
			public LotteryInfo() {}
			
			private int _m_Id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_Id
			{
				get { return _m_Id; }
				set { _m_Id = value; }
			}
			private int _m_CurFreeCount;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_CurFreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_CurFreeCount
			{
				get { return _m_CurFreeCount; }
				set { _m_CurFreeCount = value; }
			}
			/// <summary>
			/// Held as text rather than a numeric time, so whatever format the sender uses has to
			/// be parsed by the receiver. This class performs no conversion.
			/// </summary>
			private string _m_LastDrawTime;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_LastDrawTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_LastDrawTime
			{
				get { return _m_LastDrawTime; }
				set { _m_LastDrawTime = value; }
			}
			private bool _m_IsShowHint = default(bool);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_IsShowHint", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool m_IsShowHint
			{
				get { return _m_IsShowHint; }
				set { _m_IsShowHint = value; }
			}
			/// <summary>
			/// Optional, so 0 is skipped and an absent value reads back as 0. A receiver cannot
			/// distinguish "zero" from "not sent".
			/// </summary>
			private int _m_SurplusTime = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_SurplusTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int m_SurplusTime
			{
				get { return _m_SurplusTime; }
				set { _m_SurplusTime = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Element type for m_ResetEliteCount (field 64). Its members drop the m_ prefix used
		/// elsewhere. This is harmless on the wire because only the numbers 1 and 2 are encoded.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetEliteCountInfo")]
		public class ResetEliteCountInfo : global::ProtoBuf.IExtensible
		{
			public ResetEliteCountInfo() {}
			
			private int _SceneId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int SceneId
			{
				get { return _SceneId; }
				set { _SceneId = value; }
			}
			private int _ResetCount;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ResetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ResetCount
			{
				get { return _ResetCount; }
				set { _ResetCount = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Element type for m_CorpsDareData (field 67). Both values are required and are written
		/// even when zero.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DareData")]
		public class DareData : global::ProtoBuf.IExtensible
		{
			public DareData() {}
			
			private int _CharpterId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CharpterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int CharpterId
			{
				get { return _CharpterId; }
				set { _CharpterId = value; }
			}
			private int _CurDareCount;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurDareCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int CurDareCount
			{
				get { return _CurDareCount; }
				set { _CurDareCount = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Element type for m_ChapterAwardData (field 69). Both values are required, so an entry
		/// always carries a chapter id and an award value.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChapterAwardMsg")]
		public class ChapterAwardMsg : global::ProtoBuf.IExtensible
		{
			public ChapterAwardMsg() {}
			
			private int _ChapterId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ChapterId
			{
				get { return _ChapterId; }
				set { _ChapterId = value; }
			}
			private int _AwardValue;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AwardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int AwardValue
			{
				get { return _AwardValue; }
				set { _AwardValue = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// The initializer equals the declared default, so a reader that sees no field 2 leaves the
		/// value at 0.
		/// </summary>
		private int _m_Money = default(int);
		/// <summary>
		/// Optional, so 0 costs nothing. A value of 300 is written as tag 0x10 then varint 0xAC
		/// 0x02, three bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Money
		{
			get { return _m_Money; }
			set { _m_Money = value; }
		}
		private int _m_Gold = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Gold
		{
			get { return _m_Gold; }
			set { _m_Gold = value; }
		}
		private int _m_Stamina = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_Stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Stamina
		{
			get { return _m_Stamina; }
			set { _m_Stamina = value; }
		}
		private int _m_Exp = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Exp
		{
			get { return _m_Exp; }
			set { _m_Exp = value; }
		}
		private int _m_Level = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Level
		{
			get { return _m_Level; }
			set { _m_Level = value; }
		}
		/// <summary>
		/// Like the other optional ints in this run (fields 2–12), a value of 0 is left off the
		/// wire.
		/// </summary>
		private int _m_CitySceneId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_CitySceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_CitySceneId
		{
			get { return _m_CitySceneId; }
			set { _m_CitySceneId = value; }
		}
		private int _m_BuyStaminaCount = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_BuyStaminaCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_BuyStaminaCount
		{
			get { return _m_BuyStaminaCount; }
			set { _m_BuyStaminaCount = value; }
		}
		private int _m_BuyMoneyCount = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"m_BuyMoneyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_BuyMoneyCount
		{
			get { return _m_BuyMoneyCount; }
			set { _m_BuyMoneyCount = value; }
		}
		private int _m_CurSellItemGoldIncome = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"m_CurSellItemGoldIncome", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_CurSellItemGoldIncome
		{
			get { return _m_CurSellItemGoldIncome; }
			set { _m_CurSellItemGoldIncome = value; }
		}
		private int _m_Vip = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"m_Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Vip
		{
			get { return _m_Vip; }
			set { _m_Vip = value; }
		}
		private int _m_NewbieGuideScene = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"m_NewbieGuideScene", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_NewbieGuideScene
		{
			get { return _m_NewbieGuideScene; }
			set { _m_NewbieGuideScene = value; }
		}
		/// <summary>
		/// A message-typed member whose default is null. protobuf-net writes nothing for a null
		/// reference, and a message without field 13 leaves this null, so readers must check before
		/// use.
		/// </summary>
		private GowDataMsg _m_Gow = default(GowDataMsg);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"m_Gow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(GowDataMsg))]
		public GowDataMsg m_Gow
		{
			get { return _m_Gow; }
			set { _m_Gow = value; }
		}
		/// <summary>
		/// The first of the get-only lists. protobuf-net fills it by calling Add on this instance,
		/// so reading into a reused object appends to what is already there. It is not packed, so
		/// [3, 5] is written as 0x70 0x03 0x70 0x05, one tag per element. An empty list writes
		/// nothing and reads back empty, not null.
		/// </summary>
		private readonly List<int> _m_NewbieGuides = new List<int>();
		[global::ProtoBuf.ProtoMember(14, Name=@"m_NewbieGuides", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_NewbieGuides
		{
			get { return _m_NewbieGuides; }
		}

		/// <summary>
		/// Field 15 is the last number with a one-byte tag (0x7A for a length-delimited entry).
		/// Each item is written as its own embedded message after that tag.
		/// </summary>
		private readonly List<ItemDataMsg> _m_BagItems = new List<ItemDataMsg>();
		[global::ProtoBuf.ProtoMember(15, Name=@"m_BagItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemDataMsg> m_BagItems
		{
			get { return _m_BagItems; }
		}

		/// <summary>
		/// From field 16 onward every tag takes two bytes. An equipment entry starts with 0x82 0x01
		/// before its length and body.
		/// </summary>
		private readonly List<ItemDataMsg> _m_Equipments = new List<ItemDataMsg>();
		[global::ProtoBuf.ProtoMember(16, Name=@"m_Equipments", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemDataMsg> m_Equipments
		{
			get { return _m_Equipments; }
		}

		private readonly List<SkillDataInfo> _m_SkillInfo = new List<SkillDataInfo>();
		[global::ProtoBuf.ProtoMember(17, Name=@"m_SkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SkillDataInfo> m_SkillInfo
		{
			get { return _m_SkillInfo; }
		}

		/// <summary>
		/// Entries use the nested MissionInfoForSync type. Each mission is a separate
		/// length-delimited record under tag 18.
		/// </summary>
		private readonly List<Msg_LC_RoleEnterResult.MissionInfoForSync> _m_Missions = new List<Msg_LC_RoleEnterResult.MissionInfoForSync>();
		[global::ProtoBuf.ProtoMember(18, Name=@"m_Missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.MissionInfoForSync> m_Missions
		{
			get { return _m_Missions; }
		}

		private readonly List<LegacyDataMsg> _m_Legacys = new List<LegacyDataMsg>();
		[global::ProtoBuf.ProtoMember(19, Name=@"m_Legacys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<LegacyDataMsg> m_Legacys
		{
			get { return _m_Legacys; }
		}

		private readonly List<Msg_LC_RoleEnterResult.SceneDataMsg> _m_SceneData = new List<Msg_LC_RoleEnterResult.SceneDataMsg>();
		[global::ProtoBuf.ProtoMember(20, Name=@"m_SceneData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.SceneDataMsg> m_SceneData
		{
			get { return _m_SceneData; }
		}

		private readonly List<Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg> _m_SceneCompletedCountData = new List<Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg>();
		[global::ProtoBuf.ProtoMember(21, Name=@"m_SceneCompletedCountData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg> m_SceneCompletedCountData
		{
			get { return _m_SceneCompletedCountData; }
		}

		private readonly List<FriendInfoForMsg> _m_Friends = new List<FriendInfoForMsg>();
		[global::ProtoBuf.ProtoMember(22, Name=@"m_Friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FriendInfoForMsg> m_Friends
		{
			get { return _m_Friends; }
		}

		private readonly List<PartnerDataMsg> _m_Partners = new List<PartnerDataMsg>();
		[global::ProtoBuf.ProtoMember(23, Name=@"m_Partners", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PartnerDataMsg> m_Partners
		{
			get { return _m_Partners; }
		}

		/// <summary>
		/// A plain list of ints. This class does nothing to tie these values to entries in
		/// m_Partners; any such link is kept by the code that fills both lists.
		/// </summary>
		private readonly List<int> _m_ActivePartners = new List<int>();
		[global::ProtoBuf.ProtoMember(24, Name=@"m_ActivePartners", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_ActivePartners
		{
			get { return _m_ActivePartners; }
		}

		private readonly List<XSoulDataMsg> _m_XSouls = new List<XSoulDataMsg>();
		[global::ProtoBuf.ProtoMember(25, Name=@"m_XSouls", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<XSoulDataMsg> m_XSouls
		{
			get { return _m_XSouls; }
		}

		/// <summary>
		/// Entries use the nested ExchangeGoodsMsg type, whose members are required. Every entry
		/// therefore carries both numbers even when they are zero.
		/// </summary>
		private readonly List<Msg_LC_RoleEnterResult.ExchangeGoodsMsg> _m_Exchanges = new List<Msg_LC_RoleEnterResult.ExchangeGoodsMsg>();
		[global::ProtoBuf.ProtoMember(26, Name=@"m_Exchanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.ExchangeGoodsMsg> m_Exchanges
		{
			get { return _m_Exchanges; }
		}

		/// <summary>
		/// Optional, unlike the run of required scalars that follows. A world id of 0 is not
		/// written and reads back as 0.
		/// </summary>
		private int _m_WorldId = default(int);
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"m_WorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_WorldId
		{
			get { return _m_WorldId; }
			set { _m_WorldId = value; }
		}
		/// <summary>
		/// Required, so it is written on every serialization even when 0. The same holds for the
		/// other IsRequired = true scalars below.
		/// </summary>
		private int _m_Vigor;
		[global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"m_Vigor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Vigor
		{
			get { return _m_Vigor; }
			set { _m_Vigor = value; }
		}
		private int _m_SignInCountCurMonth;
		[global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"m_SignInCountCurMonth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SignInCountCurMonth
		{
			get { return _m_SignInCountCurMonth; }
			set { _m_SignInCountCurMonth = value; }
		}
		private int _m_RestSignInCountCurDay;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"m_RestSignInCountCurDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RestSignInCountCurDay
		{
			get { return _m_RestSignInCountCurDay; }
			set { _m_RestSignInCountCurDay = value; }
		}
		/// <summary>
		/// Each long is written as its own varint under tag 31. A negative value always takes the
		/// full 10 bytes, while small positive values take one or two.
		/// </summary>
		private readonly List<long> _m_NewbieFlag = new List<long>();
		[global::ProtoBuf.ProtoMember(31, Name=@"m_NewbieFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> m_NewbieFlag
		{
			get { return _m_NewbieFlag; }
		}

		/// <summary>
		/// Entries use the nested ExchangeRefreshMsg type. As with the other get-only lists,
		/// reading into an existing instance adds to its current entries.
		/// </summary>
		private readonly List<Msg_LC_RoleEnterResult.ExchangeRefreshMsg> _m_RefreshExchangeNum = new List<Msg_LC_RoleEnterResult.ExchangeRefreshMsg>();
		[global::ProtoBuf.ProtoMember(32, Name=@"m_RefreshExchangeNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.ExchangeRefreshMsg> m_RefreshExchangeNum
		{
			get { return _m_RefreshExchangeNum; }
		}

		private readonly List<long> _m_NewbieActionFlag = new List<long>();
		[global::ProtoBuf.ProtoMember(33, Name=@"m_NewbieActionFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<long> m_NewbieActionFlag
		{
			get { return _m_NewbieActionFlag; }
		}

		/// <summary>
		/// Required bool, so false is still sent. Field 34 has the two-byte tag 0x90 0x02, and with
		/// the value byte 0x00 the member costs three bytes.
		/// </summary>
		private bool _m_IsGetWeeklyReward;
		[global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"m_IsGetWeeklyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool m_IsGetWeeklyReward
		{
			get { return _m_IsGetWeeklyReward; }
			set { _m_IsGetWeeklyReward = value; }
		}
		private readonly List<int> _m_WeeklyRewardRecord = new List<int>();
		[global::ProtoBuf.ProtoMember(35, Name=@"m_WeeklyRewardRecord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_WeeklyRewardRecord
		{
			get { return _m_WeeklyRewardRecord; }
		}

		/// <summary>
		/// Ints are appended in the order they appear on the wire. Duplicates are kept, because a
		/// List does no de-duplication.
		/// </summary>
		private readonly List<int> _m_OnlineTimeRewardedIndex = new List<int>();
		[global::ProtoBuf.ProtoMember(36, Name=@"m_OnlineTimeRewardedIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_OnlineTimeRewardedIndex
		{
			get { return _m_OnlineTimeRewardedIndex; }
		}

		private int _m_OnlineDuration;
		[global::ProtoBuf.ProtoMember(37, IsRequired = true, Name=@"m_OnlineDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_OnlineDuration
		{
			get { return _m_OnlineDuration; }
			set { _m_OnlineDuration = value; }
		}
		/// <summary>
		/// A required long. Its full 64-bit value is carried as a varint, so large or negative
		/// values take up to 10 bytes.
		/// </summary>
		private long _m_GuideFlag;
		[global::ProtoBuf.ProtoMember(38, IsRequired = true, Name=@"m_GuideFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_GuideFlag
		{
			get { return _m_GuideFlag; }
			set { _m_GuideFlag = value; }
		}
		private readonly List<TalentDataMsg> _m_EquipTalents = new List<TalentDataMsg>();
		[global::ProtoBuf.ProtoMember(39, Name=@"m_EquipTalents", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TalentDataMsg> m_EquipTalents
		{
			get { return _m_EquipTalents; }
		}

		/// <summary>
		/// Unsigned, so the value is encoded as a plain varint with no sign extension. Field 40's
		/// tag is 0xC0 0x02, and values of 2^63 or more need the full 10 bytes.
		/// </summary>
		private ulong _m_CorpsId;
		[global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"m_CorpsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_CorpsId
		{
			get { return _m_CorpsId; }
			set { _m_CorpsId = value; }
		}
		private readonly List<PaymentRebateDataMsg> _m_PaymentRebates = new List<PaymentRebateDataMsg>();
		[global::ProtoBuf.ProtoMember(41, Name=@"m_PaymentRebates", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PaymentRebateDataMsg> m_PaymentRebates
		{
			get { return _m_PaymentRebates; }
		}

		/// <summary>
		/// Each entry is a whole embedded message of another message type, written under tag 42. An
		/// empty list adds no bytes.
		/// </summary>
		private readonly List<Msg_LC_SyncMpveInfo> _m_MpveInfo = new List<Msg_LC_SyncMpveInfo>();
		[global::ProtoBuf.ProtoMember(42, Name=@"m_MpveInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_SyncMpveInfo> m_MpveInfo
		{
			get { return _m_MpveInfo; }
		}

		/// <summary>
		/// Entries use the nested GoodsPurchasedMsg type. Its id is a string with no initializer,
		/// so entries built in code should assign it.
		/// </summary>
		private readonly List<Msg_LC_RoleEnterResult.GoodsPurchasedMsg> _m_GoodsInfo = new List<Msg_LC_RoleEnterResult.GoodsPurchasedMsg>();
		[global::ProtoBuf.ProtoMember(43, Name=@"m_GoodsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.GoodsPurchasedMsg> m_GoodsInfo
		{
			get { return _m_GoodsInfo; }
		}

		private int _m_PurchasedDiamonds;
		[global::ProtoBuf.ProtoMember(44, IsRequired = true, Name=@"m_PurchasedDiamonds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PurchasedDiamonds
		{
			get { return _m_PurchasedDiamonds; }
			set { _m_PurchasedDiamonds = value; }
		}
		/// <summary>
		/// Ints are stored as sent, in order. This class does not sort them or remove repeats.
		/// </summary>
		private readonly List<int> _m_RewardedVipLevel = new List<int>();
		[global::ProtoBuf.ProtoMember(45, Name=@"m_RewardedVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_RewardedVipLevel
		{
			get { return _m_RewardedVipLevel; }
		}

		private bool _m_IsRewardedFirstBuy;
		[global::ProtoBuf.ProtoMember(46, IsRequired = true, Name=@"m_IsRewardedFirstBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool m_IsRewardedFirstBuy
		{
			get { return _m_IsRewardedFirstBuy; }
			set { _m_IsRewardedFirstBuy = value; }
		}
		private readonly List<FashionMsg> _m_FashionInfo = new List<FashionMsg>();
		[global::ProtoBuf.ProtoMember(47, Name=@"m_FashionInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FashionMsg> m_FashionInfo
		{
			get { return _m_FashionInfo; }
		}

		private readonly List<Msg_LC_RoleEnterResult.LotteryInfo> _m_Lottery = new List<Msg_LC_RoleEnterResult.LotteryInfo>();
		[global::ProtoBuf.ProtoMember(48, Name=@"m_Lottery", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.LotteryInfo> m_Lottery
		{
			get { return _m_Lottery; }
		}

		private int _m_Vitality;
		[global::ProtoBuf.ProtoMember(49, IsRequired = true, Name=@"m_Vitality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Vitality
		{
			get { return _m_Vitality; }
			set { _m_Vitality = value; }
		}
		private bool _m_CorpsSignInState;
		[global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"m_CorpsSignInState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool m_CorpsSignInState
		{
			get { return _m_CorpsSignInState; }
			set { _m_CorpsSignInState = value; }
		}
		/// <summary>
		/// Required, but as a reference type it starts out null because there is no initializer.
		/// The sender has to assign an instance for any partner combat data to travel.
		/// </summary>
		private Msg_LC_PartnerCombatInfo _m_PartnerCombatInfo;
		[global::ProtoBuf.ProtoMember(51, IsRequired = true, Name=@"m_PartnerCombatInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Msg_LC_PartnerCombatInfo m_PartnerCombatInfo
		{
			get { return _m_PartnerCombatInfo; }
			set { _m_PartnerCombatInfo = value; }
		}
		/// <summary>
		/// Optional message reference with a null default. It is omitted when null and stays null
		/// when the reader finds no field 52.
		/// </summary>
		private Msg_LC_SyncCorpsInfo _m_CorpsInfo = default(Msg_LC_SyncCorpsInfo);
		[global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"m_CorpsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(Msg_LC_SyncCorpsInfo))]
		public Msg_LC_SyncCorpsInfo m_CorpsInfo
		{
			get { return _m_CorpsInfo; }
			set { _m_CorpsInfo = value; }
		}
		private int _m_SecretAreaFought;
		[global::ProtoBuf.ProtoMember(53, IsRequired = true, Name=@"m_SecretAreaFought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SecretAreaFought
		{
			get { return _m_SecretAreaFought; }
			set { _m_SecretAreaFought = value; }
		}
		/// <summary>
		/// The secret-area lists (fields 54–57 and 70) are written and read independently. Nothing
		/// in this class keeps their counts equal.
		/// </summary>
		private readonly List<int> _m_SecretAreaSegments = new List<int>();
		[global::ProtoBuf.ProtoMember(54, Name=@"m_SecretAreaSegments", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_SecretAreaSegments
		{
			get { return _m_SecretAreaSegments; }
		}

		private readonly List<int> _m_SecretAreaFightNum = new List<int>();
		[global::ProtoBuf.ProtoMember(55, Name=@"m_SecretAreaFightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_SecretAreaFightNum
		{
			get { return _m_SecretAreaFightNum; }
		}

		private readonly List<int> _m_SecretAreaHp = new List<int>();
		[global::ProtoBuf.ProtoMember(56, Name=@"m_SecretAreaHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_SecretAreaHp
		{
			get { return _m_SecretAreaHp; }
		}

		private readonly List<int> _m_SecretAreaMp = new List<int>();
		[global::ProtoBuf.ProtoMember(57, Name=@"m_SecretAreaMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_SecretAreaMp
		{
			get { return _m_SecretAreaMp; }
		}

		/// <summary>
		/// A required embedded message with no initializer, so it is null until a value is
		/// assigned.
		/// </summary>
		private MorrowRewardInfo _m_MorrowRewardInfo;
		[global::ProtoBuf.ProtoMember(58, IsRequired = true, Name=@"m_MorrowRewardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public MorrowRewardInfo m_MorrowRewardInfo
		{
			get { return _m_MorrowRewardInfo; }
			set { _m_MorrowRewardInfo = value; }
		}
		private FashionHideMsg _m_FashionHide;
		[global::ProtoBuf.ProtoMember(59, IsRequired = true, Name=@"m_FashionHide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public FashionHideMsg m_FashionHide
		{
			get { return _m_FashionHide; }
			set { _m_FashionHide = value; }
		}
		/// <summary>
		/// Unsigned 32-bit, written as a plain varint. A value of 5 costs three bytes: tag 0xE0
		/// 0x03 then 0x05.
		/// </summary>
		private uint _m_RecentLoginState;
		[global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"m_RecentLoginState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint m_RecentLoginState
		{
			get { return _m_RecentLoginState; }
			set { _m_RecentLoginState = value; }
		}
		private int _m_SumLoginDayCount;
		[global::ProtoBuf.ProtoMember(61, IsRequired = true, Name=@"m_SumLoginDayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SumLoginDayCount
		{
			get { return _m_SumLoginDayCount; }
			set { _m_SumLoginDayCount = value; }
		}
		private int _m_UsedLoginDrawLotteryCount;
		[global::ProtoBuf.ProtoMember(62, IsRequired = true, Name=@"m_UsedLoginDrawLotteryCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_UsedLoginDrawLotteryCount
		{
			get { return _m_UsedLoginDrawLotteryCount; }
			set { _m_UsedLoginDrawLotteryCount = value; }
		}
		/// <summary>
		/// A required string that is null until set. Other members of the message keep no reference
		/// to it.
		/// </summary>
		private string _m_UserAccountId;
		[global::ProtoBuf.ProtoMember(63, IsRequired = true, Name=@"m_UserAccountId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_UserAccountId
		{
			get { return _m_UserAccountId; }
			set { _m_UserAccountId = value; }
		}
		private readonly List<Msg_LC_RoleEnterResult.ResetEliteCountInfo> _m_ResetEliteCount = new List<Msg_LC_RoleEnterResult.ResetEliteCountInfo>();
		[global::ProtoBuf.ProtoMember(64, Name=@"m_ResetEliteCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.ResetEliteCountInfo> m_ResetEliteCount
		{
			get { return _m_ResetEliteCount; }
		}

		/// <summary>
		/// Not packed, so each bool repeats the two-byte tag 0x88 0x04 before its 0x00 or 0x01. A
		/// list of four flags therefore costs 12 bytes.
		/// </summary>
		private readonly List<bool> _m_ExtraDiamondBox = new List<bool>();
		[global::ProtoBuf.ProtoMember(65, Name=@"m_ExtraDiamondBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<bool> m_ExtraDiamondBox
		{
			get { return _m_ExtraDiamondBox; }
		}

		private int _m_GrowthFundValue;
		[global::ProtoBuf.ProtoMember(66, IsRequired = true, Name=@"m_GrowthFundValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_GrowthFundValue
		{
			get { return _m_GrowthFundValue; }
			set { _m_GrowthFundValue = value; }
		}
		/// <summary>
		/// Entries use the nested DareData type. Both of its fields are required, so each entry
		/// carries two numbers.
		/// </summary>
		private readonly List<Msg_LC_RoleEnterResult.DareData> _m_CorpsDareData = new List<Msg_LC_RoleEnterResult.DareData>();
		[global::ProtoBuf.ProtoMember(67, Name=@"m_CorpsDareData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.DareData> m_CorpsDareData
		{
			get { return _m_CorpsDareData; }
		}

		/// <summary>
		/// Time carried as text. This class performs no parsing or validation, so the format is
		/// whatever the sender puts in.
		/// </summary>
		private string _m_ServerStartTime;
		[global::ProtoBuf.ProtoMember(68, IsRequired = true, Name=@"m_ServerStartTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_ServerStartTime
		{
			get { return _m_ServerStartTime; }
			set { _m_ServerStartTime = value; }
		}
		private readonly List<Msg_LC_RoleEnterResult.ChapterAwardMsg> _m_ChapterAwardData = new List<Msg_LC_RoleEnterResult.ChapterAwardMsg>();
		[global::ProtoBuf.ProtoMember(69, Name=@"m_ChapterAwardData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Msg_LC_RoleEnterResult.ChapterAwardMsg> m_ChapterAwardData
		{
			get { return _m_ChapterAwardData; }
		}

		private readonly List<int> _m_SecretAreaPartnerHp = new List<int>();
		[global::ProtoBuf.ProtoMember(70, Name=@"m_SecretAreaPartnerHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_SecretAreaPartnerHp
		{
			get { return _m_SecretAreaPartnerHp; }
		}

		/// <summary>
		/// Named without the m_ prefix. The Name string "Titles" matters only for schema output,
		/// not for the bytes on the wire.
		/// </summary>
		private readonly List<TitleInfo> _Titles = new List<TitleInfo>();
		[global::ProtoBuf.ProtoMember(71, Name=@"Titles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TitleInfo> Titles
		{
			get { return _Titles; }
		}

		/// <summary>
		/// A required embedded message with no initializer. It remains null until the sender
		/// assigns a PromotionShopMsg.
		/// </summary>
		private PromotionShopMsg _PromotionShop;
		[global::ProtoBuf.ProtoMember(72, IsRequired = true, Name=@"PromotionShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PromotionShopMsg PromotionShop
		{
			get { return _PromotionShop; }
			set { _PromotionShop = value; }
		}
		private int _m_AFKCanRewardExp;
		[global::ProtoBuf.ProtoMember(73, IsRequired = true, Name=@"m_AFKCanRewardExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_AFKCanRewardExp
		{
			get { return _m_AFKCanRewardExp; }
			set { _m_AFKCanRewardExp = value; }
		}
		/// <summary>
		/// A list of embedded AFKMpveChest messages. It sits between two required ints (73 and 75),
		/// and field numbers decide placement regardless of member kind.
		/// </summary>
		private readonly List<AFKMpveChest> _m_AFKChests = new List<AFKMpveChest>();
		[global::ProtoBuf.ProtoMember(74, Name=@"m_AFKChests", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AFKMpveChest> m_AFKChests
		{
			get { return _m_AFKChests; }
		}

		private int _m_AFKChestLevel;
		[global::ProtoBuf.ProtoMember(75, IsRequired = true, Name=@"m_AFKChestLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_AFKChestLevel
		{
			get { return _m_AFKChestLevel; }
			set { _m_AFKChestLevel = value; }
		}
		private int _m_AFKChestPrice;
		[global::ProtoBuf.ProtoMember(76, IsRequired = true, Name=@"m_AFKChestPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_AFKChestPrice
		{
			get { return _m_AFKChestPrice; }
			set { _m_AFKChestPrice = value; }
		}
		private int _m_DiamondFashionCompoundCost;
		[global::ProtoBuf.ProtoMember(77, IsRequired = true, Name=@"m_DiamondFashionCompoundCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_DiamondFashionCompoundCost
		{
			get { return _m_DiamondFashionCompoundCost; }
			set { _m_DiamondFashionCompoundCost = value; }
		}
		/// <summary>
		/// A second time value carried as text, separate from m_ServerStartTime. Any arithmetic
		/// between the two requires parsing on the receiving side.
		/// </summary>
		private string _m_ServerTime;
		[global::ProtoBuf.ProtoMember(78, IsRequired = true, Name=@"m_ServerTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_ServerTime
		{
			get { return _m_ServerTime; }
			set { _m_ServerTime = value; }
		}
		/// <summary>
		/// Required embedded message with no initializer. Like Magics below, it is null until
		/// assigned.
		/// </summary>
		private Msg_LC_SyncGems _Gems;
		[global::ProtoBuf.ProtoMember(79, IsRequired = true, Name=@"Gems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Msg_LC_SyncGems Gems
		{
			get { return _Gems; }
			set { _Gems = value; }
		}
		private int _m_VipMedalId;
		[global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"m_VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_VipMedalId
		{
			get { return _m_VipMedalId; }
			set { _m_VipMedalId = value; }
		}
		private bool _m_IsShowMedalHint;
		[global::ProtoBuf.ProtoMember(81, IsRequired = true, Name=@"m_IsShowMedalHint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool m_IsShowMedalHint
		{
			get { return _m_IsShowMedalHint; }
			set { _m_IsShowMedalHint = value; }
		}
		private Msg_LC_SyncMagics _Magics;
		[global::ProtoBuf.ProtoMember(82, IsRequired = true, Name=@"Magics", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Msg_LC_SyncMagics Magics
		{
			get { return _Magics; }
			set { _Magics = value; }
		}
		private int _m_GoldCash;
		[global::ProtoBuf.ProtoMember(83, IsRequired = true, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_GoldCash
		{
			get { return _m_GoldCash; }
			set { _m_GoldCash = value; }
		}
		/// <summary>
		/// Each config entry is an embedded message under tag 84. A reader that reuses an instance
		/// sees the new entries added after any old ones.
		/// </summary>
		private readonly List<EveryDayFirstPayConfigDataMsg> _m_EveryDayFirstPayConfigData = new List<EveryDayFirstPayConfigDataMsg>();
		[global::ProtoBuf.ProtoMember(84, Name=@"m_EveryDayFirstPayConfigData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EveryDayFirstPayConfigDataMsg> m_EveryDayFirstPayConfigData
		{
			get { return _m_EveryDayFirstPayConfigData; }
		}
  
		/// <summary>
		/// Optional message with a null default. It is skipped when null, so receivers must treat a
		/// missing value as null.
		/// </summary>
		private Msg_LC_TodayFirstPaymentInfoMsg _m_TodayFirstPaymentInfo = default(Msg_LC_TodayFirstPaymentInfoMsg);
		[global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"m_TodayFirstPaymentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(Msg_LC_TodayFirstPaymentInfoMsg))]
		public Msg_LC_TodayFirstPaymentInfoMsg m_TodayFirstPaymentInfo
		{
			get { return _m_TodayFirstPaymentInfo; }
			set { _m_TodayFirstPaymentInfo = value; }
		}
		/// <summary>
		/// Required int, written even when 0. It is kept separately from m_PurchasedDiamonds (field
		/// 44), and this class does not relate the two values.
		/// </summary>
		private int _m_PurchasedDiamondsWithOutVipCard;
		[global::ProtoBuf.ProtoMember(86, IsRequired = true, Name=@"m_PurchasedDiamondsWithOutVipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PurchasedDiamondsWithOutVipCard
		{
			get { return _m_PurchasedDiamondsWithOutVipCard; }
			set { _m_PurchasedDiamondsWithOutVipCard = value; }
		}
		/// <summary>
		/// The highest field number in the message. Its length-delimited tag is 0xBA 0x05, so each
		/// refine entry spends two bytes on the tag before its length and body.
		/// </summary>
		private readonly List<RefineDataMsg> _Refine = new List<RefineDataMsg>();
		[global::ProtoBuf.ProtoMember(87, Name=@"Refine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RefineDataMsg> Refine
		{
			get { return _Refine; }
		}
  
		/// <summary>
		/// Holds fields from the wire whose numbers this outer message does not declare, such as
		/// numbers above 87. It stays null until such a field is read, so unknown data survives a
		/// read-then-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The outer message's explicit IExtensible hook. Like the nested ones, it lets
		/// Extensible.GetExtensionObject create the store lazily only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

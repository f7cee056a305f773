/*
 * Defines protobuf-net message contracts for equipment upgrade and unequip, XSoul experience and
 * display model, mail reading and collecting, expedition awards, a produced-currency result, level
 * and stamina sync, and stage completion. Each class is a plain data holder: one private backing
 * field per property, a ProtoMember tag that fixes the field's place on the wire, and an
 * IExtensible hook that keeps fields it does not recognise. Classes prefixed Msg_CL_ carry request
 * inputs. The Msg_LC_ results that answer one of them repeat those inputs under the same tag
 * numbers and add an int m_Result. No class holds logic or shared state; callers set properties
 * and pass the object to a protobuf-net serializer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
	#region Equipment

	/// <summary>
	/// 升级某装备
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_CL_UpgradeLegacy")]
	public  class Msg_CL_UpgradeLegacy : IExtensible
	{
		/// <summary>
		/// protobuf-net builds an instance through this parameterless constructor before filling
		/// its fields, so every field starts at 0 or false until a property is set.
		/// </summary>
		public Msg_CL_UpgradeLegacy(){}


		private int _m_Index;
		/// <summary>
		/// On the wire the field is identified only by the tag number 1, not by its name or
		/// declaration order, so changing a tag breaks compatibility with any peer built against
		/// the old one. IsRequired = true makes the value be written even when it is 0.
		/// TwosComplement encodes the int as a plain varint: 300 takes two bytes, but a negative
		/// value such as -1 takes ten.
		/// </summary>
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

		private bool _m_AllowCostGold;
		/// <summary>
		/// A bool is written as a varint 0 or 1. Because the field is required, false is still sent
		/// rather than left out.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name=@"m_AllowCostGold", DataFormat = DataFormat.Default)]
		public bool m_AllowCostGold
		{
			get { return _m_AllowCostGold; }
			set { _m_AllowCostGold = value; }
		}

        /// <summary>
        /// Holds any fields read from the wire whose tags this class does not declare, so that
        /// serialising the object again does not drop them. Extensible.GetExtensionObject creates
        /// the store only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 升级某装备结果
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_LC_UpgradeLegacyResult")]
	public  class Msg_LC_UpgradeLegacyResult : IExtensible
	{
		/// <summary>
		/// Mirrors the request's tags 1 and 2, so the receiver can tell which index and item a
		/// result belongs to.
		/// </summary>
		public Msg_LC_UpgradeLegacyResult(){}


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
		/// <summary>
		/// This type declares tag 4 for the result but no tag 3. Matching is done by tag number, so
		/// a peer must also read the result under tag 4.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion



	#region XSoul

	/// <summary>
	/// 升级XSoul普通进化单元
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_CL_AddXSoulExperience")]
	public  class Msg_CL_AddXSoulExperience : IExtensible
	{
		public Msg_CL_AddXSoulExperience(){}


		private int _m_XSoulPart;
		[ProtoMember(1, IsRequired = true, Name=@"m_XSoulPart", DataFormat = DataFormat.TwosComplement)]
		public int m_XSoulPart
		{
			get { return _m_XSoulPart; }
			set { _m_XSoulPart = value; }
		}

		/// <summary>
		/// For a ulong, TwosComplement is an unsigned varint: the value 1 takes one byte, and
		/// values of 2^63 and above take ten.
		/// </summary>
		private ulong _m_UseItemId;
		[ProtoMember(2, IsRequired = true, Name=@"m_UseItemId", DataFormat = DataFormat.TwosComplement)]
		public ulong m_UseItemId
		{
			get { return _m_UseItemId; }
			set { _m_UseItemId = value; }
		}

		private int _m_ItemNum;
		/// <summary>
		/// A negative count would encode as ten bytes, because the int is sign-extended to 64 bits
		/// before varint encoding.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name=@"m_ItemNum", DataFormat = DataFormat.TwosComplement)]
		public int m_ItemNum
		{
			get { return _m_ItemNum; }
			set { _m_ItemNum = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 升级XSoul普通进化单元结果
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_LC_AddXSoulExperienceResult")]
	public  class Msg_LC_AddXSoulExperienceResult : IExtensible
	{
		public Msg_LC_AddXSoulExperienceResult(){}


		private int _m_XSoulPart;
		[ProtoMember(1, IsRequired = true, Name=@"m_XSoulPart", DataFormat = DataFormat.TwosComplement)]
		public int m_XSoulPart
		{
			get { return _m_XSoulPart; }
			set { _m_XSoulPart = value; }
		}

		private ulong _m_UseItemId;
		[ProtoMember(2, IsRequired = true, Name=@"m_UseItemId", DataFormat = DataFormat.TwosComplement)]
		public ulong m_UseItemId
		{
			get { return _m_UseItemId; }
			set { _m_UseItemId = value; }
		}

		private int _m_ItemNum;
		[ProtoMember(3, IsRequired = true, Name=@"m_ItemNum", DataFormat = DataFormat.TwosComplement)]
		public int m_ItemNum
		{
			get { return _m_ItemNum; }
			set { _m_ItemNum = value; }
		}

		/// <summary>
		/// Tags 1 to 3 echo the request's part, item and count. Tags 4 and 5 add the outcome and
		/// the resulting experience.
		/// </summary>
		private int _m_Result;
		[ProtoMember(4, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}

		/// <summary>
		/// Also a required int, so an experience of 0 is still transmitted rather than being
		/// indistinguishable from a missing field.
		/// </summary>
		private int _m_Experience;
		[ProtoMember(5, IsRequired = true, Name=@"m_Experience", DataFormat = DataFormat.TwosComplement)]
		public int m_Experience
		{
			get { return _m_Experience; }
			set { _m_Experience = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 切换XSoul进化等级
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_CL_XSoulChangeShowModel")]
	public  class Msg_CL_XSoulChangeShowModel : IExtensible
	{
		public Msg_CL_XSoulChangeShowModel(){}


		private int _m_XSoulPart;
		[ProtoMember(1, IsRequired = true, Name=@"m_XSoulPart", DataFormat = DataFormat.TwosComplement)]
		public int m_XSoulPart
		{
			get { return _m_XSoulPart; }
			set { _m_XSoulPart = value; }
		}

		private int _m_ModelLevel;
		/// <summary>
		/// Tag 2 sits beside the part number at tag 1. The result type below uses the same two tags
		/// for the same values.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"m_ModelLevel", DataFormat = DataFormat.TwosComplement)]
		public int m_ModelLevel
		{
			get { return _m_ModelLevel; }
			set { _m_ModelLevel = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 切换XSoul进化等级结果
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_LC_XSoulChangeShowModelResult")]
	public  class Msg_LC_XSoulChangeShowModelResult : IExtensible
	{
		public Msg_LC_XSoulChangeShowModelResult(){}


		private int _m_XSoulPart;
		[ProtoMember(1, IsRequired = true, Name=@"m_XSoulPart", DataFormat = DataFormat.TwosComplement)]
		public int m_XSoulPart
		{
			get { return _m_XSoulPart; }
			set { _m_XSoulPart = value; }
		}

		private int _m_ModelLevel;
		[ProtoMember(2, IsRequired = true, Name=@"m_ModelLevel", DataFormat = DataFormat.TwosComplement)]
		public int m_ModelLevel
		{
			get { return _m_ModelLevel; }
			set { _m_ModelLevel = value; }
		}

		/// <summary>
		/// The result code takes tag 3 here because this message carries only two echoed fields
		/// before it.
		/// </summary>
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
	#endregion


	#region Mail
    /// <summary>
    /// 阅读邮件
    /// </summary>
	[Serializable, ProtoContract(Name = @"Msg_CL_ReadMail")]
	public  class Msg_CL_ReadMail : IExtensible
	{
		public Msg_CL_ReadMail(){}


		/// <summary>
		/// The mail is identified by a 64-bit value sent as an unsigned varint. This request has no
		/// result type in this file.
		/// </summary>
		private ulong _m_MailGuid;
		[ProtoMember(1, IsRequired = true, Name=@"m_MailGuid", DataFormat = DataFormat.TwosComplement)]
		public ulong m_MailGuid
		{
			get { return _m_MailGuid; }
			set { _m_MailGuid = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    /// <summary>
    /// 领取邮件物品
    /// </summary>
	[Serializable, ProtoContract(Name = @"Msg_CL_ReceiveMail")]
	public  class Msg_CL_ReceiveMail : IExtensible
	{
		public Msg_CL_ReceiveMail(){}


		/// <summary>
		/// Same layout and tag as the read request; only the contract name tells the two messages
		/// apart.
		/// </summary>
		private ulong _m_MailGuid;
		[ProtoMember(1, IsRequired = true, Name=@"m_MailGuid", DataFormat = DataFormat.TwosComplement)]
		public ulong m_MailGuid
		{
			get { return _m_MailGuid; }
			set { _m_MailGuid = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion



	#region Expedition
    /// <summary>
    /// 领取远征奖励
    /// </summary>
	[Serializable, ProtoContract(Name = @"Msg_CL_ExpeditionAward")]
	public  class Msg_CL_ExpeditionAward : IExtensible
	{
		public Msg_CL_ExpeditionAward(){}


		/// <summary>
		/// The single input is an int under tag 1. The result type echoes it under the same tag.
		/// </summary>
		private int _m_TollgateNum;
		[ProtoMember(1, IsRequired = true, Name=@"m_TollgateNum", DataFormat = DataFormat.TwosComplement)]
		public int m_TollgateNum
		{
			get { return _m_TollgateNum; }
			set { _m_TollgateNum = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 领取远征奖励结果
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_LC_ExpeditionAwardResult")]
	public  class Msg_LC_ExpeditionAwardResult : IExtensible
	{
		public Msg_LC_ExpeditionAwardResult(){}


		private int _m_TollgateNum;
		[ProtoMember(1, IsRequired = true, Name=@"m_TollgateNum", DataFormat = DataFormat.TwosComplement)]
		public int m_TollgateNum
		{
			get { return _m_TollgateNum; }
			set { _m_TollgateNum = value; }
		}
		
		/// <summary>
		/// The list is created once and is readonly, so m_Items is never null and callers add
		/// entries to it rather than replacing it.
		/// </summary>
		private readonly List<Msg_LC_ExpeditionAwardResult.AwardItemInfo> _m_Items = new List<Msg_LC_ExpeditionAwardResult.AwardItemInfo>();
		/// <summary>
		/// A repeated field without IsRequired: an empty list writes nothing. Because the property
		/// has no setter, deserialisation appends each decoded element to the existing list.
		/// </summary>
		[ProtoMember(2, Name=@"m_Items", DataFormat = DataFormat.Default)]
		public List<Msg_LC_ExpeditionAwardResult.AwardItemInfo> m_Items
		{
			get { return _m_Items; }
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
	
		/// <summary>
		/// Each list element is encoded as a nested, length-delimited message under the outer tag
		/// 2, with its own tags 1 and 2 starting again inside it.
		/// </summary>
		[Serializable, ProtoContract(Name = @"AwardItemInfo")]
		public  class AwardItemInfo : IExtensible
		{
		  	public AwardItemInfo() {}
		  	
		  	
		  	private int _m_Id;
		  	[ProtoMember(1, IsRequired = true, Name=@"m_Id", DataFormat = DataFormat.TwosComplement)]
		  	public int m_Id
		  	{
		  	  get { return _m_Id; }
		  	  set { _m_Id = value; }
		  	}
		  	
		  	/// <summary>
		  	/// Tag 2 within the nested message is independent of tag 2 in the outer message.
		  	/// </summary>
		  	private int _m_Num;
		  	[ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = DataFormat.TwosComplement)]
		  	public int m_Num
		  	{
		  	  get { return _m_Num; }
		  	  set { _m_Num = value; }
		  	}
		  	/// <summary>
		  	/// Each element keeps its own store of unrecognised fields, separate from the outer
		  	/// message's store.
		  	/// </summary>
		  	private IExtension extensionObject;
		    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	}
	
	#endregion



	#region MatterialProduction
    /// <summary>
    /// 产出物质
    /// </summary>
	[Serializable, ProtoContract(Name = @"Msg_LC_MidasTouchResult")]
	public  class Msg_LC_MidasTouchResult : IExtensible
	{
		public Msg_LC_MidasTouchResult(){}


		/// <summary>
		/// Five required ints under tags 1 to 5, all written even when zero. This result has no
		/// matching request class in this file.
		/// </summary>
		private int _m_Count;
		[ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = DataFormat.TwosComplement)]
		public int m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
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

		/// <summary>
		/// A separate int from m_Gold at tag 3; the two are distinct fields on the wire.
		/// </summary>
		private int _m_GoldCash;
		[ProtoMember(4, IsRequired = true, Name=@"m_GoldCash", DataFormat = DataFormat.TwosComplement)]
		public int m_GoldCash
		{
			get { return _m_GoldCash; }
			set { _m_GoldCash = value; }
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
	#endregion



	#region Equipment

	/// <summary>
	/// 卸下装备
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_CL_UnmountEquipment")]
	public  class Msg_CL_UnmountEquipment : IExtensible
	{
		public Msg_CL_UnmountEquipment(){}


		/// <summary>
		/// The position is sent under tag 1 and echoed by the result type under the same tag.
		/// </summary>
		private int _m_EquipPos;
		[ProtoMember(1, IsRequired = true, Name=@"m_EquipPos", DataFormat = DataFormat.TwosComplement)]
		public int m_EquipPos
		{
			get { return _m_EquipPos; }
			set { _m_EquipPos = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 卸下装备结果
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_LC_UnmountEquipmentResult")]
	public  class Msg_LC_UnmountEquipmentResult : IExtensible
	{
		public Msg_LC_UnmountEquipmentResult(){}


		private int _m_EquipPos;
		[ProtoMember(1, IsRequired = true, Name=@"m_EquipPos", DataFormat = DataFormat.TwosComplement)]
		public int m_EquipPos
		{
			get { return _m_EquipPos; }
			set { _m_EquipPos = value; }
		}

		/// <summary>
		/// The result code follows the echoed position at tag 2.
		/// </summary>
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
	#endregion



	#region User

	/// <summary>
	/// 升级
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_LC_UserLevelup")]
	public  class Msg_LC_UserLevelup : IExtensible
	{
		public Msg_LC_UserLevelup(){}


		/// <summary>
		/// Both ids are required ints sent one after the other under tags 1 and 2. This message has
		/// no request counterpart in this file.
		/// </summary>
		private int _m_UserId;
		[ProtoMember(1, IsRequired = true, Name=@"m_UserId", DataFormat = DataFormat.TwosComplement)]
		public int m_UserId
		{
			get { return _m_UserId; }
			set { _m_UserId = value; }
		}

		private int _m_UserLevel;
		[ProtoMember(2, IsRequired = true, Name=@"m_UserLevel", DataFormat = DataFormat.TwosComplement)]
		public int m_UserLevel
		{
			get { return _m_UserLevel; }
			set { _m_UserLevel = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    /// <summary>
    /// 同步当前活力
    /// </summary>
	[Serializable, ProtoContract(Name = @"Msg_LC_SyncStamina")]
	public  class Msg_LC_SyncStamina : IExtensible
	{
		public Msg_LC_SyncStamina(){}


		/// <summary>
		/// A single required int; a value of 0 is still written.
		/// </summary>
		private int _m_Stamina;
		[ProtoMember(1, IsRequired = true, Name=@"m_Stamina", DataFormat = DataFormat.TwosComplement)]
		public int m_Stamina
		{
			get { return _m_Stamina; }
			set { _m_Stamina = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion



	#region Stage
    /// <summary>
    /// 关卡完成
    /// </summary>
	[Serializable, ProtoContract(Name = @"Msg_CL_StageClear")]
	public  class Msg_CL_StageClear : IExtensible
	{
		public Msg_CL_StageClear(){}


		/// <summary>
		/// Unlike the required fields above, an optional field whose value equals its DefaultValue
		/// is left out of the output. A receiver that finds no tag 1 keeps 0, which gives the same
		/// result. For example, 0 hits writes no bytes, while 5 hits writes the key byte 0x08 (tag
		/// 1 shifted left by 3, wire type 0) followed by 0x05.
		/// </summary>
		private int _m_HitCount;
		[ProtoMember(1, IsRequired = false, Name=@"m_HitCount", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_HitCount
		{
			get { return _m_HitCount; }
			set { _m_HitCount = value; }
		}

		/// <summary>
		/// The explicit default(int) initializer gives the same starting value as the uninitialised
		/// _m_HitCount: both begin at 0.
		/// </summary>
		private int _m_KillNpcCount = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"m_KillNpcCount", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_KillNpcCount
		{
			get { return _m_KillNpcCount; }
			set { _m_KillNpcCount = value; }
		}

		private int _m_MaxMultHitCount = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"m_MaxMultHitCount", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_MaxMultHitCount
		{
			get { return _m_MaxMultHitCount; }
			set { _m_MaxMultHitCount = value; }
		}

		private int _m_Hp = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"m_Hp", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_Hp
		{
			get { return _m_Hp; }
			set { _m_Hp = value; }
		}

		private int _m_Mp = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"m_Mp", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_Mp
		{
			get { return _m_Mp; }
			set { _m_Mp = value; }
		}

		/// <summary>
		/// Omitted from the output when 0, like the other optional fields in this message.
		/// </summary>
		private int _m_Gold = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"m_Gold", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_Gold
		{
			get { return _m_Gold; }
			set { _m_Gold = value; }
		}

		/// <summary>
		/// Omitted when 0, so a receiver cannot tell a key of 0 from a key that was never set.
		/// </summary>
		private int _m_MatchKey = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"m_MatchKey", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_MatchKey
		{
			get { return _m_MatchKey; }
			set { _m_MatchKey = value; }
		}

		/// <summary>
		/// With DefaultValue false, only true is written; an absent tag 8 reads back as false.
		/// </summary>
		private bool _m_IsFitTime = default(bool);
		[ProtoMember(8, IsRequired = false, Name=@"m_IsFitTime", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool m_IsFitTime
		{
			get { return _m_IsFitTime; }
			set { _m_IsFitTime = value; }
		}

        /// <summary>
        /// This store also keeps any optional fields sent by a peer that declares tags beyond 8.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}

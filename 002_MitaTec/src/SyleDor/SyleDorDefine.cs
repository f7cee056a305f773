/*
 * Declares protobuf-net wire contracts for game messages: a battle result summary, adding,
 * confirming, deleting, querying and listing friends, a completed mission, a notice text, and
 * friend online and offline events. Each class is a plain property bag with a public parameterless
 * constructor, which protobuf-net uses when it reads the type off the wire. The ProtoMember tag
 * numbers, not property names or declaration order, decide which wire field fills which property.
 * FriendInfoForMsg is the shared nested record that the add-result, friend-list and query-result
 * messages embed. Every class keeps an extension object so that fields with unknown tags survive a
 * read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
	#region Messages
	/// <summary>
	/// Every field here is marked IsRequired, so protobuf-net writes each one even when it holds
	/// zero, false or its default, and a zero value still appears on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncGowBattleResult")]
	public class Msg_LC_SyncGowBattleResult : global::ProtoBuf.IExtensible
	{
		public Msg_LC_SyncGowBattleResult() {}
		
		/// <summary>
		/// A negative value under TwosComplement is written as a ten-byte varint, while small
		/// non-negative values take one byte; for example, -1 costs ten bytes and 1 costs one.
		/// </summary>
		private int _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Old and new values travel as pairs, and a change is their difference; for example,
		/// m_OldGowElo 1500 with m_GowElo 1516 is a rise of 16, and 1500 with 1490 is a drop of 10.
		/// </summary>
		private int _m_OldGowElo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_OldGowElo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_OldGowElo
		{
			get { return _m_OldGowElo; }
			set { _m_OldGowElo = value; }
		}
		private int _m_GowElo;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_GowElo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_GowElo
		{
			get { return _m_GowElo; }
			set { _m_GowElo = value; }
		}
		/// <summary>
		/// Same before and after pairing as the Elo fields; m_OldPoint 1200 with m_Point 1230 is a
		/// gain of 30.
		/// </summary>
		private int _m_OldPoint;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_OldPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_OldPoint
		{
			get { return _m_OldPoint; }
			set { _m_OldPoint = value; }
		}
		private int _m_Point;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Point
		{
			get { return _m_Point; }
			set { _m_Point = value; }
		}
		/// <summary>
		/// The rank id pair follows the same old-then-new layout, so comparing the two shows
		/// whether the rank changed.
		/// </summary>
		private int _m_OldRankId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_OldRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_OldRankId
		{
			get { return _m_OldRankId; }
			set { _m_OldRankId = value; }
		}
		private int _m_RankId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_RankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RankId
		{
			get { return _m_RankId; }
			set { _m_RankId = value; }
		}
		private int _m_MaxMultiHitCount;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_MaxMultiHitCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_MaxMultiHitCount
		{
			get { return _m_MaxMultiHitCount; }
			set { _m_MaxMultiHitCount = value; }
		}
		private int _m_TotalDamage;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"m_TotalDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_TotalDamage
		{
			get { return _m_TotalDamage; }
			set { _m_TotalDamage = value; }
		}
		/// <summary>
		/// The only string among the required fields in this message; all the other members are
		/// varint numbers or a bool.
		/// </summary>
		private string _m_EnemyNick;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"m_EnemyNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_EnemyNick
		{
			get { return _m_EnemyNick; }
			set { _m_EnemyNick = value; }
		}
		/// <summary>
		/// Tags 11 to 17 repeat the player-side fields for the opponent, under distinct tag numbers
		/// so both sets travel in one message.
		/// </summary>
		private int _m_EnemyHeroId;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"m_EnemyHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_EnemyHeroId
		{
			get { return _m_EnemyHeroId; }
			set { _m_EnemyHeroId = value; }
		}
		private int _m_EnemyOldGowElo;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"m_EnemyOldGowElo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_EnemyOldGowElo
		{
			get { return _m_EnemyOldGowElo; }
			set { _m_EnemyOldGowElo = value; }
		}
		private int _m_EnemyGowElo;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"m_EnemyGowElo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_EnemyGowElo
		{
			get { return _m_EnemyGowElo; }
			set { _m_EnemyGowElo = value; }
		}
		private int _m_EnemyOldPoint;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"m_EnemyOldPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_EnemyOldPoint
		{
			get { return _m_EnemyOldPoint; }
			set { _m_EnemyOldPoint = value; }
		}
		private int _m_EnemyPoint;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"m_EnemyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_EnemyPoint
		{
			get { return _m_EnemyPoint; }
			set { _m_EnemyPoint = value; }
		}
		private int _m_EnemyMaxMultiHitCount;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"m_EnemyMaxMultiHitCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_EnemyMaxMultiHitCount
		{
			get { return _m_EnemyMaxMultiHitCount; }
			set { _m_EnemyMaxMultiHitCount = value; }
		}
		private int _m_EnemyTotalDamage;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"m_EnemyTotalDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_EnemyTotalDamage
		{
			get { return _m_EnemyTotalDamage; }
			set { _m_EnemyTotalDamage = value; }
		}
		private int _m_SceneType;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"m_SceneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SceneType
		{
			get { return _m_SceneType; }
			set { _m_SceneType = value; }
		}
		/// <summary>
		/// A bool is encoded as a varint of 0 or 1.
		/// </summary>
		private bool _m_OnlyOne;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"m_OnlyOne", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool m_OnlyOne
		{
			get { return _m_OnlyOne; }
			set { _m_OnlyOne = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare; protobuf-net stores them here on
		/// read and writes them back on serialize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation; Extensible.GetExtensionObject creates the backing
		/// object lazily and only when createIfMissing is true, so messages without unknown fields
		/// keep this reference null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Both fields are optional with matching defaults, so a message with an empty nick and a zero
	/// guid serializes to no bytes at all.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_AddFriend")]
	public class Msg_CL_AddFriend : global::ProtoBuf.IExtensible
	{
		public Msg_CL_AddFriend() {}
		
		/// <summary>
		/// The initializer and the DefaultValue must agree: protobuf-net skips writing a value
		/// equal to the DefaultValue, and on read it leaves an absent field untouched, so the
		/// initializer is what the receiver sees.
		/// </summary>
		private string _m_TargetNick = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_TargetNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_TargetNick
		{
			get { return _m_TargetNick; }
			set { _m_TargetNick = value; }
		}
		/// <summary>
		/// A zero guid is the default and is omitted on write; on read, an absent tag 2 leaves the
		/// property at 0.
		/// </summary>
		private ulong _m_TargetGuid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Nested record embedded as a sub-message by Msg_LC_AddFriendResult, Msg_LC_SyncFriendList and
	/// Msg_LC_QueryFriendInfoResult, so changing a tag here changes the wire format of all three.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfoForMsg")]
	public class FriendInfoForMsg : global::ProtoBuf.IExtensible
	{
		public FriendInfoForMsg() {}
		
		/// <summary>
		/// A ulong under TwosComplement is a plain unsigned varint, so large ids can take up to ten
		/// bytes.
		/// </summary>
		private ulong _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong Guid
		{
			get { return _Guid; }
			set { _Guid = value; }
		}
		private string _Nickname;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Nickname
		{
			get { return _Nickname; }
			set { _Nickname = value; }
		}
		private int _HeroId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HeroId
		{
			get { return _HeroId; }
			set { _HeroId = value; }
		}
		private int _Level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		/// <summary>
		/// Required like every field of this record, so a zero score is still written.
		/// </summary>
		private int _FightingScore;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"FightingScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FightingScore
		{
			get { return _FightingScore; }
			set { _FightingScore = value; }
		}
		/// <summary>
		/// The two flags IsOnline and IsBlack are independent bools under separate tags; the shown
		/// code does not tie one to the other.
		/// </summary>
		private bool _IsOnline;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"IsOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsOnline
		{
			get { return _IsOnline; }
			set { _IsOnline = value; }
		}
		private bool _IsBlack;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"IsBlack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsBlack
		{
			get { return _IsBlack; }
			set { _IsBlack = value; }
		}
		private int _VipMedalId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int VipMedalId
		{
			get { return _VipMedalId; }
			set { _VipMedalId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The result code is required, while the nick and the nested friend record are optional and
	/// are left out when they equal their defaults.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_AddFriendResult")]
	public class Msg_LC_AddFriendResult : global::ProtoBuf.IExtensible
	{
		public Msg_LC_AddFriendResult() {}
		
		private string _m_TargetNick = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_TargetNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_TargetNick
		{
			get { return _m_TargetNick; }
			set { _m_TargetNick = value; }
		}
		/// <summary>
		/// The null default means an absent friend record is neither written nor created on read;
		/// the receiver gets null and must check it before use.
		/// </summary>
		private FriendInfoForMsg _m_FriendInfo = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_FriendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FriendInfoForMsg m_FriendInfo
		{
			get { return _m_FriendInfo; }
			set { _m_FriendInfo = value; }
		}
		/// <summary>
		/// Required, so the code is sent even when it is 0, which separates "no code" from "code
		/// 0".
		/// </summary>
		private int _m_Result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries the friends as a repeated sub-message field; with no items, nothing is written for
	/// tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncFriendList")]
	public class Msg_LC_SyncFriendList : global::ProtoBuf.IExtensible
	{
		public Msg_LC_SyncFriendList()
		{
			// The list is created here because the property is get-only; protobuf-net adds each
			// decoded item to this existing instance during deserialization.
			this._m_FriendInfo = new List<FriendInfoForMsg>();
		}
		
		/// <summary>
		/// Readonly, so callers fill or clear the list in place; they cannot swap in a new one.
		/// </summary>
		private readonly List<FriendInfoForMsg> _m_FriendInfo;
		[global::ProtoBuf.ProtoMember(1, Name=@"m_FriendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FriendInfoForMsg> m_FriendInfo
		{
			get { return _m_FriendInfo; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries only the target guid, under a required tag, so even a zero guid is written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_DeleteFriend")]
	public class Msg_CL_DeleteFriend : global::ProtoBuf.IExtensible
	{
		public Msg_CL_DeleteFriend() {}
		
		private ulong _m_TargetGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs the guid from the delete request with a required result code, so a receiver can match
	/// the reply to the friend it concerns.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_DelFriendResult")]
	public class Msg_LC_DelFriendResult : global::ProtoBuf.IExtensible
	{
		public Msg_LC_DelFriendResult() {}
		
		private ulong _m_TargetGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private int _m_Result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same single-guid layout as Msg_CL_DeleteFriend, under its own contract name, so the two are
	/// told apart by the message type and not by their fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_ConfirmFriend")]
	public class Msg_CL_ConfirmFriend : global::ProtoBuf.IExtensible
	{
		public Msg_CL_ConfirmFriend() {}
		
		private ulong _m_TargetGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TargetGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Only m_QueryType is required; the target name and the four numeric filters are optional and
	/// are left off the wire when they equal their defaults.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_QueryFriendInfo")]
	public class Msg_CL_QueryFriendInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Sets the name to the empty string, the same value the field initializer gives, so an
		/// absent tag 2 reads back as "" and not null.
		/// </summary>
		public Msg_CL_QueryFriendInfo()
		{
			this._m_TargetName = "";
		}
		
		/// <summary>
		/// Required, so this value is always sent, even when it is 0.
		/// </summary>
		private int _m_QueryType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_QueryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_QueryType
		{
			get { return _m_QueryType; }
			set { _m_QueryType = value; }
		}
		private string _m_TargetName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_TargetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_TargetName
		{
			get { return _m_TargetName; }
			set { _m_TargetName = value; }
		}
		/// <summary>
		/// Each numeric filter defaults to zero and is omitted when zero, so a receiver cannot tell
		/// an explicit 0 from an unset field.
		/// </summary>
		private int _m_TargetLevel = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_TargetLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_TargetLevel
		{
			get { return _m_TargetLevel; }
			set { _m_TargetLevel = value; }
		}
		private int _m_TargetScore = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_TargetScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_TargetScore
		{
			get { return _m_TargetScore; }
			set { _m_TargetScore = value; }
		}
		private int _m_TargetFortune = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_TargetFortune", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_TargetFortune
		{
			get { return _m_TargetFortune; }
			set { _m_TargetFortune = value; }
		}
		private int _m_TargetGender = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_TargetGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_TargetGender
		{
			get { return _m_TargetGender; }
			set { _m_TargetGender = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds the matches as a repeated FriendInfoForMsg field; an empty result carries no bytes for
	/// tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_QueryFriendInfoResult")]
	public class Msg_LC_QueryFriendInfoResult : global::ProtoBuf.IExtensible
	{
		public Msg_LC_QueryFriendInfoResult()
		{
			this._m_Friends = new List<FriendInfoForMsg>();
		}
		
		/// <summary>
		/// Created in the constructor and exposed get-only, so protobuf-net appends decoded entries
		/// to this instance.
		/// </summary>
		private readonly List<FriendInfoForMsg> _m_Friends;
		[global::ProtoBuf.ProtoMember(1, Name=@"m_Friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FriendInfoForMsg> m_Friends
		{
			get { return _m_Friends; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Both fields are required, so the mission id and the progress text are always written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_MissionCompleted")]
	public class Msg_LC_MissionCompleted : global::ProtoBuf.IExtensible
	{
		public Msg_LC_MissionCompleted() {}
		
		private int _m_MissionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_MissionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_MissionId
		{
			get { return _m_MissionId; }
			set { _m_MissionId = value; }
		}
		/// <summary>
		/// Progress travels as a string, not a number; this contract does not give it any internal
		/// format.
		/// </summary>
		private string _m_Progress;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Progress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Progress
		{
			get { return _m_Progress; }
			set { _m_Progress = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Its tags are 2 and 3; fields match by these numbers, so a peer's layout must use the same
	/// numbers for the text and the count.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncNoticeContent")]
	public class Msg_LC_SyncNoticeContent : global::ProtoBuf.IExtensible
	{
		public Msg_LC_SyncNoticeContent() {}
		
		private string _m_Content;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Content
		{
			get { return _m_Content; }
			set { _m_Content = value; }
		}
		/// <summary>
		/// Required integer sent alongside the text; it is always written, even when it is 0.
		/// </summary>
		private int _m_RollNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_RollNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RollNum
		{
			get { return _m_RollNum; }
			set { _m_RollNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries a single required friend guid, which is always written, even when it is zero.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_FriendOnline")]
	public class Msg_LC_FriendOnline : global::ProtoBuf.IExtensible
	{
		public Msg_LC_FriendOnline() {}
		
		private ulong _m_Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_Guid
		{
			get { return _m_Guid; }
			set { _m_Guid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same single-guid layout as Msg_LC_FriendOnline; only the message type tells a receiver
	/// whether the friend came online or went offline.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_FriendOffline")]
	public class Msg_LC_FriendOffline : global::ProtoBuf.IExtensible
	{
		public Msg_LC_FriendOffline() {}
		
		private ulong _m_Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_Guid
		{
			get { return _m_Guid; }
			set { _m_Guid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
}

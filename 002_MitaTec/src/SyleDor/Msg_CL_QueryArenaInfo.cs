/*
 * Declares protobuf-net contracts for arena data. ArenaInfoMsg is a nineteen-field record with a
 * nested GemInfo, and two containers reuse it: Msg_LC_ArenaInfoResult nests one record beside
 * three numeric fields, and each MatchGroupData entry in Msg_LC_ArenaMatchGroupResult holds three
 * records. Msg_CL_QueryArenaInfo and Msg_CL_QueryArenaMatchGroup carry no fields, so their encoded
 * body is empty. No member runs logic beyond reading and writing its backing field, and every
 * class keeps unknown wire fields in its own extension object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace SyleDor
{
	/// <summary>
	/// Field numbers 1 to 15 encode with a one-byte tag, and 16 to 19 need two. For Gems, field 16
	/// with wire type 2, the tag is 16 × 8 + 2 = 130, written as 0x82 0x01.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaInfoMsg")]
		public class ArenaInfoMsg : global::ProtoBuf.IExtensible
		{
		  private int _Rank;
		  private ulong _Guid;
		  private int _HeroId;
		  private string _NickName;
		  private int _Level;
		  private int _FightScore;
		  /// <summary>
		  /// Every list field is readonly and created here, so it is never null. With no setter,
		  /// protobuf-net adds decoded elements into this same instance, and an empty list writes
		  /// nothing on the wire.
		  /// </summary>
		  private readonly System.Collections.Generic.List<PartnerDataMsg> _ActivePartners = new System.Collections.Generic.List<PartnerDataMsg>();
		  private readonly System.Collections.Generic.List<ItemDataMsg> _EquipInfo = new System.Collections.Generic.List<ItemDataMsg>();
		  private readonly System.Collections.Generic.List<SkillDataInfo> _ActiveSkills = new System.Collections.Generic.List<SkillDataInfo>();
		  private readonly System.Collections.Generic.List<PartnerDataMsg> _FightParters = new System.Collections.Generic.List<PartnerDataMsg>();
		  private readonly System.Collections.Generic.List<LegacyDataMsg> _LegacyAttr = new System.Collections.Generic.List<LegacyDataMsg>();
		  private readonly System.Collections.Generic.List<XSoulDataMsg> _XSouls = new System.Collections.Generic.List<XSoulDataMsg>();
		  private readonly System.Collections.Generic.List<TalentDataMsg> _Talents = new System.Collections.Generic.List<TalentDataMsg>();
		  private readonly System.Collections.Generic.List<FashionSynMsg> _Fashions = new System.Collections.Generic.List<FashionSynMsg>();
		  /// <summary>
		  /// Starts at the same 0 named by TitleId's DefaultValue attribute, so a value left off
		  /// the wire because it was 0 still reads back as 0.
		  /// </summary>
		  private int _TitleId = default(int);
		  private readonly System.Collections.Generic.List<ArenaInfoMsg.GemInfo> _Gems = new System.Collections.Generic.List<ArenaInfoMsg.GemInfo>();
		  private int _VipMedalId = default(int);
		  private readonly System.Collections.Generic.List<int> _Magics = new System.Collections.Generic.List<int>();
		  private readonly System.Collections.Generic.List<int> _Refines = new System.Collections.Generic.List<int>();

		  public ArenaInfoMsg()
          {
          }

		
			/// <summary>
			/// IsRequired forces this value onto the wire even at 0. As a varint, Rank 300 becomes
			/// tag 0x08 and then 0xAC 0x02: the low seven bits 0x2C with the continue bit set, then
			/// the remaining 2.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int Rank
			{
				get { return _Rank; }
				set { _Rank = value; }
			}
			
			/// <summary>
			/// The ulong is an unsigned varint under tag 0x10, so values below 128 take one byte
			/// and the largest take ten.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public ulong Guid
			{
				get { return _Guid; }
				set { _Guid = value; }
			}
			
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int HeroId
			{
				get { return _HeroId; }
				set { _HeroId = value; }
			}
			
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string NickName
			{
				get { return _NickName; }
				set { _NickName = value; }
			}
			
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int Level
			{
				get { return _Level; }
				set { _Level = value; }
			}
			
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"FightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int FightScore
			{
				get { return _FightScore; }
				set { _FightScore = value; }
			}
			
			/// <summary>
			/// Repeated message fields are not packed. Each PartnerDataMsg is written as its own
			/// length-prefixed entry under field 7, in list order, and decoding appends them back
			/// in that order.
			/// </summary>
			[global::ProtoBuf.ProtoMember(7, Name=@"ActivePartners", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<PartnerDataMsg> ActivePartners
			{
				get { return _ActivePartners; }
			}
			
			[global::ProtoBuf.ProtoMember(8, Name=@"EquipInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<ItemDataMsg> EquipInfo
			{
				get { return _EquipInfo; }
			}
			
			[global::ProtoBuf.ProtoMember(9, Name=@"ActiveSkills", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<SkillDataInfo> ActiveSkills
			{
				get { return _ActiveSkills; }
			}
			
			/// <summary>
			/// Holds the same element type as ActivePartners under a different field number, so the
			/// two lists stay separate on the wire.
			/// </summary>
			[global::ProtoBuf.ProtoMember(10, Name=@"FightParters", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<PartnerDataMsg> FightParters
			{
				get { return _FightParters; }
			}
			
			[global::ProtoBuf.ProtoMember(11, Name=@"LegacyAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<LegacyDataMsg> LegacyAttr
			{
				get { return _LegacyAttr; }
			}
			
			[global::ProtoBuf.ProtoMember(12, Name=@"XSouls", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<XSoulDataMsg> XSouls
			{
				get { return _XSouls; }
			}
			
			[global::ProtoBuf.ProtoMember(13, Name=@"Talents", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<TalentDataMsg> Talents
			{
				get { return _Talents; }
			}
			
			[global::ProtoBuf.ProtoMember(14, Name=@"Fashions", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<FashionSynMsg> Fashions
			{
				get { return _Fashions; }
			}
			
			/// <summary>
			/// Unlike the fields above, TitleId is optional. With IsRequired false and a
			/// DefaultValue of 0, protobuf-net omits it when it is 0, and a reader cannot tell that
			/// apart from an explicit 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"TitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(int))]
			public int TitleId
			{
				get { return _TitleId; }
				set { _TitleId = value; }
			}
			
			/// <summary>
			/// Protocol buffers cannot nest one repeated field directly in another, so each GemInfo
			/// wraps a list of ints and Gems forms a list of those lists. For example, [1, 2] and
			/// [3] are sent as two separate GemInfo messages.
			/// </summary>
			[global::ProtoBuf.ProtoMember(16, Name=@"Gems", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<ArenaInfoMsg.GemInfo> Gems
			{
				get { return _Gems; }
			}
			
			/// <summary>
			/// Optional in the same way as TitleId: a 0 is left off the wire and restored by the
			/// field initialiser.
			/// </summary>
			[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[DefaultValue(default(int))]
			public int VipMedalId
			{
				get { return _VipMedalId; }
				set { _VipMedalId = value; }
			}
			
			/// <summary>
			/// Without IsPacked, each int carries its own tag. Three small values cost nine bytes:
			/// a two-byte tag for each (18 × 8 = 144, written 0x90 0x01) plus one value byte each.
			/// </summary>
			[global::ProtoBuf.ProtoMember(18, Name=@"Magics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> Magics
			{
				get { return _Magics; }
			}
			
			/// <summary>
			/// Encoded like Magics under field 19. Nothing in this class ties the length of Refines
			/// to Magics or to any other list.
			/// </summary>
			[global::ProtoBuf.ProtoMember(19, Name=@"Refines", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> Refines
			{
				get { return _Refines; }
			}

		  /// <summary>
		  /// Holds wire fields this class does not declare, so they are kept and written again on
		  /// re-serialization. The explicit interface member keeps it off the public surface and
		  /// creates the holder only when createIfMissing is true.
		  /// </summary>
		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
			/// <summary>
			/// A nested contract that lets Gems carry a list of lists. Its extension object is
			/// separate from the outer record's.
			/// </summary>
			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GemInfo")]
		public class GemInfo : global::ProtoBuf.IExtensible
		{
		  private readonly System.Collections.Generic.List<int> _ItemId = new System.Collections.Generic.List<int>();

		  public GemInfo()
          {
          }

		
			[global::ProtoBuf.ProtoMember(1, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> ItemId
			{
				get { return _ItemId; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		}
	
	/// <summary>
	/// No data members: an encoded instance is zero bytes long, and decoding one yields a fresh
	/// object whose only state is an empty extension slot.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_QueryArenaInfo")]
		public class Msg_CL_QueryArenaInfo : global::ProtoBuf.IExtensible
		{
		  public Msg_CL_QueryArenaInfo()
          {
          }

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	/// <summary>
	/// Pairs one ArenaInfoMsg, sent as a length-prefixed nested message under field 1, with three
	/// required counters.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ArenaInfoResult")]
		public class Msg_LC_ArenaInfoResult : global::ProtoBuf.IExtensible
		{
		  private ArenaInfoMsg _m_ArenaInfo;
		  private int _m_LeftBattleCount;
		  private int _m_CurFightCountByTime;
		  private long _m_BattleLeftCDTime;

		  public Msg_LC_ArenaInfoResult()
          {
          }

		
			/// <summary>
			/// The backing field starts null, so a caller building this message has to assign a
			/// record before serializing it.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ArenaInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ArenaInfoMsg m_ArenaInfo
			{
				get { return _m_ArenaInfo; }
				set { _m_ArenaInfo = value; }
			}
			
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_LeftBattleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_LeftBattleCount
			{
				get { return _m_LeftBattleCount; }
				set { _m_LeftBattleCount = value; }
			}
			
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_CurFightCountByTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_CurFightCountByTime
			{
				get { return _m_CurFightCountByTime; }
				set { _m_CurFightCountByTime = value; }
			}
			
			/// <summary>
			/// A long under TwosComplement is a signed 64-bit varint. A negative time takes the
			/// full ten bytes, while small positive values take one or two.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_BattleLeftCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long m_BattleLeftCDTime
			{
				get { return _m_BattleLeftCDTime; }
				set { _m_BattleLeftCDTime = value; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_QueryArenaMatchGroup")]
		public class Msg_CL_QueryArenaMatchGroup : global::ProtoBuf.IExtensible
		{
		  public Msg_CL_QueryArenaMatchGroup()
          {
          }

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ArenaMatchGroupResult")]
		public class Msg_LC_ArenaMatchGroupResult : global::ProtoBuf.IExtensible
		{
		  /// <summary>
		  /// Each MatchGroupData is written as its own length-prefixed entry under field 1, so an
		  /// empty list makes the whole message zero bytes long.
		  /// </summary>
		  private readonly System.Collections.Generic.List<Msg_LC_ArenaMatchGroupResult.MatchGroupData> _m_MatchGroups = new System.Collections.Generic.List<Msg_LC_ArenaMatchGroupResult.MatchGroupData>();

		  public Msg_LC_ArenaMatchGroupResult()
          {
          }

		
			[global::ProtoBuf.ProtoMember(1, Name=@"m_MatchGroups", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<Msg_LC_ArenaMatchGroupResult.MatchGroupData> m_MatchGroups
			{
				get { return _m_MatchGroups; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
			/// <summary>
			/// Groups three ArenaInfoMsg records in the fixed slots One, Two and Three, numbered 1
			/// to 3. Each slot stays null until assigned.
			/// </summary>
			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchGroupData")]
		public class MatchGroupData : global::ProtoBuf.IExtensible
		{
		  private ArenaInfoMsg _One;
		  private ArenaInfoMsg _Two;
		  private ArenaInfoMsg _Three;

		  public MatchGroupData()
          {
          }

		
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"One", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ArenaInfoMsg One
			{
				get { return _One; }
				set { _One = value; }
			}
			
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Two", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ArenaInfoMsg Two
			{
				get { return _Two; }
				set { _Two = value; }
			}
			
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Three", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ArenaInfoMsg Three
			{
				get { return _Three; }
				set { _Three = value; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		}
	
}

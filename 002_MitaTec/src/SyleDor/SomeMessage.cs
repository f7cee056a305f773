/*
 * Declares protobuf-net message contracts for unit actions and state updates: facing, starting and
 * stopping a skill, moving to a point or toward a target, a role's full battle loadout, a finished
 * mission and a scene change. The classes only hold data. The serializer reads and writes their
 * public properties by the numeric tag in each ProtoMember attribute, and on the wire only that
 * number, the property type and the DataFormat matter. Collection properties expose read-only
 * lists that callers fill before sending and that the serializer appends to when reading. Each
 * contract implements IExtensible, so unrecognised fields are kept and survive a read-then-write
 * pass.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
	/// <summary>
	/// 面朝向改变
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"Msg_RC_UserFace")]
	public class Msg_RC_UserFace : IExtensible
	{
	  /// <summary>
	  /// Written as varint field 1 with key byte 0x08. Because IsRequired is set, a role_id of 0 is
	  /// still written rather than left out.
	  /// </summary>
	  private int _role_id;
		[ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    public int role_id
		{
			get { return _role_id;}
			set { _role_id = value;}
		}
		/// <summary>
		/// FixedSize makes this a 4-byte little-endian float under key 0x15, which is
		/// (2&lt;&lt;3)|5. For example, role_id 7 with face_direction 1.5f serializes as 08 07 15
		/// 00 00 C0 3F, seven bytes in all, and the float part stays four bytes whatever the angle.
		/// </summary>
		private float _face_direction;
		[ProtoMember(2, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.FixedSize)]
    public float face_direction
		{
			get { return _face_direction;}
			set { _face_direction = value;}
		}
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. It stays null until
    /// something asks for it with createIfMissing true.
    /// </summary>
    private IExtension extensionObject;

		/// <summary>
		/// This is an explicit interface implementation, so it can only be reached through an
		/// IExtensible reference. Extensible.GetExtensionObject returns the stored object, or
		/// creates and stores one when createIfMissing is true. Each contract below repeats this
		/// same pattern.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// All four fields are required varints, so every instance writes the keys 0x08, 0x10, 0x18 and
	/// 0x20 even when the values are zero.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"Msg_RC_UserSkill")]
	public class Msg_RC_UserSkill : IExtensible
	{
	  private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
    public int user_id
		{
			get { return _user_id;}
			set { _user_id = value;}
		}
		private int _skill_index_id;
		[ProtoMember(2, IsRequired = true, Name=@"skill_index_id", DataFormat = DataFormat.TwosComplement)]
    public int skill_index_id
		{
			get { return _skill_index_id;}
			set { _skill_index_id = value;}
		}
		/// <summary>
		/// An unsigned 64-bit varint: values below 128 take one byte, and ulong.MaxValue takes ten.
		/// No sign extension applies because the type is unsigned.
		/// </summary>
		private ulong _stand_pos;
		[ProtoMember(3, IsRequired = true, Name=@"stand_pos", DataFormat = DataFormat.TwosComplement)]
    public ulong stand_pos
		{
			get { return _stand_pos;}
			set { _stand_pos = value;}
		}
		/// <summary>
		/// In Msg_RC_UserFace this name is a fixed-size float; here it is an int written as a
		/// varint. A value cannot move between the two messages without a conversion, and a
		/// negative value here costs ten bytes on the wire.
		/// </summary>
		private int _face_direction;
		[ProtoMember(4, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.TwosComplement)]
    public int face_direction
		{
			get { return _face_direction;}
			set { _face_direction = value;}
		}
    private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has a single required field, so a serialized instance is key 0x08 followed by the varint of
	/// user_id. For example, user_id 300 gives 08 AC 02: the low seven bits 0x2C get the
	/// continuation bit, and the remaining bits give 0x02.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"Msg_CRC_UserStopSkill")]
	public class Msg_CRC_UserStopSkill : IExtensible
	{
	  private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
    public int user_id
		{
			get { return _user_id;}
			set { _user_id = value;}
		}
    private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 移动到某个位置
	/// </summary>
	[System.Serializable, ProtoContract(Name = @"Msg_CR_UserMoveToPos")]
	public class Msg_CR_UserMoveToPos : IExtensible
	{
		/// <summary>
		/// Positions are sent as ints for the x and z axes only. TwosComplement writes each as a
		/// plain varint, so a negative coordinate takes ten bytes, while 0 to 127 takes one byte.
		/// </summary>
		private int _target_pos_x;
		[ProtoMember(1, IsRequired = true, Name = @"target_pos_x", DataFormat = DataFormat.TwosComplement)]
		public int target_pos_x
		{
			get { return _target_pos_x; }
			set { _target_pos_x = value; }
		}
		private int _target_pos_z;
		[ProtoMember(2, IsRequired = true, Name = @"target_pos_z", DataFormat = DataFormat.TwosComplement)]
		public int target_pos_z
		{
			get { return _target_pos_z; }
			set { _target_pos_z = value; }
		}
		/// <summary>
		/// The sender's current position travels with the target, under tags 3 and 4.
		/// </summary>
		private int _cur_pos_x;
		[ProtoMember(3, IsRequired = true, Name = @"cur_pos_x", DataFormat = DataFormat.TwosComplement)]
		public int cur_pos_x
		{
			get { return _cur_pos_x; }
			set { _cur_pos_x = value; }
		}
		private int _cur_pos_z;
		[ProtoMember(4, IsRequired = true, Name = @"cur_pos_z", DataFormat = DataFormat.TwosComplement)]
		public int cur_pos_z
		{
			get { return _cur_pos_z; }
			set { _cur_pos_z = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 移动去攻击某个单位
	/// </summary>
	[System.Serializable, ProtoContract(Name = @"Msg_CR_UserMoveToAttack")]
	public class Msg_CR_UserMoveToAttack : IExtensible
	{
		/// <summary>
		/// target_id and attack_range use tags 1 and 2, the same slots and wire type as
		/// target_pos_x and target_pos_z in Msg_CR_UserMoveToPos. Bytes written for one class
		/// therefore parse as the other without error, because the payload names no type; the
		/// receiver must already know which message it holds.
		/// </summary>
		private int _target_id;
		[ProtoMember(1, IsRequired = true, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
		public int target_id
		{
			get { return _target_id; }
			set { _target_id = value; }
		}
		private int _attack_range;
		[ProtoMember(2, IsRequired = true, Name = @"attack_range", DataFormat = DataFormat.TwosComplement)]
		public int attack_range
		{
			get { return _attack_range; }
			set { _attack_range = value; }
		}
		private int _cur_pos_x;
		[ProtoMember(3, IsRequired = true, Name = @"cur_pos_x", DataFormat = DataFormat.TwosComplement)]
		public int cur_pos_x
		{
			get { return _cur_pos_x; }
			set { _cur_pos_x = value; }
		}
		private int _cur_pos_z;
		[ProtoMember(4, IsRequired = true, Name = @"cur_pos_z", DataFormat = DataFormat.TwosComplement)]
		public int cur_pos_z
		{
			get { return _cur_pos_z; }
			set { _cur_pos_z = value; }
		}
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}





	//角色属性更新
	[System.Serializable, ProtoContract(Name= @"Msg_RC_UpdateUserBattleInfo")]
	public class Msg_RC_UpdateUserBattleInfo : IExtensible
	{
	  /// <summary>
	  /// Only role_id, preset_index and VipMedalId are required scalars, and every list below may
	  /// be empty. An empty list writes no bytes, so a receiver cannot tell an empty list apart
	  /// from an absent one.
	  /// </summary>
	  private int _role_id;
		[ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    public int role_id
		{
			get { return _role_id;}
			set { _role_id = value;}
		}
	  /// <summary>
	  /// Getter-only and created at construction, so the list is never null and cannot be replaced;
	  /// callers fill it with Add. protobuf-net appends decoded items to this same list, so merging
	  /// a second payload into an existing instance adds entries instead of replacing them. Each
	  /// PresetInfo is written as its own length-delimited record under key 0x12.
	  /// </summary>
	  private readonly System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.PresetInfo> _skill_info = new System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.PresetInfo>();
    [ProtoMember(2, Name=@"skill_info", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.PresetInfo> skill_info
    {
      get { return _skill_info; }
    }
  
		/// <summary>
		/// Tags, not declaration order, define the wire layout. Moving this property changes
		/// nothing, but changing its number breaks readers that expect 3.
		/// </summary>
		private int _preset_index;
		[ProtoMember(3, IsRequired = true, Name=@"preset_index", DataFormat = DataFormat.TwosComplement)]
    public int preset_index
		{
			get { return _preset_index;}
			set { _preset_index = value;}
		}
	  /// <summary>
	  /// Follows the same list rules as skill_info. Each EquipInfo becomes a length-delimited
	  /// record under tag 4, with duplicates and order carried through unchanged.
	  /// </summary>
	  private readonly System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.EquipInfo> _equip_info = new System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.EquipInfo>();
    [ProtoMember(4, Name=@"equip_info", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.EquipInfo> equip_info
    {
      get { return _equip_info; }
    }
  
	  private readonly System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.LegacyInfo> _legacy_info = new System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.LegacyInfo>();
    [ProtoMember(5, Name=@"legacy_info", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.LegacyInfo> legacy_info
    {
      get { return _legacy_info; }
    }
  
	  private readonly System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.XSoulDataInfo> _XSouls = new System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.XSoulDataInfo>();
    [ProtoMember(6, Name=@"XSouls", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.XSoulDataInfo> XSouls
    {
      get { return _XSouls; }
    }
  
	  /// <summary>
	  /// Each PartnerDataInfo holds its own bool list, so both this list and the inner one follow
	  /// the append-on-read rule.
	  /// </summary>
	  private readonly System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.PartnerDataInfo> _Partners = new System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.PartnerDataInfo>();
    [ProtoMember(7, Name=@"Partners", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.PartnerDataInfo> Partners
    {
      get { return _Partners; }
    }
  
	  private readonly System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.TalentDataMsg> _EquipTalents = new System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.TalentDataMsg>();
    [ProtoMember(8, Name=@"EquipTalents", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.TalentDataMsg> EquipTalents
    {
      get { return _EquipTalents; }
    }
  
	  private readonly System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.FashionMsg> _FashionInfo = new System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.FashionMsg>();
    [ProtoMember(9, Name=@"FashionInfo", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.FashionMsg> FashionInfo
    {
      get { return _FashionInfo; }
    }
  
	  /// <summary>
	  /// Protobuf has no direct list of lists, so each inner list of ids is wrapped in a GemInfo
	  /// record. Every element is written under key 0x52, which is (10&lt;&lt;3)|2, with its own
	  /// length prefix, so the number and order of groups survive a round trip.
	  /// </summary>
	  private readonly System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.GemInfo> _Gems = new System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.GemInfo>();
    [ProtoMember(10, Name=@"Gems", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<Msg_RC_UpdateUserBattleInfo.GemInfo> Gems
    {
      get { return _Gems; }
    }
  
		/// <summary>
		/// Required, so a value of 0 is still written under key 0x58.
		/// </summary>
		private int _VipMedalId;
		[ProtoMember(11, IsRequired = true, Name=@"VipMedalId", DataFormat = DataFormat.TwosComplement)]
    public int VipMedalId
		{
			get { return _VipMedalId;}
			set { _VipMedalId = value;}
		}
	  /// <summary>
	  /// These repeated ints are not packed (there is no IsPacked), so each element repeats its
	  /// key. For example, Magics [5, 9] serializes as 60 05 60 09, with key 0x60 being
	  /// (12&lt;&lt;3)|0.
	  /// </summary>
	  private readonly System.Collections.Generic.List<int> _Magics = new System.Collections.Generic.List<int>();
    [ProtoMember(12, Name=@"Magics", DataFormat = DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> Magics
    {
      get { return _Magics; }
    }
  
	  /// <summary>
	  /// Uses the same unpacked encoding as Magics, under key 0x68, which is (13&lt;&lt;3)|0.
	  /// </summary>
	  private readonly System.Collections.Generic.List<int> _Refines = new System.Collections.Generic.List<int>();
    [ProtoMember(13, Name=@"Refines", DataFormat = DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> Refines
    {
      get { return _Refines; }
    }
  
    private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// Nested contracts are written only as elements of the outer lists. Their tags start again
		/// at 1 because each message has its own tag space.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"PresetInfo")]
		public class PresetInfo : IExtensible
		{
		  private int _skill_id;
			[ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = DataFormat.TwosComplement)]
      public int skill_id
			{
				get { return _skill_id;}
				set { _skill_id = value;}
			}
			private int _skill_level;
			[ProtoMember(2, IsRequired = true, Name=@"skill_level", DataFormat = DataFormat.TwosComplement)]
      public int skill_level
			{
				get { return _skill_level;}
				set { _skill_level = value;}
			}
      private IExtension extensionObject;

		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// Has five required varint fields, so even an all-zero element costs ten bytes of keys and
		/// values, plus two bytes for the outer key and length.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"EquipInfo")]
		public class EquipInfo : IExtensible
		{
		  private int _equip_id;
			[ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = DataFormat.TwosComplement)]
      public int equip_id
			{
				get { return _equip_id;}
				set { _equip_id = value;}
			}
			private int _equip_level;
			[ProtoMember(2, IsRequired = true, Name=@"equip_level", DataFormat = DataFormat.TwosComplement)]
      public int equip_level
			{
				get { return _equip_level;}
				set { _equip_level = value;}
			}
			private int _equip_random_property;
			[ProtoMember(3, IsRequired = true, Name=@"equip_random_property", DataFormat = DataFormat.TwosComplement)]
      public int equip_random_property
			{
				get { return _equip_random_property;}
				set { _equip_random_property = value;}
			}
			private int _equip_upgrade_star;
			[ProtoMember(4, IsRequired = true, Name=@"equip_upgrade_star", DataFormat = DataFormat.TwosComplement)]
      public int equip_upgrade_star
			{
				get { return _equip_upgrade_star;}
				set { _equip_upgrade_star = value;}
			}
			private int _equip_strength_level;
			[ProtoMember(5, IsRequired = true, Name=@"equip_strength_level", DataFormat = DataFormat.TwosComplement)]
      public int equip_strength_level
			{
				get { return _equip_strength_level;}
				set { _equip_strength_level = value;}
			}
      private IExtension extensionObject;

		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// Three int fields and a bool, all required, so each element in legacy_info carries all
		/// four keys.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"LegacyInfo")]
		public class LegacyInfo : IExtensible
		{
		  private int _legacy_id;
			[ProtoMember(1, IsRequired = true, Name=@"legacy_id", DataFormat = DataFormat.TwosComplement)]
      public int legacy_id
			{
				get { return _legacy_id;}
				set { _legacy_id = value;}
			}
			private int _legacy_level;
			[ProtoMember(2, IsRequired = true, Name=@"legacy_level", DataFormat = DataFormat.TwosComplement)]
      public int legacy_level
			{
				get { return _legacy_level;}
				set { _legacy_level = value;}
			}
			private int _legacy_random_property;
			[ProtoMember(3, IsRequired = true, Name=@"legacy_random_property", DataFormat = DataFormat.TwosComplement)]
      public int legacy_random_property
			{
				get { return _legacy_random_property;}
				set { _legacy_random_property = value;}
			}
			/// <summary>
			/// A bool with DataFormat.Default is written as varint 0 or 1 under key 0x20. Because
			/// IsRequired is set, false is still sent as 20 00.
			/// </summary>
			private bool _legacy_IsUnlock;
			[ProtoMember(4, IsRequired = true, Name=@"legacy_IsUnlock", DataFormat = DataFormat.Default)]
      public bool legacy_IsUnlock
			{
				get { return _legacy_IsUnlock;}
				set { _legacy_IsUnlock = value;}
			}
      private IExtension extensionObject;

		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// All four ints are required varints. A negative Level or Experience takes ten bytes each,
		/// while small positive values take one.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"XSoulDataInfo")]
		public class XSoulDataInfo : IExtensible
		{
		  private int _ItemId;
			[ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = DataFormat.TwosComplement)]
      public int ItemId
			{
				get { return _ItemId;}
				set { _ItemId = value;}
			}
			private int _Level;
			[ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
      public int Level
			{
				get { return _Level;}
				set { _Level = value;}
			}
			private int _ModelLevel;
			[ProtoMember(3, IsRequired = true, Name=@"ModelLevel", DataFormat = DataFormat.TwosComplement)]
      public int ModelLevel
			{
				get { return _ModelLevel;}
				set { _ModelLevel = value;}
			}
			private int _Experience;
			[ProtoMember(4, IsRequired = true, Name=@"Experience", DataFormat = DataFormat.TwosComplement)]
      public int Experience
			{
				get { return _Experience;}
				set { _Experience = value;}
			}
      private IExtension extensionObject;

		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// PartnerId, PartnerLevel and PartnerStage are required scalars, followed by a repeated
		/// bool list under tag 4.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"PartnerDataInfo")]
		public class PartnerDataInfo : IExtensible
		{
		  private int _PartnerId;
			[ProtoMember(1, IsRequired = true, Name=@"PartnerId", DataFormat = DataFormat.TwosComplement)]
      public int PartnerId
			{
				get { return _PartnerId;}
				set { _PartnerId = value;}
			}
			private int _PartnerLevel;
			[ProtoMember(2, IsRequired = true, Name=@"PartnerLevel", DataFormat = DataFormat.TwosComplement)]
      public int PartnerLevel
			{
				get { return _PartnerLevel;}
				set { _PartnerLevel = value;}
			}
			private int _PartnerStage;
			[ProtoMember(3, IsRequired = true, Name=@"PartnerStage", DataFormat = DataFormat.TwosComplement)]
      public int PartnerStage
			{
				get { return _PartnerStage;}
				set { _PartnerStage = value;}
			}
	  /// <summary>
	  /// This member belongs to PartnerDataInfo despite its indentation. Entries are unpacked, so
	  /// [true, false, true] writes 20 01 20 00 20 01 inside the partner record, and an empty list
	  /// adds nothing.
	  /// </summary>
	  private readonly System.Collections.Generic.List<bool> _PartnerEquipState = new System.Collections.Generic.List<bool>();
    [ProtoMember(4, Name=@"PartnerEquipState", DataFormat = DataFormat.Default)]
    public System.Collections.Generic.List<bool> PartnerEquipState
    {
      get { return _PartnerEquipState; }
    }
  
      private IExtension extensionObject;

		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// Slot is stored in each record, so a record's position in EquipTalents is not tied to its
		/// slot by anything the serializer checks.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"TalentDataMsg")]
		public class TalentDataMsg : IExtensible
		{
		  private int _Slot;
			[ProtoMember(1, IsRequired = true, Name=@"Slot", DataFormat = DataFormat.TwosComplement)]
      public int Slot
			{
				get { return _Slot;}
				set { _Slot = value;}
			}
			private int _ItemId;
			[ProtoMember(2, IsRequired = true, Name=@"ItemId", DataFormat = DataFormat.TwosComplement)]
      public int ItemId
			{
				get { return _ItemId;}
				set { _ItemId = value;}
			}
			private int _Level;
			[ProtoMember(3, IsRequired = true, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
      public int Level
			{
				get { return _Level;}
				set { _Level = value;}
			}
			private int _Experience;
			[ProtoMember(4, IsRequired = true, Name=@"Experience", DataFormat = DataFormat.TwosComplement)]
      public int Experience
			{
				get { return _Experience;}
				set { _Experience = value;}
			}
      private IExtension extensionObject;

		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// PartIndex and FsnId are required varints under keys 0x08 and 0x10, and IsHide is a
		/// required bool.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"FashionMsg")]
		public class FashionMsg : IExtensible
		{
		  private int _PartIndex;
			[ProtoMember(1, IsRequired = true, Name=@"PartIndex", DataFormat = DataFormat.TwosComplement)]
      public int PartIndex
			{
				get { return _PartIndex;}
				set { _PartIndex = value;}
			}
			private int _FsnId;
			[ProtoMember(2, IsRequired = true, Name=@"FsnId", DataFormat = DataFormat.TwosComplement)]
      public int FsnId
			{
				get { return _FsnId;}
				set { _FsnId = value;}
			}
			/// <summary>
			/// Because IsHide is required, a part that is not hidden still sends 18 00, with key
			/// 0x18 being (3&lt;&lt;3)|0.
			/// </summary>
			private bool _IsHide;
			[ProtoMember(3, IsRequired = true, Name=@"IsHide", DataFormat = DataFormat.Default)]
      public bool IsHide
			{
				get { return _IsHide;}
				set { _IsHide = value;}
			}
      private IExtension extensionObject;

		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// Its only member is the unpacked GemId list under key 0x08. An instance with no ids has
		/// an empty body, but the outer Gems list still writes it as 52 00, so the empty group
		/// keeps its place.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"GemInfo")]
		public class GemInfo : IExtensible
		{
		  private readonly System.Collections.Generic.List<int> _GemId = new System.Collections.Generic.List<int>();
    [ProtoMember(1, Name=@"GemId", DataFormat = DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> GemId
    {
      get { return _GemId; }
    }
  
      private IExtension extensionObject;

		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	}

	// 任务通关
	[System.Serializable, ProtoContract(Name=@"Msg_RC_MissionCompleted")]
	public class Msg_RC_MissionCompleted : IExtensible
	{
	  /// <summary>
	  /// Has one required int under tag 1, the same layout as Msg_RC_ChangeScene. The two are
	  /// identical on the wire, so only the code that dispatches them can tell them apart.
	  /// </summary>
	  private int _main_scene_id;
		[ProtoMember(1, IsRequired = true, Name=@"main_scene_id", DataFormat = DataFormat.TwosComplement)]
    public int main_scene_id
		{
			get { return _main_scene_id;}
			set { _main_scene_id = value;}
		}
    private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// 修改地图
  [System.Serializable, ProtoBuf.ProtoContract(Name = @"Msg_RC_ChangeScene")]
  public class Msg_RC_ChangeScene : IExtensible
	{
	  /// <summary>
	  /// ProtoBuf.ProtoContract here is the same attribute as the unqualified ProtoContract used
	  /// elsewhere, and it has the same effect.
	  /// </summary>
	  private int _main_scene_id;
		[ProtoMember(1, IsRequired = true, Name=@"main_scene_id", DataFormat = DataFormat.TwosComplement)]
    public int main_scene_id
		{
			get { return _main_scene_id;}
			set { _main_scene_id = value;}
		}
    private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

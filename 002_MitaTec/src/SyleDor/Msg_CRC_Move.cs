/*
 * Protobuf-net data contracts for combat and movement messages. The messages carry role and NPC
 * ids, positions, facing, skills, creation and removal of NPCs, and property updates. Each class
 * is a plain holder of fields behind properties, with no logic. The ProtoMember number on each
 * property fixes how it is laid out in the binary protobuf stream. Serialization and
 * deserialization happen in protobuf-net, outside these classes, and the classes only supply the
 * mapping. Every class implements IExtensible, so fields it does not know about are kept and
 * written back rather than dropped.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace SyleDor
{
	/// <summary>
	/// Carries a role id and a packed position. Both fields are optional, so a message with both
	/// values zero serializes to an empty payload apart from any stored extension data.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_CRC_MoveStop")]
	public class Msg_CRC_MoveStop : IExtensible
	{
		public Msg_CRC_MoveStop()
		{;}
		     
		private int _role_id = default(int);
		/// <summary>
		/// DefaultValue together with IsRequired = false lets protobuf-net skip the field when it
		/// equals 0. A reader that sees no field 1 keeps the initializer's 0, so "absent" and
		/// "zero" cannot be told apart. TwosComplement means a plain varint: role_id 5 is written
		/// as tag byte 0x08 then 0x05, but a negative id such as -1 takes ten bytes.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private ulong _position = default(ulong);
				/// <summary>
				/// As a ulong varint, small values are short, but a value using the high bits grows
				/// to as many as ten bytes. The code here does not define how a position is packed
				/// into the 64 bits.
				/// </summary>
				[DefaultValue(default(ulong))]
		[ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = DataFormat.TwosComplement)]
		public ulong position
		{
			get { return _position; }
			set { _position = value; }
		}
		/// <summary>
		/// Holds protobuf fields whose numbers this contract does not declare. Protobuf-net stores
		/// them here on read so they are emitted again on write, which keeps newer senders' data
		/// intact through this type.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Delegates to protobuf-net's Extensible helper, which fills the ref field only when
		/// createIfMissing is true. Otherwise it returns whatever is stored, which can be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Reports an obstacle at integer x and z coordinates. Unlike role_id, both coordinates are
	/// required.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_CRC_MoveMeetObstacle")]
	public class Msg_CRC_MoveMeetObstacle : IExtensible
	{
		public Msg_CRC_MoveMeetObstacle()
		{;}
		     
		private int _role_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private int _cur_pos_x = default(int);
				/// <summary>
				/// IsRequired = true with no DefaultValue means the field is always written, even
				/// when it is 0. A position of (0, 0) is therefore still sent explicitly.
				/// </summary>
				[ProtoMember(2, IsRequired = true, Name=@"cur_pos_x", DataFormat = DataFormat.TwosComplement)]
		public int cur_pos_x
		{
			get { return _cur_pos_x; }
			set { _cur_pos_x = value; }
		}
		private int _cur_pos_z = default(int);
				[ProtoMember(3, IsRequired = true, Name=@"cur_pos_z", DataFormat = DataFormat.TwosComplement)]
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
	/// Sets a role's facing as an integer. The facing is always sent, while the role id may be left
	/// out when it is 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_CRC_Face")]
	public class Msg_CRC_Face : IExtensible
	{
		public Msg_CRC_Face()
		{;}
		     
		private int _role_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private int _face_direction = default(int);
				/// <summary>
				/// Facing is an int here, while the creation and enter messages further down use a
				/// float facing. Code that converts between them must pick the scale itself.
				/// </summary>
				[ProtoMember(2, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.TwosComplement)]
		public int face_direction
		{
			get { return _face_direction; }
			set { _face_direction = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Skill cast for a role, carrying the skill index, the packed standing position, the current
	/// facing and the wanted facing. Only role_id may be left out on the wire.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_CRC_Skill")]
	public class Msg_CRC_Skill : IExtensible
	{
		public Msg_CRC_Skill()
		{;}
		     
		private int _role_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private int _skill_index_id = default(int);
				[ProtoMember(2, IsRequired = true, Name=@"skill_index_id", DataFormat = DataFormat.TwosComplement)]
		public int skill_index_id
		{
			get { return _skill_index_id; }
			set { _skill_index_id = value; }
		}
		private ulong _stand_pos = default(ulong);
				/// <summary>
				/// Uses the same ulong varint encoding as position in Msg_CRC_MoveStop. Because it
				/// is required, 0 is written rather than omitted.
				/// </summary>
				[ProtoMember(3, IsRequired = true, Name=@"stand_pos", DataFormat = DataFormat.TwosComplement)]
		public ulong stand_pos
		{
			get { return _stand_pos; }
			set { _stand_pos = value; }
		}
		private int _face_direction = default(int);
				[ProtoMember(4, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.TwosComplement)]
		public int face_direction
		{
			get { return _face_direction; }
			set { _face_direction = value; }
		}
		private int _want_face_dir = default(int);
				/// <summary>
				/// Required and separate from face_direction, so a receiver always gets both the
				/// current and the target facing, even when they are equal.
				/// </summary>
				[ProtoMember(5, IsRequired = true, Name=@"want_face_dir", DataFormat = DataFormat.TwosComplement)]
		public int want_face_dir
		{
			get { return _want_face_dir; }
			set { _want_face_dir = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Stops a skill. It identifies the role and the skill index, with the same numbering as fields
	/// 1 and 2 of Msg_CRC_Skill.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_CRC_StopSkill")]
	public class Msg_CRC_StopSkill : IExtensible
	{
		public Msg_CRC_StopSkill()
		{;}
		     
		private int _role_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private int _skill_index_id = default(int);
				[ProtoMember(2, IsRequired = true, Name=@"skill_index_id", DataFormat = DataFormat.TwosComplement)]
		public int skill_index_id
		{
			get { return _skill_index_id; }
			set { _skill_index_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Describes a newly created NPC. Fields 1 to 5 are required and always written. Fields 6 to 10
	/// are optional and left off the wire whenever they hold 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_CreateNpc")]
	public class Msg_RC_CreateNpc : IExtensible
	{
		public Msg_RC_CreateNpc()
		{;}
		    
		/// <summary>
		/// There is no initializer, but an int field starts at 0 anyway, so the behaviour matches
		/// the other fields. Only the DefaultValue attribute, which is absent here, would change
		/// serialization.
		/// </summary>
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private int _unit_id;
			[ProtoMember(2, IsRequired = true, Name=@"unit_id", DataFormat = DataFormat.TwosComplement)]
		public int unit_id
		{
			get { return _unit_id; }
			set { _unit_id = value; }
		}
		/// <summary>
		/// DataFormat.Default on a class-typed member serializes it as a nested length-delimited
		/// protobuf message. The field is null until assigned, because the constructor does not
		/// create a Position.
		/// </summary>
		private Position _cur_pos;
			[ProtoMember(3, IsRequired = true, Name=@"cur_pos", DataFormat = DataFormat.Default)]
		public Position cur_pos
		{
			get { return _cur_pos; }
			set { _cur_pos = value; }
		}
		private float _face_direction;
			/// <summary>
			/// FixedSize writes the float as four little-endian bytes, after the tag byte 0x25
			/// (field 4 shifted left by 3, OR wire type 5). The field costs five bytes whatever its
			/// value.
			/// </summary>
			[ProtoMember(4, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.FixedSize)]
		public float face_direction
		{
			get { return _face_direction; }
			set { _face_direction = value; }
		}
		private int _link_id;
			[ProtoMember(5, IsRequired = true, Name=@"link_id", DataFormat = DataFormat.TwosComplement)]
		public int link_id
		{
			get { return _link_id; }
			set { _link_id = value; }
		}
		/// <summary>
		/// Camp, owner and attribute ids share the optional pattern, so a 0 for any of them is
		/// indistinguishable from "not sent" on the receiving side.
		/// </summary>
		private int _camp_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"camp_id", DataFormat = DataFormat.TwosComplement)]
		public int camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}
		private int _owner_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"owner_id", DataFormat = DataFormat.TwosComplement)]
		public int owner_id
		{
			get { return _owner_id; }
			set { _owner_id = value; }
		}
		private int _add_attr_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"add_attr_id", DataFormat = DataFormat.TwosComplement)]
		public int add_attr_id
		{
			get { return _add_attr_id; }
			set { _add_attr_id = value; }
		}
		private int _level = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(9, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Like level above, hp_rate is carried only by this NPC message and not by
		/// Msg_RC_CreatePartner. The code does not define its unit or range.
		/// </summary>
		private int _hp_rate = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(10, IsRequired = false, Name=@"hp_rate", DataFormat = DataFormat.TwosComplement)]
		public int hp_rate
		{
			get { return _hp_rate; }
			set { _hp_rate = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Uses field numbers 1 to 8 with the same names, types and formats as Msg_RC_CreateNpc. Bytes
	/// written for this message therefore also parse as a Msg_RC_CreateNpc with level and hp_rate
	/// left at 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_CreatePartner")]
	public class Msg_RC_CreatePartner : IExtensible
	{
		public Msg_RC_CreatePartner()
		{;}
		    
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private int _unit_id;
			[ProtoMember(2, IsRequired = true, Name=@"unit_id", DataFormat = DataFormat.TwosComplement)]
		public int unit_id
		{
			get { return _unit_id; }
			set { _unit_id = value; }
		}
		private Position _cur_pos;
			[ProtoMember(3, IsRequired = true, Name=@"cur_pos", DataFormat = DataFormat.Default)]
		public Position cur_pos
		{
			get { return _cur_pos; }
			set { _cur_pos = value; }
		}
		private float _face_direction;
			[ProtoMember(4, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.FixedSize)]
		public float face_direction
		{
			get { return _face_direction; }
			set { _face_direction = value; }
		}
		private int _link_id;
			[ProtoMember(5, IsRequired = true, Name=@"link_id", DataFormat = DataFormat.TwosComplement)]
		public int link_id
		{
			get { return _link_id; }
			set { _link_id = value; }
		}
		private int _camp_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"camp_id", DataFormat = DataFormat.TwosComplement)]
		public int camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}
		private int _owner_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"owner_id", DataFormat = DataFormat.TwosComplement)]
		public int owner_id
		{
			get { return _owner_id; }
			set { _owner_id = value; }
		}
		private int _add_attr_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"add_attr_id", DataFormat = DataFormat.TwosComplement)]
		public int add_attr_id
		{
			get { return _add_attr_id; }
			set { _add_attr_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Removes an NPC. Both fields are required, so the effect flag is sent even when false.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_DestroyNpc")]
	public class Msg_RC_DestroyNpc : IExtensible
	{
		public Msg_RC_DestroyNpc()
		{;}
		    
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private bool _need_play_effect;
			/// <summary>
			/// A bool is encoded as a one-byte varint, 0 or 1, under tag 0x10.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name=@"need_play_effect", DataFormat = DataFormat.Default)]
		public bool need_play_effect
		{
			get { return _need_play_effect; }
			set { _need_play_effect = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Places an NPC with float x and z and a float facing. Each value is a fixed four-byte field,
	/// and all of them are required.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_NpcEnter")]
	public class Msg_RC_NpcEnter : IExtensible
	{
		public Msg_RC_NpcEnter()
		{;}
		    
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private float _cur_pos_x;
			/// <summary>
			/// These coordinates are floats, while Msg_RC_NpcMove sends cur_pos_x and cur_pos_z as
			/// ints under other field numbers. The two messages cannot share position-handling code
			/// without conversion.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name=@"cur_pos_x", DataFormat = DataFormat.FixedSize)]
		public float cur_pos_x
		{
			get { return _cur_pos_x; }
			set { _cur_pos_x = value; }
		}
		private float _cur_pos_z;
			[ProtoMember(3, IsRequired = true, Name=@"cur_pos_z", DataFormat = DataFormat.FixedSize)]
		public float cur_pos_z
		{
			get { return _cur_pos_z; }
			set { _cur_pos_z = value; }
		}
		private float _face_direction;
			[ProtoMember(4, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.FixedSize)]
		public float face_direction
		{
			get { return _face_direction; }
			set { _face_direction = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Only npc_id is required. Mode, direction, velocity and coordinates are omitted whenever they
	/// are 0, so a stationary update at the origin shrinks to just the id.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_NpcMove")]
	public class Msg_RC_NpcMove : IExtensible
	{
		public Msg_RC_NpcMove()
		{;}
		    
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private int _move_mode = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"move_mode", DataFormat = DataFormat.TwosComplement)]
		public int move_mode
		{
			get { return _move_mode; }
			set { _move_mode = value; }
		}
		private int _move_direction = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"move_direction", DataFormat = DataFormat.TwosComplement)]
		public int move_direction
		{
			get { return _move_direction; }
			set { _move_direction = value; }
		}
		private int _velocity = default(int);
		/// <summary>
		/// Velocity is a varint int. A negative value would cost ten bytes, as with every
		/// TwosComplement int in this file.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"velocity", DataFormat = DataFormat.TwosComplement)]
		public int velocity
		{
			get { return _velocity; }
			set { _velocity = value; }
		}
		private int _cur_pos_x = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"cur_pos_x", DataFormat = DataFormat.TwosComplement)]
		public int cur_pos_x
		{
			get { return _cur_pos_x; }
			set { _cur_pos_x = value; }
		}
		private int _cur_pos_z = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"cur_pos_z", DataFormat = DataFormat.TwosComplement)]
		public int cur_pos_z
		{
			get { return _cur_pos_z; }
			set { _cur_pos_z = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"Msg_RC_NpcFace")]
	public class Msg_RC_NpcFace : IExtensible
	{
		public Msg_RC_NpcFace()
		{;}
		     
		/// <summary>
		/// Unlike the other NPC messages, npc_id is optional here, so an NPC with id 0 is sent with
		/// the field absent. The facing that follows is required.
		/// </summary>
		private int _npc_id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private int _face_direction;
			[ProtoMember(2, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.TwosComplement)]
		public int face_direction
		{
			get { return _face_direction; }
			set { _face_direction = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The NPC counterpart of Msg_CRC_Skill keeps fields 1 to 4 with matching types. It has no
	/// wanted-facing field, and all four fields are required.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_NpcSkill")]
	public class Msg_RC_NpcSkill : IExtensible
	{
		public Msg_RC_NpcSkill()
		{;}
		    
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private int _skill_index_id;
			[ProtoMember(2, IsRequired = true, Name=@"skill_index_id", DataFormat = DataFormat.TwosComplement)]
		public int skill_index_id
		{
			get { return _skill_index_id; }
			set { _skill_index_id = value; }
		}
		private ulong _stand_pos;
			/// <summary>
			/// Required, so a stand position of 0 is still written as tag 0x18 followed by a single
			/// 0x00 byte.
			/// </summary>
			[ProtoMember(3, IsRequired = true, Name=@"stand_pos", DataFormat = DataFormat.TwosComplement)]
		public ulong stand_pos
		{
			get { return _stand_pos; }
			set { _stand_pos = value; }
		}
		private int _face_direction;
			[ProtoMember(4, IsRequired = true, Name=@"face_direction", DataFormat = DataFormat.TwosComplement)]
		public int face_direction
		{
			get { return _face_direction; }
			set { _face_direction = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds only the NPC id. No skill index is carried, unlike Msg_CRC_StopSkill.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_CRC_NpcStopSkill")]
	public class Msg_CRC_NpcStopSkill : IExtensible
	{
		public Msg_CRC_NpcStopSkill()
		{;}
		    
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has the same single required field as Msg_RC_NpcDisappear and Msg_CRC_NpcStopSkill. Because
	/// protobuf does not encode the message type, identical npc_id values give identical bytes, and
	/// the receiver must learn which message arrived from outside the payload.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_NpcDead")]
	public class Msg_RC_NpcDead : IExtensible
	{
		public Msg_RC_NpcDead()
		{;}
		    
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Shares its layout with Msg_RC_NpcDead. Only the contract name and the type chosen for
	/// deserialization distinguish the two.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_NpcDisappear")]
	public class Msg_RC_NpcDisappear : IExtensible
	{
		public Msg_RC_NpcDisappear()
		{;}
		    
		private int _npc_id;
			[ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pushes a role's current values. All four fields are required, so an hp of 0 is still sent
	/// explicitly and cannot be mistaken for a value that was not sent.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Msg_RC_SyncProperty")]
	public class Msg_RC_SyncProperty : IExtensible
	{
		public Msg_RC_SyncProperty()
		{;}
		    
		private int _role_id;
			[ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private int _hp;
			[ProtoMember(2, IsRequired = true, Name=@"hp", DataFormat = DataFormat.TwosComplement)]
		public int hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		/// <summary>
		/// np and state are plain ints. The code here gives them no unit, range or set of allowed
		/// values.
		/// </summary>
		private int _np;
			[ProtoMember(3, IsRequired = true, Name=@"np", DataFormat = DataFormat.TwosComplement)]
		public int np
		{
			get { return _np; }
			set { _np = value; }
		}
		private int _state;
			[ProtoMember(4, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

/*
 * A protobuf-net message with five required members at tags 1 to 5: skill_or_impact_index_id,
 * is_skill, obj_id, face_dir and target_pos. Its first three tags match the start message, but tag
 * 4 here is face_dir where the start message has cur_pos, so the two types share a tag layout only
 * up to tag 3.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CR_GfxControlMoveStop")]
	public class Msg_CR_GfxControlMoveStop : global::ProtoBuf.IExtensible
	{
		public Msg_CR_GfxControlMoveStop() {}
		
		private int _skill_or_impact_index_id;
		private bool _is_skill;
		private int _obj_id;
		/// <summary>
		/// face_dir goes as a varint; a negative value takes ten bytes because it is sign-extended
		/// to 64 bits.
		/// </summary>
		private int _face_dir;
		private ulong _target_pos;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="skill_or_impact_index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skill_or_impact_index_id
		{
			get { return _skill_or_impact_index_id; }
			set { _skill_or_impact_index_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="is_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_skill
		{
			get { return _is_skill; }
			set { _is_skill = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int obj_id
		{
			get { return _obj_id; }
			set { _obj_id = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="face_dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int face_dir
		{
			get { return _face_dir; }
			set { _face_dir = value; }
		}
		/// <summary>
		/// An unsigned 64-bit varint, one to ten bytes long depending on the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong target_pos
		{
			get { return _target_pos; }
			set { _target_pos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

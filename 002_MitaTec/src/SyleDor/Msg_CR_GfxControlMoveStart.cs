/*
 * A protobuf-net message with four required members at tags 1 to 4: skill_or_impact_index_id, the
 * bool is_skill, obj_id and the 64-bit cur_pos. The class keeps no logic of its own; the ProtoBuf
 * runtime fills and reads the properties, and any unknown tags it meets go to the extension store
 * and are written back out.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CR_GfxControlMoveStart")]
	public class Msg_CR_GfxControlMoveStart : global::ProtoBuf.IExtensible
	{
		public Msg_CR_GfxControlMoveStart() {}
		
		private int _skill_or_impact_index_id;
		private bool _is_skill;
		private int _obj_id;
		private ulong _cur_pos;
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
		/// <summary>
		/// The position is an unsigned 64-bit varint, so it takes one byte for small values and up
		/// to ten when its top bits are set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="cur_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong cur_pos
		{
			get { return _cur_pos; }
			set { _cur_pos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

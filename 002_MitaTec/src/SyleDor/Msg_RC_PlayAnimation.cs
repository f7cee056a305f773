/*
 * A protobuf-net message with four required members at tags 1 to 4: obj_id, anim_type and
 * anim_time as integers and is_queued as a bool. The class holds values only; the ProtoBuf runtime
 * reads and writes them and keeps unknown tags in the extension store.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_PlayAnimation")]
	public class Msg_RC_PlayAnimation : global::ProtoBuf.IExtensible
	{
		public Msg_RC_PlayAnimation() {}
		
		private int _obj_id;
		private int _anim_type;
		private int _anim_time;
		private bool _is_queued;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int obj_id
		{
			get { return _obj_id; }
			set { _obj_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="anim_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int anim_type
		{
			get { return _anim_type; }
			set { _anim_type = value; }
		}
		/// <summary>
		/// anim_time is a varint, so 100 takes one byte and 300 two; a negative value would take
		/// ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="anim_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int anim_time
		{
			get { return _anim_time; }
			set { _anim_time = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="is_queued", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_queued
		{
			get { return _is_queued; }
			set { _is_queued = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

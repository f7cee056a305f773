/*
 * A protobuf-net message with four required integers at tags 1 to 4: role_id, x, z and face_dir.
 * The coordinates are int, so they travel as varints rather than as the fixed four-byte floats the
 * camera messages use.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_AdjustPosition")]
	public class Msg_RC_AdjustPosition : global::ProtoBuf.IExtensible
	{
		public Msg_RC_AdjustPosition() {}
		
		private int _role_id;
		/// <summary>
		/// Each coordinate is required, so a value of 0 is still written, and a value such as -5
		/// takes ten bytes as a sign-extended varint.
		/// </summary>
		private int _x;
		private int _z;
		private int _face_dir;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int z
		{
			get { return _z; }
			set { _z = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="face_dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int face_dir
		{
			get { return _face_dir; }
			set { _face_dir = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

/*
 * A protobuf-net message with a required float, yaw, at tag 1 and a required integer, smooth_lag,
 * at tag 2.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_CameraYaw")]
	public class Msg_RC_CameraYaw : global::ProtoBuf.IExtensible
	{
		public Msg_RC_CameraYaw() {}
		
		private float _yaw;
		private int _smooth_lag;
		/// <summary>
		/// The float keeps its full 32-bit precision on the wire as four fixed bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="yaw", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float yaw
		{
			get { return _yaw; }
			set { _yaw = value; }
		}
		/// <summary>
		/// smooth_lag is a plain varint, so a negative value such as -1 takes ten bytes on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="smooth_lag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int smooth_lag
		{
			get { return _smooth_lag; }
			set { _smooth_lag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

/*
 * A protobuf-net message with a required float, height, at tag 1 and a required integer,
 * smooth_lag, at tag 2; it has the same layout as the distance and yaw camera messages.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_CameraHeight")]
	public class Msg_RC_CameraHeight : global::ProtoBuf.IExtensible
	{
		public Msg_RC_CameraHeight() {}
		
		private float _height;
		private int _smooth_lag;
		/// <summary>
		/// Written as a four-byte float; a value of 0 is still sent because the member is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float height
		{
			get { return _height; }
			set { _height = value; }
		}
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

/*
 * A protobuf-net message with a required float, distance, at tag 1 and a required integer,
 * smooth_lag, at tag 2.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_CameraDistance")]
	public class Msg_RC_CameraDistance : global::ProtoBuf.IExtensible
	{
		public Msg_RC_CameraDistance() {}
		
		private float _distance;
		private int _smooth_lag;
		/// <summary>
		/// FixedSize writes the float as four raw bytes whatever its value, so 0.0 and 1000.5 cost
		/// the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float distance
		{
			get { return _distance; }
			set { _distance = value; }
		}
		/// <summary>
		/// smooth_lag is a varint: values from 0 to 127 take one byte.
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

/*
 * A protobuf-net message with three required floats, x, y and z, at tags 1 to 3 and a required
 * bool, is_immediately, at tag 4. Each float is written as four fixed bytes after a one-byte key,
 * so the three coordinates take 15 bytes and the bool another 2.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_CameraLookat")]
	public class Msg_RC_CameraLookat : global::ProtoBuf.IExtensible
	{
		public Msg_RC_CameraLookat() {}
		
		private float _x;
		private float _y;
		private float _z;
		private bool _is_immediately;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float z
		{
			get { return _z; }
			set { _z = value; }
		}
		/// <summary>
		/// A bool goes as a varint of 0 or 1 and, being required, is written even when false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="is_immediately", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_immediately
		{
			get { return _is_immediately; }
			set { _is_immediately = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

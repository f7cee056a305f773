/*
 * A protobuf-net message with the same ulong m_User field as Msg_CL_RequestUserPosition at field
 * 1, plus three required fixed-size floats. The floats mirror those of Msg_CL_UpdatePosition but
 * are shifted to fields 2 to 4.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_LC_RequestUserPositionResult")]
	public partial class Msg_LC_RequestUserPositionResult : ProtoBuf.IExtensible
	{
		//成员属性
		//User:成员名称 m_User
		//X:成员名称 m_X
		//Z:成员名称 m_Z
		//FaceDir:成员名称 m_FaceDir
		private ulong _m_User;
		/// <summary>
		/// A ulong varint. For example, a value of 1000 is written as key byte 8 followed by the
		/// two bytes E8 07.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_User", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_User
		{
			get { return _m_User; }
			set { _m_User = value; }
		}
		/// <summary>
		/// The float tags here are one higher than in Msg_CL_UpdatePosition, so the float block of
		/// one message does not decode as the other without remapping.
		/// </summary>
		private float _m_X;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_X
		{
			get { return _m_X; }
			set { _m_X = value; }
		}
		private float _m_Z;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_Z
		{
			get { return _m_Z; }
			set { _m_Z = value; }
		}
		private float _m_FaceDir;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_FaceDir", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_FaceDir
		{
			get { return _m_FaceDir; }
			set { _m_FaceDir = value; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}

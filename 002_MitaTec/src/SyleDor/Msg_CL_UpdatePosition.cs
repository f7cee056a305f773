/*
 * A protobuf-net message of three required floats, m_X, m_Z and m_FaceDir, at fields 1 to 3, each
 * written as a fixed four-byte value. Without extension data a message is fifteen bytes: three
 * one-byte keys plus twelve bytes of data.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_CL_UpdatePosition")]
	public partial class Msg_CL_UpdatePosition : ProtoBuf.IExtensible
	{
		//成员属性
		//X:成员名称 m_X
		//Z:成员名称 m_Z
		//FaceDir:成员名称 m_FaceDir
		private float _m_X;
		/// <summary>
		/// FixedSize writes the raw IEEE bits of the float, so NaN and infinity pass through
		/// unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_X
		{
			get { return _m_X; }
			set { _m_X = value; }
		}
		private float _m_Z;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_Z
		{
			get { return _m_Z; }
			set { _m_Z = value; }
		}
		/// <summary>
		/// Encoded the same way as m_X and m_Z, so this field's cost is five bytes whatever its
		/// value.
		/// </summary>
		private float _m_FaceDir;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_FaceDir", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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

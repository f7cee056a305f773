/*
 * A protobuf-net message of two required varint ints, m_SceneId at field 1 and m_SweepTime at
 * field 2, both written even when zero.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_CL_SweepStage")]
	public partial class Msg_CL_SweepStage : ProtoBuf.IExtensible
	{
		//成员属性
		//SceneId:成员名称 m_SceneId
		//SweepTime:成员名称 m_SweepTime
		private int _m_SceneId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SceneId
		{
			get { return _m_SceneId; }
			set { _m_SceneId = value; }
		}
		private int _m_SweepTime;
		/// <summary>
		/// Decoding depends on this tag number, so changing it would break reading bytes written
		/// with the current numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_SweepTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SweepTime
		{
			get { return _m_SweepTime; }
			set { _m_SweepTime = value; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}

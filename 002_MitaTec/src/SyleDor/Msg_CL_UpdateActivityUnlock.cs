/*
 * A protobuf-net message with one required int, m_SceneId, at varint field 1. Its wire layout
 * matches Msg_CL_ChangeScene, so the bytes alone do not tell the two apart.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_CL_UpdateActivityUnlock")]
	public partial class Msg_CL_UpdateActivityUnlock : ProtoBuf.IExtensible
	{
		//成员属性
		//SceneId:成员名称 m_SceneId
		private int _m_SceneId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SceneId
		{
			get { return _m_SceneId; }
			set { _m_SceneId = value; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}

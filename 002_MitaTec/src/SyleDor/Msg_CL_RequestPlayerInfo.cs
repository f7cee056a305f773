/*
 * A protobuf-net message with the same layout as Msg_CL_RequestPlayerDetail: one required string,
 * m_Nick, at field 1. The bytes of either type decode as the other.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_CL_RequestPlayerInfo")]
	public partial class Msg_CL_RequestPlayerInfo : ProtoBuf.IExtensible
	{
		//成员属性
		//Nick:成员名称 m_Nick
		private string _m_Nick;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nick
		{
			get { return _m_Nick; }
			set { _m_Nick = value; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}

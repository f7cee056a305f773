/*
 * A protobuf-net message carrying one required ulong, m_User, as varint field 1. For example, 300
 * takes two data bytes and the largest ulong takes ten.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_CL_RequestUserPosition")]
	public partial class Msg_CL_RequestUserPosition : ProtoBuf.IExtensible
	{
		//成员属性
		//User:成员名称 m_User
		private ulong _m_User;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_User", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_User
		{
			get { return _m_User; }
			set { _m_User = value; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}

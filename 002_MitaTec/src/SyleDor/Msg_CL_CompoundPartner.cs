/*
 * A protobuf-net message with one required int, m_PartnerId, at field 1, encoded as a varint. A
 * negative id therefore takes ten bytes on the wire, while ids from 0 to 127 take one.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_CL_CompoundPartner")]
	public partial class Msg_CL_CompoundPartner : ProtoBuf.IExtensible
	{
		//成员属性
		//PartnerId:成员名称 m_PartnerId
		private int _m_PartnerId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PartnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PartnerId
		{
			get { return _m_PartnerId; }
			set { _m_PartnerId = value; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}

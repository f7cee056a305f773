/*
 * A protobuf-net message carrying a required int m_ResultCode at field 1 and a required int
 * m_PartnerId at field 2. Both are varints and both are written even when zero.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_LC_CompoundPartnerResult")]
	public partial class Msg_LC_CompoundPartnerResult : ProtoBuf.IExtensible
	{
		//成员属性
		//ResultCode:成员名称 m_ResultCode
		//PartnerId:成员名称 m_PartnerId
		private int _m_ResultCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ResultCode
		{
			get { return _m_ResultCode; }
			set { _m_ResultCode = value; }
		}
		/// <summary>
		/// m_PartnerId uses tag 1 in Msg_CL_CompoundPartner but tag 2 here, so the two messages are
		/// not interchangeable on the wire.
		/// </summary>
		private int _m_PartnerId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_PartnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

/*
 * Wraps one required unsigned 64-bit id at tag 1 as a protobuf-net message.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmQueryUserByGuid")]
	public class Msg_CL_GmQueryUserByGuid : global::ProtoBuf.IExtensible
	{
		public Msg_CL_GmQueryUserByGuid() {}
		
		/// <summary>
		/// Written as an unsigned varint whose size grows with the value, from one byte for 0 to
		/// ten bytes for values of 2^63 and above.
		/// </summary>
		private ulong _m_QueryGuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_QueryGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_QueryGuid
		{
			get { return _m_QueryGuid; }
			set { _m_QueryGuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

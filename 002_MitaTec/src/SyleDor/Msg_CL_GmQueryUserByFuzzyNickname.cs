/*
 * Wraps a single required nickname string at tag 1 as a protobuf-net message. Its layout is
 * identical to Msg_CL_GmQueryUserByNickname, so the encoded bytes of one decode as the other, and
 * the message type must be known before decoding.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmQueryUserByFuzzyNickname")]
	public class Msg_CL_GmQueryUserByFuzzyNickname : global::ProtoBuf.IExtensible
	{
		public Msg_CL_GmQueryUserByFuzzyNickname() {}
		
		private string _m_QueryNickname;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_QueryNickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_QueryNickname
		{
			get { return _m_QueryNickname; }
			set { _m_QueryNickname = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

/*
 * Wraps one required nickname string at tag 1 as a protobuf-net message, with the same field
 * layout as Msg_CL_GmQueryUserByFuzzyNickname.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmQueryUserByNickname")]
	public class Msg_CL_GmQueryUserByNickname : global::ProtoBuf.IExtensible
	{
		public Msg_CL_GmQueryUserByNickname() {}
		
		private string _m_QueryNickname;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_QueryNickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_QueryNickname
		{
			get { return _m_QueryNickname; }
			set { _m_QueryNickname = value; }
		}
		/// <summary>
		/// Holds fields with tags other than 1 so they are not lost when the message is written
		/// again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

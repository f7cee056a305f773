/*
 * Returns a result code, echoes the searched nickname, and carries a list of GmUserInfo entries as
 * repeated tag 3 of a protobuf-net message.
 */
namespace SyleDor {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmQueryUserByFuzzyNickname")]
	public class Msg_LC_GmQueryUserByFuzzyNickname : global::ProtoBuf.IExtensible
	{
		public Msg_LC_GmQueryUserByFuzzyNickname() {}
		
		private GmResultEnum _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Required, so the nickname string is written even when it is empty.
		/// </summary>
		private string _m_QueryNickname;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_QueryNickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_QueryNickname
		{
			get { return _m_QueryNickname; }
			set { _m_QueryNickname = value; }
		}
		/// <summary>
		/// Created with the object and never null. An empty list adds no bytes for tag 3, so a
		/// reply with no entries decodes as an empty list rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GmUserInfo> _m_Infos = new global::System.Collections.Generic.List<GmUserInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"m_Infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GmUserInfo> m_Infos
		{
			get { return _m_Infos; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

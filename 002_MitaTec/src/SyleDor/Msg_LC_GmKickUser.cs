/*
 * Reports a required result code and nickname, plus an optional 64-bit id and account string, as a
 * protobuf-net message.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmKickUser")]
	public class Msg_LC_GmKickUser : global::ProtoBuf.IExtensible
	{
		public Msg_LC_GmKickUser() {}
		
		private GmResultEnum _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private string _m_Nickname;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}
		/// <summary>
		/// Optional with a default of 0. Tag 3 is not written when the value is 0, and a reader
		/// that finds no tag 3 keeps the initializer's 0, so a 0 and an absent field cannot be told
		/// apart.
		/// </summary>
		private long _m_KickedGuid = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_KickedGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long m_KickedGuid
		{
			get { return _m_KickedGuid; }
			set { _m_KickedGuid = value; }
		}
		/// <summary>
		/// Follows the same default rule as tag 3. An empty string is not written, and an absent
		/// tag 4 reads back as empty rather than null.
		/// </summary>
		private string _m_KickedAccountId = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_KickedAccountId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_KickedAccountId
		{
			get { return _m_KickedAccountId; }
			set { _m_KickedAccountId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

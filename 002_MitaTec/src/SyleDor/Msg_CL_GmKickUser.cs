/*
 * Carries a nickname and a duration in minutes as a protobuf-net message. Both fields are
 * required, so both are always written.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmKickUser")]
	public class Msg_CL_GmKickUser : global::ProtoBuf.IExtensible
	{
		public Msg_CL_GmKickUser() {}
		
		private string _m_Nickname;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}
		/// <summary>
		/// Sent as a varint, so a negative value costs ten bytes on the wire. Nothing in this class
		/// limits its range.
		/// </summary>
		private int _m_LockMinutes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_LockMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LockMinutes
		{
			get { return _m_LockMinutes; }
			set { _m_LockMinutes = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

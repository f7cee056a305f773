/*
 * Returns a result code, echoes the server id and account string at tags 2 and 3, and carries an
 * optional account state and a repeated list of GmUserInfo entries, all as one protobuf-net
 * message.
 */
namespace SyleDor {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmQueryAccount")]
	public class Msg_LC_GmQueryAccount : global::ProtoBuf.IExtensible
	{
		public Msg_LC_GmQueryAccount() {}
		
		private GmResultEnum _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private int _m_LogicServerId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LogicServerId
		{
			get { return _m_LogicServerId; }
			set { _m_LogicServerId = value; }
		}
		private string _m_QueryAccount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_QueryAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_QueryAccount
		{
			get { return _m_QueryAccount; }
			set { _m_QueryAccount = value; }
		}
		/// <summary>
		/// Defaults to GmStateEnum.Online. When the value is Online, tag 4 is not written, and a
		/// reader with no tag 4 keeps Online from this initializer. A sender that sets Online and
		/// one that leaves the field untouched therefore produce the same bytes, and the receiver
		/// sees Online either way.
		/// </summary>
		private GmStateEnum _m_AccountState = GmStateEnum.Online;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_AccountState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(GmStateEnum.Online)]
		public GmStateEnum m_AccountState
		{
			get { return _m_AccountState; }
			set { _m_AccountState = value; }
		}
		/// <summary>
		/// Never null and filled with Add. Each GmUserInfo is written as its own length-prefixed
		/// tag 5 entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GmUserInfo> _m_Infos = new global::System.Collections.Generic.List<GmUserInfo>();
		[global::ProtoBuf.ProtoMember(5, Name=@"m_Infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GmUserInfo> m_Infos
		{
			get { return _m_Infos; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

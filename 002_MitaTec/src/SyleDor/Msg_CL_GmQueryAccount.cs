/*
 * Pairs a server id with an account string as a two-field protobuf-net message.
 * Msg_LC_GmQueryAccount declares the same two values at tags 2 and 3 rather than 1 and 2.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmQueryAccount")]
	public class Msg_CL_GmQueryAccount : global::ProtoBuf.IExtensible
	{
		public Msg_CL_GmQueryAccount() {}
		
		private int _m_LogicServerId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LogicServerId
		{
			get { return _m_LogicServerId; }
			set { _m_LogicServerId = value; }
		}
		private string _m_QueryAccount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_QueryAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_QueryAccount
		{
			get { return _m_QueryAccount; }
			set { _m_QueryAccount = value; }
		}
		/// <summary>
		/// Unrecognised tags in incoming bytes are held here and written back when the message is
		/// serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

/*
 * Holds a protobuf message with the same two required fields and tags as Msg_CL_GmLockUser: an int
 * m_LogicServerId at 1 and a string m_AccountId at 2.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmUnlockUser")]
    public class Msg_CL_GmUnlockUser : global::ProtoBuf.IExtensible
    {
        private int _m_LogicServerId;
		private string _m_AccountId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmUnlockUser() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LogicServerId
		{
			get { return _m_LogicServerId; }
			set { _m_LogicServerId = value; }
		}
		/// <summary>
		/// Written as a length-prefixed UTF-8 string, so an account id of 12 ASCII characters takes
		/// 14 bytes once its key and length are added.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_AccountId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_AccountId
		{
			get { return _m_AccountId; }
			set { _m_AccountId = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

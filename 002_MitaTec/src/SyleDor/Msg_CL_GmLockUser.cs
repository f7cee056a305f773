/*
 * Holds a protobuf message with a required int m_LogicServerId at tag 1 and a required string
 * m_AccountId at tag 2, the same layout that Msg_CL_GmUnlockUser uses.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmLockUser")]
    public class Msg_CL_GmLockUser : global::ProtoBuf.IExtensible
    {
        private int _m_LogicServerId;
		private string _m_AccountId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmLockUser() { }
        

		/// <summary>
		/// Tag numbers, not the order of fields in the class, fix the wire layout, so changing 1 or
		/// 2 breaks data that was already encoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LogicServerId
		{
			get { return _m_LogicServerId; }
			set { _m_LogicServerId = value; }
		}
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

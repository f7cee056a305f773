/*
 * Holds a protobuf message whose fields and tags match Msg_LC_GmLockUser: a GmResultEnum m_Result
 * at 1, an int m_LogicServerId at 2 and a string m_AccountId at 3.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmUnlockUser")]
    public class Msg_LC_GmUnlockUser : global::ProtoBuf.IExtensible
    {
        private GmResultEnum _m_Result;
		private int _m_LogicServerId;
		private string _m_AccountId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_LC_GmUnlockUser() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Encoded as a varint, so a server id of 200 needs two bytes after the key byte 0x10,
		/// while any id below 128 needs one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LogicServerId
		{
			get { return _m_LogicServerId; }
			set { _m_LogicServerId = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_AccountId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_AccountId
		{
			get { return _m_AccountId; }
			set { _m_AccountId = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

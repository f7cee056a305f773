/*
 * Holds a protobuf message with a GmResultEnum m_Result at tag 1, followed by the same int
 * m_LogicServerId and string m_AccountId as Msg_CL_GmLockUser, moved to tags 2 and 3.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmLockUser")]
    public class Msg_LC_GmLockUser : global::ProtoBuf.IExtensible
    {
        private GmResultEnum _m_Result;
		/// <summary>
		/// This field is tag 2 here but tag 1 in Msg_CL_GmLockUser, so bytes encoded as one of the
		/// two types do not decode correctly as the other.
		/// </summary>
		private int _m_LogicServerId;
		private string _m_AccountId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_LC_GmLockUser() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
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

/*
 * Holds a protobuf message with a required GmResultEnum m_Result at tag 1 and two required
 * strings, m_UserGuid and m_OrderId, at tags 2 and 3.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmRestorePayment")]
    public class Msg_LC_GmRestorePayment : global::ProtoBuf.IExtensible
    {
        private GmResultEnum _m_Result;
		/// <summary>
		/// m_UserGuid and m_OrderId carry the same tags, 2 and 3, as in Msg_CL_GmRestorePayment,
		/// but tag 1 here holds a result enum, not a string.
		/// </summary>
		private string _m_UserGuid;
		private string _m_OrderId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_LC_GmRestorePayment() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_UserGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_UserGuid
		{
			get { return _m_UserGuid; }
			set { _m_UserGuid = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_OrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_OrderId
		{
			get { return _m_OrderId; }
			set { _m_OrderId = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

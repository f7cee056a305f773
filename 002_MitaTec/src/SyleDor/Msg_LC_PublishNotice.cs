/*
 * Holds a protobuf message with one required GmResultEnum, m_Result, at tag 1, and keeps unknown
 * fields for round trips.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_PublishNotice")]
    public class Msg_LC_PublishNotice : global::ProtoBuf.IExtensible
    {
        private GmResultEnum _m_Result;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_LC_PublishNotice() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Passing true for createIfMissing allocates the extension store on first use, while false
		/// leaves extensionObject as it is.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

/*
 * Holds a protobuf message with one required int, m_Result, at tag 1, plus a store for unknown
 * fields.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmAddExp")]
    public class Msg_LC_GmAddExp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Typed as a plain int, unlike m_Result in Msg_LC_GmForbidChat and the others that use
        /// GmResultEnum, so any int value passes through.
        /// </summary>
        private int _m_Result;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_LC_GmAddExp() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

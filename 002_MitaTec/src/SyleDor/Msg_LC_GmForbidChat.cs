/*
 * Holds a protobuf message with a required GmResultEnum m_Result at tag 1 and a required string
 * m_Nickname at tag 2.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmForbidChat")]
    public class Msg_LC_GmForbidChat : global::ProtoBuf.IExtensible
    {
        private GmResultEnum _m_Result;
		private string _m_Nickname;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_LC_GmForbidChat() { }
        

		/// <summary>
		/// TwosComplement on an enum writes its underlying integer as a varint, so renumbering
		/// GmResultEnum members changes what data that was already encoded decodes to.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

/*
 * Holds a protobuf message with a single required string, m_Content, at tag 1, written
 * length-prefixed.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmCode")]
    public class Msg_LC_GmCode : global::ProtoBuf.IExtensible
    {
        private string _m_Content;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_LC_GmCode() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Content
		{
			get { return _m_Content; }
			set { _m_Content = value; }
		}
		/// <summary>
		/// Extension data lives only on this instance, so copying the properties to another object
		/// drops any unknown fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

/*
 * Holds a protobuf message of two required strings, m_Nick at tag 1 and m_Content at tag 2, each
 * written length-prefixed, with unknown fields kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmCode")]
    public class Msg_CL_GmCode : global::ProtoBuf.IExtensible
    {
        private string _m_Nick;
		private string _m_Content;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmCode() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nick
		{
			get { return _m_Nick; }
			set { _m_Nick = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Content
		{
			get { return _m_Content; }
			set { _m_Content = value; }
		}
		/// <summary>
		/// The store for unknown fields is created lazily, only when createIfMissing is true; with
		/// false and nothing stored, null comes back.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

/*
 * Holds a protobuf message that pairs a required string m_Nickname at tag 1 with a required bool
 * m_IsForbid at tag 2, plus a store for unrecognized fields.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmForbidChat")]
    public class Msg_CL_GmForbidChat : global::ProtoBuf.IExtensible
    {
        private string _m_Nickname;
		private bool _m_IsForbid;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmForbidChat() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}
		/// <summary>
		/// The bool goes out as a one-byte varint, 0 or 1, and IsRequired makes the serializer
		/// write it even when it is false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_IsForbid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool m_IsForbid
		{
			get { return _m_IsForbid; }
			set { _m_IsForbid = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

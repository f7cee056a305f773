/*
 * Holds a protobuf message carrying a required string m_Content at tag 1 and a required int
 * m_LogicServerId at tag 2, with unknown fields kept for round trips.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmHomeNotice")]
    public class Msg_CL_GmHomeNotice : global::ProtoBuf.IExtensible
    {
        private string _m_Content;
		private int _m_LogicServerId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmHomeNotice() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Content
		{
			get { return _m_Content; }
			set { _m_Content = value; }
		}
		/// <summary>
		/// Written as a plain varint even when it is zero, because IsRequired forces the serializer
		/// to output default values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LogicServerId
		{
			get { return _m_LogicServerId; }
			set { _m_LogicServerId = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

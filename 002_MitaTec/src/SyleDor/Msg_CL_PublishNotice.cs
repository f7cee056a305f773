/*
 * Holds a protobuf message with a required string m_Content at tag 1 and two required ints,
 * m_RollNum and m_LogicServerId, at tags 2 and 3.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_PublishNotice")]
    public class Msg_CL_PublishNotice : global::ProtoBuf.IExtensible
    {
        private string _m_Content;
		private int _m_RollNum;
		private int _m_LogicServerId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_PublishNotice() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Content
		{
			get { return _m_Content; }
			set { _m_Content = value; }
		}
		/// <summary>
		/// Written as a plain varint, so an m_RollNum of 3 goes out as the key byte 0x10 followed
		/// by 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RollNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RollNum
		{
			get { return _m_RollNum; }
			set { _m_RollNum = value; }
		}
		/// <summary>
		/// Uses key byte 0x18 for tag 3, and because the field is required, a zero is still
		/// written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LogicServerId
		{
			get { return _m_LogicServerId; }
			set { _m_LogicServerId = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

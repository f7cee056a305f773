/*
 * Holds a protobuf message with a required int m_OperationType at tag 1, a repeated string list
 * m_Params at tag 2 and a required int m_LogicServerId at tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmGeneralOperation")]
    public class Msg_CL_GmGeneralOperation : global::ProtoBuf.IExtensible
    {
        private int _m_OperationType;
		/// <summary>
		/// The list is created once and never replaced, so merging a second message into the same
		/// object appends to it rather than replacing it.
		/// </summary>
		private readonly List<string> _m_Params = new List<string>();
		private int _m_LogicServerId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmGeneralOperation() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_OperationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_OperationType
		{
			get { return _m_OperationType; }
			set { _m_OperationType = value; }
		}
		/// <summary>
		/// Not marked required: an empty list writes no bytes, and each string is written as its
		/// own tag-2 entry, so three params give three entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"m_Params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> m_Params
		{
			get { return _m_Params; }
		}
  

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

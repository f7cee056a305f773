/*
 * Holds a protobuf message with two required fields, a string m_Nick at tag 1 and an int m_Exp at
 * tag 2. Fields that this type does not know are kept in extensionObject, so they survive a read
 * and rewrite.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmAddExp")]
    public class Msg_CL_GmAddExp : global::ProtoBuf.IExtensible
    {
        private string _m_Nick;
		private int _m_Exp;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmAddExp() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nick
		{
			get { return _m_Nick; }
			set { _m_Nick = value; }
		}
		/// <summary>
		/// TwosComplement writes m_Exp as a plain varint, so a negative value such as -5 takes ten
		/// bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Exp
		{
			get { return _m_Exp; }
			set { _m_Exp = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

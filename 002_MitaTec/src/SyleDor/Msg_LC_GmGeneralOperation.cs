/*
 * Holds a protobuf message with a required GmResultEnum m_Result, a required int m_OperationType
 * and a repeated string list m_Params, tagged 1 to 3. The list reference never changes, and
 * deserialization fills that list in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmGeneralOperation")]
    public class Msg_LC_GmGeneralOperation : global::ProtoBuf.IExtensible
    {
        private GmResultEnum _m_Result;
		private int _m_OperationType;
		private readonly List<string> _m_Params = new List<string>();
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_LC_GmGeneralOperation() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_OperationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_OperationType
		{
			get { return _m_OperationType; }
			set { _m_OperationType = value; }
		}
		/// <summary>
		/// Each string becomes its own tag-3 entry and an empty list writes nothing; because the
		/// property has only a getter, the deserializer adds to the list the field initializer
		/// created.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"m_Params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> m_Params
		{
			get { return _m_Params; }
		}
  
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

/*
 * Defines a protobuf-net message of two required integers, m_Bit as field 1 and m_Num as field 2.
 * Each is sent as a varint even when it is 0, and an extension slot preserves unknown fields.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_SetNewbieFlag")]
		public class Msg_CL_SetNewbieFlag : global::ProtoBuf.IExtensible
		{
		  private int _m_Bit;
		  private int _m_Num;

		  public Msg_CL_SetNewbieFlag()
          {
          }

		
			/// <summary>
			/// Both values use TwosComplement, so any negative number takes ten bytes on the wire.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Bit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_Bit
			{
				get { return _m_Bit; }
				set { _m_Bit = value; }
			}
			
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_Num
			{
				get { return _m_Num; }
				set { _m_Num = value; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}

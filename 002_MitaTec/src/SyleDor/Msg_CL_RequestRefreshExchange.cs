/*
 * Defines a two-field protobuf-net message: the integer m_ExchangeShopConfigId as field 1 and the
 * boolean m_IsInitiative as field 2. Both are marked required, so each is written even when it is
 * 0 or false, and an extension slot keeps unknown fields.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_RequestRefreshExchange")]
		public class Msg_CL_RequestRefreshExchange : global::ProtoBuf.IExtensible
		{
		  private int _m_ExchangeShopConfigId;
		  private bool _m_IsInitiative;

		  public Msg_CL_RequestRefreshExchange()
          {
          }

		
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ExchangeShopConfigId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_ExchangeShopConfigId
			{
				get { return _m_ExchangeShopConfigId; }
				set { _m_ExchangeShopConfigId = value; }
			}
			
			/// <summary>
			/// A bool is encoded as a one-byte varint, 0 or 1, after the one-byte tag 0x10, so this
			/// field always adds two bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_IsInitiative", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool m_IsInitiative
			{
				get { return _m_IsInitiative; }
				set { _m_IsInitiative = value; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}

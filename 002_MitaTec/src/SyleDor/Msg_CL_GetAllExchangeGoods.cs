/*
 * Defines a protobuf-net message that holds a single integer, m_ExchangeShopConfigId, as field 1.
 * The explicit IExtensible member keeps any unknown fields read from the wire so a later
 * re-serialization writes them again.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GetAllExchangeGoods")]
		public class Msg_CL_GetAllExchangeGoods : global::ProtoBuf.IExtensible
		{
		  private int _m_ExchangeShopConfigId;

		  public Msg_CL_GetAllExchangeGoods()
          {
          }

		
			/// <summary>
			/// IsRequired makes protobuf-net write this field even when it is 0. TwosComplement is
			/// the plain varint form, so a negative id costs ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ExchangeShopConfigId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_ExchangeShopConfigId
			{
				get { return _m_ExchangeShopConfigId; }
				set { _m_ExchangeShopConfigId = value; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}

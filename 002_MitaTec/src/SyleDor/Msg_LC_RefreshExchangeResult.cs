/*
 * Defines a protobuf-net message of seven required fields, six integers and one boolean, numbered
 * 1 to 7 and each written even at its default. It repeats the m_ExchangeShopConfigId and
 * m_IsInitiative members of Msg_CL_RequestRefreshExchange, but as fields 3 and 4 rather than 1 and
 * 2.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_RefreshExchangeResult")]
		public class Msg_LC_RefreshExchangeResult : global::ProtoBuf.IExtensible
		{
		  private int _m_RequestRefreshResult;
		  private int _m_RefreshNum;
		  private int _m_ExchangeShopConfigId;
		  private bool _m_IsInitiative;
		  private int _m_RefreshCost;
		  private int _m_Gold;
		  private int _m_GoldCash;

		  public Msg_LC_RefreshExchangeResult()
          {
          }

		
			/// <summary>
			/// The int32 result code travels as a varint. A value of 0 takes one byte after the
			/// tag, while a negative code takes ten.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RequestRefreshResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_RequestRefreshResult
			{
				get { return _m_RequestRefreshResult; }
				set { _m_RequestRefreshResult = value; }
			}
			
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RefreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_RefreshNum
			{
				get { return _m_RefreshNum; }
				set { _m_RefreshNum = value; }
			}
			
			/// <summary>
			/// The field numbers differ from those in Msg_CL_RequestRefreshExchange, so copying
			/// these two values between the messages must go by property, not by raw field number.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_ExchangeShopConfigId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_ExchangeShopConfigId
			{
				get { return _m_ExchangeShopConfigId; }
				set { _m_ExchangeShopConfigId = value; }
			}
			
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_IsInitiative", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool m_IsInitiative
			{
				get { return _m_IsInitiative; }
				set { _m_IsInitiative = value; }
			}
			
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_RefreshCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_RefreshCost
			{
				get { return _m_RefreshCost; }
				set { _m_RefreshCost = value; }
			}
			
			/// <summary>
			/// m_Gold and m_GoldCash are plain int32 values, so an amount above 2,147,483,647
			/// cannot be carried.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_Gold
			{
				get { return _m_Gold; }
				set { _m_Gold = value; }
			}
			
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_GoldCash
			{
				get { return _m_GoldCash; }
				set { _m_GoldCash = value; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}

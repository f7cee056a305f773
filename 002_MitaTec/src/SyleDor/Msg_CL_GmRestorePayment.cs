/*
 * Holds a protobuf message of seven required fields, tagged 1 to 7 in declaration order: five
 * strings, an int count and a float price. Every field is written even when it holds a default
 * value, and unknown fields are kept in extensionObject so they survive a read and rewrite.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmRestorePayment")]
    public class Msg_CL_GmRestorePayment : global::ProtoBuf.IExtensible
    {
        private string _m_Nickname;
		private string _m_UserGuid;
		private string _m_OrderId;
		private string _m_GoodsRegisterId;
		private int _m_GoodsNum;
		/// <summary>
		/// A float holds about seven significant digits, so a price of 1234567.89 is stored as
		/// 1234567.875.
		/// </summary>
		private float _m_GoodsPrice;
		private string _m_ChannelId;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmRestorePayment() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_UserGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_UserGuid
		{
			get { return _m_UserGuid; }
			set { _m_UserGuid = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_OrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_OrderId
		{
			get { return _m_OrderId; }
			set { _m_OrderId = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_GoodsRegisterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_GoodsRegisterId
		{
			get { return _m_GoodsRegisterId; }
			set { _m_GoodsRegisterId = value; }
		}
		/// <summary>
		/// TwosComplement writes the count as a varint: 1 takes one byte, 300 takes two, and any
		/// negative count takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_GoodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_GoodsNum
		{
			get { return _m_GoodsNum; }
			set { _m_GoodsNum = value; }
		}
		/// <summary>
		/// FixedSize keeps the float in its four-byte wire form whatever its value, and because the
		/// field is required, a zero price still takes those four bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_GoodsPrice", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_GoodsPrice
		{
			get { return _m_GoodsPrice; }
			set { _m_GoodsPrice = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_ChannelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_ChannelId
		{
			get { return _m_ChannelId; }
			set { _m_ChannelId = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

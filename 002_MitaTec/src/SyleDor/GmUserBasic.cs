/*
 * Groups six ints and two strings describing one user into a protobuf-net message, which
 * GmUserInfo carries as its optional tag 6. Every field is required and therefore always written,
 * including ints that are zero.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GmUserBasic")]
	public class GmUserBasic : global::ProtoBuf.IExtensible
	{
		public GmUserBasic() {}
		
		private int _m_HeroId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_HeroId
		{
			get { return _m_HeroId; }
			set { _m_HeroId = value; }
		}
		private int _m_Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Level
		{
			get { return _m_Level; }
			set { _m_Level = value; }
		}
		private int _m_Vip;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Vip
		{
			get { return _m_Vip; }
			set { _m_Vip = value; }
		}
		private int _m_Money;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Money
		{
			get { return _m_Money; }
			set { _m_Money = value; }
		}
		private int _m_Gold;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Gold
		{
			get { return _m_Gold; }
			set { _m_Gold = value; }
		}
		/// <summary>
		/// The two time fields are plain strings, so no date format is checked or parsed here.
		/// Whatever text the sender set is what the receiver gets.
		/// </summary>
		private string _m_CreateTime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_CreateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_CreateTime
		{
			get { return _m_CreateTime; }
			set { _m_CreateTime = value; }
		}
		private string _m_LastLogoutTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_LastLogoutTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_LastLogoutTime
		{
			get { return _m_LastLogoutTime; }
			set { _m_LastLogoutTime = value; }
		}
		/// <summary>
		/// Tag 8 is declared after the two string fields. On the wire, fields are matched by tag,
		/// so declaration order does not affect decoding.
		/// </summary>
		private int _m_GoldCash;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_GoldCash
		{
			get { return _m_GoldCash; }
			set { _m_GoldCash = value; }
		}
		/// <summary>
		/// Keeps any fields with undeclared tags so they are written out again when the message is
		/// serialized.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

/*
 * Describes one user as a protobuf-net message. It has five required scalar fields (an unsigned
 * 64-bit id, an account string, a server id, a nickname and a state), two optional nested messages
 * (GmUserBasic and GmUserAttribute), and three repeated lists of item and talent entries.
 * Msg_LC_GmQueryUser holds one of these, and the account and fuzzy-nickname replies hold lists of
 * them, so changing a tag here changes all three replies.
 */
namespace SyleDor {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GmUserInfo")]
	public class GmUserInfo : global::ProtoBuf.IExtensible
	{
		public GmUserInfo() {}
		
		private ulong _m_Guid;
		/// <summary>
		/// The ulong is written as an unsigned varint, so ids of 2^63 and above still round-trip,
		/// taking ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_Guid
		{
			get { return _m_Guid; }
			set { _m_Guid = value; }
		}
		private string _m_AccountId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_AccountId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_AccountId
		{
			get { return _m_AccountId; }
			set { _m_AccountId = value; }
		}
		private int _m_LogicServerId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_LogicServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LogicServerId
		{
			get { return _m_LogicServerId; }
			set { _m_LogicServerId = value; }
		}
		private string _m_Nickname;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}
		private GmStateEnum _m_UserState;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_UserState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmStateEnum m_UserState
		{
			get { return _m_UserState; }
			set { _m_UserState = value; }
		}
		/// <summary>
		/// Null by default and optional, so protobuf-net omits tag 6 when it is null, and a reader
		/// that finds no tag 6 leaves it null. Callers must null-check it before reading its
		/// fields, and the same holds for m_UserAttribute at tag 7.
		/// </summary>
		private GmUserBasic _m_UserBasic = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_UserBasic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GmUserBasic m_UserBasic
		{
			get { return _m_UserBasic; }
			set { _m_UserBasic = value; }
		}
		private GmUserAttribute _m_UserAttribute = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_UserAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GmUserAttribute m_UserAttribute
		{
			get { return _m_UserAttribute; }
			set { _m_UserAttribute = value; }
		}
		/// <summary>
		/// Like the two lists after it, this list is created with the object and has no setter, so
		/// it is never null. Fill it with Add; an empty list writes no tag 8 entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemDataMsg> _m_UserEquips = new global::System.Collections.Generic.List<ItemDataMsg>();
		[global::ProtoBuf.ProtoMember(8, Name=@"m_UserEquips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemDataMsg> m_UserEquips
		{
			get { return _m_UserEquips; }
		}
		private readonly global::System.Collections.Generic.List<ItemDataMsg> _m_UserBagItems = new global::System.Collections.Generic.List<ItemDataMsg>();
		[global::ProtoBuf.ProtoMember(9, Name=@"m_UserBagItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemDataMsg> m_UserBagItems
		{
			get { return _m_UserBagItems; }
		}
		private readonly global::System.Collections.Generic.List<TalentDataMsg> _m_UserTalentCards = new global::System.Collections.Generic.List<TalentDataMsg>();
		[global::ProtoBuf.ProtoMember(10, Name=@"m_UserTalentCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TalentDataMsg> m_UserTalentCards
		{
			get { return _m_UserTalentCards; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

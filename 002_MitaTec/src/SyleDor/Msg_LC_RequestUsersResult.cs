/*
 * A protobuf-net message whose only field is a repeated list of nested UserInfo records at field
 * 1, each written as its own length-delimited entry. The constructor builds the list and the
 * property has no setter, so deserialization appends into it and callers fill it with Add.
 * UserInfo mixes required fields, which are always written, with optional ints marked DefaultValue
 * 0, which are left out when zero and read back as zero when absent. The outer message and each
 * UserInfo keep unrecognized fields in separate extension slots.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_LC_RequestUsersResult")]
	public partial class Msg_LC_RequestUsersResult : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Creating the list here means m_Users is never null, even after decoding bytes that
		/// contain no users.
		/// </summary>
		public Msg_LC_RequestUsersResult()
		{
			
			this._m_Users = new List<UserInfo>();
		}
		//成员属性
		//Users:成员名称 m_Users
		private readonly List<UserInfo> _m_Users;
		/// <summary>
		/// Each element is a separate field-1 entry. An empty list writes nothing, and decoding a
		/// message with no entries leaves the list empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"m_Users", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<UserInfo> m_Users
		{
			get { return _m_Users; }
		}
		/// <summary>
		/// Holds only unknown top-level fields; each UserInfo keeps its own.
		/// </summary>
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        [global::System.Serializable, ProtoBuf.ProtoContract(Name =@"UserInfo")]
        public partial class UserInfo : ProtoBuf.IExtensible
        {
            //成员属性
            //Guid:成员名称 m_Guid
            //HeroId:成员名称 m_HeroId
            //Nick:成员名称 m_Nick
            //X:成员名称 m_X
            //Z:成员名称 m_Z
            //FaceDir:成员名称 m_FaceDir
            //XSoulItemId:成员名称 m_XSoulItemId
            //XSoulLevel:成员名称 m_XSoulLevel
            //XSoulExp:成员名称 m_XSoulExp
            //XSoulShowLevel:成员名称 m_XSoulShowLevel
            //WingItemId:成员名称 m_WingItemId
            //WingLevel:成员名称 m_WingLevel
            //DressedFashionClothId:成员名称 m_DressedFashionClothId
            //DressedFashionWingId:成员名称 m_DressedFashionWingId
            //DressedFashionWeaponId:成员名称 m_DressedFashionWeaponId
            //TitleId:成员名称 m_TitleId
            //VipMedalId:成员名称 m_VipMedalId
            //RefineId:成员名称 m_RefineId
            private ulong _m_Guid;
            /// <summary>
            /// A record with every number zero and an empty m_Nick encodes to 34 bytes: 2 each for
            /// m_Guid, m_HeroId, m_Nick, m_XSoulItemId and m_WingItemId; 15 for the three floats;
            /// and 3 each for tags 16 to 18. The list adds a key byte and a length byte, giving 36
            /// bytes per user.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong m_Guid
            {
                get { return _m_Guid; }
                set { _m_Guid = value; }
            }
            private int _m_HeroId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_HeroId
            {
                get { return _m_HeroId; }
                set { _m_HeroId = value; }
            }
            private string _m_Nick;
            /// <summary>
            /// A required string at tag 3, so even an empty value is written, as a key byte and a
            /// zero length byte.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string m_Nick
            {
                get { return _m_Nick; }
                set { _m_Nick = value; }
            }
            private float _m_X;
            /// <summary>
            /// m_X, m_Z and m_FaceDir at tags 4 to 6 use the fixed four-byte float encoding.
            /// Together they cost 15 bytes whatever their values.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float m_X
            {
                get { return _m_X; }
                set { _m_X = value; }
            }
            private float _m_Z;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float m_Z
            {
                get { return _m_Z; }
                set { _m_Z = value; }
            }
            private float _m_FaceDir;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_FaceDir", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float m_FaceDir
            {
                get { return _m_FaceDir; }
                set { _m_FaceDir = value; }
            }
            private int _m_XSoulItemId;
            /// <summary>
            /// m_XSoulItemId is required, but the three fields after it are optional.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_XSoulItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_XSoulItemId
            {
                get { return _m_XSoulItemId; }
                set { _m_XSoulItemId = value; }
            }
            private int _m_XSoulLevel;
            /// <summary>
            /// Optional with DefaultValue 0: a zero is not written, and an absent field reads back
            /// as 0. The receiver cannot tell an unset value from an explicit zero.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_XSoulLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_XSoulLevel
            {
                get { return _m_XSoulLevel; }
                set { _m_XSoulLevel = value; }
            }
            private int _m_XSoulExp;
            /// <summary>
            /// Follows the same optional rule as m_XSoulLevel.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"m_XSoulExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_XSoulExp
            {
                get { return _m_XSoulExp; }
                set { _m_XSoulExp = value; }
            }
            private int _m_XSoulShowLevel;
            /// <summary>
            /// The last of the optional run at tags 8 to 10; a zero here adds no bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"m_XSoulShowLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_XSoulShowLevel
            {
                get { return _m_XSoulShowLevel; }
                set { _m_XSoulShowLevel = value; }
            }
            private int _m_WingItemId;
            /// <summary>
            /// Required again, so m_WingItemId is written even when zero, while m_WingLevel below
            /// is dropped at zero.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"m_WingItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_WingItemId
            {
                get { return _m_WingItemId; }
                set { _m_WingItemId = value; }
            }
            private int _m_WingLevel;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"m_WingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_WingLevel
            {
                get { return _m_WingLevel; }
                set { _m_WingLevel = value; }
            }
            private int _m_DressedFashionClothId;
            /// <summary>
            /// The three m_DressedFashion ids at tags 13 to 15 are optional like m_WingLevel, so a
            /// zero slot adds no bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"m_DressedFashionClothId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_DressedFashionClothId
            {
                get { return _m_DressedFashionClothId; }
                set { _m_DressedFashionClothId = value; }
            }
            private int _m_DressedFashionWingId;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"m_DressedFashionWingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_DressedFashionWingId
            {
                get { return _m_DressedFashionWingId; }
                set { _m_DressedFashionWingId = value; }
            }
            private int _m_DressedFashionWeaponId;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"m_DressedFashionWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_DressedFashionWeaponId
            {
                get { return _m_DressedFashionWeaponId; }
                set { _m_DressedFashionWeaponId = value; }
            }
            private int _m_TitleId;
            /// <summary>
            /// Tags 1 to 15 fit in a one-byte key. m_TitleId, m_VipMedalId and m_RefineId at tags
            /// 16 to 18 need two, because 16 shifted left by 3 is 128, which no longer fits in
            /// seven bits.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"m_TitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_TitleId
            {
                get { return _m_TitleId; }
                set { _m_TitleId = value; }
            }
            private int _m_VipMedalId;
            /// <summary>
            /// Required at tag 17. Msg_LC_SyncPlayerInfo declares a field with the same name at tag
            /// 5, so the same value sits under different tags in the two messages.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"m_VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_VipMedalId
            {
                get { return _m_VipMedalId; }
                set { _m_VipMedalId = value; }
            }
            private int _m_RefineId;
            /// <summary>
            /// The highest tag in use; tags 1 to 18 are all taken, so any added field needs a
            /// number that does not clash with them.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"m_RefineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_RefineId
            {
                get { return _m_RefineId; }
                set { _m_RefineId = value; }
            }
            /// <summary>
            /// An extension slot for this record alone, so unknown fields inside one user entry
            /// stay with that entry.
            /// </summary>
            private ProtoBuf.IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
        }

	}

}

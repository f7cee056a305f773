/*
 * Lists users as a protobuf-net message: one repeated field of nested UserInfo entries. Each entry
 * carries an id, a hero, a nick, X/Z placement and facing, plus a set of equipment and display
 * ids. In UserInfo, fields 1, 2, 4 to 7, 11 and 16 to 18 are required and always written. The nick
 * and the other int fields are optional with declared defaults, so protobuf-net leaves them out
 * when they equal "" or 0. The outer message and each entry keep undeclared fields in separate
 * extension objects.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestUsersResult")]
    public partial class Msg_LC_RequestUsersResult : global::ProtoBuf.IExtensible
    {
     
		/// <summary>
		/// Readonly and set here, so m_Users is never null and needs no setter. protobuf-net adds
		/// each decoded UserInfo to this same list, so reading into a reused instance appends to
		/// the users already there. An empty list emits no bytes for field 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<UserInfo> _Users = new global::System.Collections.Generic.List<UserInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Users", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<UserInfo> m_Users
        {
			get { return _Users; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserInfo")]
        public partial class UserInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Each UserInfo is written as a length-delimited sub-message under the outer field 1,
            /// with its own field numbers 1 to 18. Guid is a ulong varint, so values with the top
            /// bit set take ten bytes.
            /// </summary>
            private ulong _Guid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong m_Guid
            {
                get { return _Guid; }
                set { _Guid = value; }
            }

            private int _HeroId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_HeroId
            {
                get { return _HeroId; }
                set { _HeroId = value; }
            }

            /// <summary>
            /// A null set here is stored as is but read as "" by the getter. Since "" is the
            /// default, protobuf-net skips the field for both, and a decoded entry yields "" either
            /// way.
            /// </summary>
            private string _Nick;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string m_Nick
            {
                get { return _Nick ?? ""; }
                set { _Nick = value; }
            }

            /// <summary>
            /// X, Z and FaceDir are fixed four-byte floats with the same layout as the single-user
            /// position message, but here they sit at field numbers 4 to 6 instead of 2 to 4.
            /// </summary>
            private float _X;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float m_X
            {
                get { return _X; }
                set { _X = value; }
            }

            private float _Z;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float m_Z
            {
                get { return _Z; }
                set { _Z = value; }
            }

            private float _FaceDir;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"FaceDir", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float m_FaceDir
            {
                get { return _FaceDir; }
                set { _FaceDir = value; }
            }

            /// <summary>
            /// Required, unlike the level, exp and show-level values after it, so the item id is
            /// always on the wire even when 0, while its related counters may be omitted.
            /// </summary>
            private int _XSoulItemId;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"XSoulItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_XSoulItemId
            {
                get { return _XSoulItemId; }
                set { _XSoulItemId = value; }
            }

            /// <summary>
            /// Optional with default 0, so a zero level is not written, and an entry decoded
            /// without field 8 reads back as 0; zero and absent cannot be told apart. The same
            /// holds for fields 9, 10 and 12 to 15.
            /// </summary>
            private int _XSoulLevel;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"XSoulLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_XSoulLevel
            {
                get { return _XSoulLevel; }
                set { _XSoulLevel = value; }
            }

            private int _XSoulExp;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"XSoulExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_XSoulExp
            {
                get { return _XSoulExp; }
                set { _XSoulExp = value; }
            }
            private int _XSoulShowLevel;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"XSoulShowLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_XSoulShowLevel
            {
                get { return _XSoulShowLevel; }
                set { _XSoulShowLevel = value; }
            }

            /// <summary>
            /// Required like XSoulItemId, while WingLevel after it is optional. A WingItemId of 0
            /// still costs a tag byte and a one-byte varint.
            /// </summary>
            private int _WingItemId;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"WingItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_WingItemId
            {
                get { return _WingItemId; }
                set { _WingItemId = value; }
            }

            private int _WingLevel;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"WingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_WingLevel
            {
                get { return _WingLevel; }
                set { _WingLevel = value; }
            }

            private int _DressedFashionClothId;
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"DressedFashionClothId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_DressedFashionClothId
            {
                get { return _DressedFashionClothId; }
                set { _DressedFashionClothId = value; }
            }

            private int _DressedFashionWingId;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"DressedFashionWingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_DressedFashionWingId
            {
                get { return _DressedFashionWingId; }
                set { _DressedFashionWingId = value; }
            }

            private int _DressedFashionWeaponId;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"DressedFashionWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_DressedFashionWeaponId
            {
                get { return _DressedFashionWeaponId; }
                set { _DressedFashionWeaponId = value; }
            }

            /// <summary>
            /// Fields 16 to 18 are required again, so every entry carries them even when zero, and
            /// a negative id here takes ten bytes as a varint.
            /// </summary>
            private int _TitleId;
            [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"TitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_TitleId
            {
                get { return _TitleId; }
                set { _TitleId = value; }
            }

            private int _VipMedalId;
            [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_VipMedalId
            {
                get { return _VipMedalId; }
                set { _VipMedalId = value; }
            }

            private int _RefineId;
            [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"RefineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_RefineId
            {
                get { return _RefineId; }
                set { _RefineId = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

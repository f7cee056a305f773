/*
 * Defines protobuf-net message contracts that are serialized to and from the protocol buffers wire
 * format, one class per message plus two nested record types. Each class keeps private backing
 * fields and exposes them through properties whose ProtoMember tag numbers fix the wire layout, so
 * peers must agree on those numbers, not on the C# names. Required members are always written.
 * Optional members with a DefaultValue are skipped when they hold that value. Repeated members are
 * getter-only lists created in the constructor and filled in place. Every class also keeps an
 * extension object so that unknown fields read from the wire can be written back out.
 */
namespace SyleDor
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Carries a group's creator, a count and two lists of member records. Field 1 is a required
    /// varint and fields 3 and 4 are repeated nested messages. The payload carries no type name, so
    /// the receiver must already know to decode these bytes as this class.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_SyncGroupUsers")]
    public class Msg_LC_SyncGroupUsers : IExtensible
    {
        private ulong _m_Creator;
        /// <summary>
        /// Held separately from the lists. Nothing in this class keeps it equal to m_Members.Count
        /// or m_Confirms.Count, so whoever fills the message sets it.
        /// </summary>
        private int _m_Count;
        /// <summary>
        /// Both lists are readonly and created in the constructor, so the property never returns
        /// null. Deserialization and callers add to these same instances rather than replacing
        /// them.
        /// </summary>
        private readonly List<UserInfoForGroup> _m_Members;
        private readonly List<UserInfoForGroup> _m_Confirms;
        private IExtension extensionObject;

        /// <summary>
        /// The lists are allocated here because their properties have no setter. Without this, the
        /// getter would return null and there would be nothing to add decoded items to.
        /// </summary>
        public Msg_LC_SyncGroupUsers()
        {
            this._m_Members = new List<UserInfoForGroup>();
            this._m_Confirms = new List<UserInfoForGroup>();
        }

        /// <summary>
        /// Required, so it is written even when 0. TwosComplement means a plain varint, not zigzag.
        /// For example, a creator of 300 is written as key byte 0x08 (field 1, varint) followed by
        /// 0xAC 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_Creator", DataFormat=DataFormat.TwosComplement)]
        public ulong m_Creator
        {
            get
            {
                return this._m_Creator;
            }
            set
            {
                this._m_Creator = value;
            }
        }

        /// <summary>
        /// Also a plain varint. A negative count would be sign-extended to 64 bits and take 10
        /// bytes on the wire, while 5 takes a single byte after the key 0x10.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="m_Count", DataFormat=DataFormat.TwosComplement)]
        public int m_Count
        {
            get
            {
                return this._m_Count;
            }
            set
            {
                this._m_Count = value;
            }
        }

        /// <summary>
        /// Repeated with no IsRequired. An empty list writes nothing, and each element is written
        /// as its own length-delimited entry under key 0x1A, with the element's encoded size first.
        /// </summary>
        [ProtoMember(3, Name="m_Members", DataFormat=DataFormat.Default)]
        public List<UserInfoForGroup> m_Members
        {
            get
            {
                return this._m_Members;
            }
        }

        /// <summary>
        /// Same encoding as m_Members but under tag 4, so each element is keyed 0x22. On decode,
        /// entries for tags 3 and 4 go into their respective lists in the order they appear.
        /// </summary>
        [ProtoMember(4, Name="m_Confirms", DataFormat=DataFormat.Default)]
        public List<UserInfoForGroup> m_Confirms
        {
            get
            {
                return this._m_Confirms;
            }
        }

        /// <summary>
        /// Implemented explicitly, so it is reached only through IExtensible. The library helper
        /// creates the buffer in extensionObject only when createIfMissing is true. Fields whose
        /// tags this class does not know are kept there and written back on reserialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A nested contract used only as the element type of the two lists above. Every member is
        /// required, so every member is written for each element, including zeros.
        /// </summary>
        [Serializable, ProtoContract(Name="UserInfoForGroup")]
        public class UserInfoForGroup : IExtensible
        {
            private ulong _m_Guid;
            private int _m_HeroId;
            private string _m_Nick;
            private int _m_Level;
            private int _m_FightingScore;
            private int _m_Status;
            private int _m_VipMedalId;
            private IExtension extensionObject;

            /// <summary>
            /// Unlike the message classes that pre-set strings to "", this leaves _m_Nick null
            /// until a value is assigned or decoded.
            /// </summary>
            public UserInfoForGroup()
            {
            }

            [ProtoMember(1, IsRequired=true, Name="m_Guid", DataFormat=DataFormat.TwosComplement)]
            public ulong m_Guid
            {
                get
                {
                    return this._m_Guid;
                }
                set
                {
                    this._m_Guid = value;
                }
            }

            [ProtoMember(2, IsRequired=true, Name="m_HeroId", DataFormat=DataFormat.TwosComplement)]
            public int m_HeroId
            {
                get
                {
                    return this._m_HeroId;
                }
                set
                {
                    this._m_HeroId = value;
                }
            }

            /// <summary>
            /// Length-delimited UTF-8 under key 0x1A. Because it is required, it is not skipped
            /// when empty: an empty nick is written as 0x1A 0x00.
            /// </summary>
            [ProtoMember(3, IsRequired=true, Name="m_Nick", DataFormat=DataFormat.Default)]
            public string m_Nick
            {
                get
                {
                    return this._m_Nick;
                }
                set
                {
                    this._m_Nick = value;
                }
            }

            [ProtoMember(4, IsRequired=true, Name="m_Level", DataFormat=DataFormat.TwosComplement)]
            public int m_Level
            {
                get
                {
                    return this._m_Level;
                }
                set
                {
                    this._m_Level = value;
                }
            }

            [ProtoMember(5, IsRequired=true, Name="m_FightingScore", DataFormat=DataFormat.TwosComplement)]
            public int m_FightingScore
            {
                get
                {
                    return this._m_FightingScore;
                }
                set
                {
                    this._m_FightingScore = value;
                }
            }

            /// <summary>
            /// A plain int varint like the other numeric members. The meaning of the status values
            /// is decided by code that reads this record, not here.
            /// </summary>
            [ProtoMember(6, IsRequired=true, Name="m_Status", DataFormat=DataFormat.TwosComplement)]
            public int m_Status
            {
                get
                {
                    return this._m_Status;
                }
                set
                {
                    this._m_Status = value;
                }
            }

            [ProtoMember(7, IsRequired=true, Name="m_VipMedalId", DataFormat=DataFormat.TwosComplement)]
            public int m_VipMedalId
            {
                get
                {
                    return this._m_VipMedalId;
                }
                set
                {
                    this._m_VipMedalId = value;
                }
            }

            /// <summary>
            /// Each element has its own extension buffer, so unknown fields in one list entry are
            /// kept with that entry.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }

    /// <summary>
    /// Holds a required result code and an optional nick. Tags 1 and 2 are the same as in
    /// Msg_LC_ConfirmJoinGroupResult, so the bytes of the two are interchangeable and only the
    /// receiver's choice of type tells them apart.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_RequestJoinGroupResult")]
    public class Msg_LC_RequestJoinGroupResult : IExtensible
    {
        private int _m_Result;
        private string _m_Nick;
        private IExtension extensionObject;

        /// <summary>
        /// Sets the field to match DefaultValue(""). When tag 2 is absent from the input, the
        /// property then reads back as "" rather than null.
        /// </summary>
        public Msg_LC_RequestJoinGroupResult()
        {
            this._m_Nick = "";
        }

        [ProtoMember(1, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }

        /// <summary>
        /// Optional with a default of "". An empty nick is left out of the output entirely, so a
        /// peer sees the same value whether or not it was sent.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="m_Nick", DataFormat=DataFormat.Default), DefaultValue("")]
        public string m_Nick
        {
            get
            {
                return this._m_Nick;
            }
            set
            {
                this._m_Nick = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same shape and defaults as Msg_LC_RequestJoinGroupResult: a required varint at tag 1 and an
    /// optional string defaulting to "" at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_ConfirmJoinGroupResult")]
    public class Msg_LC_ConfirmJoinGroupResult : IExtensible
    {
        private int _m_Result;
        private string _m_Nick;
        private IExtension extensionObject;

        /// <summary>
        /// Keeps the absent-field value at "", in step with the DefaultValue on m_Nick.
        /// </summary>
        public Msg_LC_ConfirmJoinGroupResult()
        {
            this._m_Nick = "";
        }

        [ProtoMember(1, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="m_Nick", DataFormat=DataFormat.Default), DefaultValue("")]
        public string m_Nick
        {
            get
            {
                return this._m_Nick;
            }
            set
            {
                this._m_Nick = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Every member here is optional, so an instance with nothing set can encode to zero bytes.
    /// Strings occupy tags 1 and 2 and the ulong identifiers occupy tags 3 and 4.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_PinviteTeam")]
    public class Msg_CL_PinviteTeam : IExtensible
    {
        private string _m_FirstNick;
        private string _m_SecondNick;
        private ulong _m_FirstGuid;
        private ulong _m_SecondGuid;
        private IExtension extensionObject;

        /// <summary>
        /// Both nick fields start at "" to agree with their DefaultValue attributes, so untouched
        /// nicks are neither sent nor read back as null.
        /// </summary>
        public Msg_CL_PinviteTeam()
        {
            this._m_FirstNick = "";
            this._m_SecondNick = "";
        }

        [ProtoMember(1, IsRequired=false, Name="m_FirstNick", DataFormat=DataFormat.Default), DefaultValue("")]
        public string m_FirstNick
        {
            get
            {
                return this._m_FirstNick;
            }
            set
            {
                this._m_FirstNick = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="m_SecondNick", DataFormat=DataFormat.Default), DefaultValue("")]
        public string m_SecondNick
        {
            get
            {
                return this._m_SecondNick;
            }
            set
            {
                this._m_SecondNick = value;
            }
        }

        /// <summary>
        /// Optional, and the backing field defaults to 0 when the tag is missing from the input.
        /// When present, it is written as an unsigned varint of up to 10 bytes.
        /// </summary>
        [DefaultValue(0f), ProtoMember(3, IsRequired=false, Name="m_FirstGuid", DataFormat=DataFormat.TwosComplement)]
        public ulong m_FirstGuid
        {
            get
            {
                return this._m_FirstGuid;
            }
            set
            {
                this._m_FirstGuid = value;
            }
        }

        [DefaultValue(0f), ProtoMember(4, IsRequired=false, Name="m_SecondGuid", DataFormat=DataFormat.TwosComplement)]
        public ulong m_SecondGuid
        {
            get
            {
                return this._m_SecondGuid;
            }
            set
            {
                this._m_SecondGuid = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs a required ulong at tag 1 with a required string at tag 2. The layout is identical to
    /// Msg_CL_ConfirmJoinGroup, so the wire bytes alone do not say which of the two was sent.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_RequestJoinGroup")]
    public class Msg_CL_RequestJoinGroup : IExtensible
    {
        private ulong _m_InviteeGuid;
        private string _m_GroupNick;
        private IExtension extensionObject;

        public Msg_CL_RequestJoinGroup()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_InviteeGuid", DataFormat=DataFormat.TwosComplement)]
        public ulong m_InviteeGuid
        {
            get
            {
                return this._m_InviteeGuid;
            }
            set
            {
                this._m_InviteeGuid = value;
            }
        }

        /// <summary>
        /// Required with no initializer. Once a value is assigned, it is always written, even when
        /// it is "".
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="m_GroupNick", DataFormat=DataFormat.Default)]
        public string m_GroupNick
        {
            get
            {
                return this._m_GroupNick;
            }
            set
            {
                this._m_GroupNick = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same tags, formats and required flags as Msg_CL_RequestJoinGroup. A change to one layout
    /// does not carry over to the other.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_ConfirmJoinGroup")]
    public class Msg_CL_ConfirmJoinGroup : IExtensible
    {
        private ulong _m_InviteeGuid;
        private string _m_GroupNick;
        private IExtension extensionObject;

        public Msg_CL_ConfirmJoinGroup()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_InviteeGuid", DataFormat=DataFormat.TwosComplement)]
        public ulong m_InviteeGuid
        {
            get
            {
                return this._m_InviteeGuid;
            }
            set
            {
                this._m_InviteeGuid = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="m_GroupNick", DataFormat=DataFormat.Default)]
        public string m_GroupNick
        {
            get
            {
                return this._m_GroupNick;
            }
            set
            {
                this._m_GroupNick = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A one-field message. The single required string sits at tag 1, so an encoded instance starts
    /// with key byte 0x0A.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_QuitGroup")]
    public class Msg_CL_QuitGroup : IExtensible
    {
        private string _m_DropoutNick;
        private IExtension extensionObject;

        public Msg_CL_QuitGroup()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_DropoutNick", DataFormat=DataFormat.Default)]
        public string m_DropoutNick
        {
            get
            {
                return this._m_DropoutNick;
            }
            set
            {
                this._m_DropoutNick = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries two required strings at tags 1 and 2. Both start null, because the constructor does
    /// not initialize them.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_SyncPinviteTeam")]
    public class Msg_LC_SyncPinviteTeam : IExtensible
    {
        private string _m_LeaderNick;
        private string _m_Sponsor;
        private IExtension extensionObject;

        public Msg_LC_SyncPinviteTeam()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_LeaderNick", DataFormat=DataFormat.Default)]
        public string m_LeaderNick
        {
            get
            {
                return this._m_LeaderNick;
            }
            set
            {
                this._m_LeaderNick = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="m_Sponsor", DataFormat=DataFormat.Default)]
        public string m_Sponsor
        {
            get
            {
                return this._m_Sponsor;
            }
            set
            {
                this._m_Sponsor = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Mixes five required members, tags 1 to 5, with three optional ones, tags 6 to 8. Only the
    /// optional ones can be omitted from the output when they equal their declared defaults.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_AddItemResult")]
    public class Msg_LC_AddItemResult : IExtensible
    {
        private ulong _m_ItemGuid;
        private int _m_ItemId;
        private int _m_RandomProperty;
        private int _m_Result;
        private int _m_ItemCount;
        private int _m_Exp;
        private bool _m_IsCanTrade;
        private string _m_CreateTime;
        private IExtension extensionObject;

        /// <summary>
        /// Only the string needs setting. The optional int and bool already start at 0 and false,
        /// which matches their DefaultValue attributes.
        /// </summary>
        public Msg_LC_AddItemResult()
        {
            this._m_CreateTime = "";
        }

        [ProtoMember(1, IsRequired=true, Name="m_ItemGuid", DataFormat=DataFormat.TwosComplement)]
        public ulong m_ItemGuid
        {
            get
            {
                return this._m_ItemGuid;
            }
            set
            {
                this._m_ItemGuid = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="m_ItemId", DataFormat=DataFormat.TwosComplement)]
        public int m_ItemId
        {
            get
            {
                return this._m_ItemId;
            }
            set
            {
                this._m_ItemId = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="m_RandomProperty", DataFormat=DataFormat.TwosComplement)]
        public int m_RandomProperty
        {
            get
            {
                return this._m_RandomProperty;
            }
            set
            {
                this._m_RandomProperty = value;
            }
        }

        /// <summary>
        /// A required int varint. As with the other int fields, a negative value is sign-extended
        /// and takes 10 bytes, while 0 takes one byte after the key 0x20.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="m_ItemCount", DataFormat=DataFormat.TwosComplement)]
        public int m_ItemCount
        {
            get
            {
                return this._m_ItemCount;
            }
            set
            {
                this._m_ItemCount = value;
            }
        }

        /// <summary>
        /// Optional with default 0. An item with 0 exp adds no bytes, and a missing tag 6 decodes
        /// to 0.
        /// </summary>
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="m_Exp", DataFormat=DataFormat.TwosComplement)]
        public int m_Exp
        {
            get
            {
                return this._m_Exp;
            }
            set
            {
                this._m_Exp = value;
            }
        }

        /// <summary>
        /// Encoded as a varint 0 or 1. Because the default is false, only a true value is actually
        /// written, as 0x38 0x01.
        /// </summary>
        [DefaultValue(false), ProtoMember(7, IsRequired=false, Name="m_IsCanTrade", DataFormat=DataFormat.Default)]
        public bool m_IsCanTrade
        {
            get
            {
                return this._m_IsCanTrade;
            }
            set
            {
                this._m_IsCanTrade = value;
            }
        }

        /// <summary>
        /// Optional string at tag 8. An empty value is dropped on write, and the constructor's ""
        /// is what a reader sees when the tag is absent.
        /// </summary>
        [DefaultValue(""), ProtoMember(8, IsRequired=false, Name="m_CreateTime", DataFormat=DataFormat.Default)]
        public string m_CreateTime
        {
            get
            {
                return this._m_CreateTime;
            }
            set
            {
                this._m_CreateTime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Returns a batch of items together with a single result code. The list comes first in tag
    /// order, but the decoder accepts the tags in any order.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_AddItemsResult")]
    public class Msg_LC_AddItemsResult : IExtensible
    {
        /// <summary>
        /// Readonly and allocated in the constructor. The getter-only Items property is filled by
        /// adding to this instance.
        /// </summary>
        private readonly List<ItemInstance> _Items;
        private int _m_Result;
        private IExtension extensionObject;

        public Msg_LC_AddItemsResult()
        {
            this._Items = new List<ItemInstance>();
        }

        /// <summary>
        /// Each ItemInstance is written as a length-delimited entry under key 0x0A. An empty list
        /// produces no bytes for tag 1.
        /// </summary>
        [ProtoMember(1, Name="Items", DataFormat=DataFormat.Default)]
        public List<ItemInstance> Items
        {
            get
            {
                return this._Items;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Holds the same item data as Msg_LC_AddItemResult without its result code, and with
        /// different tag numbers. Here exp, trade flag and create time are required at tags 5 to 7,
        /// so they are always written, even when 0, false or "".
        /// </summary>
        [Serializable, ProtoContract(Name="ItemInstance")]
        public class ItemInstance : IExtensible
        {
            private ulong _m_ItemGuid;
            private int _m_ItemId;
            private int _m_RandomProperty;
            private int _m_ItemCount;
            private int _m_Exp;
            private bool _m_IsCanTrade;
            private string _m_CreateTime;
            private IExtension extensionObject;

            /// <summary>
            /// Leaves _m_CreateTime null until a value is assigned or decoded, unlike
            /// Msg_LC_AddItemResult, which starts it at "".
            /// </summary>
            public ItemInstance()
            {
            }

            [ProtoMember(1, IsRequired=true, Name="m_ItemGuid", DataFormat=DataFormat.TwosComplement)]
            public ulong m_ItemGuid
            {
                get
                {
                    return this._m_ItemGuid;
                }
                set
                {
                    this._m_ItemGuid = value;
                }
            }

            [ProtoMember(2, IsRequired=true, Name="m_ItemId", DataFormat=DataFormat.TwosComplement)]
            public int m_ItemId
            {
                get
                {
                    return this._m_ItemId;
                }
                set
                {
                    this._m_ItemId = value;
                }
            }

            [ProtoMember(3, IsRequired=true, Name="m_RandomProperty", DataFormat=DataFormat.TwosComplement)]
            public int m_RandomProperty
            {
                get
                {
                    return this._m_RandomProperty;
                }
                set
                {
                    this._m_RandomProperty = value;
                }
            }

            [ProtoMember(4, IsRequired=true, Name="m_ItemCount", DataFormat=DataFormat.TwosComplement)]
            public int m_ItemCount
            {
                get
                {
                    return this._m_ItemCount;
                }
                set
                {
                    this._m_ItemCount = value;
                }
            }

            [ProtoMember(5, IsRequired=true, Name="m_Exp", DataFormat=DataFormat.TwosComplement)]
            public int m_Exp
            {
                get
                {
                    return this._m_Exp;
                }
                set
                {
                    this._m_Exp = value;
                }
            }

            [ProtoMember(6, IsRequired=true, Name="m_IsCanTrade", DataFormat=DataFormat.Default)]
            public bool m_IsCanTrade
            {
                get
                {
                    return this._m_IsCanTrade;
                }
                set
                {
                    this._m_IsCanTrade = value;
                }
            }

            /// <summary>
            /// Required string at tag 7, under key 0x3A. It is not skipped when empty, in contrast
            /// to the optional create time on Msg_LC_AddItemResult.
            /// </summary>
            [ProtoMember(7, IsRequired=true, Name="m_CreateTime", DataFormat=DataFormat.Default)]
            public string m_CreateTime
            {
                get
                {
                    return this._m_CreateTime;
                }
                set
                {
                    this._m_CreateTime = value;
                }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }

    /// <summary>
    /// Two required ints at tags 1 and 2. For example, start 20 and count 10 encode as 0x08 0x14
    /// 0x10 0x0A, four bytes in total.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_GetGowStarList")]
    public class Msg_CL_GetGowStarList : IExtensible
    {
        private int _m_Start;
        private int _m_Count;
        private IExtension extensionObject;

        public Msg_CL_GetGowStarList()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_Start", DataFormat=DataFormat.TwosComplement)]
        public int m_Start
        {
            get
            {
                return this._m_Start;
            }
            set
            {
                this._m_Start = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="m_Count", DataFormat=DataFormat.TwosComplement)]
        public int m_Count
        {
            get
            {
                return this._m_Count;
            }
            set
            {
                this._m_Count = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A required result code plus two optional members. When the nick is "" and the flag is false,
    /// only tag 1 is written.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_LC_SyncLeaveGroup")]
    public class Msg_LC_SyncLeaveGroup : IExtensible
    {
        private int _m_Result;
        private string _m_GroupNick;
        private bool _m_NeedTip;
        private IExtension extensionObject;

        /// <summary>
        /// Starts the nick at "" so it matches DefaultValue(""). An absent tag 2 then reads back as
        /// "", not null.
        /// </summary>
        public Msg_LC_SyncLeaveGroup()
        {
            this._m_GroupNick = "";
        }

        [ProtoMember(1, IsRequired=true, Name="m_Result", DataFormat=DataFormat.TwosComplement)]
        public int m_Result
        {
            get
            {
                return this._m_Result;
            }
            set
            {
                this._m_Result = value;
            }
        }

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="m_GroupNick", DataFormat=DataFormat.Default)]
        public string m_GroupNick
        {
            get
            {
                return this._m_GroupNick;
            }
            set
            {
                this._m_GroupNick = value;
            }
        }

        /// <summary>
        /// Optional bool. Only true is written, as 0x18 0x01. A missing tag 3 leaves it false.
        /// </summary>
        [DefaultValue(false), ProtoMember(3, IsRequired=false, Name="m_NeedTip", DataFormat=DataFormat.Default)]
        public bool m_NeedTip
        {
            get
            {
                return this._m_NeedTip;
            }
            set
            {
                this._m_NeedTip = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One required ulong at tag 1. Even a zero identifier is written, as 0x08 0x00, because the
    /// member is required.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_RefuseGroupRequest")]
    public class Msg_CL_RefuseGroupRequest : IExtensible
    {
        private ulong _m_RequesterGuid;
        private IExtension extensionObject;

        public Msg_CL_RefuseGroupRequest()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_RequesterGuid", DataFormat=DataFormat.TwosComplement)]
        public ulong m_RequesterGuid
        {
            get
            {
                return this._m_RequesterGuid;
            }
            set
            {
                this._m_RequesterGuid = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One required int at tag 1. The layout matches Msg_CL_CancelSelectPartner, so only the
    /// receiver's choice of type distinguishes the two.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_SelectPartner")]
    public class Msg_CL_SelectPartner : IExtensible
    {
        private int _m_PartnerId;
        private IExtension extensionObject;

        public Msg_CL_SelectPartner()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_PartnerId", DataFormat=DataFormat.TwosComplement)]
        public int m_PartnerId
        {
            get
            {
                return this._m_PartnerId;
            }
            set
            {
                this._m_PartnerId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same wire shape as Msg_CL_SelectPartner: key 0x08 followed by the partner id as a varint.
    /// </summary>
    [Serializable, ProtoContract(Name="Msg_CL_CancelSelectPartner")]
    public class Msg_CL_CancelSelectPartner : IExtensible
    {
        private int _m_PartnerId;
        private IExtension extensionObject;

        public Msg_CL_CancelSelectPartner()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_PartnerId", DataFormat=DataFormat.TwosComplement)]
        public int m_PartnerId
        {
            get
            {
                return this._m_PartnerId;
            }
            set
            {
                this._m_PartnerId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A required result code followed by a repeated list of ints. The list is created in the
    /// constructor and exposed without a setter.
    /// </summary>
    [ProtoContract(Name="Msg_LC_CancelSelectPartnerResult"), Serializable]
    public class Msg_LC_CancelSelectPartnerResult : IExtensible
    {
        private int _m_ResultCode;
        private readonly List<int> _m_Partners;
        private IExtension extensionObject;

        public Msg_LC_CancelSelectPartnerResult()
        {
            this._m_Partners = new List<int>();
        }

        [ProtoMember(1, IsRequired=true, Name="m_ResultCode", DataFormat=DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get
            {
                return this._m_ResultCode;
            }
            set
            {
                this._m_ResultCode = value;
            }
        }

        /// <summary>
        /// Not marked as packed, so each element is written with its own key. For example, a list
        /// of 3 and 7 becomes 0x10 0x03 0x10 0x07, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(2, Name="m_Partners", DataFormat=DataFormat.TwosComplement)]
        public List<int> m_Partners
        {
            get
            {
                return this._m_Partners;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

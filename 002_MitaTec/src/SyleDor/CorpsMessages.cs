/*
 * Declares protobuf-net data contracts: a corps snapshot with nested member, applicant and chapter
 * records, a paged corps-star query and a reply that carries whole snapshots, a dissolve request,
 * and talent-card equip and unequip messages. Each class is a plain bag of properties with no
 * logic. The bytes on the wire are fixed by each ProtoMember tag number and DataFormat, not by the
 * property names, so tags and formats must stay the same on both ends. Repeated fields are
 * get-only lists created in constructors, and the deserializer fills them by adding items. Each
 * class keeps an extension object, so fields with tags it does not declare can be carried through
 * a read and a rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
    // 军团信息
    [global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncCorpsInfo")]
    [Serializable]
    public class Msg_LC_SyncCorpsInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Creates all three repeated-field lists up front because their properties have no setter.
        /// protobuf-net fills a get-only list by adding to the instance the getter returns, so the
        /// list has to exist before deserialization. The getters also never return null, even when
        /// a message arrives with no members, claimers or chapters.
        /// </summary>
        public Msg_LC_SyncCorpsInfo()
        {
            this._Charpters = new List<Charpter>();
            this._m_Members = new List<CorpsMember>();
            this._m_Confirms = new List<CorpsClaimer>();
        }

        /// <summary>
        /// Tags 1 to 5 are marked IsRequired, so protobuf-net writes them even when they hold zero
        /// or another default value.
        /// </summary>
        private ulong _m_Guid;
        /// <summary>
        /// TwosComplement on a ulong gives a plain varint after the tag. For example, a guid of 300
        /// becomes the two bytes 0xAC 0x02, and very large ids can take up to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_Guid
        {
            get { return this._m_Guid; }
            set { this._m_Guid = value; }
        }

        /// <summary>
        /// DataFormat.Default on a string means length-prefixed UTF-8 bytes on the wire.
        /// </summary>
        private string _m_Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Name
        {
            get { return this._m_Name; }
            set { this._m_Name = value; }
        }

        private int _m_Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Level
        {
            get { return this._m_Level; }
            set { this._m_Level = value; }
        }

        private int _m_Score;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Score
        {
            get { return this._m_Score; }
            set { this._m_Score = value; }
        }

        /// <summary>
        /// For int fields, TwosComplement sign-extends a negative value to 64 bits, so a rank of -1
        /// always costs ten bytes. Switching to ZigZag would change the bytes and break a reader
        /// that still expects this format.
        /// </summary>
        private int _m_Rank;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Rank
        {
            get { return this._m_Rank; }
            set { this._m_Rank = value; }
        }

        /// <summary>
        /// The list instance is readonly and never replaced, so callers change its content with
        /// Clear and Add rather than assignment. Deserializing into an existing instance appends to
        /// whatever the list already holds.
        /// </summary>
        private readonly List<CorpsMember> _m_Members;
        [global::ProtoBuf.ProtoMember(6, Name = @"m_Members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CorpsMember> m_Members
        {
            get { return this._m_Members; }
        }

        /// <summary>
        /// CorpsClaimer and CorpsMember share tags 1 to 5, but they diverge at tag 6: an int title
        /// in one, a string time in the other. Their bytes are therefore not interchangeable.
        /// </summary>
        private readonly List<CorpsClaimer> _m_Confirms;
        [global::ProtoBuf.ProtoMember(7, Name = @"m_Confirms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CorpsClaimer> m_Confirms
        {
            get { return this._m_Confirms; }
        }

        private string _m_Notice;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"m_Notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Notice
        {
            get { return this._m_Notice; }
            set { this._m_Notice = value; }
        }

        /// <summary>
        /// The creation time travels as a string, so its format is whatever the sender writes;
        /// nothing here parses or checks it.
        /// </summary>
        private string _m_CreateTime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"m_CreateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_CreateTime
        {
            get { return this._m_CreateTime; }
            set { this._m_CreateTime = value; }
        }

        private int _m_Activeness;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"m_Activeness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Activeness
        {
            get { return this._m_Activeness; }
            set { this._m_Activeness = value; }
        }

        /// <summary>
        /// Source order does not matter. The tag number decides each member's identity on the wire,
        /// and protobuf-net writes members in tag order, so this list is written after
        /// m_Activeness.
        /// </summary>
        private readonly List<Charpter> _Charpters;
        [global::ProtoBuf.ProtoMember(11, Name = @"Charpters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Charpter> Charpters
        {
            get { return this._Charpters; }
        }

        #region IExtensible interface

        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. It then holds
        /// any fields whose tags this class does not declare, so they can be written back out
        /// unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. It passes the field by ref, which lets
        /// Extensible.GetExtensionObject create the extension and store it back into the field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
        /// <summary>
        /// Tags 1 to 6 are required. Tags 7 to 11 are optional, with a declared default of zero or
        /// false. A member whose activeness, login time, online flag and medal id are all at their
        /// defaults is therefore sent with only its first six fields.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CorpsMember")]
        [Serializable]
        public class CorpsMember : global::ProtoBuf.IExtensible
        {
            private ulong _m_Guid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong m_Guid
            {
                get { return this._m_Guid; }
                set { this._m_Guid = value; }
            }

            private int _m_HeroId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_HeroId
            {
                get { return this._m_HeroId; }
                set { this._m_HeroId = value; }
            }

            private string _m_Nickname;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string m_Nickname
            {
                get { return this._m_Nickname; }
                set { this._m_Nickname = value; }
            }

            private int _m_Level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Level
            {
                get { return this._m_Level; }
                set { this._m_Level = value; }
            }

            private int _m_FightScore;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_FightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_FightScore
            {
                get { return this._m_FightScore; }
                set { this._m_FightScore = value; }
            }

            private int _m_Title;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"m_Title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Title
            {
                get { return this._m_Title; }
                set { this._m_Title = value; }
            }

            /// <summary>
            /// The value is optional with a DefaultValue of 0. protobuf-net omits it on write when
            /// it equals 0, and a reader that finds it absent keeps the initializer's 0. To the
            /// receiver, 0 and "not sent" look the same.
            /// </summary>
            private int _m_DayActiveness = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_DayActiveness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_DayActiveness
            {
                get { return this._m_DayActiveness; }
                set { this._m_DayActiveness = value; }
            }

            private int _m_WeekActiveness = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_WeekActiveness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_WeekActiveness
            {
                get { return this._m_WeekActiveness; }
                set { this._m_WeekActiveness = value; }
            }

            /// <summary>
            /// A 64-bit long, unlike the int fields around it. Nothing here fixes its unit or
            /// epoch.
            /// </summary>
            private long _m_LastLoginTime = default(long);
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_LastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long m_LastLoginTime
            {
                get { return this._m_LastLoginTime; }
                set { this._m_LastLoginTime = value; }
            }

            /// <summary>
            /// A bool is written as the varint 0 or 1. Because false matches the declared default,
            /// it is skipped on write, so only members with the flag set add this field.
            /// </summary>
            private bool _m_IsOnline = default(bool);
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_IsOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool m_IsOnline
            {
                get { return this._m_IsOnline; }
                set { this._m_IsOnline = value; }
            }

            private int _m_VipMedalId = default(int);
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"m_VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int m_VipMedalId
            {
                get { return this._m_VipMedalId; }
                set { this._m_VipMedalId = value; }
            }
            #region IExtensible interface

            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            #endregion
        }

        /// <summary>
        /// Every one of its eight fields is required. Unlike CorpsMember.m_VipMedalId, its medal id
        /// is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"CorpsClaimer")]
        [Serializable]
        public class CorpsClaimer : global::ProtoBuf.IExtensible
        {
            private ulong _m_Guid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong m_Guid
            {
                get { return this._m_Guid; }
                set { this._m_Guid = value; }
            }

            private int _m_HeroId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_HeroId
            {
                get { return this._m_HeroId; }
                set { this._m_HeroId = value; }
            }

            private string _m_Nickname;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string m_Nickname
            {
                get { return this._m_Nickname; }
                set { this._m_Nickname = value; }
            }

            private int _m_Level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Level
            {
                get { return this._m_Level; }
                set { this._m_Level = value; }
            }

            private int _m_FightScore;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_FightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_FightScore
            {
                get { return this._m_FightScore; }
                set { this._m_FightScore = value; }
            }

            /// <summary>
            /// Like the outer m_CreateTime, the time is an unparsed string.
            /// </summary>
            private string _m_Time;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"m_Time", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string m_Time
            {
                get { return this._m_Time; }
                set { this._m_Time = value; }
            }

            /// <summary>
            /// A second ulong id alongside m_Guid. Nothing in this type ties it to the enclosing
            /// message's m_Guid.
            /// </summary>
            private ulong _m_CorpsId;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"m_CorpsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong m_CorpsId
            {
                get { return this._m_CorpsId; }
                set { this._m_CorpsId = value; }
            }

            private int _m_VipMedalId;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"m_VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_VipMedalId
            {
                get { return this._m_VipMedalId; }
                set { this._m_VipMedalId = value; }
            }
            #region IExtensible interface

            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            #endregion
        }

        /// <summary>
        /// A chapter carries an index, an open flag and two nested repeated fields: ranking entries
        /// under tag 3 and battle entries under tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Charpter")]
        [Serializable]
        public class Charpter : global::ProtoBuf.IExtensible
        {
            public Charpter()
            {
                // Both lists are get-only, so they are created here for the same reason as in the
                // outer constructor; without them the deserializer would have no list to add into.
                this._Top = new List<TopInfo>();
                this._Tollgates = new List<BattleInfo>();
            }

            private int _Index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Index
            {
                get { return this._Index; }
                set { this._Index = value; }
            }

            private bool _IsOpen;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"IsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool IsOpen
            {
                get { return this._IsOpen; }
                set { this._IsOpen = value; }
            }

            private readonly List<TopInfo> _Top;
            [global::ProtoBuf.ProtoMember(3, Name = @"Top", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<TopInfo> Top
            {
                get { return this._Top; }
            }

            private readonly List<BattleInfo> _Tollgates;
            [global::ProtoBuf.ProtoMember(4, Name = @"Tollgates", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<BattleInfo> Tollgates
            {
                get { return this._Tollgates; }
            }

            #region IExtensible interface

            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            #endregion

            [global::ProtoBuf.ProtoContract(Name = @"TopInfo")]
            [Serializable]
            public class TopInfo : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Every TopInfo field is required, so all six are written for each ranking entry,
                /// including zero values.
                /// </summary>
                private ulong _Guid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ulong Guid
                {
                    get { return this._Guid; }
                    set { this._Guid = value; }
                }

                private int _HeroId;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int HeroId
                {
                    get { return this._HeroId; }
                    set { this._HeroId = value; }
                }

                private string _Name;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string Name
                {
                    get { return this._Name; }
                    set { this._Name = value; }
                }

                private int _Level;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int Level
                {
                    get { return this._Level; }
                    set { this._Level = value; }
                }

                /// <summary>
                /// Damage is a long, so totals above int.MaxValue fit. For example, 3,000,000,000
                /// exceeds 2,147,483,647 and needs the 64-bit type.
                /// </summary>
                private long _Damage;
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public long Damage
                {
                    get { return this._Damage; }
                    set { this._Damage = value; }
                }

                private int _VipMedalId;
                [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int VipMedalId
                {
                    get { return this._VipMedalId; }
                    set { this._VipMedalId = value; }
                }
                #region IExtensible interface

                private global::ProtoBuf.IExtension extensionObject;

                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

                #endregion
            }

            [global::ProtoBuf.ProtoContract(Name = @"BattleInfo")]
            [Serializable]
            public class BattleInfo : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Monsters and Hps are separate repeated int fields. Nothing in this type ties
                /// their lengths or their order to each other.
                /// </summary>
                public BattleInfo()
                {
                    this._Monsters = new List<int>();
                    this._Hps = new List<int>();
                }

                private int _SceneId;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int SceneId
                {
                    get { return this._SceneId; }
                    set { this._SceneId = value; }
                }

                private bool _IsFinish;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"IsFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public bool IsFinish
                {
                    get { return this._IsFinish; }
                    set { this._IsFinish = value; }
                }

                private readonly List<int> _Monsters;
                /// <summary>
                /// IsPacked is not set, so each element goes out with its own tag; a list of three
                /// ints writes three tag-and-value pairs. An empty list writes nothing, and the
                /// reader keeps the constructor's empty list.
                /// </summary>
                [global::ProtoBuf.ProtoMember(3, Name = @"Monsters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public List<int> Monsters
                {
                    get { return this._Monsters; }
                }

                private readonly List<int> _Hps;
                [global::ProtoBuf.ProtoMember(4, Name = @"Hps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public List<int> Hps
                {
                    get { return this._Hps; }
                }

                private bool _IsFighting;
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"IsFighting", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public bool IsFighting
                {
                    get { return this._IsFighting; }
                    set { this._IsFighting = value; }
                }
                #region IExtensible interface

                private global::ProtoBuf.IExtension extensionObject;

                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

                #endregion
            }

        }

    }

    /// <summary>
    /// 请求军团星状态 C->L
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Msg_CL_QueryCorpsStar")]
    [Serializable]
    public class Msg_CL_QueryCorpsStar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The constructor is empty because this message has no lists to prepare.
        /// </summary>
        public Msg_CL_QueryCorpsStar() { }

        /// <summary>
        /// m_Start and m_Count are both required and written even when 0. Nothing here checks that
        /// they are non-negative or relates them to each other.
        /// </summary>
        private int _m_Start;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Start
        {
            get { return this._m_Start; }
            set { this._m_Start = value; }
        }

        private int _m_Count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Count
        {
            get { return this._m_Count; }
            set { this._m_Count = value; }
        }
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// 同步军团星状态 L->C
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncCorpsStar")]
    [Serializable]
    public class Msg_LC_SyncCorpsStar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only one list needs creating here. Each entry in it is a complete Msg_LC_SyncCorpsInfo
        /// whose own constructor prepares its nested lists.
        /// </summary>
        public Msg_LC_SyncCorpsStar()
        {
            this._m_Star = new List<Msg_LC_SyncCorpsInfo>();
        }

        /// <summary>
        /// Tags 1 and 2 use the same names, types and formats as the query's m_Start and m_Count.
        /// </summary>
        private int _m_Start;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Start
        {
            get { return this._m_Start; }
            set { this._m_Start = value; }
        }

        private int _m_Count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Count
        {
            get { return this._m_Count; }
            set { this._m_Count = value; }
        }

        /// <summary>
        /// Each element is written as a length-delimited nested message under tag 3. Nothing ties
        /// m_Star.Count to m_Count; the two are set independently.
        /// </summary>
        private readonly List<Msg_LC_SyncCorpsInfo> _m_Star;
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Star", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Msg_LC_SyncCorpsInfo> m_Star
        {
            get { return this._m_Star; }
        }

        #region IExtensible interface
        /// <summary>
        /// This uses the same lazily created extension holder as the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    /// <summary>
    /// 解散军团请求 请求格式：Msg_CL_CorpsDissolve
    /// 参数说明：
    ///          解散军团请求：
    ///    m_CorpsGuid：军团guid；
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Msg_CL_CorpsDissolve")]
    [Serializable]
    public class Msg_CL_CorpsDissolve : global::ProtoBuf.IExtensible
    {
        public Msg_CL_CorpsDissolve()
        {
        }

        /// <summary>
        /// The only field is required, so a guid of 0 is still written.
        /// </summary>
        private ulong _m_CorpsGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_CorpsGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong m_CorpsGuid
        {
            get { return this._m_CorpsGuid; }
            set { this._m_CorpsGuid = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// 一键镶嵌天赋卡 C->L
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Msg_CL_EquipTalentCard")]
    [Serializable]
    public class Msg_CL_EquipTalentCard : global::ProtoBuf.IExtensible
    {
        public Msg_CL_EquipTalentCard()
        {
        }

        /// <summary>
        /// The request carries just one required ulong id under tag 1.
        /// </summary>
        private ulong _ItemGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemGuid
        {
            get { return this._ItemGuid; }
            set { this._ItemGuid = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// 一键镶嵌天赋卡返回 L->C
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Msg_LC_EquipTalentCardResult")]
    [Serializable]
    public class Msg_LC_EquipTalentCardResult : global::ProtoBuf.IExtensible
    {
        public Msg_LC_EquipTalentCardResult()
        {
        }

        /// <summary>
        /// ItemGuid and Result are required and always written. OldItemGuid and Slot below are
        /// optional and dropped when 0, so a receiver cannot tell 0 from absent for those two.
        /// </summary>
        private ulong _ItemGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong ItemGuid
        {
            get { return this._ItemGuid; }
            set { this._ItemGuid = value; }
        }
        /// <summary>
        /// Optional with a default of 0. A result that leaves it at 0 produces no tag 2 on the
        /// wire.
        /// </summary>
        private ulong _OldItemGuid = default(ulong);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"OldItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong OldItemGuid
        {
            get { return this._OldItemGuid; }
            set { this._OldItemGuid = value; }
        }

        /// <summary>
        /// A plain required int. The meaning of its values is not defined in this file.
        /// </summary>
        private int _Result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; }
        }
        /// <summary>
        /// Optional with a default of 0. This is written only when non-zero, as with OldItemGuid.
        /// </summary>
        private int _Slot = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Slot
        {
            get { return this._Slot; }
            set { this._Slot = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion
    }

    /// <summary>
    /// 卸下天赋卡 C->L
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Msg_CLC_UnequipTalentCard")]
    [Serializable]
    public class Msg_CLC_UnequipTalentCard : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This message has no explicit constructor because it has no lists, so the compiler's
        /// default constructor is enough. Slot is required and always written.
        /// </summary>
        private int _Slot;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot
        {
            get { return this._Slot; }
            set { this._Slot = value; }
        }
        /// <summary>
        /// Optional with a default of 0. A message carrying only Slot reads back with Result 0,
        /// because the reader keeps the initializer value when tag 2 is absent.
        /// </summary>
        private int _Result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; }
        }
        #region IExtensible interface
        /// <summary>
        /// This is the same lazily created holder for fields with undeclared tags as in the other
        /// contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}

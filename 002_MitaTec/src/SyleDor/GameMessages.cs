/*
 * Defines the protobuf-net message contracts for the game's network traffic: a stage clear result
 * with nested mission and teammate records, an asset-add message and its reply, a star list sync
 * with nested per-player records, and an empty battle-result request. Each class keeps plain
 * private fields behind properties whose ProtoMember tags set the wire field numbers. Those tags
 * decide compatibility with the other side, not property names or declaration order. Optional
 * scalars marked with a zero DefaultValue are left off the wire when zero, and required ones are
 * always written. Collections are get-only and created up front, so deserialization adds into the
 * existing list. Every class keeps an extension object, so unknown fields survive a read and a
 * re-write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
    /// <summary>
    /// 关卡通关结果
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_LC_StageClearResult")]
    public class Msg_LC_StageClearResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Optional scalar fields like this one start at zero. Because the property has
        /// DefaultValue(0) and IsRequired = false, protobuf-net leaves the field out when it is
        /// zero. A reader that finds the field absent keeps this zero.
        /// </summary>
        private int _m_SceneId = default(int);
        private int _m_HitCount = default(int);
        private int _m_MaxMultHitCount = default(int);
        /// <summary>
        /// This is the only 64-bit scalar in the message. With TwosComplement, a value such as
        /// 90000 encodes as a three-byte varint, while any negative value takes ten bytes.
        /// </summary>
        private long _m_Duration = default(long);
        private int _m_ItemId = default(int);
        private int _m_ItemCount = default(int);
        private int _m_ExpPoint = default(int);
        private int _m_Hp = default(int);
        private int _m_Mp = default(int);
        private int _m_Gold = default(int);
        private int _m_DeadCount = default(int);
        private int _m_CompletedRewardId = default(int);
        private int _m_SceneStarNum = default(int);
        /// <summary>
        /// This list is created once and never replaced. The property has no setter, so
        /// protobuf-net fills this same instance by adding one entry per record it reads. Merging a
        /// second stream into an object that already holds entries appends to them rather than
        /// replacing them.
        /// </summary>
        private readonly List<MissionInfoForSync> _m_Missions = new List<MissionInfoForSync>();
        private int _m_KillNpcCount = default(int);
        /// <summary>
        /// Unlike its neighbours, this field has no explicit initializer and no DefaultValue. It
        /// still starts at 0, as every int field does.
        /// </summary>
        private int _m_ResultCode;
        /// <summary>
        /// Teammate entries are collected the same way as missions: one Add per record read into
        /// this readonly list.
        /// </summary>
        private readonly List<Teammate> _m_Teammate = new List<Teammate>();
        private int _m_Level = default(int);
        private int _m_BattleResult = default(int);
        private int _m_StageScore = default(int);
        /// <summary>
        /// The reward id list and the reward count list are separate collections. Nothing here
        /// keeps them the same length, so code that pairs them by index must first check that both
        /// hold the same number of entries.
        /// </summary>
        private readonly List<int> _m_RewardItemIdList = new List<int>();
        private readonly List<int> _m_RewardItemNumList = new List<int>();
        /// <summary>
        /// Holds fields with tags this class does not declare, met while deserializing. It stays
        /// null until GetExtensionObject is called with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The public parameterless constructor lets protobuf-net create the instance before it
        /// sets each field from the stream.
        /// </summary>
        public Msg_LC_StageClearResult() {}

        /// <summary>
        /// Tag 1 is this field's identity on the wire. Changing the number breaks reading data
        /// written under the old one, while renaming the C# property does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_SceneId
        {
            get { return _m_SceneId; }
            set { _m_SceneId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_HitCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_HitCount
        {
            get { return _m_HitCount; }
            set { _m_HitCount = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_MaxMultHitCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_MaxMultHitCount
        {
            get { return _m_MaxMultHitCount; }
            set { _m_MaxMultHitCount = value; }
        }
        /// <summary>
        /// The DefaultValue here is default(long), so a zero duration is skipped in the same way as
        /// the zero int fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_Duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long m_Duration
        {
            get { return _m_Duration; }
            set { _m_Duration = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_ItemId
        {
            get { return _m_ItemId; }
            set { _m_ItemId = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_ItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_ItemCount
        {
            get { return _m_ItemCount; }
            set { _m_ItemCount = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_ExpPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_ExpPoint
        {
            get { return _m_ExpPoint; }
            set { _m_ExpPoint = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_Hp
        {
            get { return _m_Hp; }
            set { _m_Hp = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_Mp
        {
            get { return _m_Mp; }
            set { _m_Mp = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_Gold
        {
            get { return _m_Gold; }
            set { _m_Gold = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"m_DeadCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_DeadCount
        {
            get { return _m_DeadCount; }
            set { _m_DeadCount = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"m_CompletedRewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_CompletedRewardId
        {
            get { return _m_CompletedRewardId; }
            set { _m_CompletedRewardId = value; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"m_SceneStarNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_SceneStarNum
        {
            get { return _m_SceneStarNum; }
            set { _m_SceneStarNum = value; }
        }
        /// <summary>
        /// There is no IsRequired or DefaultValue here. An empty list writes nothing, and each
        /// MissionInfoForSync is written as its own length-prefixed sub-message under a repeated
        /// tag 14.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name = @"m_Missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MissionInfoForSync> m_Missions
        {
            get { return _m_Missions; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"m_KillNpcCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_KillNpcCount
        {
            get { return _m_KillNpcCount; }
            set { _m_KillNpcCount = value; }
        }
        /// <summary>
        /// Tag 16 is the only required field in this message, so m_ResultCode is on the wire even
        /// when it is 0. The optional fields around it may be absent, and a reader then sees them
        /// as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get { return _m_ResultCode; }
            set { _m_ResultCode = value; }
        }
        /// <summary>
        /// Works like m_Missions: each Teammate is written as a separate length-prefixed
        /// sub-message under tag 17, and an empty list contributes no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name = @"m_Teammate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Teammate> m_Teammate
        {
            get { return _m_Teammate; }
        }

        /// <summary>
        /// Tags resume at 18 after the collections at 14 and 17. A new field needs a number not
        /// already taken, which here means 23 or above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_Level
        {
            get { return _m_Level; }
            set { _m_Level = value; }
        }
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"m_BattleResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_BattleResult
        {
            get { return _m_BattleResult; }
            set { _m_BattleResult = value; }
        }
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"m_StageScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int m_StageScore
        {
            get { return _m_StageScore; }
            set { _m_StageScore = value; }
        }
        /// <summary>
        /// This is a repeated int with TwosComplement and no packing, so each id is written as its
        /// own tag-21 varint. An id of 0 is still written, because the zero-skip rule only covers
        /// single optional fields carrying a DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, Name = @"m_RewardItemIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> m_RewardItemIdList
        {
            get { return _m_RewardItemIdList; }
        }

        /// <summary>
        /// Uses the same per-element varint encoding as the id list, under tag 22.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, Name = @"m_RewardItemNumList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> m_RewardItemNumList
        {
            get { return _m_RewardItemNumList; }
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through an
        /// IExtensible reference. Extensible.GetExtensionObject creates the store in
        /// extensionObject when createIfMissing is true. Otherwise it returns whatever is already
        /// there, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// A nested contract for one entry of m_Missions. As a public nested type, outside code
        /// names it Msg_LC_StageClearResult.MissionInfoForSync. Its tags 1 to 3 are numbered
        /// separately from the outer message's tags.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MissionInfoForSync")]
        public class MissionInfoForSync : global::ProtoBuf.IExtensible
        {
            private int _m_MissionId;
            private bool _m_IsCompleted;
            /// <summary>
            /// All three fields are required. m_Progress has no initializer, so a newly created
            /// entry holds null here until it is set.
            /// </summary>
            private string _m_Progress;
            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_MissionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_MissionId
            {
                get { return _m_MissionId; }
                set { _m_MissionId = value; }
            }
            /// <summary>
            /// A bool in the default format is a varint of 0 or 1. Since the field is required,
            /// false is still written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_IsCompleted", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_IsCompleted
            {
                get { return _m_IsCompleted; }
                set { _m_IsCompleted = value; }
            }
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Progress", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string m_Progress
            {
                get { return _m_Progress; }
                set { _m_Progress = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// A nested contract for one entry of m_Teammate. Every one of its nine fields is required,
        /// so each teammate written to the wire carries all of them, zeros and false values
        /// included.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Teammate")]
        public class Teammate : global::ProtoBuf.IExtensible
        {
            private string _m_Nick;
            private int _m_ResId;
            private int _m_Money;
            private float _m_TotalDamage;
            private int _m_ReliveTime;
            private int _m_HitCount;
            private int _m_Level;
            private bool _m_HitCountFit;
            private bool _m_TimeFit;
            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string m_Nick
            {
                get { return _m_Nick; }
                set { _m_Nick = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_ResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_ResId
            {
                get { return _m_ResId; }
                set { _m_ResId = value; }
            }
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Money
            {
                get { return _m_Money; }
                set { _m_Money = value; }
            }
            /// <summary>
            /// This is the only floating-point field. FixedSize makes it a 4-byte little-endian
            /// float rather than a varint, so it always costs four bytes plus its tag, whatever its
            /// value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_TotalDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float m_TotalDamage
            {
                get { return _m_TotalDamage; }
                set { _m_TotalDamage = value; }
            }
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_ReliveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_ReliveTime
            {
                get { return _m_ReliveTime; }
                set { _m_ReliveTime = value; }
            }
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"m_HitCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_HitCount
            {
                get { return _m_HitCount; }
                set { _m_HitCount = value; }
            }
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Level
            {
                get { return _m_Level; }
                set { _m_Level = value; }
            }
            /// <summary>
            /// The two flags at tags 8 and 9 are separate bools. Nothing in this class derives them
            /// from m_HitCount or any other field, so whoever fills the message sets them.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"m_HitCountFit", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_HitCountFit
            {
                get { return _m_HitCountFit; }
                set { _m_HitCountFit = value; }
            }
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"m_TimeFit", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_TimeFit
            {
                get { return _m_TimeFit; }
                set { _m_TimeFit = value; }
            }
            /// <summary>
            /// The nested types keep their own extension store, so unknown fields inside one
            /// teammate record stay with that record rather than with the outer message.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }

    /// <summary>
    /// 客户端发包增加金钱经验
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_CL_AddAssets")]
    public class Msg_CL_AddAssets : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Four required ints, all written even when zero. A message that sets only one of them
        /// still sends the other three as 0.
        /// </summary>
        private int _m_Money;
        private int _m_Gold;
        private int _m_Exp;
        private int _m_Stamina;
        private IExtension extensionObject;

        /// <summary>
        /// The parameterless constructor protobuf-net uses to create the object before reading
        /// fields into it.
        /// </summary>
        public Msg_CL_AddAssets() { }
        
        /// <summary>
        /// TwosComplement means a negative amount is still accepted, but it costs ten bytes on the
        /// wire instead of one to five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Money
        {
            get { return _m_Money; }
            set { _m_Money = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Gold
        {
            get { return _m_Gold; }
            set { _m_Gold = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Exp
        {
            get { return _m_Exp; }
            set { _m_Exp = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_Stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Stamina
        {
            get { return _m_Stamina; }
            set { _m_Stamina = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 增加金钱经验返回
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_LC_AddAssetsResult")]
    public class Msg_LC_AddAssetsResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This class mirrors the four asset fields of Msg_CL_AddAssets under the same tags 1 to 4
        /// and adds m_Result at tag 5. The shared values therefore keep the same field numbers in
        /// both messages.
        /// </summary>
        private int _m_Money;
        private int _m_Gold;
        private int _m_Exp;
        private int _m_Stamina;
        /// <summary>
        /// m_Result is a plain int. None of these classes gives meaning to any of its values.
        /// </summary>
        private int _m_Result;
        private IExtension extensionObject;

        public Msg_LC_AddAssetsResult() { }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Money
        {
            get { return _m_Money; }
            set { _m_Money = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Gold
        {
            get { return _m_Gold; }
            set { _m_Gold = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Exp
        {
            get { return _m_Exp; }
            set { _m_Exp = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_Stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Stamina
        {
            get { return _m_Stamina; }
            set { _m_Stamina = value; }
        }
        /// <summary>
        /// Required like the other four fields, so a result of 0 is written explicitly rather than
        /// left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 同步决战星耀列表
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_LC_SyncGowStarList")]
    public class Msg_LC_SyncGowStarList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Star entries are added into this readonly list during deserialization. Their order on
        /// the wire is kept, because protobuf-net adds the entries in the order it reads them.
        /// </summary>
        private readonly List<GowStarInfoForMessage> _m_Stars = new List<GowStarInfoForMessage>();
        private global::ProtoBuf.IExtension extensionObject;

        public Msg_LC_SyncGowStarList() {}

        [global::ProtoBuf.ProtoMember(1, Name = @"m_Stars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GowStarInfoForMessage> m_Stars
        {
            get { return _m_Stars; }
        }

        /// <summary>
        /// The same lazy extension store as the other messages, written here with fully qualified
        /// type names.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// A nested per-player record inside m_Stars. Its twelve fields are all required, so each
        /// entry always carries every value.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GowStarInfoForMessage")]
        public class GowStarInfoForMessage : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A ulong with TwosComplement is written as an unsigned varint. Small ids take a few
            /// bytes, while ids with the top bit set take ten.
            /// </summary>
            private ulong _m_Guid;
            private int _m_GowElo;
            /// <summary>
            /// Like the other string fields in this file, m_Nick has no initializer and starts as
            /// null in a fresh instance.
            /// </summary>
            private string _m_Nick;
            private int _m_HeroId;
            private int _m_Level;
            private int _m_FightingScore;
            private int _m_RankId;
            private int _m_Point;
            /// <summary>
            /// The three counters at tags 9 to 11 are stored independently. Nothing here ties the
            /// win and loss counts to the total, so any such relation depends on the code that
            /// fills them.
            /// </summary>
            private int _m_CriticalTotalMatches;
            private int _m_CriticalAmassWinMatches;
            private int _m_CriticalAmassLossMatches;
            private int _m_VipMedalId;
            private global::ProtoBuf.IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong m_Guid
            {
                get { return _m_Guid; }
                set { _m_Guid = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_GowElo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_GowElo
            {
                get { return _m_GowElo; }
                set { _m_GowElo = value; }
            }
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string m_Nick
            {
                get { return _m_Nick; }
                set { _m_Nick = value; }
            }
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_HeroId
            {
                get { return _m_HeroId; }
                set { _m_HeroId = value; }
            }
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Level
            {
                get { return _m_Level; }
                set { _m_Level = value; }
            }
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"m_FightingScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_FightingScore
            {
                get { return _m_FightingScore; }
                set { _m_FightingScore = value; }
            }
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"m_RankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_RankId
            {
                get { return _m_RankId; }
                set { _m_RankId = value; }
            }
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"m_Point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_Point
            {
                get { return _m_Point; }
                set { _m_Point = value; }
            }
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"m_CriticalTotalMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_CriticalTotalMatches
            {
                get { return _m_CriticalTotalMatches; }
                set { _m_CriticalTotalMatches = value; }
            }
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"m_CriticalAmassWinMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_CriticalAmassWinMatches
            {
                get { return _m_CriticalAmassWinMatches; }
                set { _m_CriticalAmassWinMatches = value; }
            }
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"m_CriticalAmassLossMatches", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_CriticalAmassLossMatches
            {
                get { return _m_CriticalAmassLossMatches; }
                set { _m_CriticalAmassLossMatches = value; }
            }
            [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"m_VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_VipMedalId
            {
                get { return _m_VipMedalId; }
                set { _m_VipMedalId = value; }
            }
            /// <summary>
            /// Unknown fields inside one star entry are kept on that entry's own extension object,
            /// separate from the outer list message.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }

    /// <summary>
    /// 请求决战比赛结果
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_CL_RequestGowBattleResult")]
    public class Msg_CL_RequestGowBattleResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This class has no data fields. An instance serializes to an empty payload, apart from
        /// any unknown fields held in its extension object, so the message type alone carries the
        /// request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The parameterless constructor needed for protobuf-net to create the empty message when
        /// reading it.
        /// </summary>
        public Msg_CL_RequestGowBattleResult() {}

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

/*
 * Defines a protobuf-net message for one loot entry: two ulong ids, a player snapshot (level,
 * score, equipment, skills, partners and other lists), flags, income and loss figures, and a
 * session window given as strings. Each property is bound to a fixed wire field number from 1 to
 * 28, and protobuf-net does all the reading and writing by those numbers. The nested GemInfo is
 * written as a sub-message inside field 25. Both classes keep an extension store, so fields they
 * don't declare survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
    /// <summary>
    /// ProtoContract lets protobuf-net serialize the class by its ProtoMember tags. Serializable
    /// also opens it to .NET runtime serialization, which works on the fields rather than the tags.
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class LootInfoMsg : IExtensible
    {
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it holds its default, so a zero
        /// Key or a false flag still appears on the wire. TwosComplement writes plain varints: 300
        /// takes two bytes, while a negative int takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Key", DataFormat = DataFormat.TwosComplement)]
        public ulong Key { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"Guid", DataFormat = DataFormat.TwosComplement)]
        public ulong Guid { get; set; }

        [ProtoMember(3, IsRequired = true, Name = @"HeroId", DataFormat = DataFormat.TwosComplement)]
        public int HeroId { get; set; }

        [ProtoMember(4, IsRequired = true, Name = @"NickName", DataFormat = DataFormat.Default)]
        public string NickName { get; set; }

        [ProtoMember(5, IsRequired = true, Name = @"Level", DataFormat = DataFormat.TwosComplement)]
        public int Level { get; set; }

        [ProtoMember(6, IsRequired = true, Name = @"FightScore", DataFormat = DataFormat.TwosComplement)]
        public int FightScore { get; set; }

        [ProtoMember(7, IsRequired = true, Name = @"IsOpen", DataFormat = DataFormat.Default)]
        public bool IsOpen { get; set; }

        [ProtoMember(8, IsRequired = true, Name = @"IsGetAward", DataFormat = DataFormat.Default)]
        public bool IsGetAward { get; set; }

        [ProtoMember(9, IsRequired = true, Name = @"DomainType", DataFormat = DataFormat.TwosComplement)]
        public int DomainType { get; set; }

        /// <summary>
        /// The session times are plain strings; nothing here parses or checks them as times.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"SessionStartTime", DataFormat = DataFormat.Default)]
        public string SessionStartTime { get; set; }

        [ProtoMember(11, IsRequired = true, Name = @"SessionEndTime", DataFormat = DataFormat.Default)]
        public string SessionEndTime { get; set; }

        /// <summary>
        /// Each list is created up front, so a fresh message exposes empty collections rather than
        /// null. On read, protobuf-net adds incoming elements to the list the getter returns.
        /// </summary>
        private List<ItemDataMsg> _EquipInfo = new List<ItemDataMsg>();
        [ProtoMember(12, Name = @"EquipInfo", DataFormat = DataFormat.Default)]
        public List<ItemDataMsg> EquipInfo { get { return _EquipInfo; } set { _EquipInfo = value; } }

        private List<SkillDataInfo> _ActiveSkills = new List<SkillDataInfo>();
        [ProtoMember(13, Name = @"ActiveSkills", DataFormat = DataFormat.Default)]
        public List<SkillDataInfo> ActiveSkills { get { return _ActiveSkills; } set { _ActiveSkills = value; } }

        private List<PartnerDataMsg> _FightParters = new List<PartnerDataMsg>();
        [ProtoMember(14, Name = @"FightParters", DataFormat = DataFormat.Default)]
        public List<PartnerDataMsg> FightParters { get { return _FightParters; } set { _FightParters = value; } }

        private List<LegacyDataMsg> _LegacyAttr = new List<LegacyDataMsg>();
        [ProtoMember(15, Name = @"LegacyAttr", DataFormat = DataFormat.Default)]
        public List<LegacyDataMsg> LegacyAttr { get { return _LegacyAttr; } set { _LegacyAttr = value; } }

        private List<XSoulDataMsg> _XSouls = new List<XSoulDataMsg>();
        [ProtoMember(16, Name = @"XSouls", DataFormat = DataFormat.Default)]
        public List<XSoulDataMsg> XSouls { get { return _XSouls; } set { _XSouls = value; } }

        private List<TalentDataMsg> _Talents = new List<TalentDataMsg>();
        [ProtoMember(17, Name = @"Talents", DataFormat = DataFormat.Default)]
        public List<TalentDataMsg> Talents { get { return _Talents; } set { _Talents = value; } }

        /// <summary>
        /// These are unpacked repeated ints: each element gets its own tag, so three entries are
        /// written as three tag-value pairs.
        /// </summary>
        private List<int> _FightOrder = new List<int>();
        [ProtoMember(18, Name = @"FightOrder", DataFormat = DataFormat.Default)]
        public List<int> FightOrder { get { return _FightOrder; } set { _FightOrder = value; } }

        private List<int> _LootOrder = new List<int>();
        [ProtoMember(19, Name = @"LootOrder", DataFormat = DataFormat.Default)]
        public List<int> LootOrder { get { return _LootOrder; } set { _LootOrder = value; } }

        private List<FashionSynMsg> _FashionInfo = new List<FashionSynMsg>();
        [ProtoMember(20, Name = @"FashionInfo", DataFormat = DataFormat.Default)]
        public List<FashionSynMsg> FashionInfo { get { return _FashionInfo; } set { _FashionInfo = value; } }

        [ProtoMember(21, IsRequired = true, Name = @"Income", DataFormat = DataFormat.TwosComplement)]
        public int Income { get; set; }

        [ProtoMember(22, IsRequired = true, Name = @"Loss", DataFormat = DataFormat.TwosComplement)]
        public int Loss { get; set; }

        [ProtoMember(23, IsRequired = true, Name = @"LootType", DataFormat = DataFormat.TwosComplement)]
        public int LootType { get; set; }

        /// <summary>
        /// Unlike its neighbours, TitleId lacks IsRequired, so a value of 0 is left off the wire
        /// and still reads back as 0.
        /// </summary>
        [ProtoMember(24, Name = @"TitleId", DataFormat = DataFormat.TwosComplement)]
        public int TitleId { get; set; }

        private List<GemInfo> _Gems = new List<GemInfo>();
        [ProtoMember(25, Name = @"Gems", DataFormat = DataFormat.Default)]
        public List<GemInfo> Gems { get { return _Gems; } set { _Gems = value; } }

        [ProtoMember(26, IsRequired = true, Name = @"VipMedalId", DataFormat = DataFormat.TwosComplement)]
        public int VipMedalId { get; set; }

        private List<int> _Magics = new List<int>();
        [ProtoMember(27, Name = @"Magics", DataFormat = DataFormat.Default)]
        public List<int> Magics { get { return _Magics; } set { _Magics = value; } }

        private List<int> _Refines = new List<int>();
        [ProtoMember(28, Name = @"Refines", DataFormat = DataFormat.Default)]
        public List<int> Refines { get { return _Refines; } set { _Refines = value; } }

        /// <summary>
        /// Holds the gem item ids, serialized as its own message nested in field 25, with an
        /// extension store separate from the outer message's.
        /// </summary>
        [ProtoContract]
        [Serializable]
        public class GemInfo : IExtensible
        {
            private List<int> _ItemId = new List<int>();
            [ProtoMember(1, Name = @"ItemId", DataFormat = DataFormat.TwosComplement)]
            public List<int> ItemId { get { return _ItemId; } set { _ItemId = value; } }

            /// <summary>
            /// Holds fields read from the wire that this contract doesn't declare, so they can be
            /// written back out unchanged.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store only when createIfMissing is true, so a
        /// message with no unknown fields keeps it null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

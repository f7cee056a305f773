/*
 * Plain data holders for a loot encounter. LootCombatInfo pairs a looter and a defender, each a
 * LootEntityData with identity, hero, score and two integer order lists, along with outcome flags,
 * the domain type and three timestamps. The skill and fashion classes hold per-entry ids, levels
 * and flags, and no class here carries any logic.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public class LootSkillInfo
    {
        public int Id;
        public int Level;
        public int EquipPos;
    }

    public class LootFashionInfo
    {
        public int FashionId;
        public bool IsHide;
    }

    public class LootEntityData
    {
        public UInt64 Key;          //唯一标志, 个人为Guid, 机器人为attrid
        public UInt64 Guid;
        public int HeroId;
        public int Level;
        public int FightScore;
        public string NickName;
        public int UserDamage;
        public List<int> DefenseOrder;
        public List<int> LootOrder;

        /// <summary>
        /// Both order lists start empty rather than null, so callers can add to them without a null
        /// check.
        /// </summary>
        public LootEntityData()
        {
            DefenseOrder = new List<int>();
            LootOrder = new List<int>();
        }
    }

    public class LootCombatInfo
    {
        public bool IsSuccess;
        public bool IsDone;

        public LootEntityData Looter;
        public LootEntityData Defender;

        public DateTime LootBeginTime;
        public DateTime BeginFightTime;     //玩家进入战场时间
        public DateTime LootEndTime;

        public int DomainType;
        public int Booty;
        public int Sign;
    }
}

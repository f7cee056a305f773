using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Another player as an arena (or talent dungeon) opponent: identity, rank, what it wears,
    /// its skills, souls, talents and partners, and the partner npcs made for the fight.
    /// </summary>
    public class ArenaTargetInfo
    {
        public ulong Guid;
        public int HeroId;
        public int Level;
        public int Rank;
        public string Nickname = "";
        public int TitleId;
        public int RefineId;
        public int FightingScore;
        public int VipMedalId;
        public ItemDataInfo[] Equips = new ItemDataInfo[RoleInfo.c_MaxEquipmentNum];
        public ItemDataInfo[] Legacys = new ItemDataInfo[RoleInfo.c_MaxLegacyNum];
        // 每个装备位置上镶嵌的宝石id
        public List<List<int>> Gems = new List<List<int>>();
        public List<int> Magics = new List<int>();
        public List<int> Refines = new List<int>();
        public List<SkillInfo> Skills = new List<SkillInfo>();
        public List<ArenaXSoulInfo> XSoulInfo = new List<ArenaXSoulInfo>();
        public List<TalentCardInfo> TalentInfo = new List<TalentCardInfo>();
        // 时装（翅膀、武器、衣服）及是否隐藏
        public List<FashionDataInfo> FashionInfo = new List<FashionDataInfo>();
        public List<bool> FashionHide = new List<bool>();
        public List<PartnerInfo> ActivePartners = new List<PartnerInfo>();
        public List<PartnerInfo> FightPartners = new List<PartnerInfo>();
        // 战斗中创建的侠客，按侠客id
        public Dictionary<int, NpcInfo> CreatedPartners = new Dictionary<int, NpcInfo>();
    }
}

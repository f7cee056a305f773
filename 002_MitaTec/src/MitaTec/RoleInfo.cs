using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The player's role as the lobby keeps it (LobbyClient.CurrentRole): identity, level and
    /// currencies, the bag, what is worn (equipment, gems, magics, legacies, refining, fashion,
    /// soul parts, talents), partners, corps, titles, mails, friends and the state records of the
    /// activities. The lobby handlers fill it; the screens and the world read it.
    /// </summary>
    public class RoleInfo
    {
        // 背包容量
        public const int c_MaxItemNum = 128;
        // 装备位置数
        public const int c_MaxEquipmentNum = 12;
        // 传承位置数
        public const int c_MaxLegacyNum = 4;

        public RoleInfo()
        {
            for (int i = 0; i < c_MaxEquipmentNum; ++i)
            {
                m_Gems[i] = new GemDataInfo();
                m_Refines[i] = new RefineInfo();
            }
        }

        #region 基本信息
        public ulong Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }

        public string Nickname
        {
            get { return m_Nickname; }
            set { m_Nickname = value; }
        }

        public int HeroId
        {
            get { return m_HeroId; }
            set { m_HeroId = value; }
        }

        public int Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }

        public int Exp
        {
            get { return m_Exp; }
            set { m_Exp = value; }
        }

        public int Vip
        {
            get { return m_Vip; }
            set { m_Vip = value; }
        }

        public int VipMedalId
        {
            get { return m_VipMedalId; }
            set { m_VipMedalId = value; }
        }

        public int FightingScore
        {
            get { return m_FightingScore; }
            set { m_FightingScore = value; }
        }

        #endregion

        #region 货币
        // 钻石
        public int Gold
        {
            get { return m_Gold; }
            set { m_Gold = value; }
        }

        // 绑定钻石
        public int GoldCash
        {
            get { return m_GoldCash; }
            set { m_GoldCash = value; }
        }

        public int GoldTotal
        {
            get { return m_Gold + m_GoldCash; }
        }

        // 金币
        public int Money
        {
            get { return m_Money; }
            set { m_Money = value; }
        }

        // 体力
        public int CurStamina
        {
            get { return m_CurStamina; }
            set { m_CurStamina = value; }
        }

        public int BuyStaminaCount
        {
            get { return m_BuyStaminaCount; }
            set { m_BuyStaminaCount = value; }
        }

        public int Vigor
        {
            get { return m_Vigor; }
            set { m_Vigor = value; }
        }

        public int Vitality
        {
            get { return m_Vitality; }
            set { m_Vitality = value; }
        }

        public int SellItemGoldIncome
        {
            get { return m_SellItemGoldIncome; }
            set { m_SellItemGoldIncome = value; }
        }
        #endregion

        #region 背包
        public List<ItemDataInfo> Items
        {
            get { return m_Items; }
        }

        public ItemDataInfo GetItemData(ulong guid)
        {
            foreach (ItemDataInfo item in m_Items)
            {
                if (item != null && item.ItemGuid == guid)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The first bag item with this table id and random property.
        /// </summary>
        public ItemDataInfo GetItemData(int itemId, int randomProperty)
        {
            foreach (ItemDataInfo item in m_Items)
            {
                if (item != null && item.ItemId == itemId && item.RandomProperty == randomProperty)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// How many of this item the bag holds over all its stacks.
        /// </summary>
        public int GetItemCount(int itemId, int randomProperty)
        {
            int count = 0;
            foreach (ItemDataInfo item in m_Items)
            {
                if (item != null && item.ItemId == itemId && item.RandomProperty == randomProperty)
                {
                    count += item.ItemNum;
                }
            }
            return count;
        }

        public void AddItemData(ItemDataInfo item)
        {
            if (item != null)
            {
                m_Items.Add(item);
            }
        }

        /// <summary>
        /// Puts the item in the bag: onto the stack with the same guid when there is one,
        /// otherwise as a new entry.
        /// </summary>
        public void PileItemData(ItemDataInfo item)
        {
            if (item == null)
            {
                return;
            }
            ItemDataInfo exist = item.ItemGuid != 0 ? GetItemData(item.ItemGuid) : null;
            if (exist != null && exist != item)
            {
                exist.ItemNum += item.ItemNum;
            }
            else if (exist == null)
            {
                m_Items.Add(item);
            }
        }

        /// <summary>
        /// Takes num off the stack with this guid; a stack that reaches 0 leaves the bag.
        /// </summary>
        public void DepartItemData(ulong guid, int num)
        {
            ItemDataInfo item = GetItemData(guid);
            ReduceItem(item, num);
        }

        /// <summary>
        /// Takes num of the item with this table id (random property 0) off the bag.
        /// </summary>
        public void DepartItemData(int itemId, int num)
        {
            ReduceItemData(itemId, 0, num);
        }

        /// <summary>
        /// Takes one off this bag item.
        /// </summary>
        public void ReduceItemData(ItemDataInfo item)
        {
            ReduceItem(item, 1);
        }

        /// <summary>
        /// Takes num of this item off the bag, stack after stack.
        /// </summary>
        public void ReduceItemData(int itemId, int randomProperty, int num)
        {
            while (num > 0)
            {
                ItemDataInfo item = GetItemData(itemId, randomProperty);
                if (item == null)
                {
                    break;
                }
                int take = Math.Min(num, item.ItemNum);
                ReduceItem(item, take);
                num -= take;
            }
        }

        /// <summary>
        /// Removes every stack of this item from the bag.
        /// </summary>
        public void DelItemData(int itemId, int randomProperty)
        {
            m_Items.RemoveAll(item => item != null && item.ItemId == itemId && item.RandomProperty == randomProperty);
        }

        public void DelItemData(ulong guid)
        {
            m_Items.RemoveAll(item => item != null && item.ItemGuid == guid);
        }

        /// <summary>
        /// True when the bag has room for count more entries.
        /// </summary>
        public bool IsItemBagEnough(int count)
        {
            return m_Items.Count + count <= c_MaxItemNum;
        }

        public bool IsBagFull()
        {
            return m_Items.Count >= c_MaxItemNum;
        }

        private void ReduceItem(ItemDataInfo item, int num)
        {
            if (item == null)
            {
                return;
            }
            item.ItemNum -= num;
            if (item.ItemNum <= 0)
            {
                m_Items.Remove(item);
            }
        }
        #endregion

        #region 装备
        public ItemDataInfo[] Equips
        {
            get { return m_Equips; }
        }

        public void SetEquip(int pos, ItemDataInfo item)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                m_Equips[pos] = item;
            }
        }

        public ItemDataInfo GetEquip(int pos)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                return m_Equips[pos];
            }
            return null;
        }

        public ItemDataInfo[] Magics
        {
            get { return m_Magics; }
        }

        public void SetMagicData(int pos, ItemDataInfo item)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                m_Magics[pos] = item;
            }
        }

        public ItemDataInfo GetMagicData(int pos)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                return m_Magics[pos];
            }
            return null;
        }

        public ItemDataInfo[] Legacys
        {
            get { return m_Legacys; }
        }

        public void SetLegacy(int pos, ItemDataInfo item)
        {
            if (pos >= 0 && pos < c_MaxLegacyNum)
            {
                m_Legacys[pos] = item;
            }
        }

        public ItemDataInfo GetLegacyData(int pos)
        {
            if (pos >= 0 && pos < c_MaxLegacyNum)
            {
                return m_Legacys[pos];
            }
            return null;
        }

        public RefineInfo[] Refines
        {
            get { return m_Refines; }
        }

        public void SetRefineData(int pos, RefineInfo info)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                m_Refines[pos] = info;
            }
        }

        public RefineInfo GetRefineData(int pos)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                return m_Refines[pos];
            }
            return null;
        }

        /// <summary>
        /// The lowest refine level over all equipment positions.
        /// </summary>
        public int GetMinRefineLevel()
        {
            int min = int.MaxValue;
            foreach (RefineInfo info in m_Refines)
            {
                int level = info != null ? info.Level : 0;
                if (level < min)
                {
                    min = level;
                }
            }
            return min == int.MaxValue ? 0 : min;
        }

        public GemDataInfo[] Gems
        {
            get { return m_Gems; }
        }

        public void InlayGem(int pos, int slot, ItemDataInfo gem)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum && slot >= 0 && slot < GemDataInfo.c_MaxSlotNum)
            {
                m_Gems[pos].Slots[slot] = gem;
            }
        }

        public void EraseGem(int pos, int slot)
        {
            InlayGem(pos, slot, null);
        }
        #endregion

        #region 魂器
        public XSoulInfo<XSoulPartInfo> GetXSoulInfo()
        {
            return m_XSoulInfo;
        }

        public void SetXSoulInfo(XSoulInfo<XSoulPartInfo> info)
        {
            m_XSoulInfo = info;
        }
        #endregion

        #region 技能与天赋
        public List<SkillInfo> SkillInfos
        {
            get { return m_SkillInfos; }
        }

        public TalentManager TalentManager
        {
            get { return m_TalentManager; }
            set { m_TalentManager = value; }
        }
        #endregion

        private ulong m_Guid;
        private string m_Nickname = "";
        private int m_HeroId;
        private int m_Level = 1;
        private int m_Exp;
        private int m_Vip;
        private int m_VipMedalId;
        private int m_FightingScore;
        private int m_Gold;
        private int m_GoldCash;
        private int m_Money;
        private int m_CurStamina;
        private int m_BuyStaminaCount;
        private int m_Vigor;
        private int m_Vitality;
        private int m_SellItemGoldIncome;
        private List<ItemDataInfo> m_Items = new List<ItemDataInfo>();
        private ItemDataInfo[] m_Equips = new ItemDataInfo[c_MaxEquipmentNum];
        private ItemDataInfo[] m_Magics = new ItemDataInfo[c_MaxEquipmentNum];
        private ItemDataInfo[] m_Legacys = new ItemDataInfo[c_MaxLegacyNum];
        private RefineInfo[] m_Refines = new RefineInfo[c_MaxEquipmentNum];
        private GemDataInfo[] m_Gems = new GemDataInfo[c_MaxEquipmentNum];
        private XSoulInfo<XSoulPartInfo> m_XSoulInfo = new XSoulInfo<XSoulPartInfo>();
        private List<SkillInfo> m_SkillInfos = new List<SkillInfo>();
        private TalentManager m_TalentManager = new TalentManager();
    }
}

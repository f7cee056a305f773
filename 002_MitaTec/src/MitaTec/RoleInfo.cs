/*
 * Stores the role as private fields behind properties, most of which set and return their field
 * with no checks. The bag is a list of item entries found by guid or by table id and random
 * property; count-based removals end in ReduceItem, which drops an entry once its count reaches 0
 * or less, while DelItemData drops entries outright, and AddItemData and PileItemData do not
 * enforce capacity. Equipment, magics, refining and gems live in arrays of twelve positions and
 * legacies in four; the position-taking methods ignore an index outside that range, the getters
 * answering null. The Analysis*Msg methods replace every entry of those arrays from a non-null
 * lobby list.
 */
using System;
using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// The player's role as the lobby keeps it (LobbyClient.CurrentRole): identity, level and
    /// currencies, the bag, what is worn (equipment, gems, magics, legacies, refining, fashion,
    /// soul parts, talents), partners, corps, titles, mails, friends and the state records of the
    /// activities. The lobby handlers fill it; the screens and the world read it.
    /// </summary>
    public partial class RoleInfo
    {
        // 背包容量
        public const int c_MaxItemNum = 128;
        // 装备位置数
        public const int c_MaxEquipmentNum = 12;
        // 传承位置数
        public const int c_MaxLegacyNum = 4;
        // 新手标记个数
        public const int c_MaxNewbieFlagNum = 8;

        /// <summary>
        /// Field initializers have already made the arrays; this fills every position's gem and
        /// refine entry so Gems and Refines start with no nulls, and sets each position's bag
        /// equipment level to 1 while strength levels keep the default 0.
        /// </summary>
        public RoleInfo()
        {
            for (int i = 0; i < c_MaxEquipmentNum; ++i)
            {
                m_Gems[i] = new GemDataInfo();
                m_Refines[i] = new RefineInfo();
                m_BagEquipmentLevel[i] = 1;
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

        /// <summary>
        /// Called when the fighting character's attributes change: the role's fight score is
        /// worked out again.
        /// </summary>
        public void FightingScoreChangeCB(UserInfo user)
        {
            // The user argument is not read: the score is computed from this role alone and
            // replaces the stored value.
            m_FightingScore = FightScoreCalcUtility.Instance.CalcFightScore(this);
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
            // Paid and bound diamonds added, e.g. 300 and 50 give 350; there is no setter, so
            // changes go through Gold and GoldCash.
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

        // 体力上限与活跃值上限取玩家常量表
        public int StaminaMax
        {
            get
            {
                // Row 1 of the player constant table holds the cap, looked up on every read; when
                // the lookup returns null the cap reads 0.
                PlayerConstantConfig config = PlayerConstantConfigProvider.Instance.GetPlayerConstantConfig(1);
                return null != config ? config.StaminaMax : 0;
            }
        }

        public int VitalityMax
        {
            get
            {
                // Same row 1 lookup as StaminaMax, with 0 when it returns null.
                PlayerConstantConfig config = PlayerConstantConfigProvider.Instance.GetPlayerConstantConfig(1);
                return null != config ? config.VitalityMax : 0;
            }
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
            // Linear scan in bag order; null entries are skipped and the first entry with the guid
            // wins.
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
            // Same scan by table id and random property, so with several stacks only the first is
            // returned.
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
            // Adds every matching entry's count, e.g. stacks of 5 and 3 give 8; 0 when none match.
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
            // Appends as a new entry with no stacking and no capacity check; a null item is
            // ignored.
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
            // Items with guid 0 skip the lookup and always become new entries, so they never stack
            // here.
            ItemDataInfo exist = item.ItemGuid != 0 ? GetItemData(item.ItemGuid) : null;
            // When the first entry found is the item object itself nothing changes, so piling it
            // again does not double its count; a different object with the same guid adds its
            // count to that entry.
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
        /// Takes num off the stack with this guid; a stack that reaches 0 leaves the bag. Returns
        /// what was taken (the stack itself when it is used up, else a copy holding num), or null
        /// when there is no such stack.
        /// </summary>
        public ItemDataInfo DepartItemData(ulong guid, int num)
        {
            ItemDataInfo item = GetItemData(guid);
            if (item == null)
            {
                return null;
            }
            // Example: an entry of 10 with num 3 returns Clone's result holding 3 and leaves 7; an
            // entry of 2 with num 5 returns the entry itself holding 2, after ReduceItem has taken
            // it out of the bag.
            ItemDataInfo departed = item.ItemNum > num ? item.Clone() : item;
            int taken = item.ItemNum > num ? num : item.ItemNum;
            // Subtracts the whole num from the bag entry, which leaves the bag once num reaches
            // its count.
            ReduceItem(item, num);
            // Needed because ReduceItem already lowered the count, to -3 in the second example,
            // when departed is the entry itself.
            departed.ItemNum = taken;
            return departed;
        }

        /// <summary>
        /// Takes num of the item with this table id (random property 0) off the bag.
        /// </summary>
        public void DepartItemData(int itemId, int num)
        {
            // Only entries with random property 0 are touched, and unlike the ulong overload
            // nothing is returned.
            ReduceItemData(itemId, 0, num);
        }

        /// <summary>
        /// Takes one off this bag item.
        /// </summary>
        public void ReduceItemData(ItemDataInfo item)
        {
            // The entry leaves the bag when this brings it to 0; a null item does nothing.
            ReduceItem(item, 1);
        }

        /// <summary>
        /// Takes num of this item off the bag, stack after stack.
        /// </summary>
        public void ReduceItemData(int itemId, int randomProperty, int num)
        {
            // Each pass takes from the first matching entry, which ReduceItem removes once
            // emptied, so the next pass finds the next one. Example: entries of 5 and 3 with num 6
            // take 5, then 1, leaving 2. When the entries run out the loop stops and the rest of
            // num is dropped; num of 0 or less does nothing.
            while (num > 0)
            {
                ItemDataInfo item = GetItemData(itemId, randomProperty);
                if (item == null)
                {
                    break;
                }
                // An entry holding 0 gives take 0 and is still removed by ReduceItem, so the loop
                // moves on.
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
            // Removes matching entries whatever their counts, without going through ReduceItem.
            m_Items.RemoveAll(item => item != null && item.ItemId == itemId && item.RandomProperty == randomProperty);
        }

        public void DelItemData(ulong guid)
        {
            // Every entry with the guid goes, not just the first.
            m_Items.RemoveAll(item => item != null && item.ItemGuid == guid);
        }

        /// <summary>
        /// True when the bag has room for count more entries.
        /// </summary>
        public bool IsItemBagEnough(int count)
        {
            // Counts entries, not item units: with 126 entries, count 2 gives true and 3 gives
            // false.
            return m_Items.Count + count <= c_MaxItemNum;
        }

        public bool IsBagFull()
        {
            // Uses >= since adding does not stop at c_MaxItemNum, so a bag past 128 entries still
            // reads full.
            return m_Items.Count >= c_MaxItemNum;
        }

        private void ReduceItem(ItemDataInfo item, int num)
        {
            if (item == null)
            {
                return;
            }
            // The count may go below 0 when num is larger; the entry is removed all the same.
            item.ItemNum -= num;
            if (item.ItemNum <= 0)
            {
                m_Items.Remove(item);
            }
        }
        #endregion

        #region 装备
        /// <summary>
        /// Hands out the array itself; writes through it change the role directly and are bounded
        /// only by the array's length.
        /// </summary>
        public ItemDataInfo[] Equips
        {
            get { return m_Equips; }
        }

        public void SetEquip(int pos, ItemDataInfo item)
        {
            // A position outside 0 to 11 is ignored without error; null clears the position.
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                m_Equips[pos] = item;
            }
        }

        /// <summary>
        /// Null both for an empty position and for an index outside 0 to 11.
        /// </summary>
        public ItemDataInfo GetEquip(int pos)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                return m_Equips[pos];
            }
            return null;
        }

        public ItemDataInfo GetEquipByWearParts(int wearParts)
        {
            // The wear part is used directly as the position index, so the same 0 to 11 check
            // applies.
            return GetEquip(wearParts);
        }

        /// <summary>
        /// The worn item with this table id, or null.
        /// </summary>
        public ItemDataInfo GetDressedEquipData(int itemId)
        {
            // Scans positions in order, skipping empty ones, and returns the first with the id.
            foreach (ItemDataInfo item in m_Equips)
            {
                if (item != null && item.ItemId == itemId)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The worn item with this guid, or null.
        /// </summary>
        public ItemDataInfo GetDressedEquipData(ulong guid)
        {
            foreach (ItemDataInfo item in m_Equips)
            {
                if (item != null && item.ItemGuid == guid)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the worn item with this table id off its position.
        /// </summary>
        public void DeleteEquip(int itemId)
        {
            // Clears every position holding the id, not only the first.
            for (int i = 0; i < c_MaxEquipmentNum; ++i)
            {
                if (m_Equips[i] != null && m_Equips[i].ItemId == itemId)
                {
                    m_Equips[i] = null;
                }
            }
        }

        // 装备等级与强化等级按部位记录，背包中同部位的装备随之一致
        public void SetBagEquipmentLevel(int wearParts, int level)
        {
            if (wearParts < 0 || wearParts >= c_MaxEquipmentNum)
            {
                return;
            }
            // Recorded even when no bag item matches, so SetBagEquipmentLvAndStrengthLv can hand
            // it out later.
            m_BagEquipmentLevel[wearParts] = level;
            foreach (ItemDataInfo item in m_Items)
            {
                // Only bag entries whose config exists, is wearable and names this part are
                // changed; worn items in Equips are not.
                if (item != null && item.ItemConfig != null && item.ItemConfig.m_CanWear && item.ItemConfig.m_WearParts == wearParts)
                {
                    item.Level = level;
                }
            }
        }

        public void SetBagEquipmentStrengLevel(int wearParts, int strengthLevel)
        {
            if (wearParts < 0 || wearParts >= c_MaxEquipmentNum)
            {
                return;
            }
            // Same rule as SetBagEquipmentLevel, applied to the strength level.
            m_BagEquipmentStrengthLevel[wearParts] = strengthLevel;
            foreach (ItemDataInfo item in m_Items)
            {
                if (item != null && item.ItemConfig != null && item.ItemConfig.m_CanWear && item.ItemConfig.m_WearParts == wearParts)
                {
                    item.StrengthLevel = strengthLevel;
                }
            }
        }

        /// <summary>
        /// A bag item put on this part takes the part's level and strength level.
        /// </summary>
        public void SetBagEquipmentLvAndStrengthLv(int wearParts, ulong guid)
        {
            if (wearParts < 0 || wearParts >= c_MaxEquipmentNum)
            {
                return;
            }
            // Looks in the bag only; an unknown guid changes nothing.
            ItemDataInfo item = GetItemData(guid);
            if (item != null)
            {
                item.Level = m_BagEquipmentLevel[wearParts];
                item.StrengthLevel = m_BagEquipmentStrengthLevel[wearParts];
            }
        }

        public ItemDataInfo[] Magics
        {
            get { return m_Magics; }
        }

        public void SetMagicData(int pos, ItemDataInfo item)
        {
            // Magics share the twelve equipment positions and their range check.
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
            // Legacies have their own range, 0 to 3.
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

        /// <summary>
        /// Same array for the role's lifetime; AnalysisRefineMsg replaces its entries, not the
        /// array, so a held reference sees the new records.
        /// </summary>
        public RefineInfo[] Refines
        {
            get { return m_Refines; }
        }

        public void SetRefineData(int pos, RefineInfo info)
        {
            if (pos >= 0 && pos < c_MaxEquipmentNum)
            {
                // Stores the given object itself, which may be null; GetMinRefineLevel then counts
                // that position as 0.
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
            // Example: positions at levels 3 and 5 with one null elsewhere give 0, as null counts
            // as level 0; the int.MaxValue fallback only applies to an array with no entries.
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

        /// <summary>
        /// Same array for the role's lifetime; AnalysisGemMsg swaps its entries, so a held
        /// reference stays current.
        /// </summary>
        public GemDataInfo[] Gems
        {
            get { return m_Gems; }
        }

        public void InlayGem(int pos, int slot, ItemDataInfo gem)
        {
            // Both the position and the socket are checked; the entry at pos comes from the
            // constructor or AnalysisGemMsg.
            if (pos >= 0 && pos < c_MaxEquipmentNum && slot >= 0 && slot < GemDataInfo.c_MaxSlotNum)
            {
                m_Gems[pos].InlayGem(slot, gem);
            }
        }

        public void EraseGem(int pos, int slot)
        {
            // Erasing is inlaying null into the socket.
            InlayGem(pos, slot, null);
        }
        #endregion

        /// <summary>
        /// The gems the lobby sent, one entry per equipment position, one item per socket.
        /// </summary>
        public void AnalysisGemMsg(List<SyleDor.Msg_LC_SyncGems.GemData> gems)
        {
            // A null list leaves the current gems as they are, while a short list empties the
            // positions it lacks.
            if (gems == null)
            {
                return;
            }
            for (int pos = 0; pos < c_MaxEquipmentNum; ++pos)
            {
                // Built fresh each pass, so nothing from the old gems survives; sockets past
                // c_MaxSlotNum are dropped.
                GemDataInfo gemData = new GemDataInfo();
                if (pos < gems.Count && gems[pos] != null && gems[pos].Slots != null)
                {
                    for (int slot = 0; slot < gems[pos].Slots.Count && slot < GemDataInfo.c_MaxSlotNum; ++slot)
                    {
                        // ItemDataFromMsg gives null for an empty socket, so that socket is inlaid
                        // with null.
                        gemData.InlayGem(slot, ItemDataFromMsg(gems[pos].Slots[slot]));
                    }
                }
                m_Gems[pos] = gemData;
            }
        }

        /// <summary>
        /// The magics the lobby sent, one per equipment position.
        /// </summary>
        public void AnalysisMagicMsg(List<SyleDor.ItemDataMsg> magics)
        {
            if (magics == null)
            {
                return;
            }
            for (int pos = 0; pos < c_MaxEquipmentNum; ++pos)
            {
                // Positions past the list's end become null; entries past position 11 are ignored.
                m_Magics[pos] = pos < magics.Count ? ItemDataFromMsg(magics[pos]) : null;
            }
        }

        /// <summary>
        /// The refining the lobby sent, one per equipment position.
        /// </summary>
        public void AnalysisRefineMsg(List<SyleDor.RefineDataMsg> refines)
        {
            if (refines == null)
            {
                return;
            }
            for (int pos = 0; pos < c_MaxEquipmentNum; ++pos)
            {
                // A fresh record with level 0 and experience 0 stands in for a missing or null
                // entry.
                RefineInfo info = new RefineInfo();
                if (pos < refines.Count && refines[pos] != null)
                {
                    info.Level = refines[pos].Level;
                    info.Exp = refines[pos].Exp;
                }
                m_Refines[pos] = info;
            }
        }

        /// <summary>
        /// An item as the lobby sends it; null for an empty entry (no item id).
        /// </summary>
        private static ItemDataInfo ItemDataFromMsg(SyleDor.ItemDataMsg msg)
        {
            // An item id of 0 or less marks an empty entry, which the callers store as null.
            if (msg == null || msg.ItemId <= 0)
            {
                return null;
            }
            ItemDataInfo item = new ItemDataInfo(msg.AppendProperty);
            item.ItemGuid = msg.Guid;
            item.ItemId = msg.ItemId;
            item.Level = msg.Level;
            item.Experience = msg.Experience;
            item.ItemNum = msg.Num;
            item.EnhanceStarLevel = msg.EnhanceStarLevel;
            item.StrengthLevel = msg.StrengthLevel;
            item.StrengthenFailCount = msg.StrengthFailCount;
            item.IsCanTrade = msg.IsCanTrade;
            DateTime createTime;
            // CreateTime has to match GameConst.CreateTimeFormat exactly; with a null format
            // provider the current culture is used, and when parsing fails CreateTime is left
            // untouched.
            if (!string.IsNullOrEmpty(msg.CreateTime) &&
                DateTime.TryParseExact(msg.CreateTime, GameConst.CreateTimeFormat, null, System.Globalization.DateTimeStyles.None, out createTime))
            {
                item.CreateTime = createTime;
            }
            return item;
        }

        #region 时装
        public FashionInfo FashionList
        {
            get { return m_FashionList; }
            // Replacing the list redirects every fashion method below, since they all call
            // m_FashionList, and a null list makes them throw.
            set { m_FashionList = value; }
        }

        public void AddBuyedFashion(FashionDataInfo info)
        {
            m_FashionList.AddBuyedFashion(info);
        }

        public FashionDataInfo GetBuyedFashion(int itemId)
        {
            return m_FashionList.GetBuyedFashion(itemId);
        }

        public void RemoveFashion(int itemId)
        {
            m_FashionList.RemoveFashion(itemId);
        }

        public FashionDataInfo FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex index)
        {
            return m_FashionList.FashionDressedByEnumIdx(index);
        }

        public FashionInfo.EnumFashionIndex SetDressedFashion(FashionDataInfo info, FashionInfo.EnumFashionIndex index)
        {
            return m_FashionList.SetDressedFashion(info, index);
        }

        public bool GetDressedFashionShowHide(FashionInfo.EnumFashionIndex index)
        {
            return m_FashionList.GetDressedFashionShowHide(index);
        }

        public void SetDressedFashionShowHide(bool isHide, FashionInfo.EnumFashionIndex index)
        {
            m_FashionList.SetDressedFashionShowHide(isHide, index);
        }

        public FashionInfo.EnumFashionIndex GetEnumFashionIndexById(int itemId)
        {
            // Static lookup on FashionInfo; this role's fashions are not consulted.
            return FashionInfo.GetEnumFashionIndexById(itemId);
        }
        #endregion

        #region 魂器
        public XSoulInfo<XSoulPartInfo> GetXSoulInfo()
        {
            return m_XSoulInfo;
        }

        public void SetXSoulInfo(XSoulInfo<XSoulPartInfo> info)
        {
            // Replaces the whole soul record with the given object.
            m_XSoulInfo = info;
        }
        #endregion

        #region 技能与天赋
        public List<SkillInfo> SkillInfos
        {
            // Getter only; skills are added to and removed from this list in place.
            get { return m_SkillInfos; }
        }

        public TalentManager TalentManager
        {
            get { return m_TalentManager; }
            set { m_TalentManager = value; }
        }
        #endregion

        #region 角色状态
        public string UserAccountId
        {
            get { return m_UserAccountId; }
            set { m_UserAccountId = value; }
        }

        // 当前主城
        public int CitySceneId
        {
            get { return m_CitySceneId; }
            set { m_CitySceneId = value; }
        }

        public int LastMainCityId
        {
            get { return m_LastMainCityId; }
            set { m_LastMainCityId = value; }
        }

        // 离开主城时的位置
        public Vector3 LastPositionInMainCity
        {
            get { return m_LastPositionInMainCity; }
            set { m_LastPositionInMainCity = value; }
        }

        public int NewBieGuideScene
        {
            get { return m_NewBieGuideScene; }
            set { m_NewBieGuideScene = value; }
        }

        // 等待匹配的场景
        public int WaitMatchSceneId
        {
            get { return m_WaitMatchSceneId; }
            set { m_WaitMatchSceneId = value; }
        }

        public PvapScene_SubType PvapSubType
        {
            get { return m_PvapSubType; }
            set { m_PvapSubType = value; }
        }

        public int MatchKey
        {
            get { return m_MatchKey; }
            set { m_MatchKey = value; }
        }

        // 进入主城后要打开的界面，-1 表示无
        public int TargetUI
        {
            get { return m_TargetUI; }
            set { m_TargetUI = value; }
        }

        public int BuyMoneyCount
        {
            get { return m_BuyMoneyCount; }
            set { m_BuyMoneyCount = value; }
        }

        // 签到
        public int RestSignInCount
        {
            get { return m_RestSignInCount; }
            set { m_RestSignInCount = value; }
        }

        public int SignInCountCurMonth
        {
            get { return m_SignInCountCurMonth; }
            set { m_SignInCountCurMonth = value; }
        }

        // 登录奖励
        public bool IsGetLoginReward
        {
            get { return m_IsGetLoginReward; }
            set { m_IsGetLoginReward = value; }
        }

        public int SumLoginDayCount
        {
            get { return m_SumLoginDayCount; }
            set { m_SumLoginDayCount = value; }
        }

        public int UsedLoginDrawLotteryCount
        {
            get { return m_UsedLoginDrawLotteryCount; }
            set { m_UsedLoginDrawLotteryCount = value; }
        }

        public uint RecentLoginState
        {
            get { return m_RecentLoginState; }
            set { m_RecentLoginState = value; }
        }

        // 今日在线时长（毫秒），从 OnlineDurationStartTime 起算
        public int DailyOnLineDuration
        {
            get { return m_DailyOnLineDuration; }
            set { m_DailyOnLineDuration = value; }
        }

        public DateTime OnlineDurationStartTime
        {
            get { return m_OnlineDurationStartTime; }
            set { m_OnlineDurationStartTime = value; }
        }

        public float DiamondFashionCompoundCost
        {
            get { return m_DiamondFashionCompoundCost; }
            set { m_DiamondFashionCompoundCost = value; }
        }

        // 刚升级，界面据此提示
        public bool LevelUp
        {
            get { return m_LevelUp; }
            set { m_LevelUp = value; }
        }

        public float PassedTime
        {
            get { return m_PassedTime; }
            set { m_PassedTime = value; }
        }

        public long MpveStartTime
        {
            get { return m_MpveStartTime; }
            set { m_MpveStartTime = value; }
        }

        public bool IsShowMedalHint
        {
            get { return m_IsShowMedalHint; }
            set { m_IsShowMedalHint = value; }
        }

        // 军团
        public ulong CorpsId
        {
            get { return m_CorpsId; }
            set { m_CorpsId = value; }
        }

        /// <summary>
        /// Starts as an empty CorpsInfo rather than null, and the setter may replace the whole
        /// object.
        /// </summary>
        public CorpsInfo Corps
        {
            get { return m_Corps; }
            set { m_Corps = value; }
        }

        public bool IsAcquireCorpsSignInPrize
        {
            get { return m_IsAcquireCorpsSignInPrize; }
            set { m_IsAcquireCorpsSignInPrize = value; }
        }

        /// <summary>
        /// Collection properties from here on have no setters: each list, array and dictionary is
        /// created with the role and changed in place by its users.
        /// </summary>
        public List<int> NewbieGuides
        {
            get { return m_NewbieGuides; }
        }

        public long[] NewbieFlag
        {
            get { return m_NewbieFlag; }
        }

        public long[] NewbieActionFlag
        {
            get { return m_NewbieActionFlag; }
        }

        public List<int> WeeklyLoginRewardRecord
        {
            get { return m_WeeklyLoginRewardRecord; }
        }

        public List<int> OnLineDurationRewardedIndex
        {
            get { return m_OnLineDurationRewardedIndex; }
        }

        public Dictionary<int, int> SceneInfo
        {
            get { return m_SceneInfo; }
        }

        public Dictionary<int, int> ScenesCompletedCountData
        {
            get { return m_ScenesCompletedCountData; }
        }

        public Dictionary<int, int> ResetEliteCountData
        {
            get { return m_ResetEliteCountData; }
        }

        public Dictionary<int, int> ExchangeGoodsDic
        {
            get { return m_ExchangeGoodsDic; }
        }

        public Dictionary<int, int> RefreshDic
        {
            get { return m_RefreshDic; }
        }

        public bool[] DiamondExtraBuyBox
        {
            get { return m_DiamondExtraBuyBox; }
        }

        public Dictionary<int, int> CorpsDareCount
        {
            get { return m_CorpsDareCount; }
        }

        public CorpsBattleInfo CorpsBattle
        {
            get { return m_CorpsBattle; }
        }

        public GroupInfo Group
        {
            get { return m_Group; }
        }

        public Dictionary<ulong, FriendInfo> Friends
        {
            get { return m_Friends; }
        }

        public Dictionary<ulong, ChatUserShildInfo> ChatShieldInfo
        {
            get { return m_ChatShieldInfo; }
        }

        public List<MailInfo> MailInfos
        {
            get { return m_MailInfos; }
        }

        public MorrowRewardInfo MorrowRewardInfo
        {
            get { return m_MorrowRewardInfo; }
        }

        public SecretAreaTrial SecretAreaTrialInfo
        {
            get { return m_SecretAreaTrialInfo; }
        }

        public Dictionary<int, LotteryData> Lottery
        {
            get { return m_Lottery; }
        }

        public InviteInfo MyInviteInfo
        {
            get { return m_MyInviteInfo; }
        }

        public ChapterAwardInfo ChapterAwards
        {
            get { return m_ChapterAwards; }
        }

        public GowInfo Gow
        {
            get { return m_Gow; }
        }

        public ArenaStateInfo ArenaStateInfo
        {
            get { return m_ArenaStateInfo; }
        }

        public PartnerCombatInfo PartnerCombat
        {
            get { return m_PartnerCombat; }
        }

        public PaymentRebateInfo PaymentRebate
        {
            get { return m_PaymentRebate; }
        }

        public EveryDayFirstPayActivity EveryDayFirstPayActivity
        {
            get { return m_EveryDayFirstPayActivity; }
        }

        // 挂机经验与多人副本宝箱
        public AFKReward AFKRewardInfo
        {
            get { return m_AFKRewardInfo; }
        }

        // 多人副本奖励，按场景类型
        public Dictionary<int, MpveAwardInfo> MpveAward
        {
            get { return m_MpveAward; }
        }

        public PromotionShopInfo PromotionShop
        {
            get { return m_PromotionShop; }
        }

        public GrowthFundInfo GrowthFundInfo
        {
            get { return m_GrowthFundInfo; }
        }

        public TitleStateInfo TitleStateInfo
        {
            get { return m_TitleStateInfo; }
        }

        // 兑换商店
        public ExchangeShopConfig ExchangeShopConfig
        {
            get { return m_ExchangeShopConfig; }
            set { m_ExchangeShopConfig = value; }
        }

        public Dictionary<int, ExchangeShop> ExchangeOriginalData
        {
            get { return m_ExchangeOriginalData; }
        }

        public PartnerStateInfo PartnerStateInfo
        {
            get { return m_PartnerStateInfo; }
            set { m_PartnerStateInfo = value; }
        }

        public List<FightingScoreEntity> FightingScoreRank
        {
            get { return m_FightingScoreRank; }
        }

        public List<NewEquipInfo> NewEquipCache
        {
            get { return m_NewEquipCache; }
        }

        #endregion

        #region 场景、新手引导与其他
        /// <summary>
        /// The best grade (stars) of a scene, 0 when it was never cleared.
        /// </summary>
        public int GetSceneInfo(int sceneId)
        {
            // TryGetValue leaves grade 0 for an unknown scene, e.g. an unplayed scene reads 0 and
            // a stored 3 reads 3.
            int grade = 0;
            m_SceneInfo.TryGetValue(sceneId, out grade);
            return grade;
        }

        public void SetSceneInfo(int sceneId, int grade)
        {
            // Overwrites the stored grade whether the new one is higher or lower.
            m_SceneInfo[sceneId] = grade;
        }

        public int GetCompletedSceneCount(int sceneId)
        {
            int count = 0;
            // 0 for a scene never completed or just reset with ResetElite.
            m_ScenesCompletedCountData.TryGetValue(sceneId, out count);
            return count;
        }

        public void AddCompletedSceneCount(int sceneId, int count)
        {
            // Example: stored 2 plus count 3 gives 5; an unknown scene starts from 0.
            m_ScenesCompletedCountData[sceneId] = GetCompletedSceneCount(sceneId) + count;
        }

        // 精英关卡重置次数
        public int GetResetEliteCount(int sceneId)
        {
            // 0 for a scene never reset.
            int count = 0;
            m_ResetEliteCountData.TryGetValue(sceneId, out count);
            return count;
        }

        public void SetResetEliteCount(int sceneId, int count)
        {
            // Sets the count outright, unlike AddResetEliteCount which adds one.
            m_ResetEliteCountData[sceneId] = count;
        }

        public void AddResetEliteCount(int sceneId)
        {
            // Adds one, starting from 0 for an unknown scene.
            m_ResetEliteCountData[sceneId] = GetResetEliteCount(sceneId) + 1;
        }

        public void ClearResetEliteCount()
        {
            // Forgets every scene's reset count at once.
            m_ResetEliteCountData.Clear();
        }

        /// <summary>
        /// A reset elite scene can be fought its full count again.
        /// </summary>
        public void ResetElite(int sceneId)
        {
            // Removing the key makes GetCompletedSceneCount read 0; the reset count is kept, and
            // AddResetEliteCount raises it separately.
            m_ScenesCompletedCountData.Remove(sceneId);
        }

        /// <summary>
        /// The guide actions done, one bit per action id.
        /// </summary>
        public void SetActionFlag(long flag)
        {
            // Replaces all 64 bits at once; IsDoneGuideAction reads them.
            m_ActionFlag = flag;
        }

        public bool IsDoneGuideAction(int actionId)
        {
            // Ids outside 0 to 63 answer false; C# takes a long shift count modulo 64, so id 64
            // would otherwise read bit 0.
            if (actionId < 0 || actionId >= 64)
            {
                return false;
            }
            // Example: a flag of 5, binary 101, marks actions 0 and 2 done and action 1 not.
            return (m_ActionFlag & (1L << actionId)) != 0;
        }

        public void RemoveMailByGuid(ulong guid)
        {
            // Removes every mail with the guid; null mails stay.
            m_MailInfos.RemoveAll(mail => mail != null && mail.m_MailGuid == guid);
        }

        public MissionStateInfo GetMissionStateInfo()
        {
            // Same object for the role's lifetime; there is no setter.
            return m_MissionStateInfo;
        }

        public ExpeditionPlayerInfo GetExpeditionInfo()
        {
            // Same object for the role's lifetime; UpdateExpeditionPartnerHp edits its partners in
            // place.
            return m_ExpeditionInfo;
        }

        /// <summary>
        /// The expedition partner with this link id died: it carries no hit points into the next
        /// tollgate.
        /// </summary>
        public void UpdateExpeditionPartnerHp(int linkId)
        {
            // Sets 0 on every partner with the link id, not just the first.
            foreach (ExpeditionPartnerInfo partner in m_ExpeditionInfo.Partners)
            {
                if (partner != null && partner.Id == linkId)
                {
                    partner.Hp = 0;
                }
            }
        }

        public void AddToNewEquipCache(ulong guid, int itemId, int randomProperty)
        {
            NewEquipInfo info = new NewEquipInfo();
            info.ItemGuid = guid;
            info.ItemId = itemId;
            info.RandomProperty = randomProperty;
            // Appended without a duplicate check, so the same guid can sit in the cache twice
            // until ResetNewEquipCache.
            m_NewEquipCache.Add(info);
        }

        public void ResetNewEquipCache()
        {
            // Empties the list in place, so a reference taken from NewEquipCache sees it empty.
            m_NewEquipCache.Clear();
        }

        /// <summary>
        /// Tells the screens when the bag is full.
        /// </summary>
        public void CheckBagFullAlert()
        {
            if (IsBagFull())
            {
                // Published only when IsBagFull is true, under event item_bag_alert in group bag
                // with the single argument 0.
                GfxForLogicThread.PublishGfxEvent("item_bag_alert", "bag", 0);
            }
        }
        #endregion

        private ulong m_Guid;
        private string m_Nickname = "";
        private int m_HeroId;
        /// <summary>
        /// A new role starts at level 1.
        /// </summary>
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
        /// <summary>
        /// Bag entries in arrival order; GetItemData and ReduceItemData take the first match in
        /// this order.
        /// </summary>
        private List<ItemDataInfo> m_Items = new List<ItemDataInfo>();
        /// <summary>
        /// Twelve positions indexed by wear part, null where nothing is worn.
        /// </summary>
        private ItemDataInfo[] m_Equips = new ItemDataInfo[c_MaxEquipmentNum];
        /// <summary>
        /// Per-position level handed to bag equipment, set to 1 by the constructor;
        /// m_BagEquipmentStrengthLevel beside it starts at 0.
        /// </summary>
        private int[] m_BagEquipmentLevel = new int[c_MaxEquipmentNum];
        private int[] m_BagEquipmentStrengthLevel = new int[c_MaxEquipmentNum];
        private ItemDataInfo[] m_Magics = new ItemDataInfo[c_MaxEquipmentNum];
        /// <summary>
        /// Four legacy positions, c_MaxLegacyNum.
        /// </summary>
        private ItemDataInfo[] m_Legacys = new ItemDataInfo[c_MaxLegacyNum];
        /// <summary>
        /// Filled for every position by the constructor, and later by AnalysisRefineMsg.
        /// </summary>
        private RefineInfo[] m_Refines = new RefineInfo[c_MaxEquipmentNum];
        private GemDataInfo[] m_Gems = new GemDataInfo[c_MaxEquipmentNum];
        private FashionInfo m_FashionList = new FashionInfo();
        private XSoulInfo<XSoulPartInfo> m_XSoulInfo = new XSoulInfo<XSoulPartInfo>();
        private List<SkillInfo> m_SkillInfos = new List<SkillInfo>();
        private TalentManager m_TalentManager = new TalentManager();
        private string m_UserAccountId = "";
        private int m_CitySceneId;
        private int m_LastMainCityId;
        private Vector3 m_LastPositionInMainCity;
        private int m_NewBieGuideScene;
        private int m_WaitMatchSceneId;
        private PvapScene_SubType m_PvapSubType = PvapScene_SubType.kNone;
        private int m_MatchKey;
        private int m_TargetUI = -1;
        private int m_BuyMoneyCount;
        private int m_RestSignInCount;
        private int m_SignInCountCurMonth;
        private bool m_IsGetLoginReward;
        private int m_SumLoginDayCount;
        private int m_UsedLoginDrawLotteryCount;
        private uint m_RecentLoginState;
        private int m_DailyOnLineDuration;
        private DateTime m_OnlineDurationStartTime;
        private float m_DiamondFashionCompoundCost;
        private bool m_LevelUp;
        private float m_PassedTime;
        private long m_MpveStartTime;
        private bool m_IsShowMedalHint;
        private ulong m_CorpsId;
        private CorpsInfo m_Corps = new CorpsInfo();
        private bool m_IsAcquireCorpsSignInPrize;
        private List<int> m_NewbieGuides = new List<int>();
        /// <summary>
        /// Eight longs each, c_MaxNewbieFlagNum; both arrays are handed out as they are.
        /// </summary>
        private long[] m_NewbieFlag = new long[c_MaxNewbieFlagNum];
        private long[] m_NewbieActionFlag = new long[c_MaxNewbieFlagNum];
        private List<int> m_WeeklyLoginRewardRecord = new List<int>();
        private List<int> m_OnLineDurationRewardedIndex = new List<int>();
        private Dictionary<int, int> m_SceneInfo = new Dictionary<int, int>();
        private Dictionary<int, int> m_ScenesCompletedCountData = new Dictionary<int, int>();
        private Dictionary<int, int> m_ResetEliteCountData = new Dictionary<int, int>();
        private Dictionary<int, int> m_ExchangeGoodsDic = new Dictionary<int, int>();
        private Dictionary<int, int> m_RefreshDic = new Dictionary<int, int>();
        /// <summary>
        /// Three flags, fixed by this size; DiamondExtraBuyBox hands out the array itself.
        /// </summary>
        private bool[] m_DiamondExtraBuyBox = new bool[3];
        private Dictionary<int, int> m_CorpsDareCount = new Dictionary<int, int>();
        private CorpsBattleInfo m_CorpsBattle = new CorpsBattleInfo();
        private GroupInfo m_Group = new GroupInfo();
        private Dictionary<ulong, FriendInfo> m_Friends = new Dictionary<ulong, FriendInfo>();
        private Dictionary<ulong, ChatUserShildInfo> m_ChatShieldInfo = new Dictionary<ulong, ChatUserShildInfo>();
        private List<MailInfo> m_MailInfos = new List<MailInfo>();
        private MorrowRewardInfo m_MorrowRewardInfo = new MorrowRewardInfo();
        private SecretAreaTrial m_SecretAreaTrialInfo = new SecretAreaTrial();
        private Dictionary<int, LotteryData> m_Lottery = new Dictionary<int, LotteryData>();
        private InviteInfo m_MyInviteInfo = new InviteInfo();
        private ChapterAwardInfo m_ChapterAwards = new ChapterAwardInfo();
        private GowInfo m_Gow = new GowInfo();
        private ArenaStateInfo m_ArenaStateInfo = new ArenaStateInfo();
        private PartnerStateInfo m_PartnerStateInfo = new PartnerStateInfo();
        private List<FightingScoreEntity> m_FightingScoreRank = new List<FightingScoreEntity>();
        private List<NewEquipInfo> m_NewEquipCache = new List<NewEquipInfo>();
        /// <summary>
        /// Guide action bits, one per action id 0 to 63, replaced by SetActionFlag.
        /// </summary>
        private long m_ActionFlag;
        private ExpeditionPlayerInfo m_ExpeditionInfo = new ExpeditionPlayerInfo();
        private PromotionShopInfo m_PromotionShop = new PromotionShopInfo();
        private EveryDayFirstPayActivity m_EveryDayFirstPayActivity = new EveryDayFirstPayActivity();
        private GrowthFundInfo m_GrowthFundInfo = new GrowthFundInfo();
        private TitleStateInfo m_TitleStateInfo = new TitleStateInfo();
        /// <summary>
        /// No initializer, so it holds its default until the ExchangeShopConfig setter runs.
        /// </summary>
        private ExchangeShopConfig m_ExchangeShopConfig;
        private Dictionary<int, ExchangeShop> m_ExchangeOriginalData = new Dictionary<int, ExchangeShop>();
        private MissionStateInfo m_MissionStateInfo = new MissionStateInfo();
        private PartnerCombatInfo m_PartnerCombat = new PartnerCombatInfo();
        private PaymentRebateInfo m_PaymentRebate = new PaymentRebateInfo();
        private AFKReward m_AFKRewardInfo = new AFKReward();
        private Dictionary<int, MpveAwardInfo> m_MpveAward = new Dictionary<int, MpveAwardInfo>();
    }
}

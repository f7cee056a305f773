/*
 * Holds one promotional shop: its version, name, open window, advert and four per-hero goods
 * lists, plus one player's bought counts, both in total and for the current day. The parameterless
 * constructor fills the shop from PromotionShopConfigProvider and PromotionShopItemConfigProvider,
 * and Init or InitForEnter then sets the hero; InitForEnter also reloads the player's counts from
 * pipe-separated strings. Items picks the goods list by m_HeroId, and GetOnStackGoods,
 * GetItemInfoById and CanBuy all read through it, so until the hero is set they see an empty list.
 * UpdateBuyedItemStatus clears counts on a version change or a daily reset, and AddBuyedItem
 * records each purchase.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
namespace MitaTec
{
    public class PromotionShopInfo
    {
        int m_Version = 0; //商店版本号
        string m_Name = string.Empty;//商店名称
        DateTime m_OpenTime = new DateTime(1970, 1, 1, 0, 0, 0);//商店开放时间
        DateTime m_CloseTime = new DateTime(1970, 1, 1, 0, 0, 0);//商店关闭时间

        /// <summary>
        /// One goods list per hero kind. Items and AddItem choose among them by hero id, and the
        /// Tenma hero maps to m_MageGoods.
        /// </summary>
        List<PromotionShopItemInfo> m_WarriorGoods = new List<PromotionShopItemInfo>();
        List<PromotionShopItemInfo> m_RougeGoods = new List<PromotionShopItemInfo>();
        List<PromotionShopItemInfo> m_MageGoods = new List<PromotionShopItemInfo>();
        List<PromotionShopItemInfo> m_GunnerGoods = new List<PromotionShopItemInfo>();

        string m_ShopAd = string.Empty;//商店广告

        int m_SelfShopVersion = 0;//玩家商店版本号(不同于m_Version,后者为从策划或服务器获取的商店版本号，通过与其比较，确定是否需要进行商店的相关初始化工作)
        /// <summary>
        /// Keys are shop item ids, the same PromotionShopItemInfo.Id values that CanBuy looks up.
        /// </summary>
        Dictionary<int, int> m_TotalBuyedItems = new Dictionary<int, int>();//已购各个物品的总次数
        Dictionary<int, int> m_DailyBuyedItems = new Dictionary<int, int>();//各个物品的今日已购次数
        DateTime m_LastResetBuyedCountTime = new DateTime(1970, 1, 1, 0, 0, 0);//上次重置玩家今日已购买项次数为0的时间
        /// <summary>
        /// Guards the version check and the daily reset in UpdateBuyedItemStatus, and the Lock
        /// property hands it out. No other method here takes it.
        /// </summary>
        object m_Lock = new object();

        /// <summary>
        /// Selects the list that Items returns. An id matching none of the four hero kinds yields
        /// an empty list.
        /// </summary>
        int m_HeroId = 0;

        /// <summary>
        /// Server time, set through ServerTime. InOpenTime() and GetOnStackGoods judge against it,
        /// while UpdateBuyedItemStatus and UpdateShopStatus use the local DateTime.Now. Until it is
        /// set it keeps its initial value.
        /// </summary>
        DateTime m_CurTime = new DateTime(1970, 1, 1, 0, 0, 0);
        /// <summary>
        /// If GetShopConfig returns null, every field keeps its default and all goods lists stay
        /// empty. Each configured goods id is resolved to an item config, and ids with no config
        /// are skipped, so a list may be shorter than the configured one. Both status-check times
        /// are set to now, so the first UpdateShopStatus compares the open state at construction
        /// with the current one.
        /// </summary>
        public PromotionShopInfo()
        {
            PromotionShopConfig shopConfig = PromotionShopConfigProvider.Instance.GetShopConfig();
            if (shopConfig != null)
            {
                m_Version = shopConfig.ShopVersion;
                m_Name = shopConfig.ShopName;
                m_OpenTime = shopConfig.OpenTime;
                m_CloseTime = shopConfig.CloseTime;

                m_ShopAd = shopConfig.Ad;

                for (int i = 0; i < shopConfig.WarriorGoods.Count; ++i)
                {
                    PromotionShopItemConfig config = PromotionShopItemConfigProvider.Instance.GetPromotionShopItemConfig(shopConfig.WarriorGoods[i]);
                    if (config != null)
                    {
                        m_WarriorGoods.Add(new PromotionShopItemInfo(config));
                    }
                }

                for (int i = 0; i < shopConfig.MageGoods.Count; ++i)
                {
                    PromotionShopItemConfig config = PromotionShopItemConfigProvider.Instance.GetPromotionShopItemConfig(shopConfig.MageGoods[i]);
                    if (config != null)
                    {
                        m_MageGoods.Add(new PromotionShopItemInfo(config));
                    }
                }

                for (int i = 0; i < shopConfig.RougeGoods.Count; ++i)
                {
                    PromotionShopItemConfig config = PromotionShopItemConfigProvider.Instance.GetPromotionShopItemConfig(shopConfig.RougeGoods[i]);
                    if (config != null)
                    {
                        m_RougeGoods.Add(new PromotionShopItemInfo(config));
                    }
                }

                for (int i = 0; i < shopConfig.GunnerGoods.Count; ++i)
                {
                    PromotionShopItemConfig config = PromotionShopItemConfigProvider.Instance.GetPromotionShopItemConfig(shopConfig.GunnerGoods[i]);
                    if (config != null)
                    {
                        m_GunnerGoods.Add(new PromotionShopItemInfo(config));
                    }
                }

                m_LastInBusinessHoursTime = DateTime.Now;
                m_NextChangeStatusCheckTime = DateTime.Now;
            }
        }

        public PromotionShopInfo(int shopVersion, string shopName, DateTime openTime, DateTime closeTime, List<PromotionShopItemInfo> items)
        {
            m_Version = shopVersion;
            m_Name = shopName;
            m_OpenTime = openTime;
            m_CloseTime = closeTime;
        }

        /// <summary>
        /// Only sets the hero that Items uses. Bought counts are left as they are.
        /// </summary>
        public void Init(int heroId)
        {
            m_HeroId = heroId;
        }

        /// <summary>
        /// Empties both count dictionaries and zeroes m_SelfShopVersion. Unless m_Version is also
        /// 0, the next UpdateBuyedItemStatus during open hours sees a version mismatch, clears
        /// again and adopts the shop version. Goods lists are untouched; ClearItem empties those.
        /// </summary>
        public void Reset()
        {
            m_SelfShopVersion = 0;
            m_TotalBuyedItems.Clear();
            m_DailyBuyedItems.Clear();
        }

        public void ClearItem()
        {
            m_WarriorGoods.Clear();
            m_RougeGoods.Clear();
            m_MageGoods.Clear();
            m_GunnerGoods.Clear();
        }

        /// <summary>
        /// 进入限时购买FB，初始化玩家的各种数据
        /// </summary>
        /// <param name="shopVersion">玩家的商店版本号</param>
        /// <param name="totalItemsIdList">用竖线分割的已购买项ID序列</param>
        /// <param name="totalItemsCountList">用竖线分割的已购买项次数序列</param>
        /// <param name="dailyItemsIdList">用竖线分割的今日已购买项ID序列</param>
        /// <param name="dailyItemsCountList">用竖线分割的今日已购买项次数序列</param>
        /// <param name="lastResetTime">上次重置玩家今日已购买项次数为0的时间</param>
        /// <param name="heroId">玩家使用的英雄ID</param>
        public void InitForEnter(int shopVersion, string totalItemsIdList, string totalItemsCountList, string dailyItemsIdList, string dailyItemsCountList, string lastResetTime, int heroId)
        {
            // Kept as given. UpdateBuyedItemStatus later compares it with m_Version to decide
            // whether these counts still apply.
            m_SelfShopVersion = shopVersion;

            // Ids and counts are parsed into separate lists and then paired by index. Blank
            // entries and ones int.TryParse rejects are dropped before pairing, so a bad entry
            // shifts every later pair. For example, ids "3|5|" and counts "1|2" give {3:1, 5:2}.
            List<int> totalBuyedItems = new List<int>();
            string[] itemIdArray = totalItemsIdList.Split(SPLIT_SYMBOL);
            foreach (string per in itemIdArray)
            {
                if (string.IsNullOrEmpty(per.Trim()))
                {
                    continue;
                }
                int itemId = -1;
                if (int.TryParse(per, out itemId))
                {
                    totalBuyedItems.Add(itemId);
                }
            }

            List<int> totalBuyedCount = new List<int>();
            string[] itemCountArray = totalItemsCountList.Split(SPLIT_SYMBOL);
            foreach (string per in itemCountArray)
            {
                if (string.IsNullOrEmpty(per.Trim()))
                {
                    continue;
                }
                int count = -1;
                if (int.TryParse(per, out count))
                {
                    totalBuyedCount.Add(count);
                }
            }

            // Pairing stops at the shorter list, so surplus ids or counts are ignored. The
            // dictionary is not cleared here, so Dictionary.Add throws ArgumentException if an id
            // repeats or is already present; Reset is what empties it.
            for (int i = 0; i < totalBuyedItems.Count && i < totalBuyedCount.Count; i++)
            {
                m_TotalBuyedItems.Add(totalBuyedItems[i], totalBuyedCount[i]);
            }


            // The same parse-and-pair steps fill today's counts, with the same rule on repeated
            // ids.
            List<int> dailyBuyedItems = new List<int>();
            itemIdArray = dailyItemsIdList.Split(SPLIT_SYMBOL);
            foreach (string per in itemIdArray)
            {
                if (string.IsNullOrEmpty(per.Trim()))
                {
                    continue;
                }
                int itemId = -1;
                if (int.TryParse(per, out itemId))
                {
                    dailyBuyedItems.Add(itemId);
                }
            }

            List<int> dailyBuyedCount = new List<int>();
            itemCountArray = dailyItemsCountList.Split(SPLIT_SYMBOL);
            foreach (string per in itemCountArray)
            {
                if (string.IsNullOrEmpty(per.Trim()))
                {
                    continue;
                }
                int count = -1;
                if (int.TryParse(per, out count))
                {
                    dailyBuyedCount.Add(count);
                }
            }
            for (int i = 0; i < dailyBuyedItems.Count && i < dailyBuyedCount.Count; i++)
            {
                m_DailyBuyedItems.Add(dailyBuyedItems[i], dailyBuyedCount[i]);
            }

            // DateTime.Parse throws FormatException on an unreadable string. In that case both
            // count dictionaries are already filled but m_HeroId is left unchanged.
            m_LastResetBuyedCountTime = DateTime.Parse(lastResetTime);

            m_HeroId = heroId;
        }

        /// <summary>
        /// 商店是否开放
        /// </summary>
        /// <returns></returns>
        public bool InOpenTime(DateTime time)
        {
            // The window is half-open: the open instant counts as open and the close instant as
            // closed. With both times at their defaults, no time is open.
            return (time >= m_OpenTime && time < m_CloseTime);
        }
        /// <summary>
        /// Judges by the server time in m_CurTime, not the local clock.
        /// </summary>
        public bool InOpenTime()
        {
            return InOpenTime(m_CurTime);
        }

        /// <summary>
        /// Returns true when it cleared any counts, and does nothing outside the open window by
        /// local time. A version mismatch clears both daily and total counts and adopts m_Version.
        /// Otherwise, when Helper.IsInterval24Hours returns true for m_LastResetBuyedCountTime,
        /// only the daily counts are cleared.
        /// </summary>
        public bool UpdateBuyedItemStatus()
        {
            bool bRet = false;

            if (!InOpenTime(DateTime.Now))
            {
                return bRet;
            }

            // Holding m_Lock makes the test and the clearing a single step for every caller that
            // also locks this object.
            lock (m_Lock)
            {
                if (m_SelfShopVersion != m_Version)//如果当前商城版本号不等于流程中保存的版本号，重置玩家购买记录
                {
                    ResetDailuBuyedCount();
                    ResetTotalBuyedCount();
                     m_SelfShopVersion = m_Version;
                    bRet = true;
                }
                else if (Helper.IsInterval24Hours(m_LastResetBuyedCountTime))//每天从21点开始重置
                {
                     // The new reset mark is the latest 21:00 not after now. At 10:30 it becomes
                     // 21:00 of the previous day; at 22:00 or exactly 21:00 it becomes 21:00 of
                     // the same day.
                     DateTime curTime  = DateTime.Now;
                     m_LastResetBuyedCountTime = new DateTime(curTime.Year, curTime.Month, curTime.Day, 21, 0, 0);
                     if( curTime.Hour < 21)
                        m_LastResetBuyedCountTime = m_LastResetBuyedCountTime.AddDays(-1);
                    ResetDailuBuyedCount();
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Time of the last status sample. UpdateShopStatus checks whether that moment and now fall
        /// on different sides of the open window.
        /// </summary>
        private DateTime m_LastInBusinessHoursTime = new DateTime(1970, 1, 1, 0, 0, 0);
        private DateTime m_NextChangeStatusCheckTime = new DateTime(1970, 1, 1, 0, 0, 0);
        /// <summary>
        /// Returns true when the open state has flipped since the last sample, checking at most
        /// once every 6 seconds; calls in between return false. For example, with a close time of
        /// 20:00, a sample at 19:59:58 and a call at 20:00:05 compare open with closed and return
        /// true. The sample then moves on, so each flip is reported once.
        /// </summary>
        public bool UpdateShopStatus()
        {
            bool bRet = false;
            DateTime now = DateTime.Now;
            //每隔6秒检查一次营业状态是否发生变化
            if (now > m_NextChangeStatusCheckTime)
            {
                if (InOpenTime(m_LastInBusinessHoursTime) != InOpenTime(now))
                {
                    bRet = true;
                }

                m_LastInBusinessHoursTime = now;
                m_NextChangeStatusCheckTime = now.AddSeconds(6);
            }
            return bRet;
        }

        /// <summary>
        /// Searches only the current hero's list through Items. Returns null if the id is absent or
        /// the hero id matches no list.
        /// </summary>
        public PromotionShopItemInfo GetItemInfoById(int id)
        {
            return Items.Find(item => item.Id == id);
        }

        /// <summary>
        /// 获得上架物品列表
        /// </summary>
        /// <returns></returns>
        public List<PromotionShopItemInfo> GetOnStackGoods()
        {
            List<PromotionShopItemInfo> onStackItems = new List<PromotionShopItemInfo>();
            // Each item is tested against server time with its inclusive on-shelf window. The
            // returned list is new but holds the same item objects.
            List<PromotionShopItemInfo> shopItems = Items;
            for (int i = 0; i < shopItems.Count; i++)
            {
                if (shopItems[i].IsOnStack(m_CurTime))
                {
                    onStackItems.Add(shopItems[i]);
                }
            }
            return onStackItems;
        }

        /// <summary>
        /// An unknown id returns 0, because TryGetValue sets the out value to default on a miss.
        /// GetDailyBuyedCount works the same way.
        /// </summary>
        public int GetTotalBuyedCount(int itemId)
        {
            int count = 0;
            m_TotalBuyedItems.TryGetValue(itemId, out count);
            return count;
        }

        public int GetDailyBuyedCount(int itemId)
        {
            int count = 0;
            m_DailyBuyedItems.TryGetValue(itemId, out count);
            return count;
        }

        /// <summary>
        /// Indexer assignment adds or overwrites, so unlike InitForEnter this raises no
        /// duplicate-key error.
        /// </summary>
        public void SetDailyBuyedCount(int itemId, int count)
        {
            m_DailyBuyedItems[itemId] = count;
        }

        public void SetTotalBuyedCount(int itemId, int count)
        {
            m_TotalBuyedItems[itemId] = count;
        }

        //重置今日已购买次数
        public void ResetDailuBuyedCount()
        {
            m_DailyBuyedItems.Clear();
        }

        public void ResetTotalBuyedCount()
        {
            m_TotalBuyedItems.Clear();
        }

        /// <summary>
        /// Returns true only when the item is in the current hero's list and neither limit is
        /// reached. Missing counts read as 0, and a limit of 0 or less means no limit. For example,
        /// DayLimit 3 with 3 bought today makes IsBeyondDayLimit true and the item unbuyable, while
        /// 2 bought leaves it buyable.
        /// </summary>
        public bool CanBuy(int itemId)
        {
            bool hasBuyed = true;

            PromotionShopItemInfo shopItemInfo = GetItemInfoById(itemId);
            if (shopItemInfo != null)
            {
                int dailyBuyedCount = 0;
                int totalBuyedCount = 0;
                m_DailyBuyedItems.TryGetValue(itemId, out dailyBuyedCount);
                m_TotalBuyedItems.TryGetValue(itemId, out totalBuyedCount);

                if (!IsBeyondDayLimit(dailyBuyedCount, shopItemInfo) && !IsBeyondTotalLimit(totalBuyedCount, shopItemInfo))
                {
                    hasBuyed = false;
                }
            }

            return !hasBuyed;
        }

        /// <summary>
        /// Raises both counts by one and starts missing ids at 1. It does not consult CanBuy, so
        /// limits are left to the caller.
        /// </summary>
        public void AddBuyedItem(int itemId)
        {
            if (m_DailyBuyedItems.ContainsKey(itemId))
            {
                m_DailyBuyedItems[itemId]++;
            }
            else
            {
                m_DailyBuyedItems[itemId] = 1;
            }

            if (m_TotalBuyedItems.ContainsKey(itemId))
            {
                m_TotalBuyedItems[itemId]++;
            }
            else
            {
                m_TotalBuyedItems[itemId] = 1;
            }
        }

        /// <summary>
        /// The limit is reached once the count equals it, so the limit is the number of purchases
        /// allowed.
        /// </summary>
        private bool IsBeyondDayLimit(int dailyCount, PromotionShopItemInfo shopItemInfo)
        {
            bool beyond = false;
            if (shopItemInfo.DayLimit > 0 && shopItemInfo.DayLimit <= dailyCount)
            {
                beyond = true;
            }
            return beyond;
        }

        private bool IsBeyondTotalLimit(int totalCount, PromotionShopItemInfo shopItemInfo)
        {
            bool beyond = false;
            if (shopItemInfo.TotalLimit > 0 && shopItemInfo.TotalLimit <= totalCount)
            {
                beyond = true;
            }
            return beyond;
        }

        /// <summary>
        /// 商店版本号
        /// </summary>
        public int ShopVersion
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// 商店名称
        /// </summary>
        public string ShopName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 商店开启时间
        /// </summary>
        public DateTime OpenTime
        {
            get { return m_OpenTime; }
            set { m_OpenTime = value; }
        }

        /// <summary>
        /// 商店关闭时间
        /// </summary>
        public DateTime CloseTime
        {
            get { return m_CloseTime; }
            set { m_CloseTime = value; }
        }

        /// <summary>
        /// 当前英雄的物品列表
        /// </summary>
        public List<PromotionShopItemInfo> Items
        {
            // For the four hero kinds this returns the live list, so caller edits change the shop.
            // Any other hero id gets a fresh empty list, and edits to it are lost.
            get
            {
                List<PromotionShopItemInfo> items = new List<PromotionShopItemInfo>();
                switch (m_HeroId)
                {
                    case (int)WarFramework.ChoiceHeroType.Warrior: items = m_WarriorGoods; break;
                    case (int)WarFramework.ChoiceHeroType.Tenma: items = m_MageGoods; break;
                    case (int)WarFramework.ChoiceHeroType.Rouge: items = m_RougeGoods; break;
                    case (int)WarFramework.ChoiceHeroType.Gunner: items = m_GunnerGoods; break;
                    default: break;
                }
                return items;
            }
        }

        /// <summary>
        /// An item with an unknown hero id is dropped without any signal.
        /// </summary>
        public void AddItem(PromotionShopItemInfo item, int heroId)
        {
            switch (heroId)
            {
                case (int)WarFramework.ChoiceHeroType.Warrior: m_WarriorGoods.Add(item); break;
                case (int)WarFramework.ChoiceHeroType.Tenma: m_MageGoods.Add(item); break;
                case (int)WarFramework.ChoiceHeroType.Rouge: m_RougeGoods.Add(item); break;
                case (int)WarFramework.ChoiceHeroType.Gunner: m_GunnerGoods.Add(item); break;
                default: break;
            }
        }

        public int SelfShopVersion
        {
            get { return m_SelfShopVersion; }
            set { m_SelfShopVersion = value; }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so edits here change what CanBuy reads.
        /// DailyBuyedItems works the same way.
        /// </summary>
        public Dictionary<int, int> TotalBuyedItems
        {
            get { return m_TotalBuyedItems; }
        }

        public Dictionary<int, int> DailyBuyedItems
        {
            get { return m_DailyBuyedItems; }
        }

        public DateTime LastResetBuyedCountTime
        {
            get { return m_LastResetBuyedCountTime; }
            set { m_LastResetBuyedCountTime = value; }
        }

        public DateTime ServerTime
        {
            get { return m_CurTime; }
            set { m_CurTime = value; }
        }

        public string ShopAd
        {
            get { return m_ShopAd; }
            set { m_ShopAd = value; }
        }

        /// <summary>
        /// The same object that UpdateBuyedItemStatus locks, for callers that need to group their
        /// own reads or writes with that step.
        /// </summary>
        public object Lock
        {
            get { return m_Lock; }
        }

        /// <summary>
        /// Separator for the id and count strings that InitForEnter parses.
        /// </summary>
        static readonly char[] SPLIT_SYMBOL = new char[] { '|' };
    }
}

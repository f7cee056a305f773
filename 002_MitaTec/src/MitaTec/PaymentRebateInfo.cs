/*
 * Keeps a player's payment-related records. It covers total purchased diamonds, counts of limited
 * goods bought keyed by good id, the VIP levels already rewarded, the first-purchase flag and the
 * rebate activities. Rebate activities are stored as a config list plus a per-id paid total. Add
 * seeds a total when a config arrives, AddPayedDiamond raises the totals of every activity running
 * now, and GetPayedDiamond reads them back. Activity selection compares each config's time bounds
 * against DateTime.Now.
 */
#region

using System;
using System.Collections.Generic;
#endregion

namespace MitaTec
{

    public class PaymentRebateInfo
    {

        /// <summary>
        /// 账号已经充值的点券
        /// </summary>
        int mPurchasedDiamonds;

        /// <summary>
        /// 账号充值点券,不包括点卡充值的部分(其实包含了)
        /// </summary>
        int mPurchasedDiamondsWithOutVipCard;

        /// <summary>
        /// 限购已购商品
        /// </summary>
        Dictionary<string, int> mConsumeGoodCount;

        /// <summary>
        /// 玩家已经领过奖励的VIp等级
        /// </summary>
        List<int> mRewardedVipLevel;

        /// <summary>
        /// 是否已经领取过首冲大礼
        /// </summary>
        bool mIsFirstBuy;

        /// <summary>
        /// 玩家充值的列表
        /// </summary>
        Dictionary<int, int> mActivityRecord;

        /// <summary>
        /// 活动配置
        /// </summary>  
        List<PaymentRebateConfig> mPaymentRebateConfigData;

        /// <summary>
        /// Drops only the activity configs and paid totals; limited-good counts, rewarded VIP
        /// levels and the first-purchase flag remain.
        /// </summary>
        public void Clear()
        {
            mPaymentRebateConfigData.Clear();
            mActivityRecord.Clear();
        }

        /// <summary>
        /// 充值返利活动配置
        /// </summary>
        /// <param name="config"></param>
        /// <param name="diamondAready"></param>
        public void Add(PaymentRebateConfig config, int diamondAready)
        {

            // The config is appended even if one with the same Id is already present. The paid
            // total is seeded only the first time an Id is seen, so a repeat Add keeps the
            // existing total.
            mPaymentRebateConfigData.Add(config);
            if (!mActivityRecord.ContainsKey(config.Id))
            {
                mActivityRecord.Add(config.Id, diamondAready);
            }
            config.Dump();
        }

        /// <summary>
        /// 充值成功之后活动配置增加充值金额
        /// </summary>
        /// <param name="diamond"></param>
        public void AddPayedDiamond(int diamond)
        {
            // Every activity running now receives the full amount. Example: a 100-diamond payment
            // during two running activities adds 100 to each.
            List<PaymentRebateConfig> activity = GetUnderProgressData();
            for (int i = 0; i < activity.Count; i++)
            {
                if (mActivityRecord.ContainsKey(activity[i].Id))
                {
                    mActivityRecord[activity[i].Id] += diamond;
                }
                else
                {
                    mActivityRecord.Add(activity[i].Id, diamond);
                }
            }
        }

        /// <summary>
        /// 获取当前进行中的活动
        /// </summary>
        /// <returns></returns>
        public List<PaymentRebateConfig> GetUnderProgressData()
        {
            List<PaymentRebateConfig> res = new List<PaymentRebateConfig>();
            for (int i = 0; i < mPaymentRebateConfigData.Count; i++)
            {
                PaymentRebateConfig config = mPaymentRebateConfigData[i];
                // Both bounds are exclusive, so an activity is out at exactly its start or end
                // time.
                if (config.StartTime < DateTime.Now && config.EndTime > DateTime.Now)
                {
                    res.Add(config);
                }
            }
            return res;
        }
               
        /// <summary>
        /// 获取某个活动已经充值的人民币数量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetPayedDiamond(int id)
        {
            int count = 0;
            // An unknown id leaves count at its default 0.
            mActivityRecord.TryGetValue(id, out count);
            return count;
        }

        /// <summary>
        /// 获取所有的活动配置
        /// </summary>
        /// <returns></returns>
        public List<PaymentRebateConfig> GetAllConfig()
        {
            // A new list, so callers can change it without touching the stored configs; the config
            // objects themselves are shared.
            List<PaymentRebateConfig> config = new List<PaymentRebateConfig>();
            for (int i = 0; i < mPaymentRebateConfigData.Count; i++)
            {
                PaymentRebateConfig activity = mPaymentRebateConfigData[i];
                config.Add(activity);
            }
            return config;
        }

        /// <summary>
        /// 获取所有需要公告的活动
        /// </summary>
        /// <returns></returns>
        public List<PaymentRebateConfig> GetNeedAnnouncedData()
        {
            List<PaymentRebateConfig> res = new List<PaymentRebateConfig>();
            for (int i = 0; i < mPaymentRebateConfigData.Count; i++)
            {
                PaymentRebateConfig config = mPaymentRebateConfigData[i];
                // Announced activities include ones already running, up to their end.
                if (config.AnnounceTime < DateTime.Now && config.EndTime > DateTime.Now)
                {
                    res.Add(config);
                }
            }
            return res;
        }

        public int GetConsumeGoodCount(string goodId)
        {
            int count = 0;
            // A good never bought reads as 0.
            mConsumeGoodCount.TryGetValue(goodId, out count);
            return count;
        }

        /// <summary>
        /// 兑换限制数量商品之后，再增加兑换次数的统计
        /// </summary>
        /// <param name="goodId"></param>
        public void AddConsumeGoodCount(string goodId, int count)
        {
            // Example: buying the same good twice through the single-argument overload gives a
            // count of 2.
            if (mConsumeGoodCount.ContainsKey(goodId))
            {
                mConsumeGoodCount[goodId] += count;
            }
            else
            {
                mConsumeGoodCount.Add(goodId, count);
            }
        }

        /// <summary>
        /// 兑换限制数量商品之后，再增加兑换次数的统计
        /// </summary>
        /// <param name="goodId"></param>
        public void AddConsumeGoodCount(string goodId)
        {
            AddConsumeGoodCount(goodId, 1);
        }  

        /// <summary>
        /// 账号已经充值的点券
        /// </summary>
        public int PurchasedDiamonds
        {
            get
            {
                return mPurchasedDiamonds;
            }
            set
            {
                mPurchasedDiamonds = value;
            }
        }

        /// <summary>
        /// 账号已经充值的点券
        /// </summary>
        public int PurchasedDiamondsWithOutVipCard
        {
            get
            {
                return mPurchasedDiamondsWithOutVipCard;
            }
            set
            {
                mPurchasedDiamondsWithOutVipCard = value;
            }
        }

        public Dictionary<string, int> ConsumeGoodCount
        {
            get
            {
                return mConsumeGoodCount;
            }
        }

        public List<int> RewardedVipLevel
        {
            get
            {
                return mRewardedVipLevel;
            }
        }

        public bool IsRewardedFirstBuy
        {
            get
            {
                return mIsFirstBuy;
            }
            set
            {
                mIsFirstBuy = value;
            }
        }
        public bool isPurchasedDiamondsByVipCard()
        {

            // True when that exact good id has any recorded entry, whatever its count.
            foreach (KeyValuePair<string, int> pair in mConsumeGoodCount)
            {
                string name = pair.Key;
                if (name == "cardYueKa30")
                {
                    return true;
                }
            }
            return false;
        }

        public PaymentRebateInfo()
        {
            mRewardedVipLevel = new List<int>();
            mActivityRecord = new Dictionary<int, int>();
            mPaymentRebateConfigData = new List<PaymentRebateConfig>();
            mConsumeGoodCount = new Dictionary<string, int>();

        }
    }
}

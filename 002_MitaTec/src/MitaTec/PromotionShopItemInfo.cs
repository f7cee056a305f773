/*
 * Describes one shop entry: its id, lists of bundled item ids and numbers, display name, icon,
 * price, discount, daily and total purchase limits, level and VIP limits, and the window in which
 * it is on sale. It is normally built from a PromotionShopItemConfig. PromotionShopInfo groups
 * these entries per hero, filters them with IsOnStack and reads DayLimit and TotalLimit in CanBuy.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
namespace MitaTec
{
    /// <summary>
    /// 商店单个物品
    /// </summary>
    public class PromotionShopItemInfo
    {
        /// <summary>
        /// Copies the config fields. The two lists are filled by AddRange, so their elements are
        /// copied into lists this object owns. The name is looked up through Dict.Get instead of
        /// being copied.
        /// </summary>
        public PromotionShopItemInfo(PromotionShopItemConfig config)
        {
            m_Id = config.Id;
            m_ItemIds.AddRange(config.ItemIds);
            m_ItemName = Dict.Get(config.ItemName);
            m_Icon = config.Icon;
            m_DayLimit = config.DayLimit;
            m_TotalLimit = config.TotalLimit;
            m_Price = config.Price;
            m_Discount = config.Discount;
            m_ItemsNum.AddRange(config.ItemsNum);
            m_LevelLimit = config.LevelLimit;
            m_VipLimit = config.VipLimit;
            m_ItemOpenTime = config.ItemOpenTime;
            m_ItemCloseTime = config.ItemCloseTime;
        }

        /// <summary>
        /// Leaves every field at its default. Both times therefore sit at the same initial instant,
        /// and IsOnStack is true only at exactly that instant until the times are set.
        /// </summary>
        public PromotionShopItemInfo()
        {
        }

        /// <summary>
        /// 物品是否上架
        /// </summary>
        /// <returns></returns>
        public bool IsOnStack(DateTime time)
        {
            // Both ends are inclusive, unlike PromotionShopInfo.InOpenTime, which excludes the
            // close time. An item is still on sale at the exact instant of ItemCloseTime.
            return (time >= m_ItemOpenTime && time <= m_ItemCloseTime);
        }

        /// <summary>
        /// 物品ID
        /// </summary>
        public int Id
        { 
            get{ return m_Id;}
            set{ m_Id = value;} 
        }

        /// <summary>
        /// 物品ID集合
        /// </summary>
        public List<int> ItemIds { get { return m_ItemIds; } }


        /// <summary>
        /// 物品的名称
        /// </summary>
        public string ItemName
        { 
            get{ return m_ItemName;} 
            set{ m_ItemName = value;} 
        }

        /// <summary>
        /// 物品图标的名称
        /// </summary>
        public string Icon
        { 
            get{ return m_Icon;} 
            set{ m_Icon = value;} 
        }

        /// <summary>
        /// 每日购买数量限制，为0表示不限制
        /// </summary>
        public int DayLimit
        { 
            get{ return m_DayLimit;} 
            set{ m_DayLimit = value;} 
        }

        /// <summary>
        /// 总计购买量限制， 为0表示不限制
        /// </summary>
        public int TotalLimit
        { 
            get{ return m_TotalLimit;}
            set{ m_TotalLimit = value;} 
        }

        /// <summary>
        /// 物品原本价格
        /// </summary>
        public int Price
        { 
            get{ return m_Price;}
            set{ m_Price = value;} 
        }

        /// <summary>
        /// 物品折扣
        /// </summary>
        public int Discount
        { 
            get{ return m_Discount;}
            set{ m_Discount = value;} 
        }

        /// <summary>
        /// 物品数量
        /// </summary>
        public List<int> ItemsNum { get { return m_ItemsNum; } }    

        /// <summary>
        /// 等级限制
        /// </summary>
        public int LevelLimit
        { 
            get{ return m_LevelLimit;} 
            set{ m_LevelLimit = value;} 
        }

        /// <summary>
        /// VIP等级限制
        /// </summary>
        public int VipLimit
        { 
            get{ return m_VipLimit;} 
            set{ m_VipLimit = value;} 
        }

        /// <summary>
        /// 物品上架时间
        /// </summary>
        public DateTime ItemOpenTime
        { 
            get{ return m_ItemOpenTime;} 
            set{ m_ItemOpenTime = value;} 
        }

        /// <summary>
        /// 物品下架时间
        /// </summary>
        public DateTime ItemCloseTime
        { 
            get{ return m_ItemCloseTime;} 
            set{ m_ItemCloseTime = value;} 
        }

        /// <summary>
        /// 物品ID
        /// </summary>
        private int m_Id = 0;
        /// <summary>
        /// Filled by the config constructor and exposed live through ItemIds, so callers can change
        /// it directly.
        /// </summary>
        private List<int> m_ItemIds = new List<int>();   
        /// <summary>
        /// 物品的名称
        /// </summary>
        private string m_ItemName = "";

        /// <summary>
        /// 物品的图标名称
        /// </summary>
        private string m_Icon = "";

        /// <summary>
        /// 一天购买限制
        /// </summary>
        private int m_DayLimit = 0;

        /// <summary>
        /// 总计限制次数
        /// </summary>
        private int m_TotalLimit = 0;

        /// <summary>
        /// 物品价格
        /// </summary>
        private int m_Price = 0;
        /// <summary>
        /// Copied from the config. Nothing in this class applies it to Price.
        /// </summary>
        private int m_Discount = 0;

        /// <summary>
        /// Exposed live through ItemsNum. Nothing here checks that it has as many entries as
        /// m_ItemIds.
        /// </summary>
        private List<int> m_ItemsNum = new List<int>();

        /// <summary>
        /// 等级限制
        /// </summary>
        private int m_LevelLimit = 0;

        /// <summary>
        /// VIP等级限制
        /// </summary>
        private int m_VipLimit = 0;

        /// <summary>
        /// 货物开放时间
        /// </summary>
        private DateTime m_ItemOpenTime = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// 货物关闭时间
        /// </summary>
        private DateTime m_ItemCloseTime = new DateTime(1970, 1, 1, 0, 0, 0);
    }
}

/*
 * Tracks the daily first-payment activity. The server sends every config entry through
 * SetConfigData and today's payment record through SetServerData. Reading ConfigList narrows the
 * configs to those running now and caches them until the first cached entry ends. Pay state and
 * amount compare the payment's date with the lobby's local date. GetRewardLevel walks that cached
 * list to find the highest tier the day's payment reached.
 */
#region

using SyleDor;
using System;
using System.Collections.Generic;
#endregion

namespace MitaTec
{
    public class EveryDayFirstPayActivity
    {
        public enum ETodayPayState
        {
            None,
            NotPaid,
            HasPaid,
        }

        /// <summary>
        /// Every entry the server sent. m_ActivityConfigList below is the subset active at the last
        /// refresh.
        /// </summary>
        private List<EverydayFirstPayConfig> m_ConfigList;
        private List<EverydayFirstPayConfig> m_ActivityConfigList;

        SyleDor.Msg_LC_TodayFirstPaymentInfoMsg m_serverData;

        public List<EverydayFirstPayConfig> ConfigList
        {
            get
            {
                SelectActivityConfigData();
                return m_ActivityConfigList;
            }
        }

        /// <summary>
        /// Publishes the event that enables the activity icon only when a record is present; a null
        /// message just clears the stored data.
        /// </summary>
        internal void SetServerData(SyleDor.Msg_LC_TodayFirstPaymentInfoMsg msg)
        {
            m_serverData = msg;
            if(m_serverData != null)
            {
                GfxForLogicThread.PublishGfxEvent(EGfxEventID.EnableEverydayFirstIcon, EGfxEventPriority.Normal);
            }
        }

        /// <summary>
        /// 服务器将配置数据全部发送过来
        /// </summary>
        /// <param name="dataList"></param>
        internal void SetConfigData(List<EveryDayFirstPayConfigDataMsg> dataList)
        {
            // Replaces the whole list on each call; a null list leaves it empty.
            m_ConfigList.Clear();
            if (dataList != null)
            {
                for (int i = 0; i < dataList.Count; ++i)
                {
                    EveryDayFirstPayConfigDataMsg msg = dataList[i];

                    EverydayFirstPayConfig config = new EverydayFirstPayConfig();

                    EverydayFirstPayConfigProvider.Instance.GetActiveData();
                    config.Id = msg.Id;
                    config.Group = msg.Group;
                    config.Describe = msg.Describe;
                    config.ScrollMessage = msg.ScrollMessage;
                    config.AnnounceTime = TimeUtility.ConfigTable.String2DateTime(msg.AnnounceTime);
                    config.StartTime = TimeUtility.ConfigTable.String2DateTime(msg.StartTime);
                    config.EndTime = TimeUtility.ConfigTable.String2DateTime(msg.EndTime);
                    config.TotalDiamond = msg.TotalDiamond;
                    config.Diamond = msg.Diamond;
                    config.Gold = msg.Gold;
                    config.Exp = msg.Exp;

                    // The id and count lists are filled in the same order, so index i in one pairs
                    // with index i in the other.
                    config.ItemIdList = new List<int>();
                    config.ItemNumList = new List<int>();
                    if (msg.AwardItems != null)
                    {
                        msg.AwardItems.ForEach(item =>
                            {
                                config.ItemIdList.Add(item.m_Id);
                                config.ItemNumList.Add(item.m_Num);
                            }
                        );
                    }

                    m_ConfigList.Add(config);
                }
            }
        }

        /// <summary>
        /// 取得玩家今日充值状态
        /// </summary>
        public ETodayPayState GetTodayPayState()
        {
            // With no payment record the state is NotPaid, never None.
            if(m_serverData == null)
            {
                return ETodayPayState.NotPaid;
            }

            DateTime nowTime = TimeUtility.GetLocalLobbyTime();
            if(nowTime.Date == TimeUtility.ConfigTable.String2DateTime(m_serverData.Time).Date)
            {
                return ETodayPayState.HasPaid;
            }
            else
            {
                return ETodayPayState.NotPaid;
            }
        }

        /// <summary>
        /// 取得玩家今日充值数量
        /// </summary>
        /// <returns>大于0, 玩家今日充值；等于0,玩家今日没有充值</returns>
        public int GetTodayFirstPayDiamond()
        {
            // Returns the stored diamond amount only when the record is dated today, so an old
            // record from an earlier day reads as 0.
            if (GetTodayPayState() != ETodayPayState.HasPaid)
            {
                return 0;
            }
            else
            {
                return m_serverData.Diamond;
            }
        }

        /// <summary>
        /// Levels count from 0 within each group in list order. Among configs whose time window
        /// holds the payment time, it keeps the last level reached and stops at the first tier the
        /// payment falls short of. Example: in one group, tiers 60, 300 and 980 with 300 paid give
        /// 0, then 1, then a stop, so it returns 1. It reads the list as last refreshed through
        /// ConfigList.
        /// </summary>
        public int GetRewardLevel()
        {
            int rewardLevel = -1; //所有等级都没有达到
            if (GetTodayPayState() != ETodayPayState.HasPaid)
            {
                return rewardLevel;
            }

            DateTime time = TimeUtility.ConfigTable.String2DateTime(m_serverData.Time);
            int level = -1;
            int group = -1;
            for (int i = 0; i < m_ActivityConfigList.Count; ++i)
            {
                EverydayFirstPayConfig config = m_ActivityConfigList[i];
                if (config.Group != group)
                {
                    group = config.Group;
                    level = 0;
                }
                else
                {
                    level += 1;
                }

                if (time >= config.StartTime && time < config.EndTime)
                {
                    if (m_serverData.Diamond < config.TotalDiamond)
                    {
                        break;
                    }
                    else
                    {
                        rewardLevel = level;
                    }
                }
            }

            return rewardLevel;
        }

        /// <summary>
        /// Keeps the cached list while its first entry has not ended. An empty cache is rebuilt on
        /// every call.
        /// </summary>
        void SelectActivityConfigData()
        {
            DateTime nowTime = TimeUtility.GetLocalLobbyTime();
            if (m_ActivityConfigList.Count != 0 && m_ActivityConfigList[0].EndTime > nowTime)
            {
                return;
            }

            m_ActivityConfigList.Clear();
            for (int i = 0; i < m_ConfigList.Count; ++i)
            {
                var config = m_ConfigList[i];
                if (nowTime >= config.StartTime && nowTime < config.EndTime)
                {
                    m_ActivityConfigList.Add(config);
                }
            }
        }

        public EveryDayFirstPayActivity()
        {
            m_ConfigList = new List<EverydayFirstPayConfig>();
            m_ActivityConfigList = new List<EverydayFirstPayConfig>();
        }
    }
}

/*
 * Keeps the list of matched players for a multiplayer PvP battle and the battle end time. Server
 * messages add or update entries by Guid through an upsert, so each Guid appears once. Readers
 * then derive the player's revive count, the opponents still ready, and a hit point coefficient
 * from the average level. Each RoleInfo owns one manager, created with the role.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace MitaTec
{
    /// <summary>
    /// Mpvp游戏管理器，负责mpvp界面事件处理和Mpvp战斗相关的逻辑
    /// </summary>
    public class MpvpManager
    {
        public List<MpvpUserInfo> MatchUsers;
        long mpvpBattleEndTime = 0;

        public long MpvpBattleEndTime
        {
            get { return mpvpBattleEndTime; }
            set { mpvpBattleEndTime = value; }
        }

        /// <summary>
        /// Only the matched players are cleared; the end time is left as it is.
        /// </summary>
        public void Reset()
        {
            MatchUsers.Clear();
        }

        /// <summary>
        /// Averages the matched players' levels, using 1.0 when the list is empty, passes the
        /// average to the level curve, then scales it by PlayerHpRate when the config exists.
        /// Example: levels 20 and 30 give an average of 25.
        /// </summary>
        public float GetPlayerCoefficient()
        {
            int total_level = 0;
            for (int i = 0; i < MatchUsers.Count; i++)
            {
                total_level += MatchUsers[i].Level;
            }

            float avg_level = 1.0f;
            if (MatchUsers.Count > 0)
            {
                avg_level = total_level * 1.0f/ MatchUsers.Count;
            }

            float player_hp_rate = WorldSystem.CalcVipAreTk(avg_level);
            MpvpBaseConfig mpvp_base_config = MpvpBaseConfigProvider.Instance.GetMpvpBaseConfig(1);
            if (mpvp_base_config != null)
            {
                player_hp_rate = player_hp_rate * mpvp_base_config.PlayerHpRate;
            }

            LogSystem.Info("player hp coef is {0} avg user level is {1}",player_hp_rate,avg_level);
            return player_hp_rate;
        }

        /// <summary>
        /// 收到服务器的Mpvp房间信息，开始进入匹配房间
        /// </summary>
        public void AddMatchedUser(ulong guid, string nickname, int level, int heroid)
        {
            // Upsert by Guid: an existing entry is overwritten in place, and a new one is appended
            // only after its fields are filled.
            MpvpUserInfo newinfo = FindMatchedUser(guid);
            bool is_new = newinfo == null;
            if (is_new)
            {
                newinfo = new MpvpUserInfo();
            }
            newinfo.Guid = guid;
            newinfo.NickName = nickname;
            newinfo.Level = level;
            newinfo.HeroId = heroid;
            if (is_new)
            {
                MatchUsers.Add(newinfo);
            }
        }

        /// <summary>
        /// For an unknown Guid this creates an entry holding only the Guid, status and revive
        /// count, with no name, level or hero until another update supplies them.
        /// </summary>
        public void UpdateUserInfo(ulong guid, int connect_status, int left_revive_count)
        {
            MpvpUserInfo info = FindMatchedUser(guid);
            if (info == null)
            {
                info = new MpvpUserInfo();
                info.Guid = guid;
                MatchUsers.Add(info);
            }
            info.ConnectStatus = (MpvpUserConnectStatus) connect_status;
            info.LeftReviveTimes = left_revive_count;
        }

        public void UpdateUserInfo(ulong guid, string nickname, int level, int heroid, int connect_status, int left_revive_count)
        {
            MpvpUserInfo info = FindMatchedUser(guid);
            if (info == null)
            {
                info = new MpvpUserInfo();
                info.Guid = guid;
                MatchUsers.Add(info);
            }
            info.NickName = nickname;
            info.Level = level;
            info.HeroId = heroid;
            info.ConnectStatus = (MpvpUserConnectStatus)connect_status;
            info.LeftReviveTimes = left_revive_count;
        }

        /// <summary>
        /// 获取玩家剩余复活的次数
        /// </summary>
        public int GetLeftReviveCount()
        {
            // Returns 0 when there is no current role or no config row 1. In those cases 0 is
            // returned even if the player's entry exists.
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return 0;
            }
            MpvpBaseConfig mpvp_base_config = MpvpBaseConfigProvider.Instance.GetMpvpBaseConfig(1);
            if (mpvp_base_config == null)
            {
                return 0;
            }
            MpvpUserInfo info = FindMatchedUser(role.Guid);
            if (info != null)
            {
                return info.LeftReviveTimes;
            }
            return 0;
        }

        /// <summary>
        /// 获取玩家剩余对手的数量
        /// </summary>
        public int GetLeftOpponentCount()
        {
            // Counts every entry other than the current role whose status is kReady, so players
            // not in that status are not counted.
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return 0;
            }

            int left_count = 0;
            foreach (MpvpUserInfo userInfo in MatchUsers)
            {
                if (userInfo.Guid != role.Guid && userInfo.ConnectStatus == MpvpUserConnectStatus.kReady)
                {
                    left_count += 1;
                }
            }
            return left_count;
        }

        /// <summary>
        /// 根据id获取玩家信息
        /// </summary>
        MpvpUserInfo FindMatchedUser(ulong guid)
        {
            // Linear search that returns the first entry with the Guid, or null.
            for (int i = 0; i < MatchUsers.Count; i++)
            {
                if (MatchUsers[i].Guid == guid)
                {
                    return MatchUsers[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 进入Mpvp准备界面
        /// </summary>
        public void MatchUserReady(ulong guid)
        {
            // Marks every entry with the Guid. An unknown Guid changes nothing and adds no entry.
            for (int i = 0; i < MatchUsers.Count; i++)
            {
                MpvpUserInfo user_info = MatchUsers[i];
                if (user_info.Guid == guid)
                {
                    user_info.IsReady = true;
                }
            }
        }

        public MpvpManager()
        {
            MatchUsers = new List<MpvpUserInfo>();
        }
    }

    public partial class RoleInfo
    {
        public MpvpManager MpvpManager
        {
            get { return m_MpvpManager; }
        }

        private MpvpManager m_MpvpManager = new MpvpManager();
    }
}

/*
 * Holds the per-player state for two battle modes, talent dungeon challenges and loot raids, plus
 * accessors that hang that state off the role. Each mode follows the same sequence. A Start call
 * resets the per-battle flags and records the target, and BeginFight stamps a local deadline from
 * config. A result message is accepted only when it names this player, and later calls read that
 * stored result. Both classes load their BaseConfig in Init, and the query-throttling and
 * BeginFight methods read it. The talent dungeon also keeps a match group of candidate opponents
 * and throttles how often the server is asked for them.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// One candidate opponent in the talent dungeon match group. SaveChallengeDropId finds an entry
    /// by Guid to copy its DropId.
    /// </summary>
    public class TDTargetInfo
    {
        // 敌方玩家
        public ulong Guid;
        public int Level;
        public String Name;
        public int FightScore;
        public int HeroId;
        public int DropId;
    }
    /// <summary>
    /// State for one player's talent dungeon challenges. StartChallenge clears the previous battle,
    /// BeginFight sets the end time, DealChallengeResult stores the outcome, and
    /// CheckChallengeResult turns that outcome into UI events.
    /// </summary>
    public class TalentDungeon
    {
        // 业务逻辑数据
        public ulong OwnerGuid;
        // 是否已经开始挑战
        public bool IsBattleStarted;
        // 已经经是否创建了对方Entity
        public bool IsEntityCreated;
        // 开始挑战挑战的时间
        public long BattleStartTime;

 
        //挑战战利品
        public int ChallengeDropId;

        // 挑战目标
        public ArenaTargetInfo ChallengeTarget;
        // 对手详细信息
        public UserInfo TargetInfo;
        // 是否已经结束挑战
        public bool IsChallengeOver;
        // 挑战是否成功
        public bool IsChallengeSuccess;
        // 自己剩余的挑战次数
        public int LeftFightCount;
        // 购买的挑战次数
        public int BuyFightCount;
        public int QueryCount;
        public int QueryCost;
        //是否开启挑战
       
        public bool IsBeginFight;
        public DateTime EndFightLocalTime;
        // 挑战出战列表
        public List<int> FightPartners;
        /// <summary>
        /// Set only by DealChallengeResult for this player's own challenges and cleared by
        /// StartChallenge. CheckChallengeResult chooses between the settle event and the close
        /// event by whether this is null.
        /// </summary>
        public ChallengeInfo LastChallengeResult;
        // 为确保事务一致性，两个机器人的hp不一致
        public Dictionary<int, NpcInfo> CreatedPartners;
        public int CurCameraTargetPartner;
        public int Sign;

        public bool IsCheckingResult;

        public DateTime LastQueryTime;

        public TalentDungeonConfig BaseConfig;

        /// <summary>
        /// Created once and handed out by the MatchGroup property, so callers fill and clear this
        /// same list instance.
        /// </summary>
        List<TDTargetInfo> matchGroup = new List<TDTargetInfo>();

        public TalentDungeon()
        {
            // -1 means no drop is known, the same value SaveChallengeDropId writes when no target
            // matches.
            ChallengeDropId = -1;
            FightPartners = new List<int>();
            CreatedPartners = new Dictionary<int, NpcInfo>();
            CurCameraTargetPartner = -1;
            LastQueryTime = default(DateTime);
        }

        /// <summary>
        /// Always asks for a query while fewer than 3 opponents are cached. Otherwise it allows one
        /// query every 10 minutes, tightened to every 2 minutes within 10 minutes of the daily
        /// reset time. Example: with a reset at 05:00, a time of 04:55 and a last query at 04:52, 3
        /// minutes have passed, which is at least 2, so it returns true.
        /// </summary>
        public bool IsNeedQueryInfo()
        {
            if (MatchGroup.Count < 3)
            {
                return true;
            }
            //废弃加速字段,特化处理
            int time_gap = 10;

            if (WithInSomeTime(DateTime.Now, BaseConfig.QueryCountResetTime.Hour, BaseConfig.QueryCountResetTime.Minutes, 10))
            {
                time_gap = 2;
            }

            if ((DateTime.Now - LastQueryTime).TotalMinutes >= time_gap)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds today's midnight plus the given hour and minute, then tests whether the given
        /// time lies within gap minutes of it. It also tries the offset shifted by one day either
        /// way, so a window that crosses midnight still matches. Example: reset at 00:05 and now
        /// 23:58 gives 1433 minutes; 1433 − 1440 = −7, and |−7| &lt; 10, so it returns true.
        /// </summary>
        bool WithInSomeTime(DateTime before, int hour, int minute, int gap = 10)
        {
            DateTime value2 = new DateTime(before.Year, before.Month, before.Day);
            value2 = value2.AddHours(hour);
            value2 = value2.AddMinutes(minute);

            TimeSpan spbe = before - value2;
            const int total_minutes = 1440;
            //今天已经检查过啦
            if (Math.Abs(spbe.TotalMinutes) < gap)
            {
                return true;
            }
            //处理24的情况
            if (Math.Abs(spbe.TotalMinutes - total_minutes) < gap)
            {
                return true;
            }
            // Covers a reset just before midnight. Reset at 23:55 and now 00:02 gives −1433
            // minutes; adding 1440 gives 7, which is inside the window.
            if (Math.Abs(spbe.TotalMinutes + total_minutes) < gap)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public List<TDTargetInfo> MatchGroup
        {
            get { return matchGroup; }
        }
       
        /// <summary>
        /// Loads config row 1. IsNeedQueryInfo and BeginFight read BaseConfig, so Init has to run
        /// before either of them.
        /// </summary>
        public void Init(ulong id)
        {
            OwnerGuid = id;
            BaseConfig = TalentDungeonConfigProvider.Instance.TalentDungeonConfigMgr.GetDataById(1);
            return;
        }

        /// <summary>
        /// The cost is keyed by how many queries have been made. A count with no config row sets
        /// QueryCost to -1 rather than leaving the old value.
        /// </summary>
        public void UpdateQueryCost(int query_count)
        {
            QueryCostConfig config = MitaTec.QueryCostConfigProvider.Instance.QueryCostConfigMgr.GetDataById(query_count);
            if (config != null)
            {
                QueryCost = config.CostMoney;
            }
            else
            {
                QueryCost = -1;
            }
        }

        /// <summary>
        /// Resets every per-battle flag and the previous result before the new fight. The raw sign
        /// goes to the lobby client, and Sign keeps it offset by the target Guid cast to int.
        /// </summary>
        public void StartChallenge(ArenaTargetInfo target,int sign)
        {
            IsBattleStarted = true;
            IsBeginFight = false;
            ChallengeTarget = target;
            IsEntityCreated = false;
            TargetInfo = null;
            BattleStartTime = TimeUtility.GetLocalMilliseconds();
            IsChallengeOver = false;
            IsChallengeSuccess = false;
            CurCameraTargetPartner = -1;
            LastChallengeResult = null;
            LobbyClient.Instance.PropertyKey = sign;
            Sign = sign - (int)target.Guid;
        }
        /// <summary>
        /// Takes the DropId of the first non-null match-group entry whose Guid matches. Falls back
        /// to -1 so a stale drop id never carries over.
        /// </summary>
        public void SaveChallengeDropId(ulong guid)
        {
            for(int i=0;i<matchGroup.Count;i++)
            {
                if (null != matchGroup[i] && matchGroup[i].Guid == guid)
                {
                    ChallengeDropId = matchGroup[i].DropId;
                    return;
                }
            }
            ChallengeDropId = -1;
        }
        /// <summary>
        /// The deadline is the local time now plus BaseConfig.BattleTime in milliseconds.
        /// </summary>
        public void BeginFight()
        {
            IsBeginFight = true;
            EndFightLocalTime = DateTime.Now.AddMilliseconds(BaseConfig.BattleTime);
        }

        /// <summary>
        /// Does nothing unless a check is pending. It first publishes the loading-tip event with
        /// false, then either the settle event carrying the result or the close event. The flag is
        /// cleared on both branches, so one request produces one outcome.
        /// </summary>
        public void CheckChallengeResult()
        {
            if (IsCheckingResult)
            {
                {
                    GfxForLogicThread.PublishGfxEvent(EGfxEventID.ShowTalDungLoadingTip, EGfxEventPriority.Normal, false);
                }
                if (null != LastChallengeResult)
                {
                    IsCheckingResult = false;

                    GfxForLogicThread.PublishGfxEvent(EGfxEventID.SettleTalentDungeonCombat, EGfxEventPriority.Normal, LastChallengeResult);
                }
                else
                {
                    IsCheckingResult = false;
                    GfxForLogicThread.PublishGfxEvent(EGfxEventID.CloseTalDungLoad, EGfxEventPriority.Normal);

                }
            }
        }

        /// <summary>
        /// Results for other challengers are ignored. LeftFightCount drops by one only when the
        /// challenge succeeded; a failed challenge leaves the count unchanged.
        /// </summary>
        public void DealChallengeResult(ChallengeInfo info)
        {
            if (info.Challenger.Guid == OwnerGuid)
            {
                LastChallengeResult = info;
                if (info.IsChallengerSuccess)
                {
                    LeftFightCount--;
                }
            }
        }
        
        

    }

    /// <summary>
    /// State for one player's loot raids. A raid can span several combats, tracked by
    /// CurCombatIndex and a per-combat IsEntityCreated list.
    /// </summary>
    public class LootStateInfo
    {
        // 业务逻辑数据
        public ulong Key;
        public ulong OwnerGuid;
        public int Income;
        public int Loss;
        public int LootType;
        // 是否已经开始掠夺
        public bool IsBattleStarted;
        // 已经经是否创建了对方Entity
        public List<bool> IsEntityCreated;
        public int CurCombatIndex;
        // 开始掠夺的时间
        public DateTime BattleStartTime;
        public DateTime BattleEndTime;
        // 掠夺目标
        public LootTargetInfo LootTarget;
        // 对手详细信息
        public UserInfo TargetInfo;
        // 是否已经结束掠夺
        public bool IsLootOver;
        // 掠夺是否成功
        public bool IsLootSuccess;
        public DateTime SessionStartTime;
        public DateTime SessionEndTime;
        public int DomainType;

        public bool IsOpen;
        public bool IsGetAward;
        
        public bool IsBeginFight;
        // 掠夺出战列表
        public List<int> FightPartners;
        // 战斗位顺序
        public List<int> FightOrder;
        // 掠夺位顺序
        public List<int> LootOrder;
        public List<MatchGroup> MatchGroups;
        public List<LootCombatInfo> LootHistory;
        public LootCombatInfo LastLootResult;
        // 为确保事务一致性，两个机器人的hp不一致
        public Dictionary<int, NpcInfo> CreatedPartners;
        public int CurCameraTargetPartner;
        public int Sign;
        public DateTime LastInfoQueryTime;
        public DateTime LastPoolQueryTime;
        // 参考配置
        public LootBaseConfig BaseConfig;

        /// <summary>
        /// IsGetAward starts true and DomainType starts at -1 before any server data arrives.
        /// </summary>
        public LootStateInfo()
        {
            IsEntityCreated = new List<bool>();
            DomainType = -1;
            IsGetAward = true;
            FightPartners = new List<int>();
            FightOrder = new List<int>();
            LootOrder = new List<int>();
            MatchGroups = new List<MatchGroup>();
            LootHistory = new List<LootCombatInfo>();
            CreatedPartners = new Dictionary<int, NpcInfo>();
            CurCameraTargetPartner = -1;
        }

        /// <summary>
        /// Both query times are reset to the DateTime default. The elapsed time since then is huge,
        /// so the first IsNeedQueryInfo and IsNeedQueryTopRank calls return true.
        /// </summary>
        public void Init(ulong id)
        {
            OwnerGuid = id;
            Income = 0;
            Loss = 0;
            LootType = 0;
            CurCombatIndex = 0;
            LastInfoQueryTime = default(DateTime);
            LastPoolQueryTime = default(DateTime);
            BaseConfig = LootBaseConfigProvider.Instance.GetLootBaseConfig(1);
        }

        /// <summary>
        /// Compares the milliseconds elapsed since the last info query with the configured
        /// InfoRefreshTime.
        /// </summary>
        public bool IsNeedQueryInfo()
        {
            if ((DateTime.Now - LastInfoQueryTime).TotalMilliseconds >= BaseConfig.InfoRefreshTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The same test against PoolRefreshTime for the top-rank pool.
        /// </summary>
        public bool IsNeedQueryTopRank()
        {
            if ((DateTime.Now - LastPoolQueryTime).TotalMilliseconds >= BaseConfig.PoolRefreshTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called by DealLootResult once this player's raid result arrives.
        /// </summary>
        void StopLoot()
        {
            CurCombatIndex = 0;
            IsBattleStarted = false;
        }
        /// <summary>
        /// Each IsEntityCreated slot is set false but the list keeps its length, so slots set up
        /// for earlier combats are reused. The new target is reset after it is stored.
        /// </summary>
        public void StartLoot(LootTargetInfo target, int sign)
        {
            IsBattleStarted = true;
            IsBeginFight = false;
            LootTarget = target;
            TargetInfo = null;
            BattleStartTime = DateTime.Now;
            IsLootOver = false;
            IsLootSuccess = false;
            CurCameraTargetPartner = -1;
            LastLootResult = null;
            Sign = sign - (int)target.Guid;
            CurCombatIndex = 0;

            if(null != IsEntityCreated)
            {
                for (int i = 0; i < IsEntityCreated.Count;i++ )
                {
                    IsEntityCreated[i] = false;
                }
            }
            if (null != LootTarget)
            {
                LootTarget.Reset();
            }

        }

        /// <summary>
        /// NPC AI is switched on before the fight is marked begun. The deadline is MaxFightTime
        /// milliseconds from now.
        /// </summary>
        public void BeginFight()
        {

            WorldSystem.Instance.EnableAllNpcAi();
            IsBeginFight = true;
            BattleEndTime = DateTime.Now.AddMilliseconds(BaseConfig.MaxFightTime);
        }

        /// <summary>
        /// Acts only on this player's own raids: it stores the result, drops the target and rewinds
        /// the combat index.
        /// </summary>
        public void DealLootResult(LootCombatInfo info)
        {
            if (info.Looter.Guid == OwnerGuid)
            {
                LastLootResult = info;
                LootTarget = null;
                StopLoot();

            }
        }
    }

    public partial class RoleInfo
    {
        /// <summary>
        /// Each RoleInfo creates its own TalentDungeon once and has no setter, so callers always
        /// share that one instance.
        /// </summary>
        public TalentDungeon TalentDungeon
        {
            get { return m_TalentDungeon; }
        }

        /// <summary>
        /// Same single-instance rule as TalentDungeon.
        /// </summary>
        public LootStateInfo LootStateInfo
        {
            get { return m_LootStateInfo; }
        }

        // 逻辑层中本玩家的实体
        public UserInfo GetPlayerSelfInfo()
        {
            return WorldSystem.Instance.GetLocalUserInfo();
        }

        private TalentDungeon m_TalentDungeon = new TalentDungeon();
        private LootStateInfo m_LootStateInfo = new LootStateInfo();
    }

    public partial class ExpeditionPlayerInfo
    {
        /// <summary>
        /// The player's hit point and energy multipliers against a mirror: the level curve at the
        /// average of both levels, as the mirror gets it.
        /// </summary>
        public static void CaclCoefficient(UserInfo player, UserInfo image)
        {
            player.HpMaxCoefficient = WorldSystem.Instance.CalcVipAreAve(player.GetLevel(), image.GetLevel());
            player.EnergyMaxCoefficient = player.HpMaxCoefficient;
        }
    }
}

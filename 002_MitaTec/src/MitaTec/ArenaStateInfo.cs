using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The role's arena: rank, fight counts, the opponents offered (MatchGroups), the rank list,
    /// the challenge history, and the challenge being fought.
    /// </summary>
    public class ArenaStateInfo
    {
        public ulong OwnerGuid;
        public int Rank;
        public int LeftFightCount;
        public int CurFightCountBuyTime;
        public List<MatchGroup> MatchGroups = new List<MatchGroup>();
        public List<ArenaTargetInfo> RankList = new List<ArenaTargetInfo>();
        public List<ChallengeInfo> ChallengeHistory = new List<ChallengeInfo>();
        public List<int> FightPartners = new List<int>();
        public bool IsNeedQueryHistory = true;
        public DateTime LastBattleServerTime;
        public int LastInfoQueryRank;
        public DateTime LastInfoQueryTime;
        public int LastMatchGroupQueryRank;
        public DateTime LastMatchGroupQueryTime;
        public int LastTopQueryRank;
        public DateTime LastTopQueryTime;

        // 当前挑战
        public bool IsBattleStarted;
        public bool IsBeginFight;
        public bool IsEntityCreated;
        public ArenaTargetInfo ChallengeTarget;
        public UserInfo TargetInfo;
        public bool IsChallengeOver;
        public bool IsChallengeSuccess;
        public bool IsCheckingResult;
        public ChallengeInfo LastChallengeResult;
        public Dictionary<int, NpcInfo> CreatedPartners = new Dictionary<int, NpcInfo>();
        public int CurCameraTargetPartner = -1;
        public int Sign;
        public ArenaBaseConfig BaseConfig;

        public void Init(ulong id)
        {
            OwnerGuid = id;
            BaseConfig = ArenaBaseConfigProvider.Instance.GetArenaBaseConfig(1);
        }

        public void StartChallenge(ArenaTargetInfo target, int sign)
        {
            IsBattleStarted = true;
            IsBeginFight = false;
            ChallengeTarget = target;
            IsEntityCreated = false;
            TargetInfo = null;
            IsChallengeOver = false;
            IsChallengeSuccess = false;
            CurCameraTargetPartner = -1;
            LastChallengeResult = null;
            CreatedPartners.Clear();
            LobbyClient.Instance.PropertyKey = sign;
            // Sign subtracts the truncated int of the target guid, as TalentDungeon.StartChallenge.
            Sign = sign - (int)target.Guid;
        }

        public void BeginFight()
        {
            IsBeginFight = true;
        }

        /// <summary>
        /// Keeps the result of the role's own challenge; results of others' challenges are ignored.
        /// The fight counts come from the lobby.
        /// </summary>
        public void DealChallengeResult(ChallengeInfo info)
        {
            if (info != null && info.Challenger != null && info.Challenger.Guid == OwnerGuid)
            {
                LastChallengeResult = info;
            }
        }
    }
}

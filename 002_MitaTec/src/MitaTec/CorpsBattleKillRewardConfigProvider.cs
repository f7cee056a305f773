
/*
 * Keeps the kill-reward rows in a list-based manager behind a shared singleton and picks the
 * reward for a kill count. Loading makes the same binary-or-DBC choice as the other providers,
 * with one path for both client and server.
 */
namespace MitaTec
{
    public sealed class CorpsBattleKillRewardConfigProvider
    {
        public void LoadForClient()
        {
            Load("Config/CorpsData/CorpsBattleKillReward.bin");
        }

        public void LoadForServer()
        {
            Load("Config/CorpsData/CorpsBattleKillReward.bin");
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                mCorpsBattleKillRewardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                mCorpsBattleKillRewardConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            mCorpsBattleKillRewardConfigMgr.Clear();
        }

        public DataListMgr2<CorpsBattleKillRewardConfig> CorpsBattleKillRewardConfigMgr
        {
            get
            {
                return mCorpsBattleKillRewardConfigMgr;
            }
        }

        public int GetCorpsBattleKillRewardConfigCount()
        {
            return mCorpsBattleKillRewardConfigMgr.GetDataCount();
        }

        public static CorpsBattleKillRewardConfigProvider Instance
        {
            get
            {
                return mInstance;
            }
        }

        // 获得击杀奖励
        public CorpsBattleKillRewardConfig GetKillReward(int killCount)
        {
            // Scans every row without stopping early, so when ranges overlap the last matching row
            // in list order is returned. The result is null when no row's inclusive range contains
            // killCount. Example: with rows 1–5 and 6–10, a killCount of 6 returns the second row.
            CorpsBattleKillRewardConfig retValue = null;
            var data = mCorpsBattleKillRewardConfigMgr.GetData();
            foreach (var value in data)
            {
                if (value.m_KillCountStart <= killCount && value.m_KillCountEnd >= killCount)
                {
                    retValue = value;
                }
            }
            return retValue;
        }
        // 军团战击杀奖励
        DataListMgr2<CorpsBattleKillRewardConfig> mCorpsBattleKillRewardConfigMgr = new DataListMgr2<CorpsBattleKillRewardConfig>();

        static CorpsBattleKillRewardConfigProvider mInstance = new CorpsBattleKillRewardConfigProvider();
    }
}


/*
 * Holds battle reward rows in a dictionary-based manager behind a shared singleton and maps a
 * battle result to a reward row. Loading makes the same binary-or-DBC choice and uses one file for
 * both client and server.
 */
namespace MitaTec
{
    public sealed class CorpsBattleRewardConfigProvider
    {
        public void LoadForClient()
        {
            Load("Config/CorpsBattleReward.bin");
        }

        public void LoadForServer()
        {
            Load("Config/CorpsBattleReward.bin");
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                mCorpsBattleRewardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                mCorpsBattleRewardConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            mCorpsBattleRewardConfigMgr.Clear();
        }

        public DataDictionaryMgr2<CorpsBattleRewardConfig> CorpsBattleRewardConfigMgr
        {
            get
            {
                return mCorpsBattleRewardConfigMgr;
            }
        }

        public int GetCorpsBattleRewardConfigCount()
        {
            return mCorpsBattleRewardConfigMgr.GetDataCount();
        }

        public CorpsBattleRewardConfig GetCorpsBattleRewardConfig(int id)
        {
            return mCorpsBattleRewardConfigMgr.GetDataById(id);
        }

        public static CorpsBattleRewardConfigProvider Instance
        {
            get
            {
                return mInstance;
            }
        }

        /// <summary>
        /// Picks a fixed id by outcome. Draw gives 3, a win whose side matches the given camp gives
        /// 1, and anything else gives 2. Example: RedWin with CorpsCampBlack gives id 2, while
        /// BalckWin with CorpsCampBlack gives id 1.
        /// </summary>
        public CorpsBattleRewardConfig GetBattleReward(CorpsBattleCamp camp,CorpsBattleResult result)
        {
            CorpsBattleRewardConfig retValue = null;
            // Draw is tested first, so the camp does not matter for a draw.
            if (result == CorpsBattleResult.Draw)
            {
                retValue = GetCorpsBattleRewardConfig(3);
            }
            else if(((result == CorpsBattleResult.BalckWin) && (camp == CorpsBattleCamp.CorpsCampBlack)) ||
                    ((result == CorpsBattleResult.RedWin) && (camp == CorpsBattleCamp.CorpsCampRed)))
            {
                retValue = GetCorpsBattleRewardConfig(1);
            }
            else
            {
                // This branch also covers any result value other than Draw, BalckWin and RedWin,
                // which falls through to id 2.
                retValue = GetCorpsBattleRewardConfig(2);
            }
            return retValue;
        }
        // 军团战战斗奖励配置
        DataDictionaryMgr2<CorpsBattleRewardConfig> mCorpsBattleRewardConfigMgr = new DataDictionaryMgr2<CorpsBattleRewardConfig>();

        static CorpsBattleRewardConfigProvider mInstance = new CorpsBattleRewardConfigProvider();
    }
}

/*
 * Loads lottery activity time rows for the server into one DataListMgr2 held by a single static
 * instance. It keeps a list manager, has no client path and offers no lookup by id, only the
 * manager itself and a row count. Load picks the binary reader when BinaryTable.IsValid accepts
 * the resolved path and the DBC reader otherwise, passing the unresolved path to both.
 */
namespace MitaTec
{
    /* 抽卡可领取时间表格
     */
    public sealed class LotteryActivityTimeConfigProvider
    {
        // 记录所有的LotteryActivityTimeConfig
        private DataListMgr2<LotteryActivityTimeConfig> lotteryActivityTimeConfigMgr = new DataListMgr2<LotteryActivityTimeConfig>();

        public void LoadForServer()
        {
            Load(GameDefine2.serverLotteryActivityTimeConfigPath);
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                lotteryActivityTimeConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                lotteryActivityTimeConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            lotteryActivityTimeConfigMgr.Clear();
        }

        public DataListMgr2<LotteryActivityTimeConfig> LotteryActivityTimeConfigMgr
        {
            get { return lotteryActivityTimeConfigMgr; }
        }

        public int GetLotteryActivityTimeConfigCount()
        {
            return lotteryActivityTimeConfigMgr.GetDataCount();
        }

        public static LotteryActivityTimeConfigProvider Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Built once at type initialization and shared through Instance.
        /// </summary>
        private static readonly LotteryActivityTimeConfigProvider s_instance = new LotteryActivityTimeConfigProvider();
    }
}

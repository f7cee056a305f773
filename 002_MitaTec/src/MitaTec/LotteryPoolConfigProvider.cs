/*
 * Keeps every lottery pool entry in one DataDictionaryMgr2 behind a single static instance,
 * loading from a client or a server path. Load tests the resolved absolute path with
 * BinaryTable.IsValid, then hands the unresolved path to either the binary reader or the DBC
 * reader of the manager. GetLotteryPoolConfig and the count both read that manager, so they
 * reflect whatever the loads have put there.
 */
namespace MitaTec
{
    /* 抽卡奖池配置表格
     */
    public sealed class LotteryPoolConfigProvider
    {
        // 记录所有的LotteryPoolConfig
        private DataDictionaryMgr2<LotteryPoolConfig> lotteryPoolConfigMgr = new DataDictionaryMgr2<LotteryPoolConfig>();

        public void LoadForClient()
        {
            Load(GameDefine2.losLotteryPoolConfigPath);
        }

        public void LoadForServer()
        {
            Load(GameDefine2.serverLotteryPoolConfigPath);
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                lotteryPoolConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                lotteryPoolConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            lotteryPoolConfigMgr.Clear();
        }

        public DataDictionaryMgr2<LotteryPoolConfig> LotteryPoolConfigMgr
        {
            get { return lotteryPoolConfigMgr; }
        }

        public int GetLotteryPoolConfigCount()
        {
            return lotteryPoolConfigMgr.GetDataCount();
        }

        public LotteryPoolConfig GetLotteryPoolConfig(int id)
        {
            return lotteryPoolConfigMgr.GetDataById(id);
        }

        public static LotteryPoolConfigProvider Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Built once at type initialization; Instance always returns this object.
        /// </summary>
        private static readonly LotteryPoolConfigProvider s_instance = new LotteryPoolConfigProvider();
    }
}

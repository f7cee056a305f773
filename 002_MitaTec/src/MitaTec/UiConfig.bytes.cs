/*
 * Keeps the UiConfig rows in a DataDictionaryMgr2 behind one static shared instance. The rows are
 * filled from Config/UiConfig.bytes for the client, or from any path passed to Load. Load uses the
 * binary reader when BinaryTable.IsValid accepts the absolute path and the DBC text reader
 * otherwise; the count and id lookups read from the manager.
 */
namespace MitaTec
{

    public sealed class UiConfigProvider
    {
        private DataDictionaryMgr2<UiConfig> m_UiConfigMgr = new DataDictionaryMgr2<UiConfig>();

        public void LoadForClient()
        {
            Load("Config/UiConfig.bytes");
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_UiConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_UiConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        // 清空所有数据
        public void Clear()
        {
            this.m_UiConfigMgr.Clear();
        }

        public DataDictionaryMgr2<UiConfig> UiConfigMgr
        {
            get
            {
                return this.m_UiConfigMgr;
            }
        }

        // 获  取数据数量
        public int GetUiConfigCount()
        {
            return this.m_UiConfigMgr.GetDataCount();
        }

        // 按ID获  取数据
        public UiConfig GetUiConfig(int id)
        {
            return this.m_UiConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created once when the type initializes; the implicit public constructor still lets other
        /// instances hold separate data.
        /// </summary>
        private static UiConfigProvider _instance = new UiConfigProvider();

        public static UiConfigProvider Instance
        {
            get
            {
                return _instance;
            }
        }
    }
}

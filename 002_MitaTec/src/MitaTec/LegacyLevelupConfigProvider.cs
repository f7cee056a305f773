/*
 * Singleton holding the level-up table as a DataDictionaryMgr2 of LegacyLevelupConfig, loaded from
 * the binary form if the file is a valid binary table and from DBC text otherwise. Lookups by id
 * and the count read only what a load has put into this map, and Clear resets it.
 */
namespace MitaTec
{
    public sealed class LegacyLevelupConfigProvider
    {
        //装备升级配置
        private readonly DataDictionaryMgr2<LegacyLevelupConfig> s_LegacyLevelupConfigMap = new DataDictionaryMgr2<LegacyLevelupConfig>();

        public static LegacyLevelupConfigProvider Instance
        {
            get { return s_Instance; }
        }
        /// <summary>
        /// Built once on first use of the class, so all callers of Instance share one map.
        /// </summary>
        private static readonly LegacyLevelupConfigProvider s_Instance = new LegacyLevelupConfigProvider();

        public void LoadForClient()
        {
            this.Load(ClientConfigDefine.LegacyLevelupFile);
        }

        /// <summary>
        /// Uses the same file constant as LoadForClient.
        /// </summary>
        public void LoadForServer()
        {
            this.Load(ClientConfigDefine.LegacyLevelupFile);
        }

        /// <summary>
        /// 加载
        /// </summary>
        public void Load(string file)
        {
            // The binary check resolves the name through HomePath first; the collect call receives
            // the name unchanged.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)) == true)
                s_LegacyLevelupConfigMap.CollectDataFromBinary(file);
            else
                s_LegacyLevelupConfigMap.CollectDataFromDBC(file);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(string file)
        {
        }


        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            s_LegacyLevelupConfigMap.Clear();
        }

        /// <summary>
        /// 装备升级配置映射
        /// </summary>
        public DataDictionaryMgr2<LegacyLevelupConfig> LegacyLevelupConfigMgr
        {
            get { return s_LegacyLevelupConfigMap; }
        }
        /// <summary>
        /// 获得装备升级配置总数
        /// </summary>
        /// <returns></returns>
        public int GetLegacyLevelupConfigCount()
        {
            // Reports the count held by the map, which is 0 before any load or after Clear.
            return s_LegacyLevelupConfigMap.GetDataCount();
        }

        /// <summary>
        /// 根据标识符获得装备升级配置
        /// </summary>
        /// <param name="id">标识符</param>
        /// <returns>装备升级配置 </returns>
        public LegacyLevelupConfig GetLegacyLevelupConfig(int id)
        {
            // The id goes straight to GetDataById; the result for an unknown id is decided there.
            return s_LegacyLevelupConfigMap.GetDataById(id);
        }
    }
}

/*
 * Singleton holding the complex attribute table as a DataDictionaryMgr2 of
 * LegacyComplexAttrConfig. Load reads the binary form when BinaryTable.IsValid accepts the file
 * under the home path and the DBC text form otherwise. Count and id lookups reflect whatever has
 * been loaded since the last Clear.
 */
namespace MitaTec
{
    public sealed class LegacyComplexAttrConfigProvider
    {
        //复杂属性配置
        private readonly DataDictionaryMgr2<LegacyComplexAttrConfig> s_LegacyComplexAttrConfigMap = new DataDictionaryMgr2<LegacyComplexAttrConfig>();

        public static LegacyComplexAttrConfigProvider Instance
        {
            get { return s_Instance; }
        }
        /// <summary>
        /// Created once when the class is first used; every caller of Instance shares this map.
        /// </summary>
        private static readonly LegacyComplexAttrConfigProvider s_Instance = new LegacyComplexAttrConfigProvider();

        public void LoadForClient()
        {
            this.Load(ClientConfigDefine.LegacyComplexAttrFile);
        }

        /// <summary>
        /// Client and server load the same file.
        /// </summary>
        public void LoadForServer()
        {
            this.Load(ClientConfigDefine.LegacyComplexAttrFile);
        }

        /// <summary>
        /// 加载
        /// </summary>
        public void Load(string file)
        {
            // The binary check uses the absolute path from HomePath, but the map receives the file
            // name unchanged.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)) == true)
                s_LegacyComplexAttrConfigMap.CollectDataFromBinary(file);
            else
                s_LegacyComplexAttrConfigMap.CollectDataFromDBC(file);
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
            s_LegacyComplexAttrConfigMap.Clear();
        }

        /// <summary>
        /// 装备复杂属性配置映射
        /// </summary>
        public DataDictionaryMgr2<LegacyComplexAttrConfig> LegacyComplexAttrConfigMgr
        {
            get { return s_LegacyComplexAttrConfigMap; }
        }
        /// <summary>
        /// 获得装备复杂属性配置总数
        /// </summary>
        /// <returns></returns>
        public int GetLegacyComplexAttrConfigCount()
        {
            return s_LegacyComplexAttrConfigMap.GetDataCount();
        }

        /// <summary>
        /// 根据标识符获得装备复杂属性配置
        /// </summary>
        /// <param name="id">标识符</param>
        /// <returns>装备复杂属性配置 </returns>
        public LegacyComplexAttrConfig GetLegacyComplexAttrConfig(int id)
        {
            // Passes the id straight to GetDataById, so what comes back for an unknown id is
            // decided by DataDictionaryMgr2.
            return s_LegacyComplexAttrConfigMap.GetDataById(id);
        }
    }
}

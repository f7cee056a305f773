/*
 * Holds scene logic entries in a DataDictionaryMgr2 keyed by ID and serves lookups either from
 * that shared table or from the table of a single map. Load prefers a binary table at the given
 * path and falls back to its DBC text form. There is no client or server variant, so callers pass
 * the path themselves.
 */
namespace MitaTec
{
    /// <summary>
    /// 场景Logic配置
    /// </summary>
    public sealed class SceneLogicConfigProvider
    {
        /// <summary>
        /// 保存和读取SceneLogic数据
        /// </summary>
        private DataDictionaryMgr2<SceneLogicConfig> m_SceneLogicConfigMgr =
            new DataDictionaryMgr2<SceneLogicConfig>();

        /// <summary>
        /// 读取已经处理好的
        /// </summary>
        /// <param name="file"></param>
        public void Load(string file)
        {
            // Only the validity check uses the absolute path; both branches get the relative path.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SceneLogicConfigMgr.CollectDataFromBinary(file);
            }
            else
            {                
                m_SceneLogicConfigMgr.CollectDataFromDBC(file);
            }
        }

        /// <summary>
        /// 保存SceneLogic配置至文件
        /// </summary>
        /// <param name="file"></param>
        public void Save(string file)
        {
            
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            m_SceneLogicConfigMgr.Clear();
        }

        /// <summary>
        /// 数据
        /// </summary>
        public DataDictionaryMgr2<SceneLogicConfig> SceneLogicConfigMgr
        {
            get
            {
                return m_SceneLogicConfigMgr;
            }
        }

        /// <summary>
        /// SceneLogic数量
        /// </summary>
        /// <returns></returns>
        public int GetSceneLogicConfigCount()
        {
            return m_SceneLogicConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 得到指定ID的SceneLogic数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SceneLogicConfig GetSceneLogicConfig(int id)
        {
            return m_SceneLogicConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// 获取跨地图的不可重复对象
        /// </summary>
        /// <returns></returns>
        public SceneLogicConfig GetSceneLogicConfig( int resId,int id )
        {
            // This overload does not read m_SceneLogicConfigMgr. It resolves the map for the scene
            // resource ID through SceneConfigProvider and reads that map's own m_SceneLogicMgr,
            // returning null when no map is found.
            SceneLogicConfig config = null;
            MapDataProvider mapProvider = SceneConfigProvider.Instance.GetMapDataBySceneResId(resId);
            if (mapProvider != null)
            {
                config = mapProvider.m_SceneLogicMgr.GetDataById(id);                
            }
            return config;
        }
    }
}

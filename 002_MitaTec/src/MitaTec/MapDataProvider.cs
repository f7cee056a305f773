namespace MitaTec
{
    /// <summary>
    /// 一个场景资源的地图数据：场景逻辑表(SceneLogicConfig)。
    /// </summary>
    public sealed class MapDataProvider
    {
        public DataDictionaryMgr2<SceneLogicConfig> m_SceneLogicMgr = new DataDictionaryMgr2<SceneLogicConfig>();

        /// <summary>
        /// 按场景配置的 SceneLogicFile 加载；没有配文件时表为空
        /// </summary>
        public void Load(SceneConfig sceneConfig)
        {
            if (null == sceneConfig || string.IsNullOrEmpty(sceneConfig.m_SceneLogicFile))
            {
                return;
            }
            string file = sceneConfig.m_SceneLogicFile;
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SceneLogicMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_SceneLogicMgr.CollectDataFromDBC(file);
            }
        }

        public void Clear()
        {
            m_SceneLogicMgr.Clear();
        }
    }
}

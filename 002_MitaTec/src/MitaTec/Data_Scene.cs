/*
 * Holds one scene's unit table and scene-logic table and fills both from the files named in a
 * SceneConfig, choosing between the binary and the text loader for each file.
 */
namespace MitaTec
{
    /// <summary>
    /// 一个场景的数据：场景单位(Data_Unit)与场景逻辑(SceneLogicConfig)，按场景配置的 UnitFile、SceneLogicFile 加载。
    /// </summary>
    public class Data_Scene
    {
        /// <summary>
        /// Loading appends, so calling Load twice without Clear re-reads the same ids; each repeat
        /// is logged as a duplicate and the first row is kept.
        /// </summary>
        public DataDictionaryMgr2<Data_Unit> m_UnitMgr = new DataDictionaryMgr2<Data_Unit>();
        public DataDictionaryMgr2<SceneLogicConfig> m_SceneLogicMgr = new DataDictionaryMgr2<SceneLogicConfig>();

        /// <summary>
        /// 没有配文件的表为空
        /// </summary>
        public void Load(SceneConfig sceneConfig)
        {
            // A null config leaves both tables as they were.
            if (null == sceneConfig)
            {
                return;
            }
            if (!string.IsNullOrEmpty(sceneConfig.m_UnitFile))
            {
                // 优先加载二进制文件
                if (BinaryTable.IsValid(HomePath.GetAbsolutePath(sceneConfig.m_UnitFile)))
                {
                    m_UnitMgr.CollectDataFromBinary(sceneConfig.m_UnitFile);
                }
                else
                {
                    m_UnitMgr.CollectDataFromDBC(sceneConfig.m_UnitFile);
                }
            }
            if (!string.IsNullOrEmpty(sceneConfig.m_SceneLogicFile))
            {
                if (BinaryTable.IsValid(HomePath.GetAbsolutePath(sceneConfig.m_SceneLogicFile)))
                {
                    m_SceneLogicMgr.CollectDataFromBinary(sceneConfig.m_SceneLogicFile);
                }
                else
                {
                    m_SceneLogicMgr.CollectDataFromDBC(sceneConfig.m_SceneLogicFile);
                }
            }
        }

        public Data_Unit GetUnit(int id)
        {
            return m_UnitMgr.GetDataById(id);
        }

        public void Clear()
        {
            m_UnitMgr.Clear();
            m_SceneLogicMgr.Clear();
        }
    }
}

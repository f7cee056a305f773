/*
 * Holds the scene drop-out table in one shared DataDictionaryMgr2 keyed by ID and exposes loading,
 * clearing, counting and lookup over it. LoadForClient and LoadForServer only choose a relative
 * path and hand it to Load. Load prefers a binary table at that path and otherwise reads the DBC
 * text form of the same path. Every accessor works on the manager held by the static Instance, so
 * data loaded once is visible to all callers until Clear is called.
 */
#region using


#endregion

namespace MitaTec
{
    /// <summary>
    /// 联机for关卡掉落提供器
    /// </summary>
    public sealed class SceneDropOutProvider
    {
        #region Method

        /// <summary>
        /// for客户端的加载函数
        /// </summary>
        public void LoadForClient()
        {
            
            // Client and server read the table from different relative paths under the home path.
            Load("Config/Client/SceneDropOut");
        }

        /// <summary>
        /// for服务器的加载函数
        /// </summary>
        public void LoadForServer()
        {
            
            Load("Config/SceneConfig/SceneDropOut");
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        /// <param name="file"></param>
        public void Load(string file)
        {
            // Only this validity check uses the absolute path; the manager is given the relative
            // path in both branches.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SceneDropOutMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_SceneDropOutMgr.CollectDataFromDBC(file);
            }
        }

        /// <summary>
        /// 保存掉落数据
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
            m_SceneDropOutMgr.Clear();
        }

        #endregion

        #region Property

        /// <summary>
        /// 提供数据管理器已ID作为Key
        /// </summary>
        public DataDictionaryMgr2<SceneDropOut> SceneDropOutMgr
        {
            get { return m_SceneDropOutMgr; }
        }

        /// <summary>
        /// 获得掉落数量
        /// </summary>
        /// <returns></returns>
        public int GetSceneDropOutCount()
        {
            return m_SceneDropOutMgr.GetDataCount();
        }

        /// <summary>
        /// 得到掉落信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SceneDropOut GetSceneDropOut( int id )
        {
            return m_SceneDropOutMgr.GetDataById(id);
        }

        #endregion

        #region Fields

        /// <summary>
        /// 使用DictionaryMgr2&lt;int, SceneDropOut&gt;类实例
        /// </summary>
        DataDictionaryMgr2<SceneDropOut> m_SceneDropOutMgr = new DataDictionaryMgr2<SceneDropOut>();
        
        #endregion

        #region Instance

        /// <summary>
        /// 获得实例
        /// </summary>
        public static SceneDropOutProvider Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// 静态声明类SceneDropOutProvider的实例
        /// </summary>
        static SceneDropOutProvider s_Instance = new SceneDropOutProvider();

        #endregion
    }
}

namespace MitaTec
{
    /// <summary>
    /// The scene logics of the running scene by row id; WorldSystem.LoadSceneLogic adds the rows
    /// of the scene's SceneLogic table that the client runs.
    /// </summary>
    public sealed class SceneLogicInfoManager
    {
        public SceneLogicInfoManager(int poolSize)
        {
            m_PoolSize = poolSize;
        }

        public LinkedListDictionary<int, SceneLogicInfo> SceneLogicInfos
        {
            get { return m_SceneLogicInfos; }
        }

        /// <summary>
        /// An id already in use keeps its logic and gives null.
        /// </summary>
        public SceneLogicInfo AddSceneLogicInfo(int id, SceneLogicConfig config)
        {
            if (m_SceneLogicInfos.Contains(id))
            {
                return null;
            }
            SceneLogicInfo info = new SceneLogicInfo(id);
            info.InitId(config);
            info.SceneContext = m_SceneContext;
            m_SceneLogicInfos.AddLast(id, info);
            return info;
        }

        public SceneLogicInfo GetSceneLogicInfo(int id)
        {
            SceneLogicInfo info = null;
            m_SceneLogicInfos.TryGetValue(id, out info);
            return info;
        }

        public void RemoveSceneLogicInfo(int id)
        {
            m_SceneLogicInfos.Remove(id);
        }

        public void SetSceneContext(SceneContextInfo context)
        {
            m_SceneContext = context;
        }

        public void Reset()
        {
            m_SceneLogicInfos.Clear();
        }

        private int m_PoolSize;
        private SceneContextInfo m_SceneContext;
        private LinkedListDictionary<int, SceneLogicInfo> m_SceneLogicInfos = new LinkedListDictionary<int, SceneLogicInfo>();
    }
}

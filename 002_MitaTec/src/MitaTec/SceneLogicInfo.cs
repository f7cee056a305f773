namespace MitaTec
{
    /// <summary>
    /// One running scene logic: a row of the scene's SceneLogic table and the state its
    /// ISceneLogic keeps between ticks.
    /// </summary>
    public sealed class SceneLogicInfo
    {
        public SceneLogicInfo(int id)
        {
            m_Id = id;
        }

        public int GetId()
        {
            return m_Id;
        }

        public int LogicId
        {
            get { return m_LogicId; }
        }

        public SceneLogicConfig SceneLogicConfig
        {
            get { return m_SceneLogicConfig; }
        }

        public void InitId(SceneLogicConfig config)
        {
            m_SceneLogicConfig = config;
            m_LogicId = null != config ? config.m_LogicId : 0;
        }

        public SceneContextInfo SceneContext;
        // Milliseconds the logic has run, kept by SceneLogicSystem.Tick.
        public long Time;
        // Local time of the last tick, 0 before the first.
        public long LastTickTime;
        public bool IsLogicFinished;
        public bool IsLogicPaused;

        private int m_Id;
        private int m_LogicId;
        private SceneLogicConfig m_SceneLogicConfig;
    }
}

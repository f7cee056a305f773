namespace MitaTec
{
    /// <summary>
    /// What the characters of one scene share: the npc and user managers (through which a
    /// character is found by id), the scene's start time, its unique-id counter and the world's
    /// highlight prompt.
    /// </summary>
    public class SceneContextInfo
    {
        public NpcManager NpcManager
        {
            get { return m_NpcManager; }
            set { m_NpcManager = value; }
        }

        public UserManager UserManager
        {
            get { return m_UserManager; }
            set { m_UserManager = value; }
        }

        /// <summary>
        /// When the scene started (ms).
        /// </summary>
        public long StartTime
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }

        public HighlightPromptDelegation OnHighlightPrompt
        {
            get { return m_OnHighlightPrompt; }
            set { m_OnHighlightPrompt = value; }
        }

        public NpcInfo AddNpc(Data_Unit unit)
        {
            if (m_NpcManager == null)
            {
                return null;
            }
            return m_NpcManager.AddNpc(unit);
        }

        /// <summary>
        /// The user or npc with this id, or null.
        /// </summary>
        public CharacterInfo GetCharacterInfoById(int id)
        {
            CharacterInfo info = null;
            if (m_UserManager != null)
            {
                info = m_UserManager.GetUserInfo(id);
            }
            if (info == null && m_NpcManager != null)
            {
                info = m_NpcManager.GetNpcInfo(id);
            }
            return info;
        }

        /// <summary>
        /// The next unique id for a character of the scene.
        /// </summary>
        public int GenUniqueId()
        {
            return ++m_UniqueId;
        }

        public void ResetUniqueId()
        {
            m_UniqueId = 0;
        }

        private NpcManager m_NpcManager;
        private UserManager m_UserManager;
        private long m_StartTime;
        private int m_UniqueId;
        private HighlightPromptDelegation m_OnHighlightPrompt;
    }
}

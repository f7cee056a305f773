namespace MitaTec
{
    /// <summary>
    /// A GM's story script: loaded from a text or a file into its own config, and started among the
    /// world's stories (StoryManager ticks it). Reset stops it and forgets the script.
    /// </summary>
    public sealed class GmScriptSystem
    {
        private StorySystem.StoryConfigManager m_ConfigManager = StorySystem.StoryConfigManager.NewInstance();
        private System.Collections.Generic.List<StorySystem.StoryInstance> m_Running = new System.Collections.Generic.List<StorySystem.StoryInstance>();

        public void Reset()
        {
            for (int i = 0; i < m_Running.Count; ++i)
            {
                StorySystem.StoryManager.Instance.StopStoryInstance(m_Running[i]);
            }
            m_Running.Clear();
            m_ConfigManager.Clear();
        }

        public void LoadScriptText(string script)
        {
            m_ConfigManager.LoadStoryText(script, 0);
        }

        public void LoadScriptFile(string file)
        {
            m_ConfigManager.LoadStory(file, 0);
        }

        /// <summary>
        /// Starts the loaded story with the id; nothing happens when the script has none.
        /// </summary>
        public void Start(int storyId)
        {
            StorySystem.StoryInstance instance = m_ConfigManager.NewStoryInstance(storyId, 0);
            if (null == instance)
            {
                LogSystem.Error("GmScriptSystem: no story {0} in the GM script", storyId);
                return;
            }
            m_Running.Add(instance);
            StorySystem.StoryManager.Instance.StartStoryInstance(instance);
        }

        public static GmScriptSystem GetInstance()
        {
            return s_Instance;
        }
        private static GmScriptSystem s_Instance = new GmScriptSystem();
    }
}

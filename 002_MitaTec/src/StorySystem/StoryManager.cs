using System.Collections.Generic;

namespace StorySystem
{
    /// <summary>
    /// The stories that run in the world. Stories are loaded into StoryConfigManager.Instance by
    /// scene (story set) id; a started story gets Context and the shared global variables, and is
    /// ticked by Tick until it terminates.
    /// </summary>
    public sealed class StoryManager
    {
        private List<StoryInstance> m_StoryLogicInfos = new List<StoryInstance>();
        private Dictionary<string, object> m_GlobalVariables = new Dictionary<string, object>();
        private object m_Context = null;

        /// <summary>
        /// What every started story gets as its Context (the world).
        /// </summary>
        public object Context
        {
            get { return m_Context; }
            set { m_Context = value; }
        }

        public Dictionary<string, object> GetGlobalVariables()
        {
            return m_GlobalVariables;
        }

        public int ActiveCount
        {
            get { return m_StoryLogicInfos.Count; }
        }

        /// <summary>
        /// Loads the files (paths under HomePath) into the story set, then starts every story of the
        /// set that is not running.
        /// </summary>
        public void LoadStories(int sceneId, params string[] files)
        {
            if (null != files)
            {
                for (int i = 0; i < files.Length; ++i)
                {
                    if (!string.IsNullOrEmpty(files[i]))
                    {
                        StoryConfigManager.Instance.LoadStory(files[i], sceneId);
                    }
                }
            }
            List<int> ids = StoryConfigManager.Instance.GetStoryIds(sceneId);
            for (int i = 0; i < ids.Count; ++i)
            {
                StartStory(ids[i], sceneId);
            }
        }

        /// <summary>
        /// Starts the story of the set; false when it is already running or not loaded.
        /// </summary>
        public bool StartStory(int storyId, int sceneId, params object[] args)
        {
            if (null != GetStory(storyId))
            {
                return false;
            }
            StoryInstance instance = StoryConfigManager.Instance.NewStoryInstance(storyId, sceneId);
            if (null == instance)
            {
                return false;
            }
            StartStoryInstance(instance, args);
            return true;
        }

        /// <summary>
        /// Runs an instance made elsewhere (GM scripts) among the world's stories.
        /// </summary>
        public void StartStoryInstance(StoryInstance instance, params object[] args)
        {
            instance.Context = m_Context;
            instance.GlobalVariables = m_GlobalVariables;
            instance.Reset();
            instance.SendMessage("start", args);
            m_StoryLogicInfos.Add(instance);
        }

        /// <summary>
        /// A number flag starts the story with that id, from whichever set has it loaded, unless it
        /// is running.
        /// </summary>
        public void ActivateStoryByFlag(int storyId, params object[] args)
        {
            List<int> sceneIds = StoryConfigManager.Instance.GetSceneIds();
            for (int i = 0; i < sceneIds.Count; ++i)
            {
                if (StoryConfigManager.Instance.HaveStory(storyId, sceneIds[i]))
                {
                    StartStory(storyId, sceneIds[i], args);
                    return;
                }
            }
        }

        public void ActivateStoryByFlag(StoryListenFlagEnum flag, params object[] args)
        {
            SendMessage(flag.ToString(), args);
        }

        /// <summary>
        /// A named flag ("Npc.Damage_1001") is sent as a message to the running stories.
        /// </summary>
        public void ActivateStoryByFlag(string flag, params object[] args)
        {
            SendMessage(flag, args);
        }

        /// <summary>
        /// Sends every running story the message; the stories that handle it run it on their next
        /// tick.
        /// </summary>
        public void SendMessage(string msgId, params object[] args)
        {
            for (int i = 0; i < m_StoryLogicInfos.Count; ++i)
            {
                m_StoryLogicInfos[i].SendMessage(msgId, args);
            }
        }

        public StoryInstance GetStory(int storyId)
        {
            for (int i = 0; i < m_StoryLogicInfos.Count; ++i)
            {
                if (m_StoryLogicInfos[i].StoryId == storyId)
                {
                    return m_StoryLogicInfos[i];
                }
            }
            return null;
        }

        public void StopStory(int storyId)
        {
            for (int i = m_StoryLogicInfos.Count - 1; i >= 0; --i)
            {
                if (m_StoryLogicInfos[i].StoryId == storyId)
                {
                    m_StoryLogicInfos[i].Reset();
                    m_StoryLogicInfos.RemoveAt(i);
                }
            }
        }

        public void StopStoryInstance(StoryInstance instance)
        {
            if (m_StoryLogicInfos.Remove(instance))
            {
                instance.Reset();
            }
        }

        /// <summary>
        /// Stops every running story; their messages are dropped. Stories loaded stay loaded and can
        /// be started again.
        /// </summary>
        public void ShieldAllStory()
        {
            for (int i = 0; i < m_StoryLogicInfos.Count; ++i)
            {
                m_StoryLogicInfos[i].Reset();
            }
            m_StoryLogicInfos.Clear();
        }

        /// <summary>
        /// Ticks the running stories with the time in milliseconds; a story that terminated is
        /// dropped. A story started during the tick is first ticked next time.
        /// </summary>
        public void Tick()
        {
            long currentTime = MitaTec.TimeUtility.GetLocalMilliseconds();
            int count = m_StoryLogicInfos.Count;
            for (int i = count - 1; i >= 0; --i)
            {
                if (i >= m_StoryLogicInfos.Count)
                {
                    continue;
                }
                StoryInstance instance = m_StoryLogicInfos[i];
                instance.Tick(currentTime);
                if (instance.IsTerminated)
                {
                    m_StoryLogicInfos.Remove(instance);
                }
            }
        }

        public static StoryManager Instance
        {
            get { return s_Instance; }
        }
        private static StoryManager s_Instance = new StoryManager();
    }
}

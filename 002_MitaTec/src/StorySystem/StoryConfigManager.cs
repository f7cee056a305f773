using System.Collections.Generic;

namespace StorySystem
{
    /// <summary>
    /// The loaded stories, by scene (or story set) id and story id. Each story is read once; each
    /// NewStoryInstance is a clone of it, ready to Start.
    /// </summary>
    public sealed class StoryConfigManager
    {
        private Dictionary<int, Dictionary<int, StoryInstance>> m_StoryInstances = new Dictionary<int, Dictionary<int, StoryInstance>>();

        /// <summary>
        /// Loads the stories of a script file (a path under HomePath, or rooted).
        /// </summary>
        public void LoadStory(string file, int sceneId)
        {
            ScriptableData.ScriptableDataFile dataFile = new ScriptableData.ScriptableDataFile();
            if (dataFile.Load(file))
            {
                AddStories(dataFile, sceneId);
            }
        }

        /// <summary>
        /// Loads the stories of a script text.
        /// </summary>
        public void LoadStoryText(string text, int sceneId)
        {
            ScriptableData.ScriptableDataFile dataFile = new ScriptableData.ScriptableDataFile();
            if (dataFile.LoadFromString(text, "story_text"))
            {
                AddStories(dataFile, sceneId);
            }
        }

        /// <summary>
        /// Loads bare commands (a GM's code, such as log("x"); wait(100);) as story 0 of the scene:
        /// they are the body of its "start" handler.
        /// </summary>
        public void LoadStoryCode(string code, int sceneId)
        {
            LoadStoryText("story(0){onmessage(\"start\"){" + code + "\n};};", sceneId);
        }

        /// <summary>
        /// A fresh instance of the story, or null when it is not loaded for the scene.
        /// </summary>
        public StoryInstance NewStoryInstance(int storyId, int sceneId)
        {
            Dictionary<int, StoryInstance> stories;
            StoryInstance instance;
            if (m_StoryInstances.TryGetValue(sceneId, out stories) && stories.TryGetValue(storyId, out instance))
            {
                return instance.Clone();
            }
            return null;
        }

        public bool HaveStory(int storyId, int sceneId)
        {
            Dictionary<int, StoryInstance> stories;
            return m_StoryInstances.TryGetValue(sceneId, out stories) && stories.ContainsKey(storyId);
        }

        /// <summary>
        /// The ids of the stories loaded for the scene, in load order.
        /// </summary>
        public List<int> GetStoryIds(int sceneId)
        {
            List<int> ids = new List<int>();
            Dictionary<int, StoryInstance> stories;
            if (m_StoryInstances.TryGetValue(sceneId, out stories))
            {
                ids.AddRange(stories.Keys);
            }
            return ids;
        }

        /// <summary>
        /// The scene ids that have stories loaded.
        /// </summary>
        public List<int> GetSceneIds()
        {
            return new List<int>(m_StoryInstances.Keys);
        }

        public void Clear()
        {
            m_StoryInstances.Clear();
        }

        /// <summary>
        /// A story id loaded twice for one scene keeps the later one, so a reloaded file replaces its
        /// stories.
        /// </summary>
        private void AddStories(ScriptableData.ScriptableDataFile dataFile, int sceneId)
        {
            Dictionary<int, StoryInstance> stories;
            if (!m_StoryInstances.TryGetValue(sceneId, out stories))
            {
                stories = new Dictionary<int, StoryInstance>();
                m_StoryInstances.Add(sceneId, stories);
            }
            for (int i = 0; i < dataFile.ScriptableDatas.Count; ++i)
            {
                ScriptableData.ScriptableDataInfo info = dataFile.ScriptableDatas[i];
                StoryInstance instance = new StoryInstance();
                if (instance.Init(info))
                {
                    stories[instance.StoryId] = instance;
                }
            }
        }

        public static StoryConfigManager NewInstance()
        {
            return new StoryConfigManager();
        }

        public static StoryConfigManager Instance
        {
            get { return s_Instance; }
        }
        private static StoryConfigManager s_Instance = new StoryConfigManager();
    }
}

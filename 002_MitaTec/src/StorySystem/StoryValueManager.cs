using System.Collections.Generic;

namespace StorySystem
{
    /// <summary>
    /// The registry of value names: name(...) in a script becomes a clone-ready IStoryValue built by
    /// the factory registered under that name.
    /// </summary>
    public sealed class StoryValueManager
    {
        private Dictionary<string, IStoryValueFactory<object>> m_ValueFactories = new Dictionary<string, IStoryValueFactory<object>>();

        /// <summary>
        /// A name registered twice keeps its first factory.
        /// </summary>
        public void RegisterValueFactory(string name, IStoryValueFactory<object> factory)
        {
            if (m_ValueFactories.ContainsKey(name))
            {
                MitaTec.LogSystem.Warn("StoryValueManager: value {0} is already registered", name);
                return;
            }
            m_ValueFactories.Add(name, factory);
        }

        public bool IsRegistered(string name)
        {
            return m_ValueFactories.ContainsKey(name);
        }

        /// <summary>
        /// Builds and reads the value a call stands for; null when its name is not registered.
        /// </summary>
        public IStoryValue<object> CalcValue(ScriptableData.ISyntaxComponent param)
        {
            if (null == param)
            {
                return null;
            }
            IStoryValueFactory<object> factory;
            if (!m_ValueFactories.TryGetValue(param.GetId(), out factory))
            {
                return null;
            }
            IStoryValue<object> val = factory.Build();
            val.InitFromDsl(param);
            return val;
        }

        private StoryValueManager()
        {
            StoryOperatorValue.Register(this);
            GameStoryValues.Register(this);
        }

        public static StoryValueManager Instance
        {
            get { return s_Instance; }
        }
        private static StoryValueManager s_Instance = new StoryValueManager();
    }
}

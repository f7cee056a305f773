using System.Collections.Generic;

namespace StorySystem
{
    /// <summary>
    /// The registry of command names, by group. A command name is looked up in the groups in their
    /// order, so a general command cannot be hidden by a GM one.
    /// </summary>
    public sealed class StoryCommandManager
    {
        private Dictionary<string, IStoryCommandFactory>[] m_StoryCommandFactories = new Dictionary<string, IStoryCommandFactory>[(int)MitaTec.StoryCommandGroupDefine.MAX];

        /// <summary>
        /// A name registered twice in one group keeps its first factory.
        /// </summary>
        public void RegisterCommandFactory(MitaTec.StoryCommandGroupDefine group, string type, IStoryCommandFactory factory)
        {
            Dictionary<string, IStoryCommandFactory> factories = m_StoryCommandFactories[(int)group];
            if (factories.ContainsKey(type))
            {
                MitaTec.LogSystem.Warn("StoryCommandManager: command {0} is already registered in {1}", type, group);
                return;
            }
            factories.Add(type, factory);
        }

        public bool IsRegistered(string type)
        {
            return null != FindFactory(type);
        }

        /// <summary>
        /// Builds the command a statement of a script stands for; null (logged) when its name is not
        /// registered. A bare name (a ValueData) is a command without parameters.
        /// </summary>
        public IStoryCommand CreateCommand(ScriptableData.ISyntaxComponent commandConfig)
        {
            if (null == commandConfig)
            {
                return null;
            }
            ScriptableData.ISyntaxComponent config = commandConfig;
            ScriptableData.ValueData val = commandConfig as ScriptableData.ValueData;
            if (null != val)
            {
                ScriptableData.CallData call = new ScriptableData.CallData();
                call.Name = val;
                config = call;
            }
            string type = config.GetId();
            IStoryCommandFactory factory = FindFactory(type);
            if (null == factory)
            {
                MitaTec.LogSystem.Error("StoryCommandManager: unknown command {0}, line {1}", type, config.GetLine());
                return null;
            }
            return factory.Create(config);
        }

        private IStoryCommandFactory FindFactory(string type)
        {
            for (int i = 0; i < m_StoryCommandFactories.Length; ++i)
            {
                IStoryCommandFactory factory;
                if (m_StoryCommandFactories[i].TryGetValue(type, out factory))
                {
                    return factory;
                }
            }
            return null;
        }

        private StoryCommandManager()
        {
            for (int i = 0; i < m_StoryCommandFactories.Length; ++i)
            {
                m_StoryCommandFactories[i] = new Dictionary<string, IStoryCommandFactory>();
            }
            StoryCommonCommands.Register(this);
        }

        /// <summary>
        /// The game's GM story commands, registered once, when the registry is first used (after
        /// s_Instance is set, which RegisterCommandFactories reads).
        /// </summary>
        static StoryCommandManager()
        {
            StoryCommandRunner.StoryCommandRunner2.Instance.RegisterCommandFactories();
        }

        public static StoryCommandManager Instance
        {
            get { return s_Instance; }
        }
        private static StoryCommandManager s_Instance = new StoryCommandManager();
    }
}

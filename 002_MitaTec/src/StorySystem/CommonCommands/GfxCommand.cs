namespace StorySystem.CommonCommands
{
    /// <summary>
    /// A story command of the screens (showui, settext, ...): its values go to the engine side, where
    /// GfxStoryCommandHandler runs the command of the same name on the next engine tick.
    /// </summary>
    public sealed class GfxCommand : ArgListCommand
    {
        private string m_Name;

        public GfxCommand(string name)
        {
            m_Name = name;
        }

        protected override ArgListCommand NewCommand()
        {
            return new GfxCommand(m_Name);
        }

        protected override void Run(StoryInstance instance, object[] values)
        {
            MitaTec.GfxForLogicThread.QueueGfxAction<string, object[]>(GfxStoryCommandHandler.OnCommand, m_Name, values);
        }

        /// <summary>
        /// Builds the command under the name it was registered with.
        /// </summary>
        public sealed class Factory : IStoryCommandFactory
        {
            private string m_Name;

            public Factory(string name)
            {
                m_Name = name;
            }

            public IStoryCommand Create(ScriptableData.ISyntaxComponent commandConfig)
            {
                GfxCommand cmd = new GfxCommand(m_Name);
                cmd.Init(commandConfig);
                return cmd;
            }
        }
    }
}

namespace StorySystem
{
    /// <summary>
    /// Builds a command of type C and reads it from its script.
    /// </summary>
    public sealed class StoryCommandFactoryHelper<C> : IStoryCommandFactory where C : IStoryCommand, new()
    {
        public IStoryCommand Create(ScriptableData.ISyntaxComponent commandConfig)
        {
            C c = new C();
            c.Init(commandConfig);
            return c;
        }
    }
}

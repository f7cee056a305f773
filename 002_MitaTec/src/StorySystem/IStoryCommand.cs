namespace StorySystem
{
    /// <summary>
    /// A command in a story script. Init reads it from the parsed script once; each instance works on
    /// a Clone. Before each run Reset and Prepare (the message's arguments) are called; Execute is
    /// then called once per tick until it returns false, true meaning the command is not done yet
    /// (wait, a running branch of an if, ...).
    /// </summary>
    public interface IStoryCommand
    {
        void Init(ScriptableData.ISyntaxComponent config);
        IStoryCommand Clone();
        void Reset();
        void Prepare(StoryInstance instance, object iterator, object[] args);
        bool Execute(StoryInstance instance, long currentTime);
        void Analyze(StoryInstance instance);
    }
}

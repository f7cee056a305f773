namespace StorySystem
{
    /// <summary>
    /// The parameter list of a SimpleStoryCommandBase command: its values read from a call's
    /// parameters, substituted and evaluated together.
    /// </summary>
    public interface IStoryValueParam
    {
        void InitFromDsl(ScriptableData.CallData callData, int startIndex);
        IStoryValueParam Clone();
        void Substitute(object iterator, object[] args);
        void Evaluate(StoryInstance instance);
        void Analyze(StoryInstance instance);
    }
}

namespace StorySystem
{
    /// <summary>
    /// A value in a story script. InitFromDsl reads it from the parsed script once; each use works
    /// on a Clone, which gets the message's arguments through Substitute and computes its Value in
    /// Evaluate. Flag tells what the value depends on (StoryValueHelper): 0 a constant, bit 1 the
    /// arguments, bit 2 the instance (variables, world state).
    /// </summary>
    public interface IStoryValue<T>
    {
        void InitFromDsl(ScriptableData.ISyntaxComponent param);
        IStoryValue<T> Clone();
        void Substitute(object iterator, object[] args);
        void Evaluate(StoryInstance instance);
        void Analyze(StoryInstance instance);
        bool HaveValue { get; }
        T Value { get; }
        int Flag { get; }
    }
}

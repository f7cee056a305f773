namespace ScriptableData
{
    /// <summary>
    /// One piece of a parsed script: a plain value, a call, a function with a body, or a chain of
    /// functions (a statement).
    /// </summary>
    public interface ISyntaxComponent
    {
        bool IsValid();
        string GetId();
        int GetIdType();
        int GetLine();
        string ToScriptString();
    }
}

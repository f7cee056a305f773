namespace MitaTec
{
    /// <summary>
    /// Result of a corps operation.
    /// </summary>
    public enum CorpsOperateResult
    {
        Succeed_Create = 0,
        Succeed_Quit,
        Succeed_OpenCharpter,
        Succeed_ResetCharpter,
        Succeed_ClearRequest,
        Prompt_Corps_Dissolve,
        Prompt_Corps_KickedOut,
        Failure_Corps_CostError,
    }
}

namespace MitaTec
{
    /// <summary>
    /// Result of a refine operation; the screens name the success two ways.
    /// </summary>
    public enum RefineOperationResult
    {
        Succeed = 0,
        Succeed_LevelUp = 1,
        Failure = 2,
        Failure_LackMaterial = 3,
        Successed = Succeed,
        Refine_Success = Succeed,
    }
}

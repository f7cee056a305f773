namespace MitaTec
{
    /// <summary>
    /// Why a match request is refused, as the interface is told: the round has the wrong time or level, or a
    /// match of another kind is already waiting.
    /// </summary>
    public enum GowMatchResult
    {
        TYPE_TIMEWRONG = 0,
        TYPE_LEVELWRONG,
        TYPE_ALREADYATTEMPT,
        TYPE_ALREADYGOW,
        TYPE_ALREADYGOLD,
        TYPE_ALREADYPLATFORM,
        TYPE_ALREADYSIEGE,
    }
}

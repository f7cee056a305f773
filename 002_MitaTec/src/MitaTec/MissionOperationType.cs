namespace MitaTec
{
    /// <summary>
    /// What a mission message does to a mission.
    /// </summary>
    public enum MissionOperationType
    {
        ADD = 0,
        DELETE,
        FINISH,
    }
}

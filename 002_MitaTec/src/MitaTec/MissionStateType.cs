namespace MitaTec
{
    /// <summary>
    /// State of a mission.
    /// </summary>
    public enum MissionStateType
    {
        UNCOMPLETED = 0,
        COMPLETED,
        REWARDED,
    }
}

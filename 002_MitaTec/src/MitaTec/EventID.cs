namespace MitaTec
{
    /// <summary>
    /// Ids of events broadcast through the event router.
    /// </summary>
    public static class EventID
    {
        public const int LIVEONCE_FAILURE = 1;
    }
}

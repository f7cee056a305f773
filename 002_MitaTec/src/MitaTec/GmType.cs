namespace MitaTec
{
    /// <summary>
    /// The type of a Msg_CR_GmCommand. The room server reads type 0 as the quest refresh
    /// (OnGmRefreshQuest) and type 1 as a command text in content (SendGmCommand); a GM command typed
    /// in the console goes as that text.
    /// </summary>
    public enum GmType
    {
        TYPE_CHARACTER = 1,
    }
}

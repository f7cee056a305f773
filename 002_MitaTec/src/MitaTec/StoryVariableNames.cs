namespace MitaTec
{
    /// <summary>
    /// Names of the global story variables the world sets; a script reads them as @Level and so on.
    /// </summary>
    public static class StoryVariableNames
    {
        public const string BaseFightScore = "@BaseFightScore";
        public const string Level = "@Level";
        public const string NeedShowMorrowReward = "@NeedShowMorrowReward";
        public const string PartnerUnitId = "@PartnerUnitId";
    }
}

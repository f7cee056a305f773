namespace MitaTec.Network
{
    /// <summary>
    /// Which lottery a draw is made in; the value is the lottery rule config id. The kinds above RTsilver are
    /// paid in diamonds, RTsilver in money.
    /// </summary>
    public enum RewardType
    {
        RTsilver = 1,
        RTgold,
        RTvip,
    }
}

namespace MitaTec
{
    /// <summary>
    /// Rank of a member in a corps; the screens name the same ranks three ways.
    /// </summary>
    public enum CorpsTitle
    {
        Normal = 0,
        Staff = 1,
        Captain = 2,
        Boss = 3,
        TYPE_Member = Normal,
        TYPE_Staff = Staff,
        TYPE_Captain = Captain,
        TYPE_Boss = Boss,
        CorpsTitle_Member = Normal,
        ECT_BOSS = Boss,
    }
}

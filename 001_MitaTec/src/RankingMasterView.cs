/// <summary>
/// Orders arena target entries by ascending Rank, returning -1, 1 or 0 when the first Rank is
/// lower, higher or equal.
/// </summary>
public class RankingMasterView : NewUIScollView
{
    public RankingMasterView()
        : base()
    {

    }
    public override int CompareCard(object data1, object data2)
    {
        MitaTec.ArenaTargetInfo p1 = data1 as MitaTec.ArenaTargetInfo;
        MitaTec.ArenaTargetInfo p2 = data2 as MitaTec.ArenaTargetInfo;
        if (p1.Rank < p2.Rank)
        {
            return -1;
        }
        else if (p1.Rank > p2.Rank)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
}

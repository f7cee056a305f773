public class RankingGowsView : NewUIScollView
{
    public RankingGowsView()
        : base()
    {

    }
    public override int CompareCard(object data1, object data2)
    {
        // Every pair gets 0, so no field of the data decides the order.
        return 0;
    }
}

namespace MitaTec
{
    /// <summary>
    /// 战神赛奖励里的一项物品
    /// </summary>
    public class GowPrizeItem
    {
        public int ItemId;
        public int ItemNum;
    }
}

namespace MitaTec
{
    /// <summary>
    /// 迷雾战中队伍里的一名玩家。
    /// </summary>
    public interface IPlayer
    {
        void RefreshAttribute(bool isInit);
    }
}

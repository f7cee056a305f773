namespace MitaTec
{
    /// <summary>
    /// 掠夺对手(及远征镜像)身上的一件魂器：物品 id、等级、经验、模型等级
    /// </summary>
    public class LootXSoulInfo
    {
        public int ItemId;
        public int Level;
        public int Experience;
        public int ModelLevel;
    }
}

namespace MitaTec
{
    /// <summary>
    /// 英雄(职业) id，与 PlayerConfig 的 id 相同（表里按英雄分列时用）
    /// </summary>
    public enum PlayerType
    {
        PT_Warrior = 1,
        PT_Rogue = 2,
        PT_Mage = 3,
        PT_Gunner = 4,
    }
}

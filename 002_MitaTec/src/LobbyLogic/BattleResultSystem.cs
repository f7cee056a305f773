namespace BattleResults
{
    /// <summary>
    /// 战斗结算：记下刚结束的多人战斗是PvE还是PvP。
    /// </summary>
    internal sealed class BattleResultSystem
    {
        internal static BattleResultSystem Instance()
        {
            return s_Instance;
        }

        internal void SetIsPve(bool isPve)
        {
            m_IsPve = isPve;
        }

        private bool m_IsPve = false;
        private static BattleResultSystem s_Instance = new BattleResultSystem();
    }
}

/*
 * A singleton reached through Instance(); SetIsPve ignores its argument and keeps no state, so
 * calls have no effect.
 */
namespace BattleResults
{
    /// <summary>
    /// 战斗结算：树里没有读取刚结束的多人战斗是PvE还是PvP的地方，所以不记。
    /// </summary>
    internal sealed class BattleResultSystem
    {
        internal static BattleResultSystem Instance()
        {
            return s_Instance;
        }

        internal void SetIsPve(bool isPve)
        {
        }

        private static BattleResultSystem s_Instance = new BattleResultSystem();
    }
}

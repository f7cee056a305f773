/*
 * A static hook with nothing to clear; calling Reset has no effect.
 */
namespace GameItem
{
    /// <summary>
    /// 场景里的物品状态。场景重置（WorldSystem.Reset）时调用Reset。
    /// 树里没有往这里登记物品状态的调用者，所以没有要清除的状态。
    /// </summary>
    public static class GameItemUtility
    {
        public static void Reset()
        {
        }
    }
}

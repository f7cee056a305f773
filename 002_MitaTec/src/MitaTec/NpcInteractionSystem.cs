/*
 * Holds one shared NpcInteractionSystem, created by a static initializer; callers reach it through
 * Instance, and LocalReset does nothing.
 */
namespace MitaTec
{
    /// <summary>
    /// npc交互。离开战斗回原服务器前调用LocalReset清掉本地的交互状态。
    /// 树里没有发起交互的调用者，所以没有要清除的状态。
    /// </summary>
    public sealed class NpcInteractionSystem
    {
        public static NpcInteractionSystem Instance
        {
            get { return s_Instance; }
        }

        public void LocalReset()
        {
        }

        private static NpcInteractionSystem s_Instance = new NpcInteractionSystem();
    }
}

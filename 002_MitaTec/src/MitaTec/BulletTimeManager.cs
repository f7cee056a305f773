/*
 * Controls game speed through the engine's global time scale, behind one shared instance.
 */
namespace MitaTec
{
    /// <summary>
    /// 子弹时间（慢动作）：通过引擎的时间缩放实现。场景重置时先Clear再ResetTimeScale。
    /// 树里没有开始子弹时间的调用者，所以没有进行中的子弹时间要清除。
    /// </summary>
    public sealed class BulletTimeManager
    {
        public void Clear()
        {
        }

        /// <summary>
        /// 恢复正常的时间流速
        /// </summary>
        public void ResetTimeScale()
        {
            // A scale of 1.0 is normal speed. Values below 1 slow every time-scaled update, and 0
            // pauses them.
            UnityEngine.Time.timeScale = 1.0f;
        }

        public static BulletTimeManager Instance
        {
            get { return s_Instance; }
        }
        private static BulletTimeManager s_Instance = new BulletTimeManager();
    }
}

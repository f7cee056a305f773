/*
 * A singleton that acts on engine objects looked up by actor id through LogicForGfxThread; only
 * Pull2Ground changes anything.
 */
using UnityEngine;
using MitaTec;

namespace GfxModule.Impact
{
    /// <summary>
    /// 表现层的受击效果（击打、击飞等）。逻辑层经GfxForLogicThread.QueueGfxAction调用这里，所以这些方法都在表现层的线程上执行。
    /// 树里没有开始表现受击效果的调用者，所以没有进行中的效果可停止；死亡只在已有击打动作时才表现（并取消原有击打动作），
    /// 因此也不表现。
    /// </summary>
    public sealed class GfxImpactSystem
    {
        /// <summary>
        /// 把对象放回地面（高度0）
        /// </summary>
        public void Pull2Ground(int actorId)
        {
            GameObject obj = LogicForGfxThread.GetGameObject(actorId);
            // Actors with no object are skipped silently rather than raising an error.
            if (null != obj) {
                UnityEngine.Vector3 pos = obj.transform.position;
                // Only the height changes and x and z are kept, so (3, 2.5, 7) becomes (3, 0, 7).
                obj.transform.position = new UnityEngine.Vector3(pos.x, 0, pos.z);
            }
        }

        public void SendDeadImpact(int actorId)
        {
        }

        public void StopGfxImpact(int actorId, int impactId)
        {
        }

        public void StopAllGfxImpact(int actorId)
        {
        }

        public static GfxImpactSystem Instance
        {
            get { return s_Instance; }
        }
        private static GfxImpactSystem s_Instance = new GfxImpactSystem();
    }
}

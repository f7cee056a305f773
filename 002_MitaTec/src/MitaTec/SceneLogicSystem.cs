using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Runs the scene logics: each tick, every logic that is neither finished nor paused is handed
    /// to the ISceneLogic registered for its LogicId with the time since its last tick. The tree
    /// holds no ISceneLogic class, so a logic id with none registered is passed over.
    /// </summary>
    public sealed class SceneLogicSystem
    {
        public static void RegisterSceneLogic(int logicId, ISceneLogic logic)
        {
            s_SceneLogics[logicId] = logic;
        }

        public void SetSceneLogicInfoManager(SceneLogicInfoManager mgr)
        {
            m_SceneLogicInfoMgr = mgr;
        }

        public void Tick()
        {
            if (null == m_SceneLogicInfoMgr)
            {
                return;
            }
            long now = TimeUtility.GetLocalMilliseconds();
            for (LinkedListNode<SceneLogicInfo> node = m_SceneLogicInfoMgr.SceneLogicInfos.FirstValue; node != null; node = node.Next)
            {
                SceneLogicInfo info = node.Value;
                if (null == info || info.IsLogicFinished || info.IsLogicPaused)
                {
                    continue;
                }
                long delta = info.LastTickTime > 0 ? now - info.LastTickTime : 0;
                info.LastTickTime = now;
                ISceneLogic logic;
                if (s_SceneLogics.TryGetValue(info.LogicId, out logic) && null != logic)
                {
                    info.Time += delta;
                    logic.Execute(info, delta);
                }
            }
        }

        public void Reset()
        {
        }

        private SceneLogicInfoManager m_SceneLogicInfoMgr;
        private static Dictionary<int, ISceneLogic> s_SceneLogics = new Dictionary<int, ISceneLogic>();
    }
}

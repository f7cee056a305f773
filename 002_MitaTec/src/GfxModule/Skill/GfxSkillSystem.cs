using System.Collections.Generic;
using MitaTec;

namespace GfxModule.Skill
{
    /// <summary>
    /// The engine side of skills: which skill runs on which character's object (by object id), and
    /// the screens' skill requests (a button pushes a skill on the player's object), handed to that
    /// object's skill controller on the logic side.
    /// </summary>
    public sealed class GfxSkillSystem
    {
        public static GfxSkillSystem Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// Raised when a skill starts on an object: object id, skill id.
        /// </summary>
        public static MyAction<int, int> OnGfxShillStart;

        public void StartSkill(int objId, int skillId)
        {
            m_RunningSkills[objId] = skillId;
            MyAction<int, int> handler = OnGfxShillStart;
            if (null != handler)
            {
                handler(objId, skillId);
            }
        }

        /// <summary>
        /// Stops the skill on the object if it is the one running there.
        /// </summary>
        public void StopSkill(int objId, int skillId)
        {
            int running;
            if (m_RunningSkills.TryGetValue(objId, out running) && running == skillId)
            {
                m_RunningSkills.Remove(objId);
            }
        }

        /// <summary>
        /// The skill running on the object, or 0.
        /// </summary>
        public int GetRunningSkill(int objId)
        {
            int running;
            m_RunningSkills.TryGetValue(objId, out running);
            return running;
        }

        /// <summary>
        /// The skill controller of the character whose object has this id (a controller made with this
        /// system says so).
        /// </summary>
        public void SetSkillController(int objId, SkillController controller)
        {
            lock (m_Lock)
            {
                m_Controllers[objId] = controller;
            }
        }

        /// <summary>
        /// A screen pushes the category's skill on the object, aimed at targetPos; the object's
        /// controller takes it on the logic side's tick.
        /// </summary>
        public void PushSkill(UnityEngine.GameObject obj, SkillCategory category, UnityEngine.Vector3 targetPos)
        {
            SkillController controller = GetSkillController(obj);
            if (null == controller)
            {
                return;
            }
            ScriptRuntime.Vector3 pos = new ScriptRuntime.Vector3(targetPos.x, targetPos.y, targetPos.z);
            LogicForGfxThread.QueueLogicAction<SkillCategory, ScriptRuntime.Vector3>(controller.PushSkill, category, pos);
        }

        /// <summary>
        /// The object's waiting skills are dropped and the one being cast is interrupted.
        /// </summary>
        public void StopAttack(UnityEngine.GameObject obj)
        {
            SkillController controller = GetSkillController(obj);
            if (null == controller)
            {
                return;
            }
            LogicForGfxThread.QueueLogicAction<SkillController, int>(StopAttackOnLogic, controller, 0);
        }

        private static void StopAttackOnLogic(SkillController controller, int unused)
        {
            controller.ClearCache();
            controller.ForceInterruptCurSkill();
        }

        private SkillController GetSkillController(UnityEngine.GameObject obj)
        {
            if (null == obj)
            {
                return null;
            }
            lock (m_Lock)
            {
                foreach (KeyValuePair<int, SkillController> pair in m_Controllers)
                {
                    if (LogicForGfxThread.GetGameObject(pair.Key) == obj)
                    {
                        return pair.Value;
                    }
                }
            }
            return null;
        }

        private Dictionary<int, int> m_RunningSkills = new Dictionary<int, int>();
        private object m_Lock = new object();
        private Dictionary<int, SkillController> m_Controllers = new Dictionary<int, SkillController>();
        private static GfxSkillSystem s_Instance = new GfxSkillSystem();
    }
}

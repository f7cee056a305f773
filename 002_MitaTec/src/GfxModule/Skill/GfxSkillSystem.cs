using System.Collections.Generic;

namespace GfxModule.Skill
{
    /// <summary>
    /// The engine side of skills: which skill runs on which character's object (by object id).
    /// </summary>
    public sealed class GfxSkillSystem
    {
        public static GfxSkillSystem Instance
        {
            get { return s_Instance; }
        }

        public void StartSkill(int objId, int skillId)
        {
            m_RunningSkills[objId] = skillId;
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

        private Dictionary<int, int> m_RunningSkills = new Dictionary<int, int>();
        private static GfxSkillSystem s_Instance = new GfxSkillSystem();
    }
}

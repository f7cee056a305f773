/*
 * Tracks one character's skills, impacts, summoned npcs and the skill it is casting, each kept in
 * a plain list or reference. Lookups by id or category scan the list in order and return the first
 * match, so a later entry with the same key is never returned. Adding or removing impacts raises
 * BuffChanged, which stays set until a caller clears it through the property or Reset runs. The
 * current skill is picked by id from the list or given directly; RemoveAllSkill and Reset clear
 * it.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The skills and impacts a character has, and the skill it is casting.
    /// </summary>
    public class SkillStateInfo
    {
        /// <summary>
        /// Set to true by AddImpact, by RemoveImpact when an impact was found, and by
        /// RemoveAllImpact when the list was not empty; it goes back to false only through this
        /// setter or Reset.
        /// </summary>
        public bool BuffChanged
        {
            get { return m_BuffChanged; }
            set { m_BuffChanged = value; }
        }

        public void AddSkill(SkillInfo info)
        {
            if (info == null)
            {
                return;
            }
            m_SkillList.Add(info);
        }

        /// <summary>
        /// An index inside the list overwrites the skill there, and any other index appends. With
        /// three skills, index 1 replaces the second, while index 5 or -1 adds a fourth at position
        /// 3. A null info is ignored.
        /// </summary>
        public void AddSkill(int index, SkillInfo info)
        {
            if (info == null)
            {
                return;
            }
            if (index >= 0 && index < m_SkillList.Count)
            {
                m_SkillList[index] = info;
            }
            else
            {
                m_SkillList.Add(info);
            }
        }

        public SkillInfo GetSkillInfoById(int skillId)
        {
            foreach (SkillInfo info in m_SkillList)
            {
                if (info.SkillId == skillId)
                {
                    return info;
                }
            }
            return null;
        }

        public SkillInfo GetSkillInfoByCategory(SkillCategory category)
        {
            foreach (SkillInfo info in m_SkillList)
            {
                if (info.Category == category)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the live list, so changes the caller makes to it change this state.
        /// </summary>
        public List<SkillInfo> GetAllSkill()
        {
            return m_SkillList;
        }

        /// <summary>
        /// Only the first skill with this id is removed. The current skill is not cleared, even
        /// when it is the one removed.
        /// </summary>
        public void RemoveSkill(int skillId)
        {
            SkillInfo info = GetSkillInfoById(skillId);
            if (info != null)
            {
                m_SkillList.Remove(info);
            }
        }

        public void RemoveAllSkill()
        {
            m_SkillList.Clear();
            m_CurSkillInfo = null;
        }

        public SkillInfo GetCurSkillInfo()
        {
            return m_CurSkillInfo;
        }

        /// <summary>
        /// An id not in the list sets the current skill to null.
        /// </summary>
        public void SetCurSkillInfo(int skillId)
        {
            m_CurSkillInfo = GetSkillInfoById(skillId);
        }

        public void SetCurSkillInfo(SkillInfo info)
        {
            m_CurSkillInfo = info;
        }

        /// <summary>
        /// True while the current skill is being cast.
        /// </summary>
        public bool IsSkillActivated()
        {
            return m_CurSkillInfo != null && m_CurSkillInfo.IsSkillActivated;
        }

        public void AddImpact(ImpactInfo info)
        {
            if (info == null)
            {
                return;
            }
            // There is no duplicate check: the same id added twice gives two entries, and lookup
            // or removal by id hits the earlier one.
            m_ImpactList.Add(info);
            m_BuffChanged = true;
        }

        public ImpactInfo GetImpactInfoById(int impactId)
        {
            foreach (ImpactInfo info in m_ImpactList)
            {
                if (info.m_ImpactId == impactId)
                {
                    return info;
                }
            }
            return null;
        }

        public List<ImpactInfo> GetAllImpact()
        {
            return m_ImpactList;
        }

        public void RemoveImpact(int impactId)
        {
            ImpactInfo info = GetImpactInfoById(impactId);
            if (info != null)
            {
                m_ImpactList.Remove(info);
                m_BuffChanged = true;
            }
        }

        /// <summary>
        /// True while a control impact (knock-up, stun…) is on the character.
        /// </summary>
        public bool IsImpactControl()
        {
            foreach (ImpactInfo info in m_ImpactList)
            {
                if (info.m_IsActivated && info.ConfigData != null && info.ConfigData.IsControl)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsDebuffActive()
        {
            foreach (ImpactInfo info in m_ImpactList)
            {
                if (info.m_IsActivated && info.ConfigData != null && info.ConfigData.IsDeBuff)
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveAllImpact()
        {
            // The flag is raised only when something is cleared, so clearing an empty list reports
            // no change.
            if (m_ImpactList.Count > 0)
            {
                m_BuffChanged = true;
            }
            m_ImpactList.Clear();
        }

        /// <summary>
        /// The npcs this character has summoned.
        /// </summary>
        public List<NpcInfo> GetSummonObject()
        {
            return m_SummonObject;
        }

        public void Reset()
        {
            m_SkillList.Clear();
            m_ImpactList.Clear();
            m_SummonObject.Clear();
            m_CurSkillInfo = null;
            m_BuffChanged = false;
        }

        private List<SkillInfo> m_SkillList = new List<SkillInfo>();
        private List<ImpactInfo> m_ImpactList = new List<ImpactInfo>();
        private List<NpcInfo> m_SummonObject = new List<NpcInfo>();
        private SkillInfo m_CurSkillInfo = null;
        private bool m_BuffChanged = false;
    }
}

/*
 * A talent that, after enough kills, may end the cooldown of all of the character's skills.
 * AddKillCount counts kills while the talent is active, RefreshSkill checks the count and rolls
 * the chance, and Reset clears the count. Init and UpdateToLevel set the kill threshold and a
 * per-level step added to TriggerRate.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 杀敌若干后刷新全部技能冷却
    /// xml文件中Attribute中的参数依次为：击杀数、触发几率
    /// xml文件中LevelAdd中的参数依次为：触发几率
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class KillRefreshSkill : TalentAttribute
    {
        public int KillCount;
        public float TriggerRate;
        public float LevelAddTriggerRate;
        /// <summary>
        /// Kills since the last check that reached KillCount; only RefreshSkill and Reset set it
        /// back to 0.
        /// </summary>
        private int m_KillRecord;
        private System.Random m_Random;

        public KillRefreshSkill()
        {
            m_Random = new System.Random();
        }

        public override AttributeId GetId()
        {
            return AttributeId.kKillRefreshAllSkills;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                KillCount = int.Parse(attri_list[0]);
                TriggerRate = float.Parse(attri_list[1]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddTriggerRate = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            TriggerRate -= (m_Level - 1) * LevelAddTriggerRate;
            m_Level = level;
            TriggerRate += (m_Level - 1) * LevelAddTriggerRate;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // {0} is the kill threshold, {1} the chance as a percent and {2} the '+step' text
                // or an empty string.
                format_str = string.Format(format_str, KillCount, TriggerRate * 100, "+" + LevelAddTriggerRate * 100);
            }
            else
            {
                format_str = string.Format(format_str, KillCount, TriggerRate * 100, "");
            }
            return format_str;
        }

        /// <summary>
        /// 记录击杀
        /// </summary>
        public void AddKillCount(CharacterInfo character)
        {
            if (!IsActive)
            {
                return;
            }
            ++m_KillRecord;
        }

        /// <summary>
        /// Once KillCount kills are recorded, rolls TriggerRate; on success every skill of the
        /// character leaves its cooldown. The count starts over either way. Returns whether the
        /// skills were refreshed.
        /// </summary>
        public bool RefreshSkill(CharacterInfo character)
        {
            // A KillCount of 0 or less lets every call made while active go on to the roll.
            if (!IsActive || character == null || m_KillRecord < KillCount)
            {
                return false;
            }
            m_KillRecord = 0;
            // NextDouble lies in [0, 1), so a TriggerRate of 0.3 succeeds about 30% of the time
            // and a rate of 1 or more always does; the count was cleared above, so a failed roll
            // needs another KillCount kills.
            if ((float)m_Random.NextDouble() > TriggerRate)
            {
                return false;
            }
            foreach (SkillInfo info in character.GetSkillStateInfo().GetAllSkill())
            {
                info.Refresh();
            }
            return true;
        }

        public override void Reset()
        {
            // Only the kill count is cleared; TriggerRate and the level stay.
            m_KillRecord = 0;
        }
    }
}

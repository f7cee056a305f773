/*
 * Talent attribute holding a damage percentage and a max-HP limit. Both are parsed from string
 * lists and grow with level, and the percentage feeds the description text.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec {
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AttackPercentDamage : TalentAttribute
    {
        public float PercentDamage;
        public float LevelAddPercent;

        public int MaxHpLimit;
        public int LevelAddMaxHpLimit;

        public override AttributeId GetId()
        {
            return AttributeId.kAttackPercentDamage;
        }

        /// <summary>
        /// Each pair is read only when its list has at least two entries; otherwise the fields keep
        /// their current values. Bad text makes the parse calls throw.
        /// </summary>
        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                PercentDamage = float.Parse(attri_list[0]);
                MaxHpLimit = int.Parse(attri_list[1]);
            }
            if (level_add.Count >= 2)
            {
                LevelAddPercent = float.Parse(level_add[0]);
                LevelAddMaxHpLimit = int.Parse(level_add[1]);
            }
        }

        /// <summary>
        /// Takes out the bonus for the current m_Level, then adds it for the new level. Example:
        /// PercentDamage 0.1 and LevelAddPercent 0.02, going from level 1 to 3, gives 0.1 + 2 ×
        /// 0.02 = 0.14.
        /// </summary>
        public override void UpdateToLevel(int level)
        {
            PercentDamage -= (m_Level - 1) * LevelAddPercent;
            MaxHpLimit -= (m_Level - 1) * LevelAddMaxHpLimit;

            m_Level = level;

            PercentDamage += (m_Level - 1) * LevelAddPercent;
            MaxHpLimit += (m_Level - 1) * LevelAddMaxHpLimit;
        }

        /// <summary>
        /// Percent values print ×100, so 0.14 shows as 14; MaxHpLimit is not passed.
        /// </summary>
        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
                format_str = string.Format(format_str, PercentDamage * 100, "(" + LevelAddPercent * 100);
            else
                format_str = string.Format(format_str, PercentDamage * 100, "");

            return format_str;
        }

    }
}

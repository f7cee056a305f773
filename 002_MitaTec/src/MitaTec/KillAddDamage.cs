/*
 * A talent that raises damage for a while after a kill, built like the critical one: Init parses
 * config strings, UpdateToLevel keeps the per-level step inside DamageRate, and FormatDescribe
 * fills the description.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 击杀后增加伤害：伤害加成、持续时间（毫秒）
    /// xml文件中Attribute中的参数依次为：DamageRate、Duration
    /// xml文件中LevelAdd中的参数依次为：DamageRate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class KillAddDamage : TalentAttribute
    {
        public float DamageRate;
        public int Duration;
        public float LevelAddDamageRate;

        public override AttributeId GetId()
        {
            return AttributeId.kKillAddDamage;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                DamageRate = float.Parse(attri_list[0]);
                Duration = int.Parse(attri_list[1]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddDamageRate = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // Assumes m_Level is the level already added in; with step 0.05, going from level 4 to
            // 2 takes away 0.15 and adds back 0.05.
            DamageRate -= (m_Level - 1) * LevelAddDamageRate;
            m_Level = level;
            DamageRate += (m_Level - 1) * LevelAddDamageRate;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            // Placeholder {0} gets the rate as a percent, and {1} gets the '+step' text only when
            // previewing a level-up.
            if (isLevelUp)
            {
                format_str = string.Format(format_str, DamageRate * 100, "+" + LevelAddDamageRate * 100);
            }
            else
            {
                format_str = string.Format(format_str, DamageRate * 100, "");
            }
            return format_str;
        }
    }
}

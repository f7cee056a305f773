/*
 * A talent that raises critical rate for a while after a kill: Init reads its numbers from config
 * strings, UpdateToLevel folds the per-level increment into CriticalRate, and FormatDescribe fills
 * a text template.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 击杀后增加暴击：暴击加成、持续时间（毫秒）
    /// xml文件中Attribute中的参数依次为：CriticalRate、Duration
    /// xml文件中LevelAdd中的参数依次为：CriticalRate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class KillAddCritical : TalentAttribute
    {
        public float CriticalRate;
        public int Duration;
        public float LevelAddCriticalRate;

        public override AttributeId GetId()
        {
            return AttributeId.kKillAddCritical;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // With too few entries the fields keep their defaults; text that float.Parse or
            // int.Parse cannot read throws.
            if (attri_list.Count >= 2)
            {
                CriticalRate = float.Parse(attri_list[0]);
                Duration = int.Parse(attri_list[1]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddCriticalRate = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // Undoes the bonus of the current m_Level before adding the new one, e.g. base 0.1,
            // step 0.02, level 1 to 3: 0.1 - 0 + 0.04 = 0.14.
            CriticalRate -= (m_Level - 1) * LevelAddCriticalRate;
            m_Level = level;
            CriticalRate += (m_Level - 1) * LevelAddCriticalRate;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                format_str = string.Format(format_str, CriticalRate * 100, "+" + LevelAddCriticalRate * 100);
            }
            else
            {
                format_str = string.Format(format_str, CriticalRate * 100, "");
            }
            return format_str;
        }
    }
}

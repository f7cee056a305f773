/*
 * A talent attribute pairing a cost rate with its per-level step. Init sets both, and
 * UpdateToLevel moves the rate between levels.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 所有技能消耗降低比例
    /// xml文件中Attribute中的参数依次为：CostRate
    /// xml文件中LevelAdd中的参数依次为：CostRate
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class CutAllSkillCostRate : TalentAttribute
    {
        public float CostRate;
        public float LevelAddCostRate;

        public override AttributeId GetId()
        {
            return AttributeId.kCutAllSkillCostRate;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            // A missing first entry leaves the value as it was; only index 0 is ever read.
            if (attri_list.Count >= 1)
            {
                CostRate = float.Parse(attri_list[0]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddCostRate = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            // Starting from level 1, the rate equals base + (level - 1) × step, because the old
            // level's share is removed first; at level 1 the base stands alone.
            CostRate -= (m_Level - 1) * LevelAddCostRate;
            m_Level = level;
            CostRate += (m_Level - 1) * LevelAddCostRate;
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
            {
                // Template slot 0 takes the rate as a percent and slot 1 takes the step with a
                // plus sign, for example "+25" for 0.25; otherwise slot 1 is left empty.
                format_str = string.Format(format_str, CostRate * 100, "+" + LevelAddCostRate * 100);
            }
            else
            {
                format_str = string.Format(format_str, CostRate * 100, "");
            }
            return format_str;
        }
    }
}

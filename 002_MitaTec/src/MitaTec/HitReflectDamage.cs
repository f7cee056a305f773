/*
 * Talent attribute for reflecting damage. It parses a reflect percentage and an impact id, and
 * scales the percentage by level. It writes the percentage into a matching impact's only parameter
 * and shows it in description text.
 */
using ScriptRuntime;
using System.Collections.Generic;

namespace MitaTec
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class HitReflectDamage : TalentAttribute
    {
        public float ReflectPercent;
        public float LevelAddReflectPercent;

        public int ReflectImpactId;

        public override AttributeId GetId()
        {
            return AttributeId.kHitReflectDamage;
        }

        /// <summary>
        /// The base list needs two entries, the percent and then the impact id. The level list
        /// needs only one, since ReflectImpactId does not grow with level.
        /// </summary>
        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                ReflectPercent = float.Parse(attri_list[0]);
                ReflectImpactId = int.Parse(attri_list[1]);
            }
            if (level_add.Count >= 1)
            {
                LevelAddReflectPercent = float.Parse(level_add[0]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            ReflectPercent -= (m_Level - 1) * LevelAddReflectPercent;

            m_Level = level;

            ReflectPercent += (m_Level - 1) * LevelAddReflectPercent;
        }

        /// <summary>
        /// Skips null impacts and any whose parameter list does not hold exactly one entry.
        /// Otherwise it overwrites that entry with the current percent converted to a string.
        /// </summary>
        public void AdjustImpact(ImpactInfo impact)
        {
            if (null == impact)
            {
                return;
            }

            if (impact.m_ImpactParams.Count != 1)
            {
                return;
            }

            impact.m_ImpactParams[0] = ReflectPercent + "";
        }

        /// <summary>
        /// One placeholder only; on level-up the per-level gain is joined onto the same text, both
        /// ×100.
        /// </summary>
        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
                format_str = string.Format(format_str, ReflectPercent * 100 + "(" + LevelAddReflectPercent * 100);
            else
                format_str = string.Format(format_str, ReflectPercent * 100);

            return format_str;
        }
    }
}

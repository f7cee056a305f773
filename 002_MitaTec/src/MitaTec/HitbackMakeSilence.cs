/*
 * Talent attribute carrying a silence duration and a cooldown, both in milliseconds and scaled by
 * level. It also keeps a cooldown deadline for each instance. IsInCd compares the local clock with
 * the deadline that BeginCd sets, and Reset clears that deadline.
 */
using System.Collections.Generic;

namespace MitaTec
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class HitbackMakeSilence : TalentAttribute
    {
        public int SilenceTime;
        public int LevelAddTime;

        public int Cd;
        public int LevelAddCd;

        /// <summary>
        /// An absolute deadline in local milliseconds, not a duration; 0 means no cooldown is
        /// running.
        /// </summary>
        private long m_Cd;

        public override AttributeId GetId()
        {
            return AttributeId.kHitbackMakeSilence;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            if (attri_list.Count >= 2)
            {
                SilenceTime = int.Parse(attri_list[0]);
                Cd = int.Parse(attri_list[1]);
            }
            if (level_add.Count >= 2)
            {
                LevelAddTime = int.Parse(level_add[0]);
                LevelAddCd = int.Parse(level_add[1]);
            }
        }

        public override void UpdateToLevel(int level)
        {
            SilenceTime -= (m_Level - 1) * LevelAddTime;
            Cd -= (m_Level - 1) * LevelAddCd;

            m_Level = level;
            SilenceTime += (m_Level - 1) * LevelAddTime;
            Cd += (m_Level - 1) * LevelAddCd;
        }

        /// <summary>
        /// Times print in seconds, so SilenceTime 1500 shows as 1.5. When not levelling up, the
        /// level-up slots get empty strings.
        /// </summary>
        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            if (isLevelUp)
                format_str = string.Format(format_str, new object[] { SilenceTime / 1000.0f, "(" + LevelAddTime / 1000.0f, Cd / 1000.0f, LevelAddCd / 1000.0f });
            else
                format_str = string.Format(format_str, new object[] { SilenceTime / 1000.0f, "", Cd / 1000.0f, "" });

            return format_str;
        }

        public override void Reset()
        {
            m_Cd = 0;
        }

        public bool IsInCd()
        {
            if (TimeUtility.GetLocalMilliseconds() < m_Cd)
                return true;
            return false;
        }

        /// <summary>
        /// Example: with the clock at 50000 and Cd 3000, the deadline becomes 53000, and IsInCd
        /// stays true until the clock reaches it.
        /// </summary>
        public void BeginCd()
        {
            m_Cd = TimeUtility.GetLocalMilliseconds() + Cd;
        }
    }
}

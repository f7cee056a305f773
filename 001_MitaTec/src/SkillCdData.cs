/*
 * Keeps cooldown state for a fixed set of five skill slots in one skill group. Each slot stores a
 * total cooldown in seconds and a remaining fraction that starts at 1 and counts down to 0. The
 * fraction drops either by elapsed time over the total or by a direct amount. Indexes of five or
 * more are ignored by setters and read back as zero.
 */
using UnityEngine;
class SkillCdData
{
    const int c_SkillNum = 5;
    private UISkillGroupType m_GroupSkillType;
    private float[] remainCdPercentTime = new float[c_SkillNum];
    private float[] skillsCDTime = new float[c_SkillNum];

    internal SkillCdData(UISkillGroupType type)
    {
        m_GroupSkillType = type;
    }

    internal UISkillGroupType SkillGroupType
    {
        get { return m_GroupSkillType; }
    }

    internal void InitSkillCdByIndex(int index, float cd)
    {
        if (index < c_SkillNum)
        {
            skillsCDTime[index] = cd;
            // The remaining value is a fraction of the total, not seconds, so a fresh cooldown
            // always starts at 1.
            remainCdPercentTime[index] = 1.0f;//改为取得的是百分比
        }
    }

    internal void ClearSkillCdByIndex(int index)
    {
        if (index < c_SkillNum)
        {
            skillsCDTime[index] = 0f;
            remainCdPercentTime[index] = 0f;

        }
    }

    internal bool NeedCountDown(int index)
    {
        // True whenever the slot has a nonzero total, even after its fraction has reached 0.
        if (index < c_SkillNum && skillsCDTime[index] > 0)
        {
            return true;
        }
        return false;
    }

    internal void DelSkillCdTime(int index, float deltaTime)
    {
        if (index < c_SkillNum)
        {
            if (skillsCDTime[index] != 0 && remainCdPercentTime[index] > 0)
            {
                // Each tick removes deltaTime over the total: with a 4 s total and 0.5 s ticks the
                // fraction falls by 0.125 a tick and reaches 0 after eight ticks.
                remainCdPercentTime[index] -= deltaTime / skillsCDTime[index];
                if (remainCdPercentTime[index] < 0)
                {
                    remainCdPercentTime[index] = 0;
                }
            }
            else
            {
                // A slot with no total, or one already finished, is pinned at 0.
                remainCdPercentTime[index] = 0;
            }

        }
    }

    internal void DelSkillCdByIndex(int index, float percent)
    {
        if(index < c_SkillNum)
        {
            // Subtracts a fraction directly, so 0.3 taken from 0.5 leaves 0.2, and anything past
            // zero clamps to 0.
            remainCdPercentTime[index] -= percent;
            if(remainCdPercentTime[index] < 0f)
            {
                remainCdPercentTime[index] = 0;
            }
        }
    }

    internal float GetSkillCDPercentTime(int index)
    {
        if (index < c_SkillNum)
        {
            return remainCdPercentTime[index];
        }
        return 0f;
    }

    internal float GetSkillCdTotle(int index)
    {
        if (index < c_SkillNum)
        {
            return skillsCDTime[index];
        }
        return 0;
    }

    internal void Clear()
    {
        for (int i = 0; i < c_SkillNum; ++i)
        {
            remainCdPercentTime[i] = 0;
            skillsCDTime[i] = 0;
        }
    }
}

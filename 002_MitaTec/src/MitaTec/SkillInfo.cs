using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Preset slots of a skill: Presets[0] is the slot it sits in on the skill bar (SP_None when it
    /// is not placed).
    /// </summary>
    public class PresetInfo
    {
        public const int PresetNum = 4;
        public SlotPosition[] Presets = new SlotPosition[PresetNum];

        public void SetCurSkillSlotPos(int preset, SlotPosition pos)
        {
            if (preset >= 0 && preset < PresetNum)
            {
                Presets[preset] = pos;
            }
        }

        public SlotPosition GetCurSkillSlotPos(int preset)
        {
            if (preset >= 0 && preset < PresetNum)
            {
                return Presets[preset];
            }
            return SlotPosition.SP_None;
        }
    }

    /// <summary>
    /// A skill a character has: id, level, category, its bar slot and its cooldown.
    /// </summary>
    public class SkillInfo
    {
        public int SkillId;
        public int SkillLevel;
        public SkillCategory Category = SkillCategory.kNone;
        public PresetInfo Postions = new PresetInfo();
        public bool IsSkillActivated = false;
        public bool IsInterrupted = false;
        public float StartTime = 0;
        /// <summary>
        /// Time (seconds, same clock as IsInCd's argument) until which the skill cools down.
        /// </summary>
        public float CoolDownTime = 0;
        public float AutoFightCoolDownTime = 0;
        /// <summary>
        /// The skill's table row.
        /// </summary>
        public SkillLogicData ConfigData;

        public SkillInfo(int skillId)
            : this(skillId, 1)
        {
        }

        public SkillInfo(int skillId, int level)
        {
            SkillId = skillId;
            SkillLevel = level;
            ConfigData = SkillLogicDataProvider.Instance.GetSkillLogicData(skillId);
            if (null != ConfigData)
            {
                Category = ConfigData.Category;
            }
        }

        /// <summary>
        /// The skill that follows this one in its chain (from the table), 0 for none.
        /// </summary>
        public int NextSkillId
        {
            get { return ConfigData != null ? ConfigData.NextSkillId : 0; }
        }

        public bool IsInCd(float now)
        {
            return now < CoolDownTime;
        }

        public bool IsInAutoFightCd(float now)
        {
            return now < AutoFightCoolDownTime;
        }

        public void BeginCD(float now, float cd)
        {
            StartTime = now;
            CoolDownTime = now + cd;
        }

        /// <summary>
        /// Ends the cooldown and the activation.
        /// </summary>
        public void Refresh()
        {
            CoolDownTime = 0;
            AutoFightCoolDownTime = 0;
            IsSkillActivated = false;
            IsInterrupted = false;
        }
    }
}

/*
 * Doubles the owner's maximum rage while equipped by writing an absolute RageMax to the actual
 * property, and halves it again on unequip. It has no config values, so Init is empty.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //怒气上限翻倍
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class DoubleRage : TalentAttribute
    {
        public override AttributeId GetId()
        {
            return AttributeId.kDoubleRage;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            
        }

        public override void UpdateToLevel(int level)
        {
            m_Level = level;
        }

        public override void Equip(CharacterInfo owner)
        {
            if (owner != null)
            {
                CharacterProperty prop = owner.GetActualProperty();
                if (prop != null)
                {
                    // The doubling applies to whatever RageMax holds at that moment, so each Equip
                    // must be paired with exactly one Unequip to return to the start value. A null
                    // owner or property skips the change.
                    prop.SetRageMax(Operate_Type.OT_Absolute, prop.RageMax * 2);
                }
            }
        }

        public override void Unequip(CharacterInfo owner)
        {
            if (owner != null)
            {
                CharacterProperty prop = owner.GetActualProperty();
                if (prop != null)
                {
                    prop.SetRageMax(Operate_Type.OT_Absolute, prop.RageMax/2);
                }
            }
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            return format_str;
        }
    }
}

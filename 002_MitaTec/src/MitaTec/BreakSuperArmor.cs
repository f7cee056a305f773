/*
 * Exposes a yes/no flag for breaking the rage skill's super-armor shield. The flag follows the
 * equip state: Equip sets it, Unequip or a new Init clears it, and it does not depend on level.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //破除怒气技的霸体护盾
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class BreakSuperArmor : TalentAttribute
    {
        private bool m_IsBreakSuperArmor = false;

        public override AttributeId GetId()
        {
            return AttributeId.kBreakSuperArmor;
        }

        public override void Init(List<string> attri_list, List<string> level_add)
        {
            m_IsBreakSuperArmor = false;
        }

        public override void Equip(CharacterInfo owner)
        {
            m_IsBreakSuperArmor = true;
        }

        public override void Unequip(CharacterInfo owner)
        {
            m_IsBreakSuperArmor = false;
        }

        public bool GetBreakSuperArmor
        {
            get { return m_IsBreakSuperArmor; }
        }

        public override string FormatDescribe(string format_str, bool isLevelUp)
        {
            // There are no values to insert, so the template is returned unchanged.
            return format_str;
        }
    }
}

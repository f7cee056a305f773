using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// One attribute of a talent card (AttributeCreator makes one per AttributeId). It reads its
    /// values with Init from the attribute table's parameter strings, grows with UpdateToLevel,
    /// and changes its owner while equipped (Equip/Unequip) or when the fight asks it
    /// (TalentManager.GetTalentAttribute).
    /// </summary>
    public abstract class TalentAttribute
    {
        /// <summary>
        /// Put before the per-level growth in a level-up description.
        /// </summary>
        public const string CHANGE_STR = "+";

        public abstract AttributeId GetId();

        public abstract void Init(List<string> attri_list, List<string> level_add);

        public abstract void UpdateToLevel(int level);

        public abstract string FormatDescribe(string format_str, bool isLevelUp);

        public virtual void Equip(CharacterInfo owner)
        {
        }

        public virtual void Unequip(CharacterInfo owner)
        {
        }

        public virtual void Reset()
        {
        }

        public int Level
        {
            get { return m_Level; }
        }

        /// <summary>
        /// An attribute whose phase the card has not reached yet is inactive: it shows its locked
        /// text and does nothing in the fight.
        /// </summary>
        public bool IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
        }

        protected int m_Level = 1;
        protected bool m_IsActive = false;
    }
}

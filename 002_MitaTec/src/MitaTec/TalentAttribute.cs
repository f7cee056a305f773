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

        public virtual void Init(List<string> attri_list, List<string> level_add)
        {
        }

        public virtual void UpdateToLevel(int level)
        {
            m_Level = level;
        }

        public virtual string FormatDescribe(string format_str, bool isLevelUp)
        {
            return format_str;
        }

        public virtual void Equip(CharacterInfo owner)
        {
        }

        public virtual void Unequip(CharacterInfo owner)
        {
        }

        public virtual void Reset()
        {
        }

        /// <summary>
        /// The attribute table's row this attribute was read from (its texts and parameters).
        /// </summary>
        public ItemAttributeConfig Config
        {
            get { return m_Config; }
            set { m_Config = value; }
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
        protected ItemAttributeConfig m_Config = null;
    }
}

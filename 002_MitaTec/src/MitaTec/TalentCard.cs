using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// A talent card: its item (id, level, experience) and its kind. Its attributes, one per
    /// phase, come from the card's table row.
    /// </summary>
    public class TalentCard
    {
        public TalentCard()
            : this(TalentType.TYPE_NONE)
        {
        }

        public TalentCard(TalentType type)
        {
            m_TalentType = type;
        }

        public ItemDataInfo Item
        {
            get { return m_Item; }
        }

        public TalentType GetTalentType()
        {
            return m_TalentType;
        }

        public void Init(ItemDataInfo item)
        {
            m_Item = item;
            RefreshAttributeLevel();
        }

        public void SetItemExperience(int level, int experience)
        {
            if (m_Item == null)
            {
                return;
            }
            m_Item.Level = level;
            m_Item.Experience = experience;
            RefreshAttributeLevel();
        }

        public TalentAttribute GetAttribute(TalentPhase phase)
        {
            int index = (int)phase;
            if (index >= 0 && index < m_Attributes.Count)
            {
                return m_Attributes[index];
            }
            return null;
        }

        public List<TalentAttribute> GetAllAttributes()
        {
            return m_Attributes;
        }

        /// <summary>
        /// Adds the attribute of the next phase.
        /// </summary>
        public void AddAttribute(TalentAttribute attr)
        {
            m_Attributes.Add(attr);
            RefreshAttributeLevel();
        }

        /// <summary>
        /// A card copied for a fight: the same item values, kind and attributes.
        /// </summary>
        public TalentCard Copy()
        {
            TalentCard card = new TalentCard(m_TalentType);
            if (m_Item != null)
            {
                ItemDataInfo item = new ItemDataInfo(m_Item.RandomProperty);
                item.ItemGuid = m_Item.ItemGuid;
                item.ItemId = m_Item.ItemId;
                item.ItemNum = m_Item.ItemNum;
                item.Level = m_Item.Level;
                item.Experience = m_Item.Experience;
                card.m_Item = item;
            }
            card.m_Attributes.AddRange(m_Attributes);
            return card;
        }

        private void RefreshAttributeLevel()
        {
            int level = m_Item != null ? m_Item.Level : 0;
            for (int i = 0; i < m_Attributes.Count; ++i)
            {
                TalentAttribute attr = m_Attributes[i];
                if (attr != null)
                {
                    attr.IsActive = level > i;
                    if (level > 0)
                    {
                        attr.UpdateToLevel(level);
                    }
                }
            }
        }

        private TalentType m_TalentType;
        private ItemDataInfo m_Item = null;
        private List<TalentAttribute> m_Attributes = new List<TalentAttribute>();
    }
}

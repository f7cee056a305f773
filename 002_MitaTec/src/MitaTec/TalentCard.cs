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

        /// <summary>
        /// Takes the new total experience and the level it reaches by the soul level table (the
        /// highest level whose summed thresholds the experience covers, at most the table's
        /// maximum); without a table row the level stays.
        /// </summary>
        public void SetItemExperience(int experience)
        {
            if (m_Item == null)
            {
                return;
            }
            int level = m_Item.Level;
            XSoulLevelConfig config = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(m_Item.ItemId);
            if (config != null && config.m_LevelExperience != null)
            {
                level = config.GetLevelByExperience(experience);
            }
            SetItemExperience(level, experience);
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
        /// Adds the attribute of the next phase made from its attribute table row: the class the
        /// row's AttributeId names, read from the row's parameters. An id no class answers adds
        /// nothing.
        /// </summary>
        public TalentAttribute AddAttribute(ItemAttributeConfig config)
        {
            if (config == null)
            {
                return null;
            }
            TalentAttribute attr = AttributeCreator.Instance.Create((AttributeId)config.AttributeId);
            if (attr == null)
            {
                return null;
            }
            attr.Config = config;
            attr.Init(config.ParamValues != null ? config.ParamValues : new List<string>(),
                config.LevelAddValues != null ? config.LevelAddValues : new List<string>());
            AddAttribute(attr);
            return attr;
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
            // Attributes read from a table row are made anew, so the fight's counters and
            // cooldowns stay off the role's card; others are shared.
            foreach (TalentAttribute attr in m_Attributes)
            {
                if (attr != null && attr.Config != null)
                {
                    card.AddAttribute(attr.Config);
                }
                else
                {
                    card.m_Attributes.Add(attr);
                }
            }
            card.RefreshAttributeLevel();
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

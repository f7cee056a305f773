using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// One soul (xsoul) part: its item (id, level, experience) and the model level shown.
    /// </summary>
    public class XSoulPartInfo
    {
        public XSoulPartInfo(XSoulPart part, ItemDataInfo item)
        {
            m_Part = part;
            m_XSoulPartItem = item;
            if (item != null)
            {
                m_ShowModelLevel = item.Level;
            }
        }

        public XSoulPart Part
        {
            get { return m_Part; }
        }

        public ItemDataInfo XSoulPartItem
        {
            get { return m_XSoulPartItem; }
        }

        public int ShowModelLevel
        {
            get { return m_ShowModelLevel; }
            set { m_ShowModelLevel = value; }
        }

        /// <summary>
        /// Takes the new total experience and the level it reaches by the soul level table (the
        /// highest level whose summed thresholds the experience covers, at most the table's
        /// maximum).
        /// </summary>
        public void UpdateXSoulExperience(int experience)
        {
            m_IsLevelChanged = false;
            if (m_XSoulPartItem == null)
            {
                return;
            }
            m_XSoulPartItem.Experience = experience;
            XSoulLevelConfig config = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(m_XSoulPartItem.ItemId);
            if (config == null || config.m_LevelExperience == null)
            {
                return;
            }
            int level = config.GetLevelByExperience(experience);
            if (level != m_XSoulPartItem.Level)
            {
                m_XSoulPartItem.Level = level;
                m_IsLevelChanged = true;
            }
        }

        /// <summary>
        /// Where the soul's model hangs on the character, from its item's table row.
        /// </summary>
        public string GetWearNodeAndName()
        {
            if (m_XSoulPartItem == null || m_XSoulPartItem.ItemConfig == null)
            {
                return "";
            }
            return m_XSoulPartItem.ItemConfig.m_WearNodeAndName;
        }

        /// <summary>
        /// The model of the level chosen for showing (ShowModelLevel, the item's level when none is
        /// chosen), one prefab per wear node joined by '@'; empty without a row for it.
        /// </summary>
        public string GetLevelModel()
        {
            XSoulLevelConfig config = GetLevelConfig();
            if (config == null || config.m_LevelModels == null)
            {
                return "";
            }
            int level = m_ShowModelLevel > 0 ? m_ShowModelLevel : m_XSoulPartItem.Level;
            if (level < 1 || level > config.m_LevelModels.Count)
            {
                return "";
            }
            return config.m_LevelModels[level - 1];
        }

        /// <summary>
        /// The impacts the soul's levels up to its own have unlocked.
        /// </summary>
        public List<int> GetActiveImpacts()
        {
            List<int> impacts = new List<int>();
            XSoulLevelConfig config = GetLevelConfig();
            if (config != null && config.m_LevelImpacts != null)
            {
                for (int i = 0; i < m_XSoulPartItem.Level && i < config.m_LevelImpacts.Count; ++i)
                {
                    if (config.m_LevelImpacts[i] > 0)
                    {
                        impacts.Add(config.m_LevelImpacts[i]);
                    }
                }
            }
            return impacts;
        }

        private XSoulLevelConfig GetLevelConfig()
        {
            return m_XSoulPartItem != null ? XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(m_XSoulPartItem.ItemId) : null;
        }

        /// <summary>
        /// Set when UpdateXSoulExperience changed the level.
        /// </summary>
        public bool IsLevelChanged
        {
            get { return m_IsLevelChanged; }
            set { m_IsLevelChanged = value; }
        }

        private XSoulPart m_Part;
        private ItemDataInfo m_XSoulPartItem;
        private int m_ShowModelLevel = 0;
        private bool m_IsLevelChanged = false;
    }
}

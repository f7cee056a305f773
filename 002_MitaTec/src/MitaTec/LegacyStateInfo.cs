using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The legacy items a character carries into the fight, by legacy position.
    /// </summary>
    public class LegacyStateInfo
    {
        public const int c_LegacyCapacity = RoleInfo.c_MaxLegacyNum;

        public bool LegacyChanged
        {
            get { return m_LegacyChanged; }
            set { m_LegacyChanged = value; }
        }

        public ItemDataInfo GetLegacyData(int index)
        {
            if (index >= 0 && index < c_LegacyCapacity)
            {
                return m_LegacyData[index];
            }
            return null;
        }

        public void SetLegacyData(int index, ItemDataInfo info, bool isChanged)
        {
            if (index >= 0 && index < c_LegacyCapacity)
            {
                m_LegacyData[index] = info;
                if (isChanged)
                {
                    m_LegacyChanged = true;
                }
            }
        }

        public void ResetLegacyData(int index, bool isChanged)
        {
            SetLegacyData(index, null, isChanged);
        }

        /// <summary>
        /// Finds the combined legacy bonuses: a legacy whose combination row has a property gives
        /// it when both legacies the row pairs are carried and unlocked. With isChanged the
        /// attributes are recalculated.
        /// </summary>
        public void UpdateLegacyComplexAttr(bool isChanged)
        {
            m_ComplexAttrs.Clear();
            foreach (ItemDataInfo item in m_LegacyData)
            {
                if (item == null)
                {
                    continue;
                }
                LegacyComplexAttrConfig config = LegacyComplexAttrConfigProvider.Instance.GetLegacyComplexAttrConfig(item.ItemId);
                if (config != null && config.Property > 0 && IsUnlockedLegacy(config.m_PeerA) && IsUnlockedLegacy(config.m_PeerB))
                {
                    m_ComplexAttrs.Add(config.Property);
                }
            }
            if (isChanged)
            {
                m_LegacyChanged = true;
            }
        }

        /// <summary>
        /// The append-attribute ids of the combined legacy bonuses now in force.
        /// </summary>
        public List<int> GetLegacyComplexAttr()
        {
            return m_ComplexAttrs;
        }

        private bool IsUnlockedLegacy(int itemId)
        {
            foreach (ItemDataInfo item in m_LegacyData)
            {
                if (item != null && item.ItemId == itemId)
                {
                    return item.IsUnlock;
                }
            }
            return false;
        }

        public ItemDataInfo[] GetAllLegacyData()
        {
            return m_LegacyData;
        }

        private bool m_LegacyChanged = false;
        private List<int> m_ComplexAttrs = new List<int>();
        private ItemDataInfo[] m_LegacyData = new ItemDataInfo[c_LegacyCapacity];
    }
}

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

        public ItemDataInfo[] GetAllLegacyData()
        {
            return m_LegacyData;
        }

        private bool m_LegacyChanged = false;
        private ItemDataInfo[] m_LegacyData = new ItemDataInfo[c_LegacyCapacity];
    }
}

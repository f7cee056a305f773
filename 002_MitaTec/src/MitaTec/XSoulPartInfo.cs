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

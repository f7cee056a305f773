/*
 * Holds one bar's state; HpPercent starts at 1 and changes only through Refresh, which reads the
 * shared object info kept for the id, and through Reset.
 */
using MitaTec;

namespace GridBarView
{
    /// <summary>
    /// 角色头上的格子血条：登记的角色id、种类（玩家、机器人、伙伴）、显隐与血量比例。
    /// </summary>
    public class GridBar
    {
        public enum BarKind
        {
            Player = 0,
            Robot,
            Partner,
        }

        public GridBar(int id, BarKind kind)
        {
            m_Id = id;
            m_Kind = kind;
        }
        public int Id
        {
            get { return m_Id; }
        }
        public BarKind Kind
        {
            get { return m_Kind; }
        }
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }
        public float HpPercent
        {
            get { return m_HpPercent; }
        }
        //按表现层为角色保留的血量刷新
        public void Refresh()
        {
            SharedGameObjectInfo info = LogicForGfxThread.GetSharedGameObjectInfo(m_Id);
            // Skips the update when the info is missing or MaxBlood is 0 or less, which keeps the
            // last percent and avoids dividing by zero.
            if (null != info && info.MaxBlood > 0) {
                m_HpPercent = info.Blood / info.MaxBlood;
            }
        }
        //回到满血
        public void Reset()
        {
            m_HpPercent = 1.0f;
        }

        private int m_Id;
        private BarKind m_Kind;
        /// <summary>
        /// Bars start hidden until Visible is set.
        /// </summary>
        private bool m_Visible = false;
        private float m_HpPercent = 1.0f;
    }
}

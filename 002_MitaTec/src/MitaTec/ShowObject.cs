/*
 * Carries only a dead flag, which starts false and which IsDead reads and writes without checks.
 */
namespace MitaTec
{
    /// <summary>
    /// 表现层角色的显示状态。
    /// </summary>
    public class ShowObject
    {
        public bool IsDead
        {
            get { return m_IsDead; }
            set { m_IsDead = value; }
        }

        private bool m_IsDead = false;
    }
}

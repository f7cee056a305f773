/*
 * Keeps one shared instance, reached through GetInstance, whose AddPartner sets a flag that stays
 * true once set, since nothing here clears it.
 */
namespace MitaTec
{
    /// <summary>
    /// 非PvE场景的血量管理：选了伙伴时记下伙伴要出场。
    /// </summary>
    public class FourKindHpManager
    {
        public static FourKindHpManager GetInstance()
        {
            return s_Instance;
        }

        public void AddPartner()
        {
            m_HasPartner = true;
        }

        private bool m_HasPartner = false;
        private static FourKindHpManager s_Instance = new FourKindHpManager();
    }
}

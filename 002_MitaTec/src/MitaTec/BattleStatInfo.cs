/*
 * Keeps one shared instance that remembers the object id from the latest OnPartnerBorn call,
 * replacing any earlier id. It starts at zero.
 */
namespace MitaTec
{
    /// <summary>
    /// 本场战斗的统计：记下出场伙伴的对象id。
    /// </summary>
    public class BattleStatInfo
    {
        public static BattleStatInfo GetInstance()
        {
            return s_Instance;
        }

        public void OnPartnerBorn(int partnerObjId)
        {
            m_PartnerObjId = partnerObjId;
        }

        private int m_PartnerObjId = 0;
        private static BattleStatInfo s_Instance = new BattleStatInfo();
    }
}

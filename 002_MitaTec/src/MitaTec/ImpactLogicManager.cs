/*
 * Registry from logic ids to impact logic objects. The singleton registers the damage logic and
 * the super armor shield logic in its constructor, and ImpactSystem looks logics up by each row's
 * ImpactLogicId.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The impact logics by their logic id (ImpactLogicData.ImpactLogicId).
    /// </summary>
    public sealed class ImpactLogicManager
    {
        public static ImpactLogicManager Instance
        {
            get { return s_Instance; }
        }

        public ImpactLogicManager()
        {
            RegisterImpactLogic(1, new ImpactLogic_Damage());
            RegisterImpactLogic(8, new ImpactLogic_SuperArmorShield());
        }

        public void RegisterImpactLogic(int logicId, IImpactLogic logic)
        {
            // Uses indexer assignment, so registering an id again replaces the earlier logic
            // instead of throwing.
            m_ImpactLogics[logicId] = logic;
        }

        public IImpactLogic GetImpactLogic(int logicId)
        {
            IImpactLogic logic;
            // An unregistered id leaves logic null, and callers treat that as having no behaviour.
            m_ImpactLogics.TryGetValue(logicId, out logic);
            return logic;
        }

        private Dictionary<int, IImpactLogic> m_ImpactLogics = new Dictionary<int, IImpactLogic>();
        private static ImpactLogicManager s_Instance = new ImpactLogicManager();
    }
}

/*
 * Start parses the shield amount from the impact's first parameter, attaches it to the impact,
 * turns on super armor and raises the update event. Stop turns super armor off and raises the stop
 * event.
 */
namespace MitaTec
{
    /// <summary>
    /// 霸体护盾（逻辑 id 8）：效果参数 0 为可承受的伤害量；护盾在时，角色霸体。伤害由房间服务器的伤害消息
    /// 扣减（ImpactDamageHandler），扣完即失效。
    /// </summary>
    public class ImpactLogic_SuperArmorShield : IImpactLogic
    {
        public class SuperArmorShieldInfo
        {
            /// <summary>
            /// Read from parameter 0 at start; it is 0 when the parameter is missing or is not an
            /// integer.
            /// </summary>
            public int DamageRemain;
        }

        /// <summary>
        /// Static and shared by every instance; each is null when nothing listens, hence the checks
        /// before each call.
        /// </summary>
        public static MyAction<CharacterInfo, int> EventUpdateSuperArmorShield;
        public static MyAction<CharacterInfo, int> EventStopSuperArmorShield;

        public void StartImpact(CharacterInfo obj, int impactId)
        {
            ImpactInfo impact = obj.GetSkillStateInfo().GetImpactInfoById(impactId);
            if (impact == null)
            {
                return;
            }
            SuperArmorShieldInfo info = new SuperArmorShieldInfo();
            if (impact.m_ImpactParams.Count > 0)
            {
                int.TryParse(impact.m_ImpactParams[0], out info.DamageRemain);
            }
            // Stored on the impact so that other code can find and reduce the remaining amount
            // while the impact lasts.
            impact.LogicDatas.AddData<SuperArmorShieldInfo>(info);
            obj.UltraArmor = true;
            if (EventUpdateSuperArmorShield != null)
            {
                EventUpdateSuperArmorShield(obj, impactId);
            }
        }

        public void Tick(CharacterInfo obj, int impactId)
        {
        }

        public void StopImpact(CharacterInfo obj, int impactId)
        {
            obj.UltraArmor = false;
            if (EventStopSuperArmorShield != null)
            {
                EventStopSuperArmorShield(obj, impactId);
            }
        }
    }
}

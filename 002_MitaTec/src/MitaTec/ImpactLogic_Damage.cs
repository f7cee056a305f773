/*
 * On start, takes the impact from the target's skill state, finds its sender in the target's scene
 * and subtracts the damage from the target's hp. Tick and stop do nothing.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 伤害效果（逻辑 id 1）：效果到达时，目标失去发送者的攻击减去目标物理防御的血量（不为负，最多扣到 0）。
    /// 纯客户端场景在本地这样结算；有房间服务器的场景里，血量由服务器的伤害消息设置（ImpactDamageHandler）。
    /// </summary>
    public class ImpactLogic_Damage : IImpactLogic
    {
        public void StartImpact(CharacterInfo obj, int impactId)
        {
            ImpactInfo impact = obj.GetSkillStateInfo().GetImpactInfoById(impactId);
            // Impacts that are no longer on the character, and targets that are already dead, take
            // no damage.
            if (impact == null || obj.IsDead())
            {
                return;
            }
            CharacterInfo sender = null != obj.SceneContext ? obj.SceneContext.GetCharacterInfoById(impact.m_ImpactSenderId) : null;
            if (sender == null)
            {
                return;
            }
            // Example: an attack of 120 against a defence of 50 gives 70. With 40 hp left, the
            // next line clamps that to 40, so hp ends at 0.
            int damage = Math.Max(0, sender.GetActualProperty().AttackBase - obj.GetActualProperty().ADefenceBase);
            damage = Math.Min(damage, obj.Hp);
            obj.SetHp(Operate_Type.OT_Relative, -damage);
            obj.SetAttackerInfo(sender.GetId(), impactId, obj.IsDead(), false, true, -damage, 0);
        }

        public void Tick(CharacterInfo obj, int impactId)
        {
        }

        public void StopImpact(CharacterInfo obj, int impactId)
        {
        }
    }
}

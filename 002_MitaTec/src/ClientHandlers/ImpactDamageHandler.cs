/*
 * Applies a server damage report to a scene character by overwriting HP and energy with the
 * authoritative values and passing the difference from the local values on as the hit's deltas.
 * The HP delta also drains any active shield impact. A kill bit triggers the attacker's kill
 * talents and, in multiplayer PvP scenes, a kill announcement naming both users. Messages for
 * characters not in the scene are ignored.
 */
using System.Collections.Generic;
using MitaTec;
using Lidgren.Network;
using Protection;

namespace ClientHandlers {
	/// <summary>
	/// Applies server-authoritative HP, energy and the damage flags to a character, then handles
	/// shield bookkeeping and kill bonuses.
	/// </summary>
	class ImpactDamageHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_RC_ImpactDamage message = msg as SyleDor.Msg_RC_ImpactDamage;
			if (message != null) {
				MitaTec.CharacterInfo target = MitaTec.WorldSystem.Instance.SceneInfo.GetCharacterInfoById(message.role_id);
				if (target != null) {
					// Deltas must be taken before SetHp and SetEnergy overwrite them. For example, a
					// local 500 and a message hp of 420 give hpDelta -80.
					int hpDelta = message.hp - target.Hp;
					int energyDelta = message.energy - target.Energy;
					target.SetHp(MitaTec.Operate_Type.OT_Absolute, message.hp);
					target.SetEnergy(MitaTec.Operate_Type.OT_Absolute, message.energy);
					bool isKilled = false;
					bool hasStatus4 = false;
					bool hasStatus2 = false;
					// damage_status is a bit set: 1 marks a kill, and 2 and 4 are separate flags;
					// for example, 5 sets isKilled and hasStatus4 only.
					if ((message.damage_status & 1) != 0) {
						isKilled = true;
					}
					if ((message.damage_status & 2) != 0) {
						hasStatus2 = true;
					}
					if ((message.damage_status & 4) != 0) {
						hasStatus4 = true;
					}
					// In this call's argument order the 4 flag comes before the 2 flag.
					target.SetAttackerInfo(message.attacker_id, 0, isKilled, hasStatus4, hasStatus2, hpDelta, energyDelta);
					// The shield update runs on every hit, killing or not.
					UpdateSuperArmorShield(target, hpDelta);
					if (isKilled) {
						MitaTec.CharacterInfo attacker = MitaTec.WorldSystem.Instance.SceneInfo.GetCharacterInfoById(message.attacker_id);
						if (attacker != null) {
							ApplyKillTalents(attacker);
							if (MitaTec.WorldSystem.Instance.IsMpvpScene()) {
								MitaTec.UserInfo attackerUser = attacker as MitaTec.UserInfo;
								MitaTec.UserInfo targetUser = target as MitaTec.UserInfo;
								if (attackerUser != null && targetUser != null) {
									// The format text comes from the dictionary; the attacker's
									// nickname is argument 0 and the target's is argument 1.
									string text = string.Format(Dict.Get(ProtectedStrings.Get(46018)), attackerUser.GetNickName(), targetUser.GetNickName());
									int promptType = 1;
									MitaTec.GfxForLogicThread.PublishGfxEvent(ProtectedStrings.Get(46068), ProtectedStrings.Get(2520), new object[]{text, promptType});
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks the character's impacts and, for each activated one with logic id 8 that carries
		/// shield data, adds hpDelta to its remaining capacity. Damage gives a negative delta, so
		/// capacity shrinks. While it stays above zero the update event fires and UltraArmor is
		/// held on; otherwise the stop event fires, the impact is deactivated and UltraArmor is
		/// cleared. For example, 100 remaining and a delta of -80 leaves 20 and keeps the armor,
		/// and a further -30 leaves -10 and ends the shield. A heal raises the remaining capacity.
		/// </summary>
		private static void UpdateSuperArmorShield(MitaTec.CharacterInfo character, int hpDelta) {
			if (character == null) {
				return;
			}
			List<MitaTec.ImpactInfo> impacts = character.GetSkillStateInfo().GetAllImpact();
			for (int index = 0; index < impacts.Count; index++) {
				MitaTec.ImpactInfo impact = impacts[index];
				if (impact.ConfigData.ImpactLogicId == 8 && impact.m_IsActivated) {
					MitaTec.ImpactLogic_SuperArmorShield.SuperArmorShieldInfo shieldInfo = impact.LogicDatas.GetData<MitaTec.ImpactLogic_SuperArmorShield.SuperArmorShieldInfo>();
					if (shieldInfo != null) {
						shieldInfo.DamageRemain += hpDelta;
						if (shieldInfo.DamageRemain > 0) {
							if (MitaTec.ImpactLogic_SuperArmorShield.EventUpdateSuperArmorShield != null) {
								MitaTec.ImpactLogic_SuperArmorShield.EventUpdateSuperArmorShield.Invoke(character, impact.m_ImpactId);
							}
							if (!character.UltraArmor) {
								character.UltraArmor = true;
							}
						}
						else {
							if (MitaTec.ImpactLogic_SuperArmorShield.EventStopSuperArmorShield != null) {
								MitaTec.ImpactLogic_SuperArmorShield.EventStopSuperArmorShield.Invoke(character, impact.m_ImpactId);
							}
							impact.m_IsActivated = false;
							character.UltraArmor = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs the killer's two kill talents independently. The invincibility talent counts the
		/// kill and, once triggered, applies its impact to the killer itself for InvincibleTime
		/// with skill id -1. The refresh talent also counts the kill; if RefreshSkill reports a
		/// refresh and the killer is the local player, one UI event per skill slot A to E is
		/// published with that slot's head skill id.
		/// </summary>
		private static void ApplyKillTalents(MitaTec.CharacterInfo killer) {
			MitaTec.KillMakeInvincible invincible = killer.TalentManager.GetTalentAttribute(MitaTec.AttributeId.kKillMakeInvincible) as MitaTec.KillMakeInvincible;
			if (invincible != null && invincible.IsActive) {
				invincible.AddKillCount(killer);
				if (invincible.IsTriggered()) {
					invincible.TriggeredInvincible();
					MitaTec.ImpactSystem.Instance.SendImpactToCharacter(killer, invincible.InvinceImpactId, killer.GetId(), -1, invincible.InvincibleTime, killer.GetMovementStateInfo().GetPosition3D(), killer.GetMovementStateInfo().GetFaceDir());
				}
			}
			MitaTec.KillRefreshSkill refresh = killer.TalentManager.GetTalentAttribute(MitaTec.AttributeId.kKillRefreshAllSkills) as MitaTec.KillRefreshSkill;
			if (refresh == null) {
				return;
			}
			if (!refresh.IsActive) {
				return;
			}
			refresh.AddKillCount(killer);
			if (refresh.RefreshSkill(killer) && killer.GetId() == MitaTec.WorldSystem.Instance.PlayerSelfId) {
				// skillId is not reset between slots, so a slot with no head sends the last id
				// found, or -1 before any.
				int skillId = -1;
				MitaTec.SkillNode skillNode = killer.SkillController.GetHead(MitaTec.SkillCategory.kSkillA);
				if (skillNode != null) {
					skillId = skillNode.SkillId;
				}
				MitaTec.GfxForLogicThread.PublishGfxEvent(ProtectedStrings.Get(30298), ProtectedStrings.Get(2520), new object[]{ProtectedStrings.Get(30334), 0, skillId});
				skillNode = killer.SkillController.GetHead(MitaTec.SkillCategory.kSkillB);
				if (skillNode != null) {
					skillId = skillNode.SkillId;
				}
				MitaTec.GfxForLogicThread.PublishGfxEvent(ProtectedStrings.Get(30298), ProtectedStrings.Get(2520), new object[]{ProtectedStrings.Get(30350), 0, skillId});
				skillNode = killer.SkillController.GetHead(MitaTec.SkillCategory.kSkillC);
				if (skillNode != null) {
					skillId = skillNode.SkillId;
				}
				MitaTec.GfxForLogicThread.PublishGfxEvent(ProtectedStrings.Get(30298), ProtectedStrings.Get(2520), new object[]{ProtectedStrings.Get(30366), 0, skillId});
				skillNode = killer.SkillController.GetHead(MitaTec.SkillCategory.kSkillD);
				if (skillNode != null) {
					skillId = skillNode.SkillId;
				}
				MitaTec.GfxForLogicThread.PublishGfxEvent(ProtectedStrings.Get(30298), ProtectedStrings.Get(2520), new object[]{ProtectedStrings.Get(30382), 0, skillId});
				skillNode = killer.SkillController.GetHead(MitaTec.SkillCategory.kSkillE);
				if (skillNode != null) {
					skillId = skillNode.SkillId;
				}
				MitaTec.GfxForLogicThread.PublishGfxEvent(ProtectedStrings.Get(30298), ProtectedStrings.Get(2520), new object[]{ProtectedStrings.Get(30398), 0, skillId});
			}
		}
	}
}

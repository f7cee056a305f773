/*
 * Rebuilds a character's combat loadout from a server snapshot: skills for one preset, equipment,
 * gems, magics, refines, medal, legacies, XSouls, talents and fashion, then partners for users.
 * The skill, equipment, gem, magic, refine and legacy sections are skipped when their lists are
 * empty. Once the data is in place, the view remounts equipment and fashion models, user
 * attributes are recalculated, and HP and energy are refilled to the resulting maxima. The partial
 * UserView below does the remounting by placing one named child object per slot under the actor.
 */
using System.Collections.Generic;
using MitaTec;
using Lidgren.Network;
using Protection;
using GfxEntities;

namespace ClientHandlers {
	class UpdateUserBattleInfoHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_RC_UpdateUserBattleInfo message = msg as SyleDor.Msg_RC_UpdateUserBattleInfo;
			if (message == null) {
				return;
			}
			MitaTec.CharacterInfo character = MitaTec.WorldSystem.Instance.GetCharacter(message.role_id);
			if (character == null) {
				return;
			}
			MitaTec.UserInfo user = character as MitaTec.UserInfo;
			List<MitaTec.SkillTransmitArg> skillArgs;
			int skillIndex;
			MitaTec.SkillTransmitArg skillArg;
			int presetIndex;
			int slotIndex;
			MitaTec.SkillInfo skill;
			MitaTec.SkillCategory category;
			MitaTec.PlayerConfig playerConfig;
			int fixedIndex;
			int fixedSkillId;
			MitaTec.SkillInfo fixedSkill;
			if (message.skill_info != null && message.skill_info.Count > 0) {
				skillArgs = new List<MitaTec.SkillTransmitArg>();
				// Skill ids and levels are copied in message order, and the list position later
				// becomes the slot.
				for (skillIndex = 0; skillIndex < message.skill_info.Count; skillIndex++) {
					skillArg = new MitaTec.SkillTransmitArg();
					skillArg.SkillId = message.skill_info[skillIndex].skill_id;
					skillArg.SkillLevel = message.skill_info[skillIndex].skill_level;
					skillArgs.Add(skillArg);
				}
				presetIndex = message.preset_index;
				// Only presets 0 to 3 are applied; any other index leaves the current skills
				// untouched, though the local-player event below still fires.
				if (presetIndex >= 0 && presetIndex < 4) {
					// The old set is cleared first so that the message fully replaces it.
					character.GetSkillStateInfo().RemoveAllSkill();
					for (slotIndex = 0; slotIndex < skillArgs.Count; slotIndex++) {
						// Entries with id 0 or less are skipped but still use up a slot, so later
						// skills keep their positions.
						if (skillArgs[slotIndex].SkillId > 0) {
							skill = new MitaTec.SkillInfo(skillArgs[slotIndex].SkillId, 0);
							skill.SkillLevel = skillArgs[slotIndex].SkillLevel;
							// The slot position is the list index plus one, and the category is
							// the one whose SlotPosition value matches; any other position keeps
							// kNone.
							skill.Postions.SetCurSkillSlotPos(presetIndex, (MitaTec.SlotPosition)(slotIndex + 1));
							category = MitaTec.SkillCategory.kNone;
							if (slotIndex + 1 == (int)MitaTec.SlotPosition.kSkillA) {
								category = MitaTec.SkillCategory.kSkillA;
							}
							else if (slotIndex + 1 == (int)MitaTec.SlotPosition.kSkillB) {
								category = MitaTec.SkillCategory.kSkillB;
							}
							else if (slotIndex + 1 == (int)MitaTec.SlotPosition.kSkillC) {
								category = MitaTec.SkillCategory.kSkillC;
							}
							else if (slotIndex + 1 == (int)MitaTec.SlotPosition.kSkillD) {
								category = MitaTec.SkillCategory.kSkillD;
							}
							else if (slotIndex + 1 == (int)MitaTec.SlotPosition.kBlock) {
								category = MitaTec.SkillCategory.kBlock;
							}
							skill.Category = category;
							character.GetSkillStateInfo().AddSkill(skill);
							if (user != null) {
								// For users, each skill's id, category and level are also passed
								// to SetUpgradeSkill.
								MitaTec.WorldSystem.Instance.SetUpgradeSkill(user, skill.SkillId, category, skill.SkillLevel);
							}
						}
					}
					// Fixed skills from the config for the character's link id are added on top,
					// with no slot or category set.
					playerConfig = MitaTec.PlayerConfigProvider.Instance.GetPlayerConfig(character.GetLinkId());
					if (playerConfig != null && playerConfig.m_FixedSkillList != null && playerConfig.m_FixedSkillList.Count > 0) {
						for (fixedIndex = 0; fixedIndex < playerConfig.m_FixedSkillList.Count; fixedIndex++) {
							fixedSkillId = playerConfig.m_FixedSkillList[fixedIndex];
							fixedSkill = new MitaTec.SkillInfo(fixedSkillId, 1);
							character.GetSkillStateInfo().AddSkill(fixedSkill);
						}
					}
					// ResetSkill runs once, after both the regular and the fixed skills are in.
					character.ResetSkill();
				}
				if (character.GetId() == MitaTec.WorldSystem.Instance.PlayerSelfId) {
					MitaTec.GfxForLogicThread.EventForLogic.Publish(ProtectedStrings.Get(7248), ProtectedStrings.Get(2520), new object[0]);
				}
			}
			int equipIndex;
			MitaTec.ItemDataInfo equipment;
			if (message.equip_info != null && message.equip_info.Count > 0) {
				for (equipIndex = 0; equipIndex < message.equip_info.Count; equipIndex++) {
					// Each slot index equals the list index and is cleared before being set, so an
					// entry whose item config is unknown leaves that slot empty.
					character.GetEquipmentStateInfo().ResetEquipmentData(equipIndex, false);
					equipment = new MitaTec.ItemDataInfo(0);
					equipment.ItemId = message.equip_info[equipIndex].equip_id;
					equipment.Level = message.equip_info[equipIndex].equip_level;
					equipment.ItemNum = 1;
					equipment.RandomProperty = message.equip_info[equipIndex].equip_random_property;
					equipment.EnhanceStarLevel = message.equip_info[equipIndex].equip_upgrade_star;
					equipment.StrengthLevel = message.equip_info[equipIndex].equip_strength_level;
					equipment.ItemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(message.equip_info[equipIndex].equip_id);
					if (equipment.ItemConfig != null) {
						character.GetEquipmentStateInfo().SetEquipmentData(equipIndex, equipment, false);
					}
				}
				// Set attributes are recomputed once, after all slots are written.
				character.GetEquipmentStateInfo().UpdateSetsAttr(false);
			}
			int gemPart;
			int gemSlot;
			MitaTec.ItemDataInfo gem;
			if (message.Gems != null && message.Gems.Count > 0) {
				for (gemPart = 0; gemPart < message.Gems.Count; gemPart++) {
					// Gems are indexed by part, then by slot; an id of 0 or less removes the gem,
					// while an unknown config leaves the slot as it was.
					if (message.Gems[gemPart] != null && message.Gems[gemPart].GemId != null) {
						for (gemSlot = 0; gemSlot < message.Gems[gemPart].GemId.Count; gemSlot++) {
							if (message.Gems[gemPart].GemId[gemSlot] > 0) {
								gem = new MitaTec.ItemDataInfo(0);
								gem.ItemId = message.Gems[gemPart].GemId[gemSlot];
								gem.Level = 1;
								gem.ItemNum = 1;
								gem.RandomProperty = 0;
								gem.ItemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(message.Gems[gemPart].GemId[gemSlot]);
								if (gem.ItemConfig != null) {
									character.GetEquipmentStateInfo().InlayGem(gemPart, gemSlot, gem, false);
								}
							}
							else {
								character.GetEquipmentStateInfo().InlayGem(gemPart, gemSlot, null, false);
							}
						}
					}
				}
			}
			int magicIndex;
			MitaTec.ItemDataInfo magic;
			if (message.Magics != null && message.Magics.Count > 0) {
				for (magicIndex = 0; magicIndex < message.Magics.Count; magicIndex++) {
					// Magics follow the same rule as gems: an id of 0 or less clears the slot, and
					// an unknown config changes nothing.
					if (message.Magics[magicIndex] > 0) {
						magic = new MitaTec.ItemDataInfo(0);
						magic.ItemId = message.Magics[magicIndex];
						magic.Level = 1;
						magic.ItemNum = 1;
						magic.RandomProperty = 0;
						magic.ItemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(message.Magics[magicIndex]);
						if (magic.ItemConfig != null) {
							character.GetEquipmentStateInfo().SetMagic(magicIndex, magic, false);
						}
					}
					else {
						character.GetEquipmentStateInfo().SetMagic(magicIndex, null, false);
					}
				}
			}
			int refineIndex;
			MitaTec.RefineInfo refine;
			if (message.Refines != null && message.Refines.Count > 0) {
				for (refineIndex = 0; refineIndex < message.Refines.Count; refineIndex++) {
					// A refine level of 0 or less clears that slot.
					if (message.Refines[refineIndex] > 0) {
						refine = new MitaTec.RefineInfo();
						refine.Level = message.Refines[refineIndex];
						character.GetEquipmentStateInfo().SetRefine(refineIndex, refine, false);
					}
					else {
						character.GetEquipmentStateInfo().SetRefine(refineIndex, null, false);
					}
				}
			}
			int vipMedalId = message.VipMedalId;
			// A medal id of zero keeps whatever medal is already set.
			if (vipMedalId > 0) {
				character.GetMedalStateInfo().SetMedalData(vipMedalId, false);
			}
			if (message.legacy_info != null && message.legacy_info.Count > 0) {
				for (int legacyIndex = 0; legacyIndex < message.legacy_info.Count; legacyIndex++) {
					// Only unlocked entries are touched, so a locked entry keeps its previous
					// data. An unlocked entry is reset first, so a legacy id of 0 or an unknown
					// config leaves it empty.
					if (message.legacy_info[legacyIndex] != null && message.legacy_info[legacyIndex].legacy_IsUnlock) {
						character.GetLegacyStateInfo().ResetLegacyData(legacyIndex, false);
						int legacyId = message.legacy_info[legacyIndex].legacy_id;
						if (legacyId > 0) {
							MitaTec.ItemDataInfo legacyItem = new MitaTec.ItemDataInfo(0);
							legacyItem.Level = message.legacy_info[legacyIndex].legacy_level;
							legacyItem.ItemNum = 1;
							legacyItem.RandomProperty = message.legacy_info[legacyIndex].legacy_random_property;
							legacyItem.IsUnlock = message.legacy_info[legacyIndex].legacy_IsUnlock;
							legacyItem.ItemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(legacyId);
							if (legacyItem.ItemConfig != null) {
								character.GetLegacyStateInfo().SetLegacyData(legacyIndex, legacyItem, false);
							}
						}
					}
				}
				character.GetLegacyStateInfo().UpdateLegacyComplexAttr(false);
			}
			// XSoul parts are cleared and rebuilt. The part key comes from each item config's wear
			// part, so when two items share a part, the later one is kept. Items with an unknown
			// config are dropped.
			character.GetXSoulInfo().GetAllXSoulPartData().Clear();
			for (int xSoulIndex = 0; xSoulIndex < message.XSouls.Count; xSoulIndex++) {
				MitaTec.ItemDataInfo xSoulItem = new MitaTec.ItemDataInfo(0);
				xSoulItem.ItemId = message.XSouls[xSoulIndex].ItemId;
				xSoulItem.Level = message.XSouls[xSoulIndex].Level;
				xSoulItem.Experience = message.XSouls[xSoulIndex].Experience;
				MitaTec.ItemConfig xSoulConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(xSoulItem.ItemId);
				if (xSoulConfig != null) {
					xSoulItem.ItemConfig = xSoulConfig;
					MitaTec.XSoulPartInfo xSoulPart = new MitaTec.XSoulPartInfo((MitaTec.XSoulPart)xSoulConfig.m_WearParts, xSoulItem);
					xSoulPart.ShowModelLevel = message.XSouls[xSoulIndex].ModelLevel;
					character.GetXSoulInfo().SetXSoulPartData((MitaTec.XSoulPart)xSoulConfig.m_WearParts, xSoulPart);
				}
			}
			foreach (SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg talentData in message.EquipTalents) {
				MitaTec.ItemDataInfo talentItem = new MitaTec.ItemDataInfo(0);
				talentItem.ItemId = talentData.ItemId;
				talentItem.Level = talentData.Level;
				talentItem.Experience = talentData.Experience;
				talentItem.ItemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(talentItem.ItemId);
				// Talents are equipped even when their item config lookup returns null.
				character.TalentManager.EquipTalent((MitaTec.EquipSlot)talentData.Slot, talentItem);
			}
			// InitTalent runs after all talents are equipped.
			MitaTec.WorldSystem.InitTalent(character);
			// At most three fashion entries are applied, with the list index mapping to the
			// fashion slot; extra entries are ignored.
			for (int fashionIndex = 0; fashionIndex < 3 && fashionIndex < message.FashionInfo.Count; fashionIndex++) {
				MitaTec.FashionDataInfo fashion = new MitaTec.FashionDataInfo();
				fashion.ItemID = message.FashionInfo[fashionIndex].FsnId;
				bool isHide = message.FashionInfo[fashionIndex].IsHide;
				fashion.ItemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(fashion.ItemID);
				character.SetDressedFashion(fashion, (MitaTec.FashionInfo.EnumFashionIndex)fashionIndex, false, false);
				character.SetDressedFashionShowHide((MitaTec.FashionInfo.EnumFashionIndex)fashionIndex, isHide);
			}
			// Views refresh only after all equipment and fashion data is set, because they read it
			// back from the logic character.
			MitaTec.UserView userView = GfxEntityManager.GetInstance().GetUserView(character.GetId());
			if (userView != null) {
				userView.RefreshEquipment();
				userView.RefreshFashion();
			}
			if (user != null) {
				List<MitaTec.PartnerInfo> partners = new List<MitaTec.PartnerInfo>();
				for (int partnerIndex = 0; partnerIndex < message.Partners.Count; partnerIndex++) {
					MitaTec.PartnerConfig partnerConfig = MitaTec.PartnerConfigProvider.Instance.GetPartnerConfig(message.Partners[partnerIndex].PartnerId);
					if (partnerConfig != null) {
						MitaTec.PartnerInfo partner = new MitaTec.PartnerInfo(partnerConfig);
						partner.CurAdditionLevel = message.Partners[partnerIndex].PartnerLevel;
						partner.CurSkillStage = message.Partners[partnerIndex].PartnerStage;
						partner.UpdateEquipState(message.Partners[partnerIndex].PartnerEquipState);
						partners.Add(partner);
					}
					// SetPartnerInfo is called after each entry with the growing list, so the last
					// call holds all valid partners; with no entries it is never called.
					user.SetPartnerInfo(partners);
				}
				MitaTec.UserAttrCalculator.Calc(user);
			}
			// HP and energy are set to the maxima after the recalculation above; for non-users,
			// the current actual property supplies them.
			character.SetHp(MitaTec.Operate_Type.OT_Absolute, character.GetActualProperty().HpMax);
			character.SetEnergy(MitaTec.Operate_Type.OT_Absolute, character.GetActualProperty().EnergyMax);
		}
	}
}

namespace MitaTec {
	public partial class UserView {
		// 按逻辑层角色当前穿戴的装备重挂模型（每个装备位一个挂点子对象）
		public void RefreshEquipment() {
			// The view's gfx id is used as the character id for the lookup, and non-user
			// characters get no remount.
			MitaTec.UserInfo user = MitaTec.WorldSystem.Instance.GetCharacter(GetGfxID()) as MitaTec.UserInfo;
			if (user == null) {
				return;
			}
			// Slots run up to c_EquipmentCapacity; a slot with no item or no config gets a null
			// model path, which only removes the old child.
			for (int i = 0; i < MitaTec.EquipmentStateInfo.c_EquipmentCapacity; i++) {
				MitaTec.ItemDataInfo item = user.GetEquipmentStateInfo().GetEquipmentData(i);
				MountModel("Equipment" + i, item != null && item.ItemConfig != null ? item.ItemConfig.m_Model : null);
			}
		}
		// 时装：隐藏的部位不挂模型
		public void RefreshFashion() {
			MitaTec.UserInfo user = MitaTec.WorldSystem.Instance.GetCharacter(GetGfxID()) as MitaTec.UserInfo;
			if (user == null) {
				return;
			}
			// The three fashion slots match the three entries the battle-info handler applies.
			for (int i = 0; i < 3; i++) {
				MountModel("Fashion" + i, user.GetDressedFashionModel((MitaTec.FashionInfo.EnumFashionIndex)i, false));
			}
		}
		/// <summary>
		/// Removes the actor's child named slotName. Then, when a path is given, it creates the
		/// model, renames it to slotName and parents it under the actor, so the next call finds and
		/// replaces it. Without an actor, nothing happens.
		/// </summary>
		private void MountModel(string slotName, string modelPath) {
			UnityEngine.GameObject obj = Actor;
			if (obj == null) {
				return;
			}
			UnityEngine.Transform slot = obj.transform.Find(slotName);
			if (slot != null) {
				UnityEngine.Object.Destroy(slot.gameObject);
			}
			if (string.IsNullOrEmpty(modelPath)) {
				return;
			}
			UnityEngine.GameObject model = MitaTec.ResourceSystem.NewObject(modelPath) as UnityEngine.GameObject;
			if (model != null) {
				model.name = slotName;
				model.transform.parent = obj.transform;
			}
		}
	}
}

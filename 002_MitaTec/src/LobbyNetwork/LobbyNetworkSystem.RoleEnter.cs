/*
 * Handles the lobby server's reply after a role has been chosen. The proto payload carries a
 * result code, and the role guid is read from the JSON part. Code 1 stores the guid and sends the
 * enter request again after a delay. Code 0 with a known role rebuilds that RoleInfo section by
 * section from the reply, makes it LobbyClient's current role, and then either refreshes an
 * already-entered session or publishes login events and changes scene. State kept across calls
 * includes m_Guid, m_IntValue2, m_IntValue3, m_Text7, m_Flag2 and m_Flag3. Except on the two early
 * returns, the result code is published to the GFX side at the end.
 */
using SyleDor;
using vTa6KjtcVqQpg83Cmor;
using MitaTec;
using LobbyNetwork;
using System;
using System.Collections.Generic;
using LitJson;

namespace LobbyNetwork
{
	internal sealed partial class LobbyNetworkSystem
	{
		// 角色选择后收到的回应
		private void qJ3aiBRXXV(LobbyMessaging.LobbyJsonMessage message)
		{
			// The JSON half of the message is read only for the role guid; every other value in
			// this handler comes from the proto payload.
			JsonData jsonData = message.Json;
			// The `as` cast gives null when the payload is some other proto type, and then the
			// whole handler does nothing, including the final result event.
			Msg_LC_RoleEnterResult enterResult = message.ProtoData as Msg_LC_RoleEnterResult;
			if (enterResult != null)
			{
				// The result code picks the branch below: 1 retries the enter request, 0 applies
				// the role data, and any other value only reaches the final result event.
				int attr = enterResult.m_Result;
				ulong guid = JsonDataExtensions.JsonDataExtensions2.GetULong(jsonData, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
				// The lookup can return null for a guid the account does not list; code 0 then
				// skips the data update and only publishes the result.
				RoleInfo roleInfo = LobbyClient.Instance.AccountInfo.FindRole(guid);
				if (attr == 1)
				{
					// The guid is stored before the retry so that the resent request and the later
					// success path both use the same role.
					m_Guid = guid;
					// Blocks the handling thread for 2000 ms before the retry request is built and
					// sent.
					System.Threading.Thread.Sleep(2000);
					// The retry request carries the account name in its JSON and the role guid in
					// its proto, the same pairing the success path later relies on.
					LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RoleEnter);
					JsonDataExtensions.JsonDataExtensions2.SetString(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6060), LobbyClient.Instance.AccountInfo.Account);
					Msg_CL_RoleEnter msg_CL_RoleEnter = new Msg_CL_RoleEnter();
					msg_CL_RoleEnter.m_Guid = m_Guid;
					request.ProtoData = msg_CL_RoleEnter;
					SendNodeMessage(request);
					LogSystem.Info(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14522), new object[]
        {
            LobbyClient.Instance.AccountInfo.Account,
            m_Guid
        });
					// Returning here means the retry path never publishes the result event at the
					// bottom, so the UI sees only the outcome of the resent request.
					return;
				}
				else if (attr == 0 && roleInfo != null)
				{
					// The world id goes both to LobbyClient and to m_IntValue2, which is later
					// combined with m_IntValue3 into the world identity sent to the GFX side.
					LobbyClient.Instance.WorldId = enterResult.m_WorldId;
					// The level is captured before the server value overwrites it, so that a
					// re-entry can pass the previous level to ReLarUSF0y and compare old against
					// new.
					int oldLevel = roleInfo.Level;
					m_IntValue2 = enterResult.m_WorldId;
					roleInfo.UserAccountId = enterResult.m_UserAccountId;
					roleInfo.NewBieGuideScene = enterResult.m_NewbieGuideScene;
					roleInfo.Money = enterResult.m_Money;
					roleInfo.Gold = enterResult.m_Gold;
					roleInfo.GoldCash = enterResult.m_GoldCash;
					roleInfo.CurStamina = enterResult.m_Stamina;
					roleInfo.Vigor = enterResult.m_Vigor;
					roleInfo.Vitality = enterResult.m_Vitality;
					roleInfo.Exp = enterResult.m_Exp;
					roleInfo.Level = enterResult.m_Level;
					roleInfo.CitySceneId = enterResult.m_CitySceneId;
					roleInfo.BuyStaminaCount = enterResult.m_BuyStaminaCount;
					roleInfo.BuyMoneyCount = enterResult.m_BuyMoneyCount;
					roleInfo.SellItemGoldIncome = enterResult.m_CurSellItemGoldIncome;
					roleInfo.Vip = enterResult.m_Vip;
					roleInfo.RestSignInCount = enterResult.m_RestSignInCountCurDay;
					roleInfo.SignInCountCurMonth = enterResult.m_SignInCountCurMonth;
					roleInfo.IsGetLoginReward = enterResult.m_IsGetWeeklyReward;
					roleInfo.DailyOnLineDuration = enterResult.m_OnlineDuration;
					// The server sends the day's accumulated online duration, and the local clock
					// at this moment becomes the start point that further online time is counted
					// from.
					roleInfo.OnlineDurationStartTime = DateTime.Now;
					roleInfo.RecentLoginState = enterResult.m_RecentLoginState;
					roleInfo.SumLoginDayCount = enterResult.m_SumLoginDayCount;
					roleInfo.UsedLoginDrawLotteryCount = enterResult.m_UsedLoginDrawLotteryCount;
					roleInfo.DiamondFashionCompoundCost = enterResult.m_DiamondFashionCompoundCost;
					// The server start time is optional; a null string leaves the previous
					// LobbyClient value in place rather than reaching ParseExact, which would
					// throw on null.
					if (enterResult.m_ServerStartTime != null)
					{
						// ParseExact with a null provider uses the current culture; a string that
						// does not match the format throws, which aborts everything after it and
						// leaves the role partly updated.
						LobbyClient.Instance.ServerStartTime = DateTime.ParseExact(enterResult.m_ServerStartTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14572), null);
					}
					roleInfo.SetActionFlag(enterResult.m_GuideFlag);
					// Per-scene elite reset counts are wiped first, so a scene missing from the
					// reply ends with no count instead of keeping an old one.
					roleInfo.ClearResetEliteCount();
					for (int i = 0; i < enterResult.m_ResetEliteCount.Count; i++)
					{
						Msg_LC_RoleEnterResult.ResetEliteCountInfo resetEliteCountInfo = enterResult.m_ResetEliteCount[i];
						roleInfo.SetResetEliteCount(resetEliteCountInfo.SceneId, resetEliteCountInfo.ResetCount);
					}
					roleInfo.WeeklyLoginRewardRecord.Clear();
					roleInfo.GrowthFundInfo.GrowthFundValue = enterResult.m_GrowthFundValue;
					// The weekly record was cleared just above, so after this loop it holds
					// exactly the server's list in the server's order.
					for (int j = 0; j < enterResult.m_WeeklyRewardRecord.Count; j++)
					{
						roleInfo.WeeklyLoginRewardRecord.Add(enterResult.m_WeeklyRewardRecord[j]);
					}
					roleInfo.OnLineDurationRewardedIndex.Clear();
					for (int k = 0; k < enterResult.m_OnlineTimeRewardedIndex.Count; k++)
					{
						roleInfo.OnLineDurationRewardedIndex.Add(enterResult.m_OnlineTimeRewardedIndex[k]);
					}
					// SceneInfo is cleared even when the reply has no scene data; an empty
					// SceneInfo later selects the newbie guide scene instead of the city scene.
					roleInfo.SceneInfo.Clear();
					if (enterResult.m_SceneData != null && enterResult.m_SceneData.Count > 0)
					{
						for (int count = enterResult.m_SceneData.Count, index = 0; index < count; index++)
						{
							roleInfo.SetSceneInfo(enterResult.m_SceneData[index].m_SceneId, enterResult.m_SceneData[index].m_Grade);
						}
					}
					roleInfo.ScenesCompletedCountData.Clear();
					if (enterResult.m_SceneCompletedCountData != null && enterResult.m_SceneCompletedCountData.Count > 0)
					{
						for (int count = enterResult.m_SceneCompletedCountData.Count, index = 0; index < count; index++)
						{
							roleInfo.AddCompletedSceneCount(enterResult.m_SceneCompletedCountData[index].m_SceneId, enterResult.m_SceneCompletedCountData[index].m_Count);
						}
					}
					roleInfo.NewbieGuides.Clear();
					if (enterResult.m_NewbieGuides != null && enterResult.m_NewbieGuides.Count > 0)
					{
						for (int count = enterResult.m_NewbieGuides.Count, index = 0; index < count; index++)
						{
							// Duplicate guide ids in the reply are dropped, so each id appears at
							// most once in the role's list.
							if (!roleInfo.NewbieGuides.Contains(enterResult.m_NewbieGuides[index]))
							{
								roleInfo.NewbieGuides.Add(enterResult.m_NewbieGuides[index]);
							}
						}
					}
					roleInfo.Items.Clear();
					// Each bag entry is rebuilt as a new ItemDataInfo, and its creation time is
					// parsed with the same format used for equipment and lottery times.
					if (enterResult.m_BagItems != null && enterResult.m_BagItems.Count > 0 && roleInfo.Items != null)
					{
						for (int count = enterResult.m_BagItems.Count, index = 0; index < count; index++)
						{
							ItemDataInfo bagItem = new ItemDataInfo(0);
							bagItem.ItemGuid = enterResult.m_BagItems[index].Guid;
							bagItem.ItemId = enterResult.m_BagItems[index].ItemId;
							bagItem.Level = enterResult.m_BagItems[index].Level;
							bagItem.Experience = enterResult.m_BagItems[index].Experience;
							bagItem.ItemNum = enterResult.m_BagItems[index].Num;
							bagItem.RandomProperty = enterResult.m_BagItems[index].AppendProperty;
							bagItem.EnhanceStarLevel = enterResult.m_BagItems[index].EnhanceStarLevel;
							bagItem.StrengthLevel = enterResult.m_BagItems[index].StrengthLevel;
							bagItem.IsCanTrade = enterResult.m_BagItems[index].IsCanTrade;
							bagItem.CreateTime = DateTime.ParseExact(enterResult.m_BagItems[index].CreateTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
							roleInfo.Items.Add(bagItem);
						}
					}

					// Equips is not cleared here. Each non-null entry is written to the slot whose
					// number is its position in the list, so null entries leave their slot
					// untouched and keep later slots aligned.
					if (enterResult.m_Equipments != null && enterResult.m_Equipments.Count > 0 && roleInfo.Equips != null)
					{
						for (int count = enterResult.m_Equipments.Count, index = 0; index < count; index++)
						{
							if (enterResult.m_Equipments[index] != null)
							{
								ItemDataInfo itemDataInfo = new ItemDataInfo(0);
								itemDataInfo.ItemGuid = enterResult.m_Equipments[index].Guid;
								itemDataInfo.ItemId = enterResult.m_Equipments[index].ItemId;
								itemDataInfo.Level = enterResult.m_Equipments[index].Level;
								itemDataInfo.ItemNum = enterResult.m_Equipments[index].Num;
								itemDataInfo.RandomProperty = enterResult.m_Equipments[index].AppendProperty;
								itemDataInfo.EnhanceStarLevel = enterResult.m_Equipments[index].EnhanceStarLevel;
								itemDataInfo.StrengthLevel = enterResult.m_Equipments[index].StrengthLevel;
								itemDataInfo.StrengthenFailCount = enterResult.m_Equipments[index].StrengthFailCount;
								itemDataInfo.IsCanTrade = enterResult.m_Equipments[index].IsCanTrade;
								itemDataInfo.CreateTime = DateTime.ParseExact(enterResult.m_Equipments[index].CreateTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
								roleInfo.SetEquip(index, itemDataInfo);

								// When the item's config is available, its wear part keys the
								// bag-side level and strengthen level, so those per-part values
								// follow whatever is equipped.
								if (itemDataInfo.ItemConfig != null)
								{
									roleInfo.SetBagEquipmentLevel(itemDataInfo.ItemConfig.m_WearParts, itemDataInfo.Level);
									roleInfo.SetBagEquipmentStrengLevel(itemDataInfo.ItemConfig.m_WearParts, itemDataInfo.StrengthLevel);
								}
							}
						}
					}
					// FashionList is not cleared here. Each owned fashion is registered first, and
					// only those flagged as worn are also set as dressed.
					if (enterResult.m_FashionInfo != null && enterResult.m_FashionInfo.Count > 0 && roleInfo.FashionList != null)
					{
						for (int count = enterResult.m_FashionInfo.Count, index = 0; index < count; index++)
						{
							if (enterResult.m_FashionInfo[index] != null)
							{
								FashionDataInfo fashionDataInfo = new FashionDataInfo();
								fashionDataInfo.ItemID = enterResult.m_FashionInfo[index].m_FsnId;
								fashionDataInfo.UseForever = enterResult.m_FashionInfo[index].m_UseForever;
								fashionDataInfo.DeadlineSeconds = enterResult.m_FashionInfo[index].m_DeadlineSeconds;
								roleInfo.AddBuyedFashion(fashionDataInfo);
								if (enterResult.m_FashionInfo[index].m_DressOn)
								{
									roleInfo.SetDressedFashion(fashionDataInfo, FashionInfo.EnumFashionIndex.E_Fashion_Invalid);
								}
							}
						}
					}
					if (enterResult.m_FashionHide != null)
					{
						// Each hide flag is applied to its own part (cloth, wing, weapon), so the
						// three parts can be shown or hidden independently.
						roleInfo.SetDressedFashionShowHide(enterResult.m_FashionHide.m_IsClothHide, FashionInfo.EnumFashionIndex.E_Fashion_Cloth);
						roleInfo.SetDressedFashionShowHide(enterResult.m_FashionHide.m_IsWingHide, FashionInfo.EnumFashionIndex.E_Fashion_Wing);
						roleInfo.SetDressedFashionShowHide(enterResult.m_FashionHide.m_IsWeaponHide, FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
					}
					roleInfo.SkillInfos.Clear();
					if (enterResult.m_SkillInfo != null && enterResult.m_SkillInfo.Count > 0 && roleInfo.SkillInfos != null)
					{
						// The hero's preset skill list is loaded at level 0 before the server
						// skills are read, because the server entries only update skills already
						// in the list.
						PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);
						if (playerConfig != null && playerConfig.m_PreSkillList != null)
						{
							foreach (int preSkillId in playerConfig.m_PreSkillList)
							{
								roleInfo.SkillInfos.Add(new SkillInfo(preSkillId, 0));
							}
						}
						for (int count = enterResult.m_SkillInfo.Count, index = 0; index < count; index++)
						{
							int iD = enterResult.m_SkillInfo[index].ID;
							SkillInfo skillInfo = new SkillInfo(iD, 0);
							skillInfo.SkillLevel = enterResult.m_SkillInfo[index].Level;
							// Only the first preset slot position is taken from the message; other
							// presets of the temporary SkillInfo stay at their defaults.
							skillInfo.Postions.Presets[0] = (SlotPosition)enterResult.m_SkillInfo[index].Postions;
							// The server entry is matched by skill id against the preset list. On
							// a match, level and positions are copied and the search stops; an id
							// not in the presets is not added.
							for (int skillIndex = 0; skillIndex < roleInfo.SkillInfos.Count; skillIndex++)
							{
								if (roleInfo.SkillInfos[skillIndex].SkillId == skillInfo.SkillId)
								{
									roleInfo.SkillInfos[skillIndex].SkillLevel = skillInfo.SkillLevel;
									roleInfo.SkillInfos[skillIndex].Postions = skillInfo.Postions;
									break;
								}
							}
						}
					}
					// 任务信息
					MissionStateInfo missionStateInfo = roleInfo.GetMissionStateInfo();
					missionStateInfo.Clear();
					if (enterResult.m_Missions != null && enterResult.m_Missions.Count > 0 && missionStateInfo != null)
					{
						for (int count = enterResult.m_Missions.Count, index = 0; index < count; index++)
						{
							// Completed and uncompleted missions go into separate maps, and the
							// progress is written by indexing with the mission id just inserted by
							// AddMission.
							if (enterResult.m_Missions[index].m_IsCompleted)
							{
								missionStateInfo.AddMission(enterResult.m_Missions[index].m_MissionId, MissionStateType.COMPLETED);
								missionStateInfo.CompletedMissions[enterResult.m_Missions[index].m_MissionId].Progress = enterResult.m_Missions[index].m_Progress;
							}
							else
							{
								missionStateInfo.AddMission(enterResult.m_Missions[index].m_MissionId, MissionStateType.UNCOMPLETED);
								missionStateInfo.UnCompletedMissions[enterResult.m_Missions[index].m_MissionId].Progress = enterResult.m_Missions[index].m_Progress;
								// Only uncompleted missions are announced to the GFX side, each as
								// an ADD operation carrying its id and current progress.
								GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13222), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13252), new object[]
								{
									enterResult.m_Missions[index].m_MissionId,
									MissionOperationType.ADD,
									enterResult.m_Missions[index].m_Progress
								});
							}
						}
					}
					if (enterResult.m_Legacys != null && enterResult.m_Legacys.Count > 0)
					{
						for (int count = enterResult.m_Legacys.Count, index = 0; index < count; index++)
						{
							if (enterResult.m_Legacys[index] != null)
							{
								// Legacy entries are placed by their position in the list; a null
								// entry leaves that slot's previous item in place.
								roleInfo.Legacys[index] = new ItemDataInfo(0);
								roleInfo.Legacys[index].ItemId = enterResult.m_Legacys[index].ItemId;
								roleInfo.Legacys[index].Level = enterResult.m_Legacys[index].Level;
								roleInfo.Legacys[index].RandomProperty = enterResult.m_Legacys[index].AppendProperty;
								roleInfo.Legacys[index].IsUnlock = enterResult.m_Legacys[index].IsUnlock;
							}
						}
					}
					for (int index = 0; index < enterResult.m_XSouls.Count; index++)
					{
						XSoulDataMsg xSoulDataMsg = enterResult.m_XSouls[index];
						if (xSoulDataMsg != null)
						{
							ItemDataInfo xSoulItem = new ItemDataInfo(0);
							xSoulItem.ItemId = xSoulDataMsg.ItemId;
							xSoulItem.Level = xSoulDataMsg.Level;
							xSoulItem.Experience = xSoulDataMsg.Experience;
							// The config is looked up explicitly so that the wear part can be cast
							// to an XSoulPart. An item with no config is skipped entirely rather
							// than stored without a part.
							ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(xSoulItem.ItemId);
							xSoulItem.ItemConfig = itemConfig;
							if (itemConfig != null)
							{
								XSoulPart xSoulPart = (XSoulPart)itemConfig.m_WearParts;
								XSoulPartInfo xSoulPartInfo = new XSoulPartInfo(xSoulPart, xSoulItem);
								xSoulPartInfo.ShowModelLevel = xSoulDataMsg.ModelLevel;
								roleInfo.GetXSoulInfo().SetXSoulPartData(xSoulPart, xSoulPartInfo);
							}
						}
					}
					// The Gow stats are copied only when both sides exist; otherwise the role
					// keeps its previous Gow values.
					if (enterResult.m_Gow != null && roleInfo.Gow != null)
					{
						roleInfo.Gow.GowElo = enterResult.m_Gow.GowElo;
						roleInfo.Gow.GowMatches = enterResult.m_Gow.GowMatches;
						roleInfo.Gow.GowWinMatches = enterResult.m_Gow.GowWinMatches;
						roleInfo.Gow.LeftMatchCount = enterResult.m_Gow.LeftMatchCount;
						roleInfo.Gow.RankId = enterResult.m_Gow.RankId;
						roleInfo.Gow.Point = enterResult.m_Gow.Point;
						roleInfo.Gow.CriticalTotalMatches = enterResult.m_Gow.CriticalTotalMatches;
						roleInfo.Gow.AmassWinMatches = enterResult.m_Gow.CriticalAmassWinMatches;
						roleInfo.Gow.AmassLossMatches = enterResult.m_Gow.CriticalAmassLossMatches;
						roleInfo.Gow.IsAcquirePrize = enterResult.m_Gow.IsAcquirePrize;
					}
					// Arena and talent-dungeon state are re-initialised from the role guid rather
					// than filled from this reply.
					roleInfo.ArenaStateInfo.Init(roleInfo.Guid);
					roleInfo.TalentDungeon.Init(roleInfo.Guid);
					if (enterResult.m_Friends != null && roleInfo.Friends != null)
					{
						roleInfo.Friends.Clear();
						for (int count = enterResult.m_Friends.Count, index = 0; index < count; index++)
						{
							FriendInfoForMsg friendInfoForMsg = enterResult.m_Friends[index];
							if (friendInfoForMsg != null)
							{
								FriendInfo friendInfo = new FriendInfo();
								friendInfo.Guid = friendInfoForMsg.Guid;
								friendInfo.Nickname = friendInfoForMsg.Nickname;
								friendInfo.Level = friendInfoForMsg.Level;
								friendInfo.FightingScore = friendInfoForMsg.FightingScore;
								friendInfo.IsBlack = friendInfoForMsg.IsBlack;
								friendInfo.VipMedalId = friendInfoForMsg.VipMedalId;
								// When the reply lists the same friend guid twice, the first entry
								// is kept and later ones are ignored.
								if (!roleInfo.Friends.ContainsKey(friendInfo.Guid))
								{
									roleInfo.Friends.Add(friendInfo.Guid, friendInfo);
								}
							}
						}
					}
					if (enterResult.m_Partners != null && roleInfo.PartnerStateInfo != null)
					{
						// Partners are reset and re-added, and then the active list is cleared and
						// rebuilt in the order the server lists it, since each active partner is
						// appended at the back.
						roleInfo.PartnerStateInfo.Reset();
						int partnerCount = enterResult.m_Partners.Count;
						for (int index = 0; index < partnerCount; index++)
						{
							PartnerDataMsg partnerDataMsg = enterResult.m_Partners[index];
							roleInfo.PartnerStateInfo.AddPartner(partnerDataMsg.Id, partnerDataMsg.SkillStage, partnerDataMsg.AdditionLevel, partnerDataMsg.EquipState);
						}
						roleInfo.PartnerStateInfo.ClearActiveParnters();
						partnerCount = enterResult.m_ActivePartners.Count;
						for (int index = 0; index < partnerCount; index++)
						{
							roleInfo.PartnerStateInfo.AddActivePartnerBack(enterResult.m_ActivePartners[index]);
						}
					}
					if (enterResult.m_PartnerCombatInfo != null && roleInfo.PartnerCombat != null)
					{
						// Partner combat is reset before its counters are set and its partner list
						// is filled, so no entries from an earlier session remain.
						roleInfo.PartnerCombat.Reset();
						roleInfo.PartnerCombat.RemainCount = enterResult.m_PartnerCombatInfo.m_RemainCount;
						roleInfo.PartnerCombat.FinishedCount = enterResult.m_PartnerCombatInfo.m_FinishedCount;
						roleInfo.PartnerCombat.BuyCount = enterResult.m_PartnerCombatInfo.m_BuyCount;
						for (int count = enterResult.m_PartnerCombatInfo.m_Partners.Count, index = 0; index < count; index++)
						{
							roleInfo.PartnerCombat.Partners.Add(enterResult.m_PartnerCombatInfo.m_Partners[index]);
						}
					}
					if (enterResult.m_Exchanges != null && roleInfo.ExchangeGoodsDic != null)
					{
						roleInfo.ExchangeGoodsDic.Clear();
						for (int count = enterResult.m_Exchanges.Count, index = 0; index < count; index++)
						{
							Msg_LC_RoleEnterResult.ExchangeGoodsMsg exchangeGoodsMsg = enterResult.m_Exchanges[index];
							// Exchange counts are keyed by goods id, and the first entry for an id
							// wins; the refresh counts below follow the same rule per currency id.
							if (exchangeGoodsMsg != null && !roleInfo.ExchangeGoodsDic.ContainsKey(exchangeGoodsMsg.m_Id))
							{
								roleInfo.ExchangeGoodsDic.Add(exchangeGoodsMsg.m_Id, exchangeGoodsMsg.m_Num);
							}
						}
					}
					if (enterResult.m_RefreshExchangeNum != null && roleInfo.RefreshDic != null)
					{
						roleInfo.RefreshDic.Clear();
						for (int count = enterResult.m_RefreshExchangeNum.Count, index = 0; index < count; index++)
						{
							Msg_LC_RoleEnterResult.ExchangeRefreshMsg exchangeRefreshMsg = enterResult.m_RefreshExchangeNum[index];
							if (exchangeRefreshMsg != null && !roleInfo.RefreshDic.ContainsKey(exchangeRefreshMsg.m_CurrencyId))
							{
								roleInfo.RefreshDic.Add(exchangeRefreshMsg.m_CurrencyId, exchangeRefreshMsg.m_Num);
							}
						}
					}
					if (enterResult.m_MorrowRewardInfo != null)
					{
						roleInfo.MorrowRewardInfo.ActiveRewardId = enterResult.m_MorrowRewardInfo.m_ActiveId;
						roleInfo.MorrowRewardInfo.IsActive = enterResult.m_MorrowRewardInfo.m_IsActive;
						roleInfo.MorrowRewardInfo.LeftSecond = enterResult.m_MorrowRewardInfo.m_LeftSeconds;
						roleInfo.MorrowRewardInfo.CanGetReward = enterResult.m_MorrowRewardInfo.m_CanGetReward;
						// The remaining seconds are anchored to the local time of receipt, so a
						// countdown can be worked out from TimerStartTime plus LeftSecond.
						roleInfo.MorrowRewardInfo.TimerStartTime = DateTime.Now;
					}
					// Secret-area data is applied only when both the segment list and the
					// fight-count list hold exactly three entries; otherwise all five per-slot
					// arrays keep their old values.
					if (enterResult.m_SecretAreaSegments != null && enterResult.m_SecretAreaSegments.Count == 3 && enterResult.m_SecretAreaFightNum != null && enterResult.m_SecretAreaFightNum.Count == 3)
					{
						for (int index = 0; index < 3; index++)
						{
							roleInfo.SecretAreaTrialInfo.SecretAreafightSegments[index] = enterResult.m_SecretAreaSegments[index];
							roleInfo.SecretAreaTrialInfo.SecretAreafightNum[index] = enterResult.m_SecretAreaFightNum[index];
							roleInfo.SecretAreaTrialInfo.SecretAreaHp[index] = enterResult.m_SecretAreaHp[index];
							roleInfo.SecretAreaTrialInfo.SecretAreaMp[index] = enterResult.m_SecretAreaMp[index];
							roleInfo.SecretAreaTrialInfo.PartnerHp[index] = enterResult.m_SecretAreaPartnerHp[index];
						}
					}
					// The fought difficulty is set whether or not the three-entry block above was
					// applied.
					roleInfo.SecretAreaTrialInfo.SecretAreaFought = (Difficulty)enterResult.m_SecretAreaFought;
					// The loop copies exactly three entries of the extra diamond box data into the
					// role.
					for (int index = 0; index < 3; index++)
					{
						roleInfo.DiamondExtraBuyBox[index] = enterResult.m_ExtraDiamondBox[index];
					}
					// Talents are reset and re-equipped into the slot given by each message. Every
					// talent counts as one item, and its config is looked up by item id.
					roleInfo.TalentManager.Reset();
					foreach (TalentDataMsg talentData in enterResult.m_EquipTalents)
					{
						ItemDataInfo talentItem = new ItemDataInfo(0);
						talentItem.ItemGuid = talentData.ItemGuid;
						talentItem.ItemNum = 1;
						talentItem.ItemId = talentData.ItemId;
						talentItem.Level = talentData.Level;
						talentItem.Experience = talentData.Experience;
						talentItem.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(talentItem.ItemId);
						roleInfo.TalentManager.EquipTalent((EquipSlot)talentData.Slot, talentItem);
					}
					roleInfo.MpveAward.Clear();
					foreach (Msg_LC_SyncMpveInfo mpveInfo in enterResult.m_MpveInfo)
					{
						MpveAwardInfo mpveAwardInfo = new MpveAwardInfo();
						mpveAwardInfo.SceneType = mpveInfo.m_Type;
						mpveAwardInfo.DareCount = mpveInfo.m_DareCount;
						mpveAwardInfo.AwardCount = mpveInfo.m_AwardCount;
						// The award indices, difficulties and got-flags are copied as parallel
						// lists in message order, so position n in each list refers to the same
						// award.
						foreach (int awardIndex in mpveInfo.m_AwardIndex)
						{
							mpveAwardInfo.AwardIndex.Add(awardIndex);
						}
						foreach (int difficulty in mpveInfo.m_Difficulty)
						{
							mpveAwardInfo.SceneDifficulty.Add((SceneDifficulty)difficulty);
						}
						foreach (bool isGet in mpveInfo.m_IsGet)
						{
							mpveAwardInfo.IsGet.Add(isGet);
						}
						roleInfo.MpveAward.Add(mpveAwardInfo.SceneType, mpveAwardInfo);
					}
					roleInfo.CorpsId = enterResult.m_CorpsId;
					roleInfo.IsAcquireCorpsSignInPrize = enterResult.m_CorpsSignInState;
					// The corps is converted only when the role has a non-zero corps id and the
					// reply includes the corps data; otherwise Corps keeps its previous value.
					if (roleInfo.CorpsId > 0UL && enterResult.m_CorpsInfo != null)
					{
						roleInfo.Corps = DataConvertCorpsInfo(enterResult.m_CorpsInfo);
					}
					roleInfo.LootStateInfo.Init(roleInfo.Guid);
					if (enterResult.m_NewbieFlag != null && enterResult.m_NewbieFlag.Count > 0)
					{
						for (int index = 0; index < enterResult.m_NewbieFlag.Count; index++)
						{
							// Flags beyond the role's array length are ignored. The action-flag
							// loop below runs only when the newbie flag list is non-empty, and
							// follows the same bound.
							if (index < roleInfo.NewbieFlag.Length)
							{
								roleInfo.NewbieFlag[index] = enterResult.m_NewbieFlag[index];
							}
						}
						for (int index = 0; index < enterResult.m_NewbieActionFlag.Count; index++)
						{
							if (index < roleInfo.NewbieActionFlag.Length)
							{
								roleInfo.NewbieActionFlag[index] = enterResult.m_NewbieActionFlag[index];
							}
						}
					}
					roleInfo.PaymentRebate.Clear();
					if (enterResult.m_PaymentRebates != null && enterResult.m_PaymentRebates.Count > 0)
					{
						for (int index = 0; index < enterResult.m_PaymentRebates.Count; index++)
						{
							PaymentRebateDataMsg paymentRebateDataMsg = enterResult.m_PaymentRebates[index];
							PaymentRebateConfig paymentRebateConfig = new PaymentRebateConfig();
							paymentRebateConfig.Id = paymentRebateDataMsg.Id;
							paymentRebateConfig.Describe = paymentRebateDataMsg.Describe;
							// The three rebate times share one format, which is also used for the
							// server time and the promotion shop times below.
							paymentRebateConfig.AnnounceTime = DateTime.ParseExact(paymentRebateDataMsg.AnnounceTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
							paymentRebateConfig.StartTime = DateTime.ParseExact(paymentRebateDataMsg.StartTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
							paymentRebateConfig.EndTime = DateTime.ParseExact(paymentRebateDataMsg.EndTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
							paymentRebateConfig.TotalDiamond = paymentRebateDataMsg.TotalDiamond;
							paymentRebateConfig.Diamond = paymentRebateDataMsg.Diamond;
							paymentRebateConfig.Exp = paymentRebateDataMsg.Exp;
							paymentRebateConfig.Gold = paymentRebateDataMsg.Gold;
							paymentRebateConfig.Group = paymentRebateDataMsg.Group;
							int awardCount = paymentRebateDataMsg.AwardItems.Count;
							paymentRebateConfig.ItemCount = awardCount;
							paymentRebateConfig.ItemIdList = new List<int>();
							paymentRebateConfig.ItemNumList = new List<int>();
							for (int awardIndex = 0; awardIndex < awardCount; awardIndex++)
							{
								paymentRebateConfig.ItemIdList.Add(paymentRebateDataMsg.AwardItems[awardIndex].m_Id);
								paymentRebateConfig.ItemNumList.Add(paymentRebateDataMsg.AwardItems[awardIndex].m_Num);
							}
							// Each rebate is stored together with the diamonds already counted
							// toward it, so progress can be compared against TotalDiamond.
							roleInfo.PaymentRebate.Add(paymentRebateConfig, paymentRebateDataMsg.DiamondAlready);
						}
					}
					// Purchased goods counts, rewarded VIP levels and the purchase totals are
					// replaced as a set, so no earlier values remain beside the new ones.
					roleInfo.PaymentRebate.ConsumeGoodCount.Clear();
					if (enterResult.m_GoodsInfo != null && enterResult.m_GoodsInfo.Count > 0)
					{
						for (int count = enterResult.m_GoodsInfo.Count, index = 0; index < count; index++)
						{
							Msg_LC_RoleEnterResult.GoodsPurchasedMsg goodsPurchasedMsg = enterResult.m_GoodsInfo[index];
							roleInfo.PaymentRebate.AddConsumeGoodCount(goodsPurchasedMsg.m_GoodsId, goodsPurchasedMsg.m_GoodsCount);
						}
					}
					roleInfo.PaymentRebate.RewardedVipLevel.Clear();
					if (enterResult.m_RewardedVipLevel != null && enterResult.m_RewardedVipLevel.Count > 0)
					{
						for (int count = enterResult.m_RewardedVipLevel.Count, index = 0; index < count; index++)
						{
							roleInfo.PaymentRebate.RewardedVipLevel.Add(enterResult.m_RewardedVipLevel[index]);
						}
					}
					roleInfo.PaymentRebate.PurchasedDiamonds = enterResult.m_PurchasedDiamonds;
					roleInfo.PaymentRebate.PurchasedDiamondsWithOutVipCard = enterResult.m_PurchasedDiamondsWithOutVipCard;
					roleInfo.PaymentRebate.IsRewardedFirstBuy = enterResult.m_IsRewardedFirstBuy;
					roleInfo.EveryDayFirstPayActivity.SetConfigData(enterResult.m_EveryDayFirstPayConfigData);
					roleInfo.EveryDayFirstPayActivity.SetServerData(enterResult.m_TodayFirstPaymentInfo);
					// Lottery data is cleared first, so the found branch can only be hit when the
					// reply repeats an id; the later entry then overwrites the earlier one's
					// fields.
					roleInfo.Lottery.Clear();
					foreach (Msg_LC_RoleEnterResult.LotteryInfo lotteryInfo in enterResult.m_Lottery)
					{
						LotteryData lotteryData = null;
						if (roleInfo.Lottery.TryGetValue(lotteryInfo.m_Id, out lotteryData))
						{
							lotteryData.LastDrawTime = DateTime.ParseExact(lotteryInfo.m_LastDrawTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
							lotteryData.IsShowHint = lotteryInfo.m_IsShowHint;
							lotteryData.CurFreeCount = lotteryInfo.m_CurFreeCount;
							lotteryData.SurplusTime = lotteryInfo.m_SurplusTime;
						}
						else
						{
							lotteryData = new LotteryData();
							lotteryData.LastDrawTime = DateTime.ParseExact(lotteryInfo.m_LastDrawTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
							lotteryData.IsShowHint = lotteryInfo.m_IsShowHint;
							lotteryData.CurFreeCount = lotteryInfo.m_CurFreeCount;
							lotteryData.SurplusTime = lotteryInfo.m_SurplusTime;
							roleInfo.Lottery.Add(lotteryInfo.m_Id, lotteryData);
						}
					}
					// Dare counts work the same way as the lottery: after the clear, a repeated
					// chapter id makes the last entry win.
					roleInfo.CorpsDareCount.Clear();
					foreach (Msg_LC_RoleEnterResult.DareData dareData in enterResult.m_CorpsDareData)
					{
						int dareCount = 0;
						if (roleInfo.CorpsDareCount.TryGetValue(dareData.CharpterId, out dareCount))
						{
							dareCount = dareData.CurDareCount;
							roleInfo.CorpsDareCount[dareData.CharpterId] = dareCount;
						}
						else
						{
							dareCount = dareData.CurDareCount;
							roleInfo.CorpsDareCount.Add(dareData.CharpterId, dareCount);
						}
					}
					roleInfo.ChapterAwards.Reset();
					for (int index = 0; index < enterResult.m_ChapterAwardData.Count; index++)
					{
						roleInfo.ChapterAwards.SetChapterAwardSign(enterResult.m_ChapterAwardData[index].ChapterId, enterResult.m_ChapterAwardData[index].AwardValue);
					}
					// The promotion shop is reset, emptied and re-initialised for the hero before
					// any server fields are applied, so AddItem below works on a clean shop.
					roleInfo.PromotionShop.Reset();
					roleInfo.PromotionShop.ClearItem();
					roleInfo.PromotionShop.Init(roleInfo.HeroId);
					DateTime dateTime = DateTime.ParseExact(enterResult.m_ServerTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
					roleInfo.PromotionShop.ServerTime = dateTime;
					roleInfo.PromotionShop.ShopVersion = enterResult.PromotionShop.ShopVersion;
					roleInfo.PromotionShop.SelfShopVersion = enterResult.PromotionShop.SelfShopVersion;
					roleInfo.PromotionShop.ShopName = enterResult.PromotionShop.ShopName;
					roleInfo.PromotionShop.ShopAd = enterResult.PromotionShop.Ad;
					roleInfo.PromotionShop.OpenTime = DateTime.ParseExact(enterResult.PromotionShop.OpenTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
					roleInfo.PromotionShop.CloseTime = DateTime.ParseExact(enterResult.PromotionShop.CloseTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
					// The same parsed server time is handed to TimeUtility, so lobby-side time
					// checks use the server's clock instead of the device's.
					TimeUtility.SetLobbyTime(dateTime);
					int shopItemIndex = 0;
					while (shopItemIndex < enterResult.PromotionShop.Items.Count)
					{
						PromotionShopItemInfo promotionShopItemInfo = new PromotionShopItemInfo();
						PromotionItemMsg promotionItemMsg = enterResult.PromotionShop.Items[shopItemIndex];
						promotionShopItemInfo.Id = promotionItemMsg.Id;
						promotionShopItemInfo.ItemIds.AddRange(promotionItemMsg.ItemIds);
						promotionShopItemInfo.ItemName = promotionItemMsg.ItemName;
						promotionShopItemInfo.Icon = promotionItemMsg.Icon;
						promotionShopItemInfo.DayLimit = promotionItemMsg.DayLimit;
						promotionShopItemInfo.TotalLimit = promotionItemMsg.TotalLimit;
						promotionShopItemInfo.Price = promotionItemMsg.Price;
						promotionShopItemInfo.Discount = promotionItemMsg.DisCount;
						promotionShopItemInfo.ItemsNum.AddRange(promotionItemMsg.ItemsNum);
						promotionShopItemInfo.LevelLimit = promotionItemMsg.LevelLimit;
						promotionShopItemInfo.VipLimit = promotionItemMsg.VipLimit;
						promotionShopItemInfo.ItemOpenTime = DateTime.ParseExact(promotionItemMsg.OpenTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
						promotionShopItemInfo.ItemCloseTime = DateTime.ParseExact(promotionItemMsg.CloseTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
						// Items are added with the hero id, which AddItem receives along with each
						// item.
						roleInfo.PromotionShop.AddItem(promotionShopItemInfo, roleInfo.HeroId);
						shopItemIndex++;
					}
					for (int index = 0; index < enterResult.PromotionShop.TotalBuyedItems.Count; index++)
					{
						BuyedItemMsg buyedItemMsg = enterResult.PromotionShop.TotalBuyedItems[index];
						// Bought counts are written through the indexer, so a repeated item id
						// overwrites instead of throwing, and the last value wins.
						roleInfo.PromotionShop.TotalBuyedItems[buyedItemMsg.Id] = buyedItemMsg.Num;
					}
					for (int index = 0; index < enterResult.PromotionShop.DailyBuyedItems.Count; index++)
					{
						BuyedItemMsg buyedItemMsg2 = enterResult.PromotionShop.DailyBuyedItems[index];
						roleInfo.PromotionShop.DailyBuyedItems[buyedItemMsg2.Id] = buyedItemMsg2.Num;
					}
					roleInfo.AFKRewardInfo.CanRewardExp = enterResult.m_AFKCanRewardExp;
					roleInfo.AFKRewardInfo.ChestLevel = enterResult.m_AFKChestLevel;
					roleInfo.AFKRewardInfo.ChestPrice = enterResult.m_AFKChestPrice;
					roleInfo.AFKRewardInfo.ClearChest();
					for (int index = 0; index < enterResult.m_AFKChests.Count; index++)
					{
						AFKMpveChest aFKMpveChest = enterResult.m_AFKChests[index];
						// The role level passed here is the new level from the reply, set earlier
						// in this handler.
						roleInfo.AFKRewardInfo.AddMpveChest(aFKMpveChest.m_Type, aFKMpveChest.m_Chest, roleInfo.Level);
					}
					roleInfo.TitleStateInfo.SetAllTitleData(enterResult.Titles);
					roleInfo.VipMedalId = enterResult.m_VipMedalId;
					roleInfo.IsShowMedalHint = enterResult.m_IsShowMedalHint;
					roleInfo.AnalysisGemMsg(enterResult.Gems.Gems);
					roleInfo.AnalysisMagicMsg(enterResult.Magics.Magics);
					roleInfo.AnalysisRefineMsg(enterResult.Refine);
					// The role becomes current only after every section has been filled, and
					// m_Guid is set again to the guid this reply was for.
					LobbyClient.Instance.CurrentRole = roleInfo;
					m_Guid = guid;
					if (LobbyClient.Instance.CurrentRole != null)
					{
						// Level lock 13, when present, sets the expedition unlock level; when it
						// is missing, the previous UnlockLevel stays and is still compared below.
						LevelLock levelLock = LevelLockProvider.Instance.GetLevelLock(13);
						if (levelLock != null)
						{
							ExpeditionPlayerInfo.UnlockLevel = levelLock.m_Level;
						}
						if (roleInfo.Level >= ExpeditionPlayerInfo.UnlockLevel)
						{
							this.RequestExpeditionInfo();
						}
					}
					// m_Flag2 is set only at the end of the first-entry path below, so a later
					// successful reply finds it true and takes the refresh branch instead of
					// changing scene again.
					m_Flag3 = false;
					if (m_Flag2)
					{
						// On re-entry the role and its pre-update level go to ReLarUSF0y, the
						// pending match scene is cleared to -1, two GFX events are published, and
						// the final result event is skipped.
						this.ReLarUSF0y(LobbyClient.Instance.CurrentRole, oldLevel);
						WorldSystem.Instance.WaitMatchSceneId = -1;
						GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14592), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[0]);
						GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5504), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
						{
							false,
							-1f
						});
						return;
					}
					GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14620), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
					{
						COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14668)
					});
					// The world identity packs two values into one int. For example, world 12 with
					// m_IntValue3 of 3 gives 12 * 1000 + 3 = 12003, which assumes m_IntValue3
					// stays below 1000.
					int worldIdentity = m_IntValue2 * 1000 + m_IntValue3;
					GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14706), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14744), new object[]
					{
						m_Text7,
						worldIdentity,
						roleInfo.Nickname,
						m_Guid,
						roleInfo.Level,
						roleInfo.UserAccountId
					});
					int sceneId = 0;
					// A role with no scene records in the reply is sent to its newbie guide scene;
					// any other role goes to its city scene.
					if (roleInfo.SceneInfo.Count == 0)
					{
						sceneId = LobbyClient.Instance.CurrentRole.NewBieGuideScene;
					}
					else
					{
						sceneId = LobbyClient.Instance.CurrentRole.CitySceneId;
					}
					// The camp id is set before the scene change, so the new scene is entered with
					// it already in place.
					WorldSystem.Instance.CampId = 3;
					WorldSystem.Instance.ChangeScene(sceneId);
					// The flag is set only after the scene change has been requested, which marks
					// this system as having completed a first entry.
					m_Flag2 = true;
					// The bag-full check runs last, after the items from the reply are in place
					// and the scene change has been issued.
					roleInfo.CheckBagFullAlert();
				}
				// Reached for any result other than 1, for code 0 when the role was not found, and
				// after a first entry; the raw result code is passed on unchanged.
				GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14754), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new object[]
        {
            attr
        });
			}
		}
	}
}

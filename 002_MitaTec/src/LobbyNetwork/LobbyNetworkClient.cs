/*
 * Handles the partner requests and replies of the lobby network singleton. Each reply handler
 * casts the message's ProtoData to its own reply type and silently drops anything else. On a zero
 * result code it applies the server's change to the current role's partner state and inventory,
 * then refreshes the local user's attributes. Most handlers end by publishing a UI event that
 * carries the result code. Each request sender first checks partner ownership on the client, then
 * sends a message holding this system's m_Guid in the Json body and a typed request as ProtoData.
 */
using System;
using LitJson;
using SyleDor;
using MitaTec;
using MitaTec.Network;
using LobbyMessaging;
namespace LobbyNetwork
{
	internal sealed partial class LobbyNetworkSystem
	{
		/// <summary>
		/// On success, replaces the role's active partner list with the server's list in the
		/// server's order, then copies it into the local user info. The UI event is published for
		/// failures too, as long as the payload has this type.
		/// </summary>
		private void OnSelectPartnerResult(LobbyJsonMessage message)
		{
			Msg_LC_SelectPartnerResult msg_LC_SelectPartnerResult = message.ProtoData as Msg_LC_SelectPartnerResult;
			if (msg_LC_SelectPartnerResult == null)
			{
				return;
			}
			if (msg_LC_SelectPartnerResult.m_ResultCode == 0)
			{
				RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null)
				{
					// Clearing first makes the active list an exact copy of the reply; without it
					// the server's partners would be appended to the old ones.
					currentRole.PartnerStateInfo.ClearActiveParnters();
					for (int i = 0; i < msg_LC_SelectPartnerResult.m_Partners.Count; i++)
					{
						currentRole.PartnerStateInfo.AddActivePartnerBack(msg_LC_SelectPartnerResult.m_Partners[i]);
					}
					UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
					if (userInfo != null)
					{
						// SetPartnerInfo must come before Calc so the recalculated attributes
						// include the new active partners.
						userInfo.SetPartnerInfo(currentRole.PartnerStateInfo.GetActivePartners());
						UserAttrCalculator.Calc(userInfo);
					}
				}
			}
			GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(26796), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				msg_LC_SelectPartnerResult.m_ResultCode
			});
		}

		/// <summary>
		/// Mirrors the select handler: on success, the active list is rebuilt from the partners the
		/// server still reports as active.
		/// </summary>
		private void OnCancelSelectPartnerResult(LobbyJsonMessage message)
		{
			Msg_LC_CancelSelectPartnerResult msg_LC_CancelSelectPartnerResult = message.ProtoData as Msg_LC_CancelSelectPartnerResult;
			if (msg_LC_CancelSelectPartnerResult == null)
			{
				return;
			}
			if (msg_LC_CancelSelectPartnerResult.m_ResultCode == 0)
			{
				RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null)
				{
					currentRole.PartnerStateInfo.ClearActiveParnters();
					currentRole.PartnerStateInfo.GetActivePartners();
					for (int i = 0; i < msg_LC_CancelSelectPartnerResult.m_Partners.Count; i++)
					{
						currentRole.PartnerStateInfo.AddActivePartnerBack(msg_LC_CancelSelectPartnerResult.m_Partners[i]);
					}
					UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
					if (userInfo != null)
					{
						userInfo.SetPartnerInfo(currentRole.PartnerStateInfo.GetActivePartners());
						UserAttrCalculator.Calc(userInfo);
					}
				}
			}
			GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(26848), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				msg_LC_CancelSelectPartnerResult.m_ResultCode
			});
		}

		/// <summary>
		/// On success, passes the equipped item's guid and 1 to DepartItemData and applies the
		/// server's equip state to the partner, if the role has that partner.
		/// </summary>
		private void OnPartnerEquipResult(LobbyJsonMessage message)
		{
			Msg_LC_PartnerEquipResult msg_LC_PartnerEquipResult = message.ProtoData as Msg_LC_PartnerEquipResult;
			if (msg_LC_PartnerEquipResult == null)
			{
				return;
			}
			if (msg_LC_PartnerEquipResult.m_ResultCode == 0)
			{
				RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null)
				{
					currentRole.DepartItemData(msg_LC_PartnerEquipResult.m_ItemGuid, 1);
					PartnerInfo partnerInfoById = currentRole.PartnerStateInfo.GetPartnerInfoById(msg_LC_PartnerEquipResult.m_PartnerId);
					if (partnerInfoById != null)
					{
						partnerInfoById.UpdateEquipState(msg_LC_PartnerEquipResult.m_PartnerEquipState);
					}
				}
			}
			// Unlike the select handlers, the attribute recalculation here runs for any result
			// code, not just success.
			UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
			if (userInfo != null)
			{
				UserAttrCalculator.Calc(userInfo);
			}
			GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(26914), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				msg_LC_PartnerEquipResult.m_ResultCode
			});
		}

		/// <summary>
		/// Sends the request only when the role already owns the partner; otherwise nothing is sent
		/// and nothing is logged. Any exception while building or sending is logged with its
		/// message and stack trace and is not rethrown.
		/// </summary>
		private void UpgradePartnerLevel(int partnerId)
		{
			try
			{
				RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null && currentRole.PartnerStateInfo.IsHavePartner(partnerId))
				{
					LobbyJsonMessage lobbyJsonMessage = new LobbyJsonMessage(JsonMessageID.UpgradePartnerLevel);
					JsonDataExtensions.JsonDataExtensions2.SetULong(lobbyJsonMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
					Msg_CL_UpgradePartnerLevel msg_CL_UpgradePartnerLevel = new Msg_CL_UpgradePartnerLevel();
					msg_CL_UpgradePartnerLevel.m_PartnerId = partnerId;
					lobbyJsonMessage.ProtoData = msg_CL_UpgradePartnerLevel;
					this.SendNodeMessage(lobbyJsonMessage);
				}
			}
			catch (Exception ex)
			{
				LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					ex.Message,
					ex.StackTrace
				});
			}
		}

		/// <summary>
		/// Returns without publishing the UI event when the partner or the local user can't be
		/// found.
		/// </summary>
		private void OnUpgradePartnerLevelResult(LobbyJsonMessage message)
		{
			Msg_LC_UpgradePartnerLevelResult msg_LC_UpgradePartnerLevelResult = message.ProtoData as Msg_LC_UpgradePartnerLevelResult;
			if (msg_LC_UpgradePartnerLevelResult == null)
			{
				return;
			}
			RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
			UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
			PartnerInfo partnerInfoById = currentRole != null ? currentRole.PartnerStateInfo.GetPartnerInfoById(msg_LC_UpgradePartnerLevelResult.m_PartnerId) : null;
			if (partnerInfoById == null || userInfo == null)
			{
				return;
			}
			// Result codes 0, 1 and 2 all count as a paid upgrade here, so each of them deducts
			// the level-up items.
			if (msg_LC_UpgradePartnerLevelResult.m_ResultCode == 0 || 1 == msg_LC_UpgradePartnerLevelResult.m_ResultCode || 2 == msg_LC_UpgradePartnerLevelResult.m_ResultCode)
			{
				PartnerConfig partnerConfig = PartnerConfigProvider.Instance.GetPartnerConfig(msg_LC_UpgradePartnerLevelResult.m_PartnerId);
				// The cost is looked up by the partner's CurAdditionLevel before SetPartnerLevel
				// runs further down, so the charge uses the config entry for the value held before
				// this reply is applied.
				PartnerLevelUpConfig partnerLevelUpConfig = PartnerLevelUpConfigProvider.Instance.GetPartnerLevelUpConfig(partnerInfoById.CurAdditionLevel);
				if (partnerConfig != null && partnerLevelUpConfig != null)
				{
					currentRole.ReduceItemData(partnerConfig.LevelUpItemId, 0, partnerLevelUpConfig.ItemCost);
				}
			}
			// currentRole is non-null whenever this point is reached, because the partner was
			// found through it. So the level and equip state are overwritten with the server's
			// values for every result code, failures included.
			if (currentRole != null)
			{
				currentRole.PartnerStateInfo.SetPartnerLevel(msg_LC_UpgradePartnerLevelResult.m_PartnerId, msg_LC_UpgradePartnerLevelResult.m_CurLevel);
				UserAttrCalculator.Calc(userInfo);
				partnerInfoById.UpdateEquipState(msg_LC_UpgradePartnerLevelResult.m_PartnerEquipState);
			}
			GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(26964), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				msg_LC_UpgradePartnerLevelResult.m_ResultCode
			});
		}

		/// <summary>
		/// Same send pattern as the level request: nothing is sent unless the role owns the
		/// partner, and exceptions are logged, not rethrown.
		/// </summary>
		private void UpgradePartnerStage(int partnerId)
		{
			try
			{
				RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null && currentRole.PartnerStateInfo.IsHavePartner(partnerId))
				{
					LobbyJsonMessage lobbyJsonMessage = new LobbyJsonMessage(JsonMessageID.UpgradePartnerStage);
					JsonDataExtensions.JsonDataExtensions2.SetULong(lobbyJsonMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
					Msg_CL_UpgradePartnerStage msg_CL_UpgradePartnerStage = new Msg_CL_UpgradePartnerStage();
					msg_CL_UpgradePartnerStage.m_PartnerId = partnerId;
					lobbyJsonMessage.ProtoData = msg_CL_UpgradePartnerStage;
					this.SendNodeMessage(lobbyJsonMessage);
				}
			}
			catch (Exception ex)
			{
				LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					ex.Message,
					ex.StackTrace
				});
			}
		}

		/// <summary>
		/// On success, charges items and gold, flags the local user's partner data as changed and
		/// stores the server's stage. Non-zero codes skip all of that but still publish the UI
		/// event.
		/// </summary>
		private void OnUpgradePartnerStageResult(LobbyJsonMessage message)
		{
			Msg_LC_UpgradeParnerStageResult msg_LC_UpgradeParnerStageResult = message.ProtoData as Msg_LC_UpgradeParnerStageResult;
			if (msg_LC_UpgradeParnerStageResult == null)
			{
				return;
			}
			if (msg_LC_UpgradeParnerStageResult.m_ResultCode == 0)
			{
				RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
				PartnerInfo partnerInfoById = currentRole != null ? currentRole.PartnerStateInfo.GetPartnerInfoById(msg_LC_UpgradeParnerStageResult.m_PartnerId) : null;
				if (partnerInfoById == null)
				{
					// This early return also skips the UI event, so a success reply for an unknown
					// partner produces no notification.
					return;
				}
				PartnerConfig partnerConfig = PartnerConfigProvider.Instance.GetPartnerConfig(msg_LC_UpgradeParnerStageResult.m_PartnerId);
				// The cost comes from the config for the partner's CurSkillStage, read before
				// SetPartnerStage runs below. For example, if the config for the current stage
				// lists an ItemCost of 5 and a GoldCost of 100, 5 stage-up items and 100 Money are
				// deducted.
				PartnerStageUpConfig partnerStageUpConfig = PartnerStageUpConfigProvider.Instance.GetPartnerStageUpConfig(partnerInfoById.CurSkillStage);
				if (partnerConfig != null && partnerStageUpConfig != null)
				{
					currentRole.ReduceItemData(partnerConfig.StageUpItemId, 0, partnerStageUpConfig.ItemCost);
					currentRole.Money -= partnerStageUpConfig.GoldCost;
				}
				UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
				if (userInfo != null)
				{
					// Sets the flag instead of calling UserAttrCalculator.Calc directly, which the
					// other handlers do.
					userInfo.ParterChanged = true;
				}
				if (currentRole != null)
				{
					currentRole.PartnerStateInfo.SetPartnerStage(msg_LC_UpgradeParnerStageResult.m_PartnerId, msg_LC_UpgradeParnerStageResult.m_CurStage);
				}
			}
			GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(27030), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				msg_LC_UpgradeParnerStageResult.m_ResultCode
			});
		}

		/// <summary>
		/// Has no result code: the partner is added with the arguments 1 and 1. The UI event
		/// carries the partner id instead of a result code and is published only when a current
		/// role exists.
		/// </summary>
		private void OnGetPartner(LobbyJsonMessage message)
		{
			Msg_LC_GetPartner msg_LC_GetPartner = message.ProtoData as Msg_LC_GetPartner;
			if (msg_LC_GetPartner == null)
			{
				return;
			}
			RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
			if (currentRole != null)
			{
				currentRole.PartnerStateInfo.AddPartner(msg_LC_GetPartner.m_PartnerId, 1, 1);
				GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(27096), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					msg_LC_GetPartner.m_PartnerId
				});
			}
		}

		/// <summary>
		/// The ownership check is inverted here: the request is sent only when the role does not
		/// yet have the partner.
		/// </summary>
		private void CompoundPartner(int partnerId)
		{
			try
			{
				RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null && !currentRole.PartnerStateInfo.IsHavePartner(partnerId))
				{
					LobbyJsonMessage lobbyJsonMessage = new LobbyJsonMessage(JsonMessageID.CompoundPartner);
					JsonDataExtensions.JsonDataExtensions2.SetULong(lobbyJsonMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
					Msg_CL_CompoundPartner msg_CL_CompoundPartner = new Msg_CL_CompoundPartner();
					msg_CL_CompoundPartner.m_PartnerId = partnerId;
					lobbyJsonMessage.ProtoData = msg_CL_CompoundPartner;
					this.SendNodeMessage(lobbyJsonMessage);
				}
			}
			catch (Exception ex)
			{
				LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					ex.Message,
					ex.StackTrace
				});
			}
		}

		/// <summary>
		/// On success, adds the partner with the arguments 1 and 1, then deducts the configured
		/// number of fragments of the partner's fragment item. No deduction happens if the partner
		/// config is missing.
		/// </summary>
		private void OnCompoundPartnerResult(LobbyJsonMessage message)
		{
			Msg_LC_CompoundPartnerResult msg_LC_CompoundPartnerResult = message.ProtoData as Msg_LC_CompoundPartnerResult;
			if (msg_LC_CompoundPartnerResult == null)
			{
				return;
			}
			if (msg_LC_CompoundPartnerResult.m_ResultCode == 0)
			{
				RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null)
				{
					currentRole.PartnerStateInfo.AddPartner(msg_LC_CompoundPartnerResult.m_PartnerId, 1, 1);
					PartnerConfig partnerConfig = PartnerConfigProvider.Instance.GetPartnerConfig(msg_LC_CompoundPartnerResult.m_PartnerId);
					if (partnerConfig != null)
					{
						currentRole.ReduceItemData(partnerConfig.PartnerFragId, 0, partnerConfig.PartnerFragNum);
					}
				}
			}
			GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(27128), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				msg_LC_CompoundPartnerResult.m_ResultCode
			});
		}

		/// <summary>
		/// Sets the initial field values, including DirectLogin as the login mode. m_Flag1 starts
		/// true, and m_IntValue1, m_IntValue2 and m_IntValue4 start at -1.
		/// </summary>
		public LobbyNetworkSystem()
		{
			Jggl1CtKOZiSEdL6Cx6.fsWGdVtqlTwmfM9DF8s.pOQm0eLzEqcVJ();
			this.m_Flag1 = true;
			this.m_IntValue1 = -1;
			this.m_LoginMode = LoginMode.DirectLogin;
			this.m_IntValue2 = -1;
			this.m_IntValue3 = 1;
			this.m_IntValue4 = -1;
			this.m_Text3 = "";
			this.m_Text4 = vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(27184);
			this.m_Text5 = "";
			this.m_Text6 = vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(27208);
		}

		/// <summary>
		/// Creates the single instance in s_Instance when the type is first initialized, so the
		/// instance constructor's defaults are in place before any handler runs.
		/// </summary>
		static LobbyNetworkSystem()
		{
			Jggl1CtKOZiSEdL6Cx6.fsWGdVtqlTwmfM9DF8s.pOQm0eLzEqcVJ();
			LobbyNetworkSystem.s_Instance = new LobbyNetworkSystem();
		}
	}
}

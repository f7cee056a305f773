/*
 * Binds lobby JSON message IDs to payload classes and handler methods, and holds the handlers that
 * turn server replies into changes on the player's role. RegisterMessageHandlers makes the
 * bindings. When a message arrives, its handler gets it as a LobbyJsonMessage, and the handlers
 * that read a payload cast ProtoData with `as` to the class they expect. The state they share is
 * LobbyClient.Instance.CurrentRole, and the shown handlers leave it alone when that role or the
 * cast payload is null. Several then publish a GfxForLogicThread event, which names an interface
 * event and its group, so the screens can react to the new values.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;
using SyleDor;


namespace LobbyNetwork
{
    internal sealed partial class LobbyNetworkSystem
	{


private void RegisterMessageHandlers()
		{
			// Each call pairs a JsonMessageID with the class its payload is read as and the method
			// run for it. The class given here must be the one the handler casts ProtoData to.
			// With `as`, an unrelated class yields null, and the handlers in this file then return
			// without effect, so a payload class change has to be made in both places. The pairing
			// follows the handler, not the ID's name: for example, QuerySkillInfosResult is
			// carried as Msg_LC_SyncSkillInfos.
			RegisterMsgHandler(JsonMessageID.QueueingCountResult, typeof(Msg_LC_QueueingCountResult), new Messaging.MessageHandler(HandleQueueingCountResult));
			// Registered with no payload class. The typeless handlers shown here,
			// HandleTooManyOperations and HandleServerShutdown, read nothing from ProtoData. They
			// use at most the message's MessageId.
			RegisterMsgHandler(JsonMessageID.UserHeartbeat, new Messaging.MessageHandler(HandleUserHeartbeat));
			RegisterMsgHandler(JsonMessageID.TooManyOperations, new Messaging.MessageHandler(HandleTooManyOperations));
			RegisterMsgHandler(JsonMessageID.VersionVerifyResult, new Messaging.MessageHandler(HandleVersionVerifyResult));
			// LoginSvr
			RegisterMsgHandler(JsonMessageID.AccountLoginResult, new Messaging.MessageHandler(HandleAccountLoginResult));
			RegisterMsgHandler(JsonMessageID.ActivateAccountResult, new Messaging.MessageHandler(HandleAccountCheckResult));
			RegisterMsgHandler(JsonMessageID.RoleListResult, typeof(Msg_LC_RoleListResult), new Messaging.MessageHandler(HandleRoleListResult));
			RegisterMsgHandler(JsonMessageID.CreateNicknameResult, new Messaging.MessageHandler(HandleNameListResult));
			RegisterMsgHandler(JsonMessageID.CreateRoleResult, new Messaging.MessageHandler(OnCreateRoleResult));
			RegisterMsgHandler(JsonMessageID.RoleEnterResult, typeof(Msg_LC_RoleEnterResult), new Messaging.MessageHandler(qJ3aiBRXXV));
			RegisterMsgHandler(JsonMessageID.MatchResult, typeof(Msg_LC_MatchResult), new Messaging.MessageHandler(T7haaLLZJD));
			RegisterMsgHandler(JsonMessageID.StartGameResult, typeof(Msg_LC_StartGameResult), new Messaging.MessageHandler(Kfta1L5qLi));

// GameSvr
RegisterMsgHandler(JsonMessageID.DiscardItemResult, typeof(Msg_LC_DiscardItemResult), new Messaging.MessageHandler(EIKao7UeRg));
			RegisterMsgHandler(JsonMessageID.MountEquipmentResult, typeof(Msg_LC_MountEquipmentResult), new Messaging.MessageHandler(iwWaZkV2gX));
			RegisterMsgHandler(JsonMessageID.UnmountEquipmentResult, typeof(Msg_LC_UnmountEquipmentResult), new Messaging.MessageHandler(sw5a8Ys5Ed));
			RegisterMsgHandler(JsonMessageID.MountSkillResult, typeof(Msg_LC_MountSkillResult), new Messaging.MessageHandler(B3UaVQtZ64));
			RegisterMsgHandler(JsonMessageID.UnmountSkillResult, typeof(Msg_LC_UnmountSkillResult), new Messaging.MessageHandler(aRNaTlBkFh));
			// This and the next two registrations lead to the skill handlers below. All three act
			// only when the result is LC_Succeed and the current role exists.
			RegisterMsgHandler(JsonMessageID.UpgradeSkillResult, typeof(Msg_LC_UpgradeSkillResult), new Messaging.MessageHandler(HandleUpgradeSkillResult));
			RegisterMsgHandler(JsonMessageID.UnlockSkillResult, typeof(Msg_LC_UnlockSkillResult), new Messaging.MessageHandler(HandleUnlockSkillResult));
			RegisterMsgHandler(JsonMessageID.SwapSkillResult, typeof(Msg_LC_SwapSkillResult), new Messaging.MessageHandler(HandleSwapSkillResult));
			RegisterMsgHandler(JsonMessageID.UpgradeItemResult, typeof(Msg_LC_UpgradeItemResult), new Messaging.MessageHandler(HandleUpgradeItemResult));
			RegisterMsgHandler(JsonMessageID.UserLevelup, typeof(Msg_LC_UserLevelup), new Messaging.MessageHandler(HandleUserLevelup));
			RegisterMsgHandler(JsonMessageID.SyncStamina, typeof(Msg_LC_SyncStamina), new Messaging.MessageHandler(HandleSyncStamina));
			RegisterMsgHandler(JsonMessageID.StageClearResult, typeof(Msg_LC_StageClearResult), new Messaging.MessageHandler(HandleStageClearResult));
			RegisterMsgHandler(JsonMessageID.SweepStageResult, typeof(Msg_LC_SweepStageResult), new Messaging.MessageHandler(HandleSweepStageResult));
			RegisterMsgHandler(JsonMessageID.AddAssetsResult, typeof(Msg_LC_AddAssetsResult), new Messaging.MessageHandler(HandleAddAssetsResult));
			RegisterMsgHandler(JsonMessageID.AddItemResult, typeof(Msg_LC_AddItemResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_AddItemResult));
			RegisterMsgHandler(JsonMessageID.AddItemsResult, typeof(Msg_LC_AddItemsResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_AddItemsResult));
			RegisterMsgHandler(JsonMessageID.LiftSkillResult, typeof(Msg_LC_LiftSkillResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_LiftSkillResult));
			RegisterMsgHandler(JsonMessageID.BuyStaminaResult, typeof(Msg_LC_BuyStaminaResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_BuyStaminaResult));
			RegisterMsgHandler(JsonMessageID.FinishMissionResult, typeof(Msg_LC_FinishMissionResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_FinishMissionResult));
			RegisterMsgHandler(JsonMessageID.BuyLifeResult, typeof(Msg_LC_BuyLifeResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_BuyLifeResult));
			RegisterMsgHandler(JsonMessageID.UnlockLegacyResult, typeof(Msg_LC_UnlockLegacyResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_UnlockLegacyResult));
			RegisterMsgHandler(JsonMessageID.UpgradeLegacyResult, typeof(Msg_LC_UpgradeLegacyResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_UpgradeLegacyResult));
			RegisterMsgHandler(JsonMessageID.AddXSoulExperienceResult, typeof(Msg_LC_AddXSoulExperienceResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_AddXSoulExperienceResult));
			RegisterMsgHandler(JsonMessageID.XSoulChangeShowModelResult, typeof(Msg_LC_XSoulChangeShowModelResult), new Messaging.MessageHandler(__OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_XSoulChangeShowModelResult));
			RegisterMsgHandler(JsonMessageID.NotifyNewMail, new Messaging.MessageHandler(HandleNewMailNotice));
			RegisterMsgHandler(JsonMessageID.SyncMailList, new Messaging.MessageHandler(HandleMailListResult));
			RegisterMsgHandler(JsonMessageID.ExpeditionResetResult, typeof(Msg_LC_ExpeditionResetResult), new Messaging.MessageHandler(HandleExpeditionResetResult));
			RegisterMsgHandler(JsonMessageID.RequestExpeditionResult, typeof(Msg_LC_RequestExpeditionResult), new Messaging.MessageHandler(NOsam0rfwe));
			RegisterMsgHandler(JsonMessageID.FinishExpeditionResult, typeof(Msg_LC_FinishExpeditionResult), new Messaging.MessageHandler(ahiaEsfPjj));
			RegisterMsgHandler(JsonMessageID.ExpeditionAwardResult, typeof(Msg_LC_ExpeditionAwardResult), new Messaging.MessageHandler(XDMaG2RMXD));
			RegisterMsgHandler(JsonMessageID.ExpeditionSweep, typeof(Msg_LC_ExpeditionSweepResult), new Messaging.MessageHandler(adDacJUG5r));
			RegisterMsgHandler(JsonMessageID.SyncGowStarList, typeof(Msg_LC_SyncGowStarList), new Messaging.MessageHandler(joWah4wof1));
			RegisterMsgHandler(JsonMessageID.SyncGowBattleResult, typeof(Msg_LC_SyncGowBattleResult), new Messaging.MessageHandler(HandleSyncGowBattleResult));
			RegisterMsgHandler(JsonMessageID.MidasTouchResult, typeof(Msg_LC_MidasTouchResult), new Messaging.MessageHandler(HandleMidasTouchResult));
			RegisterMsgHandler(JsonMessageID.GetAllExchangeGoodsResult, typeof(Msg_LC_GetAllExchangeGoodsResult), new Messaging.MessageHandler(HandleGetAllExchangeGoodsResult));
			RegisterMsgHandler(JsonMessageID.ExchangeGoodsResult, typeof(Msg_LC_ExchangeGoodsResult), new Messaging.MessageHandler(HandleExchangeGoodsResult));
			RegisterMsgHandler(JsonMessageID.RefreshExchangeResult, typeof(Msg_LC_RefreshExchangeResult), new Messaging.MessageHandler(HandleRefreshExchangeResult));
			RegisterMsgHandler(JsonMessageID.DeleteMailResult, typeof(Msg_LC_DeleteMailResult), new Messaging.MessageHandler(HandleDeleteMailResult));
			RegisterMsgHandler(JsonMessageID.SecretAreaTrialResult, typeof(Msg_LC_SecretAreaTrialResult), new Messaging.MessageHandler(HandleSecretAreaTrialResult));
			RegisterMsgHandler(JsonMessageID.SecretAreaTrialAward, typeof(Msg_LC_SecretAreaTrialAward), new Messaging.MessageHandler(HandleSecretAreaTrialAward));
			RegisterMsgHandler(JsonMessageID.DiamondExtraBuyBoxResult, typeof(Msg_LC_DiamondExtraBuyBoxResult), new Messaging.MessageHandler(HandleDiamondExtraBuyBoxResult));
			RegisterMsgHandler(JsonMessageID.ResetDailyMissions, new Messaging.MessageHandler(HandleSyncMissionList));
			RegisterMsgHandler(JsonMessageID.MissionCompleted, typeof(Msg_LC_MissionCompleted), new Messaging.MessageHandler(HandleMissionCompleted));
			RegisterMsgHandler(JsonMessageID.SyncNoticeContent, typeof(Msg_LC_SyncNoticeContent), new Messaging.MessageHandler(HandleSyncNoticeContent));
			RegisterMsgHandler(JsonMessageID.RequestMpveAwardResult, typeof(Msg_LC_MpveAwardResult), new Messaging.MessageHandler(HandleMpveAwardResult));
			RegisterMsgHandler(JsonMessageID.RequestUsersResult, typeof(Msg_LC_RequestUsersResult), new Messaging.MessageHandler(HandleRequestUsersResult));
			RegisterMsgHandler(JsonMessageID.RequestUserPositionResult, typeof(Msg_LC_RequestUserPositionResult), new Messaging.MessageHandler(HandleRequestUserPositionResult));
			RegisterMsgHandler(JsonMessageID.SyncPlayerInfo, typeof(Msg_LC_SyncPlayerInfo), new Messaging.MessageHandler(HandleSyncPlayerInfo));
			RegisterMsgHandler(JsonMessageID.SyncPlayerDetail, typeof(Msg_LC_SyncPlayerDetail), new Messaging.MessageHandler(HandleSyncPlayerDetail));
			RegisterMsgHandler(JsonMessageID.NoticePlayerOffline, typeof(Msg_LC_NoticePlayerOffline), new Messaging.MessageHandler(HandleNoticePlayerOffline));
			RegisterMsgHandler(JsonMessageID.SyncVigor, typeof(Msg_LC_SyncVigor), new Messaging.MessageHandler(HandleSyncVigor));
			RegisterMsgHandler(JsonMessageID.SyncMpveInfo, typeof(Msg_LC_SyncMpveInfo), new Messaging.MessageHandler(HandleSyncMpveInfo));
			RegisterMsgHandler(JsonMessageID.SyncNewbieFlag, typeof(Msg_LC_SyncNewbieFlag), new Messaging.MessageHandler(HandleSyncNewbieFlag));
			RegisterMsgHandler(JsonMessageID.SyncNewbieActionFlag, typeof(Msg_LC_SyncNewbieActionFlag), new Messaging.MessageHandler(HandleSyncNewbieActionFlag));
			RegisterMsgHandler(JsonMessageID.ArenaInfoResult, typeof(Msg_LC_ArenaInfoResult), new Messaging.MessageHandler(HandleArenaInfoResult));
			RegisterMsgHandler(JsonMessageID.ArenaMatchGroupResult, typeof(Msg_LC_ArenaMatchGroupResult), new Messaging.MessageHandler(HandleArenaMatchGroupResult));
			RegisterMsgHandler(JsonMessageID.ArenaStartChallengeResult, typeof(Msg_LC_ArenaStartCallengeResult), new Messaging.MessageHandler(HandleArenaStartChallengeResult));
			RegisterMsgHandler(JsonMessageID.ArenaChallengeResult, typeof(Msg_LC_ArenaChallengeResult), new Messaging.MessageHandler(HandleArenaChallengeResult));
			RegisterMsgHandler(JsonMessageID.ArenaQueryRankResult, typeof(Msg_LC_ArenaQueryRankResult), new Messaging.MessageHandler(HandleArenaQueryRankResult));
			RegisterMsgHandler(JsonMessageID.ArenaChangePartnersResult, typeof(Msg_LC_ArenaChangePartnerResult), new Messaging.MessageHandler(HandleArenaChangePartnerResult));
			RegisterMsgHandler(JsonMessageID.ArenaQueryHistoryResult, typeof(Msg_LC_ArenaQueryHistoryResult), new Messaging.MessageHandler(HandleArenaQueryHistoryResult));
			RegisterMsgHandler(JsonMessageID.CompoundEquipResult, typeof(Msg_LC_CompoundEquipResult), new Messaging.MessageHandler(HandleCompoundEquipResult));
			RegisterMsgHandler(JsonMessageID.ArenaBuyFightCountResult, typeof(Msg_LC_ArenaBuyFightCountResult), new Messaging.MessageHandler(HandleArenaBuyFightCountResult));
			RegisterMsgHandler(JsonMessageID.SyncCombatData, typeof(Msg_LC_SyncCombatData), new Messaging.MessageHandler(OnMsgSyncCombatData));
			RegisterMsgHandler(JsonMessageID.QuerySkillInfosResult, typeof(Msg_LC_SyncSkillInfos), new Messaging.MessageHandler(HandleSyncSkillInfos));
			RegisterMsgHandler(JsonMessageID.ServerShutdown, new Messaging.MessageHandler(HandleServerShutdown));
			RegisterMsgHandler(JsonMessageID.SyncGuideFlag, typeof(Msg_LC_SyncGuideFlag), new Messaging.MessageHandler(HandleSyncGuideFlag));
			RegisterMsgHandler(JsonMessageID.RequestDare, typeof(Msg_LC_RequestDare), new Messaging.MessageHandler(OnMsgRequestDare));
			RegisterMsgHandler(JsonMessageID.RequestDareResult, typeof(Msg_LC_RequestDareResult), new Messaging.MessageHandler(OnMsgRequestDareResult));
			RegisterMsgHandler(JsonMessageID.SyncResetGowPrize, new Messaging.MessageHandler(OnMsgRequestGowPrizeResult));
			RegisterMsgHandler(JsonMessageID.RequestGowPrize, typeof(Msg_LC_RequestGowPrizeResult), new Messaging.MessageHandler(RespRequestGowPrize));
			RegisterMsgHandler(JsonMessageID.RequestEnhanceEquipmentResultStar, typeof(Msg_LC_RequestEnhanceEquipmentStar), new Messaging.MessageHandler(RespEnhanceEquipStar));
			RegisterMsgHandler(JsonMessageID.EquipmentStrengthResult, typeof(Msg_LC_EquipmentStrengthResult), new Messaging.MessageHandler(RespEquipStrength));
			RegisterMsgHandler(JsonMessageID.EquipTalentResult, typeof(Msg_LC_EquipTalentCardResult), new Messaging.MessageHandler(RespEquipTalentCard));
			RegisterMsgHandler(JsonMessageID.UnequipTalent, typeof(Msg_CLC_UnequipTalentCard), new Messaging.MessageHandler(RespUnequipTalentCard));
			RegisterMsgHandler(JsonMessageID.SendScreenTip, typeof(Msg_LC_SendScreenTip), new Messaging.MessageHandler(RespSendScreenTip));
			RegisterMsgHandler(JsonMessageID.AddTalentExperienceResult, typeof(Msg_LC_AddTalentExperienceResult), new Messaging.MessageHandler(RespAddTalentCardExp));
			RegisterMsgHandler(JsonMessageID.UpgradeEquipBatchResult, typeof(Msg_LC_UpgradeEquipBatch), new Messaging.MessageHandler(RespUpgradeEquipBatch));
			RegisterMsgHandler(JsonMessageID.GmPayResult, typeof(Msg_LC_GmPayResult), new Messaging.MessageHandler(RespGmPay));
			RegisterMsgHandler(JsonMessageID.GainVipRewardResult, typeof(Msg_LC_GainVipRewardResult), new Messaging.MessageHandler(RespGainVipReward));
			RegisterMsgHandler(JsonMessageID.SyncGowRankInfo, typeof(Msg_LC_SyncGowRankInfo), new Messaging.MessageHandler(RespSyncGowRankInfo));
			RegisterMsgHandler(JsonMessageID.GainFirstPayRewardResult, typeof(Msg_LC_GainFirstPayRewardResult), new Messaging.MessageHandler(RespGainFirstPayReward));
			RegisterMsgHandler(JsonMessageID.BuyFashionResult, typeof(Msg_LC_BuyFashionResult), new Messaging.MessageHandler(OnMessage_LC_BuyFashionResult));
			RegisterMsgHandler(JsonMessageID.DressFashionResult, typeof(Msg_LC_MountFashionResult), new Messaging.MessageHandler(OnMessage_LC_MountFashionResult));
			RegisterMsgHandler(JsonMessageID.UnmountFashionResult, typeof(Msg_LC_UnmountFashionResult), new Messaging.MessageHandler(OnMessage_LC_UnmountFashionResult));
			RegisterMsgHandler(JsonMessageID.NoticeFashionOverdueSoon, typeof(Msg_LC_NoticeFashionOverdueSoon), new Messaging.MessageHandler(OnMessage_LC_NoticeFashionOverdueSoon));
			RegisterMsgHandler(JsonMessageID.NoticeFashionOverdue, typeof(Msg_LC_NoticeFashionOverdue), new Messaging.MessageHandler(OnMessage_LC_NoticeFashionOverdue));
			RegisterMsgHandler(JsonMessageID.BuyGoodsSucceed, typeof(Msg_LC_BuyGoodsSucceed), new Messaging.MessageHandler(RespBuyGoodsSucceed));
			RegisterMsgHandler(JsonMessageID.CompoundTalentCardResult, typeof(Msg_CL_CombinTalentCardResult), new Messaging.MessageHandler(HandleCombinTalentCardResult));
			RegisterMsgHandler(JsonMessageID.BuyEliteCountResult, typeof(Msg_LC_BuyEliteCountResult), new Messaging.MessageHandler(OnMessage_LC_BuyEliteCountResult));
			RegisterMsgHandler(JsonMessageID.QueryTDMatchGroupResult, typeof(Msg_LC_QueryTDMatchGroupResult), new Messaging.MessageHandler(OnMsgQueryTDMatchGroup));
			RegisterMsgHandler(JsonMessageID.SyncVitality, typeof(Msg_LC_SyncVitality), new Messaging.MessageHandler(OnMessage_LC_SyncVitality));
			RegisterMsgHandler(JsonMessageID.StartTDChallengeResult, typeof(Msg_LC_StartTDChallengeResult), new Messaging.MessageHandler(OnMsgStartTDChallengeResult));
			RegisterMsgHandler(JsonMessageID.TDChallengeResult, typeof(Msg_LC_TDChallengeResult), new Messaging.MessageHandler(OnMsgTDChallengeResult));
			RegisterMsgHandler(JsonMessageID.BuyTDFightCountResult, typeof(Msg_LC_BuyTDFightCountResult), new Messaging.MessageHandler(OnMsgBuyTDFightCountResult));

RegisterMsgHandler(JsonMessageID.StartPartnerBattleResult, typeof(Msg_LC_StartPartnerBattleResult), new Messaging.MessageHandler(OnMsgStartPartnerBattle));
			RegisterMsgHandler(JsonMessageID.EndPartnerBattleResult, typeof(Msg_LC_EndPartnerBattleResult), new Messaging.MessageHandler(OnMsgEndPartnerBattle));
			RegisterMsgHandler(JsonMessageID.BuyPartnerCombatTicketResult, typeof(Msg_LC_BuyPartnerCombatTicketResult), new Messaging.MessageHandler(OnMsgBuyPartnerCombatTicket));
			RegisterMsgHandler(JsonMessageID.SyncPartnerCombatInfo, typeof(Msg_LC_PartnerCombatInfo), new Messaging.MessageHandler(OnMsgPartnerCombatInfo));
			RegisterMsgHandler(JsonMessageID.RefreshPartnerCombatResult, typeof(Msg_LC_RefreshPartnerCombatResult), new Messaging.MessageHandler(OnMsgRefreshPartnerCombatResult));
			RegisterMsgHandler(JsonMessageID.QueryFightingScoreRank, typeof(Msg_CLC_QueryFightingScoreRank), new Messaging.MessageHandler(OnMsgQueryFightingScoreRank));
			RegisterMsgHandler(JsonMessageID.SellItemResult, typeof(Msg_LC_SellItemResult), new Messaging.MessageHandler(OnMsgSellItemResult));
			RegisterMsgHandler(JsonMessageID.SetFashionShowResult, typeof(Msg_LC_SetFashionShowResult), new Messaging.MessageHandler(OnMessage_LC_SetFashionShowResult));
			RegisterMsgHandler(JsonMessageID.SyncHomeNotice, typeof(Msg_LC_SyncHomeNotice), new Messaging.MessageHandler(OnMessage_LC_SyncHomeNotice));
			RegisterMsgHandler(JsonMessageID.UpdateFightingScore, typeof(Msg_LC_SyncFightingScore), new Messaging.MessageHandler(OnMessage_LC_SyncFightingScore));
			RegisterMsgHandler(JsonMessageID.ItemsGiveBack, typeof(Msg_LC_ItemsGiveBack), new Messaging.MessageHandler(OnMessage_LC_ItemsGiveBack));
			RegisterMsgHandler(JsonMessageID.StoryMessage, typeof(Msg_CLC_StoryMessage), new Messaging.MessageHandler(OnMessage_LC_StoryMessage));
			RegisterMsgHandler(JsonMessageID.GmCode, typeof(Msg_LC_GmCode), new Messaging.MessageHandler(OnMessage_LC_GmCode));
			RegisterMsgHandler(JsonMessageID.InviteInfoAfterRoleEnter, typeof(Msg_LC_InviteInfoAfterRoleEnter), new Messaging.MessageHandler(OnMessage_LC_InviteInfoAfterRoleEnter));
			RegisterMsgHandler(JsonMessageID.RequestInviteResult, typeof(Msg_LC_RequestInviteResult), new Messaging.MessageHandler(HandleRequestInviteResult));
			RegisterMsgHandler(JsonMessageID.RequestInviteRowardResult, typeof(Msg_LC_RequestInviteRewardResult), new Messaging.MessageHandler(HandleRequestInviteRewardResult));
			RegisterMsgHandler(JsonMessageID.UpdateInviteInfo, typeof(Msg_LC_UpdateInviteInfo), new Messaging.MessageHandler(HandleUpdateInviteInfo));
			RegisterMsgHandler(JsonMessageID.CollectGrowthFund, typeof(Msg_CLC_CollectGrowthFund), new Messaging.MessageHandler(HandleCollectGrowthFund));
			RegisterMsgHandler(JsonMessageID.CollectChapterAward, typeof(Msg_CLC_CollectChapterAward), new Messaging.MessageHandler(HandleCollectChapterAward));
			RegisterMsgHandler(JsonMessageID.AwardFashionResult, typeof(Msg_LC_AwardFashionResult), new Messaging.MessageHandler(HandleAwardFashionResult));
			// Passes null as the payload class, as does the SyncQuitRoom registration below it.
			// HandleSyncQuitRoom reads nothing from ProtoData, only the fact that the message
			// came.
			RegisterMsgHandler(JsonMessageID.ResetConsumeGoodsCount, null, new Messaging.MessageHandler(HandleRechargeNotify));
			// 自己退出房间
			RegisterMsgHandler(JsonMessageID.SyncQuitRoom, null, new Messaging.MessageHandler(HandleSyncQuitRoom));

			RegisterMsgHandler(JsonMessageID.LackOfSpace, typeof(Msg_LC_LackOfSpace), new Messaging.MessageHandler(HandleLackOfSpace));
			RegisterMsgHandler(JsonMessageID.SyncGowOtherInfo, typeof(Msg_LC_SyncGowOtherInfo), new Messaging.MessageHandler(RespSyncGowOtherInfo));
			RegisterMsgHandler(JsonMessageID.RequestItemCompoundResult, typeof(Msg_LC_ItemCompoundResult), new Messaging.MessageHandler(HandleItemCompoundResult));
			RegisterMsgHandler(JsonMessageID.RequestChangeNameResult, typeof(Msg_LC_RequestChangeNameResult), new Messaging.MessageHandler(HandleRequestChangeNameResult));
			RegisterMsgHandler(JsonMessageID.MpvpBattleResult, typeof(Msg_LC_MpvpBattleResult), new Messaging.MessageHandler(HandleMpvpBattleResult));
			// The matched-user list for a multi-player battle arrives here. Its handler rebuilds
			// the role's MpvpManager from it before signalling the wait screen.
			RegisterMsgHandler(JsonMessageID.MpvpMatchUsers, typeof(Msg_LC_MpvpUsersList), new Messaging.MessageHandler(HandleMpvpMatchUsers));
			RegisterMsgHandler(JsonMessageID.UnequipTalent, typeof(Msg_CLC_UnequipTalentCard), new Messaging.MessageHandler(RespUnequipTalentCard));
			RegisterMsgHandler(JsonMessageID.ExchangeTalentCard, typeof(Msg_CL_ExchangeTalentCard), new Messaging.MessageHandler(RespExchangeTalentCard));
			RegisterMsgHandler(JsonMessageID.SyncVipMedal, typeof(Msg_LC_SyncVipMedal), new Messaging.MessageHandler(HandleSyncVipMedal));
			RegisterMsgHandler(JsonMessageID.RequestMpvpBattleResult, typeof(Msg_CLC_RequestMpvpBattleResult), new Messaging.MessageHandler(HandleRequestMpvpBattleResult));
			RegisterMsgHandler(JsonMessageID.RequestItemUseResult, typeof(Msg_LC_ItemUseResult), new Messaging.MessageHandler(HandleItemUseResult));
			RegisterMsgHandler(JsonMessageID.InlayMagic, typeof(Msg_LC_InlayMagic), new Messaging.MessageHandler(HandleInlayMagic));
			RegisterMsgHandler(JsonMessageID.CompoundMagic, typeof(Msg_LC_CompoundMagic), new Messaging.MessageHandler(HandleCompoundMagic));
			RegisterMsgHandler(JsonMessageID.ItemCombineResult, typeof(Msg_LC_ItemCombineResult), new Messaging.MessageHandler(HandleItemCombineResult));
			RegisterMsgHandler(JsonMessageID.SyncBag, typeof(Msg_LC_SyncBag), new Messaging.MessageHandler(HandleSyncBag));


RegisterMsgHandler(JsonMessageID.RefineEquip, typeof(Msg_LC_RefineEquip), new Messaging.MessageHandler(HandleRefineEquip));
			RegisterMsgHandler(JsonMessageID.RequestRefineInfo, typeof(Msg_LC_SyncRefineInfo), new Messaging.MessageHandler(HandleSyncRefineInfo));
			RegisterMsgHandler(JsonMessageID.HasNewPpvpRecord, typeof(Msg_LC_HasNewPpvpRecord), new Messaging.MessageHandler(HandleHasNewPpvpRecord));
		}

		/// <summary>
		/// On LC_Succeed the four balances are overwritten with the server's totals, not reduced by
		/// a cost computed here, so the role ends up equal to what the server reports. The skill
		/// level, by contrast, is raised by one locally: a skill at level 3 becomes 4. If no
		/// SkillInfo has the id, the balances are still replaced but no level changes. A failed
		/// result changes nothing.
		/// </summary>
		private void HandleUpgradeSkillResult(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_UpgradeSkillResult msg = message.ProtoData as SyleDor.Msg_LC_UpgradeSkillResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if (msg != null && role != null && (GeneralOperationResult)msg.m_Result == GeneralOperationResult.LC_Succeed)
			{
				role.Money = msg.m_Money;
				role.Gold = msg.m_Gold;
				role.GoldCash = msg.m_GoldCash;
				role.Vigor = msg.m_Vigor;
				SkillInfo skill = role.SkillInfos.Find(info => info.SkillId == msg.m_SkillID);
				if (skill != null)
				{
					skill.SkillLevel++;
				}
			}
		}

		/// <summary>
		/// Unlocking reuses an existing SkillInfo with the same id and adds a new one at level 1
		/// only when none is found. So a repeated unlock reply does not put a second entry for the
		/// skill into SkillInfos. Then at most one preset's slot is set for it.
		/// </summary>
		private void HandleUnlockSkillResult(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_UnlockSkillResult msg = message.ProtoData as SyleDor.Msg_LC_UnlockSkillResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if (msg != null && role != null && (GeneralOperationResult)msg.m_Result == GeneralOperationResult.LC_Succeed)
			{
				SkillInfo skill = role.SkillInfos.Find(info => info.SkillId == msg.m_SkillID);
				if (skill == null)
				{
					skill = new SkillInfo(msg.m_SkillID, 1);
					role.SkillInfos.Add(skill);
				}
				// The index must lie from 0 to PresetNum - 1 to be used on Presets. Outside that
				// range, such as -1 or PresetNum itself, the skill is still added or kept, but no
				// slot is set.
				if (msg.m_PresetIndex >= 0 && msg.m_PresetIndex < PresetInfo.PresetNum)
				{
					skill.Postions.Presets[msg.m_PresetIndex] = (SlotPosition)msg.m_SlotPos;
				}
			}
		}

		// The skill takes the target slot and whatever held the target slot moves to the source slot.
		private void HandleSwapSkillResult(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_SwapSkillResult msg = message.ProtoData as SyleDor.Msg_LC_SwapSkillResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// The preset index is checked before the loop because every SkillInfo's Presets array
			// is indexed with it. Out of range, or on any failed result, no skill moves.
			if (msg != null && role != null && (GeneralOperationResult)msg.m_Result == GeneralOperationResult.LC_Succeed
				&& msg.m_PresetIndex >= 0 && msg.m_PresetIndex < PresetInfo.PresetNum)
			{
				// One pass over all skills changes just the given preset. Take skill 7 in slot 1
				// asked to move to slot 3, where skill 9 sits, with source 1 and target 3. Skill 7
				// is matched by id and gets 3. Skill 9 is matched by still holding 3 and gets 1.
				// Because the id test comes first, the moved skill's new slot never triggers the
				// else branch. Skills in other slots are untouched. If the id is not in the list,
				// the holder of the target slot still moves to the source slot.
				foreach (SkillInfo skill in role.SkillInfos)
				{
					if (skill.SkillId == msg.m_SkillID)
					{
						skill.Postions.Presets[msg.m_PresetIndex] = (SlotPosition)msg.m_TargetPos;
					}
					else if (skill.Postions.Presets[msg.m_PresetIndex] == (SlotPosition)msg.m_TargetPos)
					{
						skill.Postions.Presets[msg.m_PresetIndex] = (SlotPosition)msg.m_SourcePos;
					}
				}
			}
		}

		/// <summary>
		/// The equipment is looked up before the result is checked. The ge_upgrade_item event is
		/// published for success and failure alike and needs the item's id, level and random
		/// property. When GetEquip finds nothing at the position, each of those three fields is
		/// sent as 0. On LC_Succeed the balances are replaced with the server's totals.
		/// </summary>
		private void HandleUpgradeItemResult(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_UpgradeItemResult msg = message.ProtoData as SyleDor.Msg_LC_UpgradeItemResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if (msg == null || role == null)
			{
				return;
			}
			GeneralOperationResult result = (GeneralOperationResult)msg.m_Result;
			ItemDataInfo equip = role.GetEquip(msg.m_Position);
			if (result == GeneralOperationResult.LC_Succeed)
			{
				role.Money = msg.m_Money;
				role.Gold = msg.m_Gold;
				role.GoldCash = msg.m_GoldCash;
				if (equip != null)
				{
					// The level rises by one on the role's equip entry, and the new level is then
					// passed to SetBagEquipmentLevel for the same position. So a level 5 item goes
					// out as 6 in both calls.
					equip.Level++;
					role.SetBagEquipmentLevel(msg.m_Position, equip.Level);
				}
			}
			// On success the event carries the level after the increment, and on failure the
			// unchanged level. The raw result goes with it so the interface can tell the two cases
			// apart.
			GfxForLogicThread.PublishGfxEvent("ge_upgrade_item", "equipment", msg.m_Position, equip != null ? equip.ItemId : 0, equip != null ? equip.Level : 0, equip != null ? equip.RandomProperty : 0, result);
		}

		// Gold and exp are what the stage gave; the best grade of the scene is kept. The result
		// screen (ge_pve_succeed) gets the teammates, the stars before and now, and the drops.
		private void HandleStageClearResult(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_StageClearResult msg = message.ProtoData as SyleDor.Msg_LC_StageClearResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// Success here is m_ResultCode equal to 0, compared directly rather than as a
			// GeneralOperationResult. Any other code, or a missing role or payload, leaves the
			// role unchanged and publishes nothing. On success the scene's completed count also
			// rises by one.
			if (msg != null && role != null && msg.m_ResultCode == 0)
			{
				role.Money += msg.m_Gold;
				role.Exp += msg.m_ExpPoint;
				role.AddCompletedSceneCount(msg.m_SceneId, 1);
				// starBefore is read before any write to the scene record, so it is the best grade
				// stored so far. With a stored best of 2, a 3-star run stores 3 and a 1-star run
				// leaves 2. For 2 or 1 the condition fails and the record stays.
				int starBefore = role.GetSceneInfo(msg.m_SceneId);
				if (msg.m_SceneStarNum > starBefore)
				{
					role.SetSceneInfo(msg.m_SceneId, msg.m_SceneStarNum);
				}
				// The server's teammate entries are copied, in message order, into client Teammate
				// objects for the result screen. The damage total is cast to int on the way.
				List<Teammate> teammates = new List<Teammate>();
				foreach (SyleDor.Msg_LC_StageClearResult.Teammate mate in msg.m_Teammate)
				{
					Teammate teammate = new Teammate();
					teammate.Nick = mate.m_Nick;
					teammate.ResId = mate.m_ResId;
					teammate.Money = mate.m_Money;
					teammate.TotalDamage = (int)mate.m_TotalDamage;
					teammate.ReliveTime = mate.m_ReliveTime;
					teammate.HitCount = mate.m_HitCount;
					// The stage's exp is the role's own.
					if (mate.m_Nick == role.Nickname)
					{
						teammate.Exp = msg.m_ExpPoint;
					}
					teammates.Add(teammate);
				}
				// The event gets this run's star count, which can be below the stored best, beside
				// starBefore. The reward ids and counts are passed on as the two lists the message
				// holds.
				GfxForLogicThread.PublishGfxEvent("ge_pve_succeed", "ui", teammates, starBefore, msg.m_SceneStarNum, msg.m_RewardItemIdList, msg.m_RewardItemNumList);
			}
		}

		private void HandleSweepStageResult(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_SweepStageResult msg = message.ProtoData as SyleDor.Msg_LC_SweepStageResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// Any nonzero result code, or a missing role or payload, returns before any change, so
			// no wipeout event is published for a failed sweep.
			if (msg == null || role == null || msg.m_ResultCode != 0)
			{
				return;
			}
			// The sweep rewards like a stage clear: gold and exp are added to the role and the
			// scene's completed count rises by one. The scene's star record is not touched here.
			role.Money += msg.m_Gold;
			role.Exp += msg.m_Exp;
			role.AddCompletedSceneCount(msg.m_SceneId, 1);
			// Each ItemDataMsg is split into two lists whose positions line up, with an id and its
			// count at the same index. Items (101, 2) and (205, 1) give ids [101, 205] and nums
			// [2, 1]. An empty m_ItemInfo gives two empty lists, and the event is still published.
			List<int> itemIds = new List<int>();
			List<int> itemNums = new List<int>();
			foreach (ItemDataMsg item in msg.m_ItemInfo)
			{
				itemIds.Add(item.ItemId);
				itemNums.Add(item.Num);
			}
			GfxForLogicThread.PublishGfxEvent("ge_sync_wipeout_backInfo", "wipeout", msg.m_Gold, msg.m_Exp, itemIds, itemNums);
		}

		// The amounts are the ones the request asked to add.
		private void HandleAddAssetsResult(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_AddAssetsResult msg = message.ProtoData as SyleDor.Msg_LC_AddAssetsResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// On LC_Succeed the four amounts are added to the current values, so a negative amount
			// lowers them: Money 1000 with m_Money 250 gives 1250. GoldCash is not changed by this
			// message, unlike the upgrade handlers above, which overwrite it.
			if (msg != null && role != null && (GeneralOperationResult)msg.m_Result == GeneralOperationResult.LC_Succeed)
			{
				role.Money += msg.m_Money;
				role.Gold += msg.m_Gold;
				role.Exp += msg.m_Exp;
				role.CurStamina += msg.m_Stamina;
			}
		}

		private void HandleSyncGowBattleResult(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_SyncGowBattleResult msg = message.ProtoData as SyleDor.Msg_LC_SyncGowBattleResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// No result code is checked here. Any payload that arrives while a role exists
			// overwrites the elo, point and rank id with the server's values.
			if (msg != null && role != null)
			{
				role.Gow.GowElo = msg.m_GowElo;
				role.Gow.Point = msg.m_Point;
				role.Gow.RankId = msg.m_RankId;
			}
		}

		private void HandleNoticePlayerOffline(LobbyMessaging.LobbyJsonMessage message)
		{
			// Registered with a payload class, but the payload is not read. The event carries no
			// detail about the player, only the signal in the info group.
			GfxForLogicThread.PublishGfxEvent("ge_notice_player_offline", "info");
		}

		private void HandleMpvpMatchUsers(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_MpvpUsersList msg = message.ProtoData as SyleDor.Msg_LC_MpvpUsersList;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if (msg != null && role != null)
			{
				// Reset comes first, so each message replaces the matched-user list instead of
				// adding to the previous one. An empty Users list leaves the manager empty and
				// still publishes mpvp_connect_wait.
				role.MpvpManager.Reset();
				foreach (MsgUserInfo user in msg.Users)
				{
					role.MpvpManager.AddMatchedUser(user.Guid, user.NickName, user.Level, user.HeroId);
				}
				// The wait event is published only after every user in the message has been added,
				// so whatever reacts to it sees the complete list.
				GfxForLogicThread.PublishGfxEvent("mpvp_connect_wait", "mpvp");
			}
		}

		// No screen in the tree shows a multi-player battle result, so the two results are taken and dropped.
		private void HandleMpvpBattleResult(LobbyMessaging.LobbyJsonMessage message)
		{
		}

		private void HandleRequestMpvpBattleResult(LobbyMessaging.LobbyJsonMessage message)
		{
		}

		// The lobby is going down: the interface goes back to login.
		private void HandleServerShutdown(LobbyMessaging.LobbyJsonMessage message)
		{
			// Nothing on CurrentRole is cleared or changed here. The handler only publishes
			// ge_return_login in the ui group.
			GfxForLogicThread.PublishGfxEvent("ge_return_login", "ui");
		}

		private void HandleTooManyOperations(LobbyMessaging.LobbyJsonMessage message)
		{
			// Only a warning is written, with the message id. No role state changes and no
			// interface event is published.
			LogSystem.Warn("lobby refused a request: too many operations, message {0}", message.MessageId);
		}

		private void HandleSyncQuitRoom(LobbyMessaging.LobbyJsonMessage message)
		{
			// The message's payload is not read. Arrival alone is enough to call ReturnMainCity
			// with false.
			ReturnMainCity(false);
		}

		private void HandleSyncStamina(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_SyncStamina msg = message.ProtoData as SyleDor.Msg_LC_SyncStamina;
			if (msg != null && MitaTec.LobbyClient.Instance.CurrentRole != null)
			{
				// Stamina is set to the server's absolute value, unlike HandleAddAssetsResult,
				// which adds to it. No result code is checked, and a null role skips the write.
				MitaTec.LobbyClient.Instance.CurrentRole.CurStamina = msg.m_Stamina;
			}
		}

		private void HandleUserLevelup(LobbyMessaging.LobbyJsonMessage message)
		{
			SyleDor.Msg_LC_UserLevelup msg = message.ProtoData as SyleDor.Msg_LC_UserLevelup;
			if (msg != null && MitaTec.LobbyClient.Instance.CurrentRole != null)
			{
				// Only Level is set to the server's value. Exp, balances and stamina are not
				// touched by this message, so they keep whatever the other handlers last wrote.
				MitaTec.LobbyClient.Instance.CurrentRole.Level = msg.m_UserLevel;
			}
		}
	}
}

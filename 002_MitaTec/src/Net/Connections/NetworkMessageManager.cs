using UnityEngine;
using MitaTec;
using SyleDor;


namespace tal308mhj1ypFegKIhX
{
    internal sealed partial class XuQHb0mCcxaNouIIm6n
	{


/// <summary>
/// Fills the table that ties each server message ID to its data class and its handler. Each line
/// pairs one JsonMessageID with the Msg type for that message and the method that handles it, so
/// adding a message means adding one line here with all three parts.
/// </summary>
private void RegisterMessageHandlers()
		{
			// The queueing count is the first entry and, unlike the lines just below, carries a
			// data class.
			AddDefine(JsonMessageID.QueueingCountResult, typeof(Msg_LC_QueueingCountResult), new Messaging.MessageHandler(HandleQueueingCountResult));
			// The heartbeat, too-many-operations and version-check IDs are registered with a
			// handler only and no data class.
			AddDefine(JsonMessageID.UserHeartbeat, new Messaging.MessageHandler(HandleUserHeartbeat));
			AddDefine(JsonMessageID.TooManyOperations, new Messaging.MessageHandler(HandleTooManyOperations));
			// The version check result has no data class here, so its handler gets nothing typed
			// from this table.
			AddDefine(JsonMessageID.VersionVerifyResult, new Messaging.MessageHandler(HandleVersionVerifyResult));
			// LoginSvr
			AddDefine(JsonMessageID.AccountLoginResult, new Messaging.MessageHandler(HandleAccountLoginResult));
			// Account activation, nickname creation and role creation have no data class here,
			// while the role list and role enter results beside them do.
			AddDefine(JsonMessageID.ActivateAccountResult, new Messaging.MessageHandler(HandleActivateAccountResult));
			AddDefine(JsonMessageID.RoleListResult, typeof(Msg_LC_RoleListResult), new Messaging.MessageHandler(HandleRoleListResult));
			AddDefine(JsonMessageID.CreateNicknameResult, new Messaging.MessageHandler(HandleCreateNicknameResult));
			AddDefine(JsonMessageID.CreateRoleResult, new Messaging.MessageHandler(HandleCreateRoleResult));
			// The data class names here follow the ID names one for one; where a later line breaks
			// that pattern, the class named is the one that must be used.
			AddDefine(JsonMessageID.RoleEnterResult, typeof(Msg_LC_RoleEnterResult), new Messaging.MessageHandler(HandleRoleEnterResult));
			AddDefine(JsonMessageID.MatchResult, typeof(Msg_LC_MatchResult), new Messaging.MessageHandler(HandleMatchResult));
			AddDefine(JsonMessageID.StartGameResult, typeof(Msg_LC_StartGameResult), new Messaging.MessageHandler(HandleStartGameResult));

// GameSvr
AddDefine(JsonMessageID.DiscardItemResult, typeof(Msg_LC_DiscardItemResult), new Messaging.MessageHandler(HandleDiscardItemResult));
			AddDefine(JsonMessageID.MountEquipmentResult, typeof(Msg_LC_MountEquipmentResult), new Messaging.MessageHandler(HandleMountEquipmentResult));
			AddDefine(JsonMessageID.UnmountEquipmentResult, typeof(Msg_LC_UnmountEquipmentResult), new Messaging.MessageHandler(HandleUnmountEquipmentResult));
			AddDefine(JsonMessageID.MountSkillResult, typeof(Msg_LC_MountSkillResult), new Messaging.MessageHandler(HandleMountSkillResult));
			AddDefine(JsonMessageID.UnmountSkillResult, typeof(Msg_LC_UnmountSkillResult), new Messaging.MessageHandler(HandleUnmountSkillResult));
			AddDefine(JsonMessageID.UpgradeSkillResult, typeof(Msg_LC_UpgradeSkillResult), new Messaging.MessageHandler(HandleUpgradeSkillResult));
			AddDefine(JsonMessageID.UnlockSkillResult, typeof(Msg_LC_UnlockSkillResult), new Messaging.MessageHandler(HandleUnlockSkillResult));
			AddDefine(JsonMessageID.SwapSkillResult, typeof(Msg_LC_SwapSkillResult), new Messaging.MessageHandler(HandleSwapSkillResult));
			AddDefine(JsonMessageID.UpgradeItemResult, typeof(Msg_LC_UpgradeItemResult), new Messaging.MessageHandler(HandleUpgradeItemResult));
			AddDefine(JsonMessageID.UserLevelup, typeof(Msg_LC_UserLevelup), new Messaging.MessageHandler(HandleUserLevelup));
			AddDefine(JsonMessageID.SyncStamina, typeof(Msg_LC_SyncStamina), new Messaging.MessageHandler(HandleSyncStamina));
			AddDefine(JsonMessageID.StageClearResult, typeof(Msg_LC_StageClearResult), new Messaging.MessageHandler(HandleStageClearResult));
			AddDefine(JsonMessageID.SweepStageResult, typeof(Msg_LC_SweepStageResult), new Messaging.MessageHandler(HandleSweepStageResult));
			AddDefine(JsonMessageID.AddAssetsResult, typeof(Msg_LC_AddAssetsResult), new Messaging.MessageHandler(HandleAddAssetsResult));
			AddDefine(JsonMessageID.AddItemResult, typeof(Msg_LC_AddItemResult), new Messaging.MessageHandler(HandleAddItemResult));
			AddDefine(JsonMessageID.AddItemsResult, typeof(Msg_LC_AddItemsResult), new Messaging.MessageHandler(HandleAddItemsResult));
			AddDefine(JsonMessageID.LiftSkillResult, typeof(Msg_LC_LiftSkillResult), new Messaging.MessageHandler(HandleLiftSkillResult));
			AddDefine(JsonMessageID.BuyStaminaResult, typeof(Msg_LC_BuyStaminaResult), new Messaging.MessageHandler(HandleBuyStaminaResult));
			AddDefine(JsonMessageID.FinishMissionResult, typeof(Msg_LC_FinishMissionResult), new Messaging.MessageHandler(HandleFinishMissionResult));
			AddDefine(JsonMessageID.BuyLifeResult, typeof(Msg_LC_BuyLifeResult), new Messaging.MessageHandler(HandleBuyLifeResult));
			AddDefine(JsonMessageID.UnlockLegacyResult, typeof(Msg_LC_UnlockLegacyResult), new Messaging.MessageHandler(HandleUnlockLegacyResult));
			AddDefine(JsonMessageID.UpgradeLegacyResult, typeof(Msg_LC_UpgradeLegacyResult), new Messaging.MessageHandler(HandleUpgradeLegacyResult));
			AddDefine(JsonMessageID.AddXSoulExperienceResult, typeof(Msg_LC_AddXSoulExperienceResult), new Messaging.MessageHandler(HandleAddXSoulExperienceResult));
			AddDefine(JsonMessageID.XSoulChangeShowModelResult, typeof(Msg_LC_XSoulChangeShowModelResult), new Messaging.MessageHandler(HandleXSoulChangeShowModelResult));
			// New-mail notices and mail list sync are registered without a data class. Mail
			// deletion further down does have one, Msg_LC_DeleteMailResult.
			AddDefine(JsonMessageID.NotifyNewMail, new Messaging.MessageHandler(HandleNotifyNewMail));
			AddDefine(JsonMessageID.SyncMailList, new Messaging.MessageHandler(HandleSyncMailList));
			AddDefine(JsonMessageID.ExpeditionResetResult, typeof(Msg_LC_ExpeditionResetResult), new Messaging.MessageHandler(HandleExpeditionResetResult));
			AddDefine(JsonMessageID.RequestExpeditionResult, typeof(Msg_LC_RequestExpeditionResult), new Messaging.MessageHandler(HandleRequestExpeditionResult));
			AddDefine(JsonMessageID.FinishExpeditionResult, typeof(Msg_LC_FinishExpeditionResult), new Messaging.MessageHandler(HandleFinishExpeditionResult));
			AddDefine(JsonMessageID.ExpeditionAwardResult, typeof(Msg_LC_ExpeditionAwardResult), new Messaging.MessageHandler(HandleExpeditionAwardResult));
			// The ID is ExpeditionSweep, but its data class carries a Result suffix:
			// Msg_LC_ExpeditionSweepResult.
			AddDefine(JsonMessageID.ExpeditionSweep, typeof(Msg_LC_ExpeditionSweepResult), new Messaging.MessageHandler(HandleExpeditionSweep));
			AddDefine(JsonMessageID.SyncGowStarList, typeof(Msg_LC_SyncGowStarList), new Messaging.MessageHandler(HandleSyncGowStarList));
			AddDefine(JsonMessageID.SyncGowBattleResult, typeof(Msg_LC_SyncGowBattleResult), new Messaging.MessageHandler(HandleSyncGowBattleResult));
			AddDefine(JsonMessageID.MidasTouchResult, typeof(Msg_LC_MidasTouchResult), new Messaging.MessageHandler(HandleMidasTouchResult));
			AddDefine(JsonMessageID.GetAllExchangeGoodsResult, typeof(Msg_LC_GetAllExchangeGoodsResult), new Messaging.MessageHandler(HandleGetAllExchangeGoodsResult));
			AddDefine(JsonMessageID.ExchangeGoodsResult, typeof(Msg_LC_ExchangeGoodsResult), new Messaging.MessageHandler(HandleExchangeGoodsResult));
			AddDefine(JsonMessageID.RefreshExchangeResult, typeof(Msg_LC_RefreshExchangeResult), new Messaging.MessageHandler(HandleRefreshExchangeResult));
			AddDefine(JsonMessageID.DeleteMailResult, typeof(Msg_LC_DeleteMailResult), new Messaging.MessageHandler(HandleDeleteMailResult));
			AddDefine(JsonMessageID.SecretAreaTrialResult, typeof(Msg_LC_SecretAreaTrialResult), new Messaging.MessageHandler(HandleSecretAreaTrialResult));
			AddDefine(JsonMessageID.SecretAreaTrialAward, typeof(Msg_LC_SecretAreaTrialAward), new Messaging.MessageHandler(HandleSecretAreaTrialAward));
			AddDefine(JsonMessageID.DiamondExtraBuyBoxResult, typeof(Msg_LC_DiamondExtraBuyBoxResult), new Messaging.MessageHandler(HandleDiamondExtraBuyBoxResult));
			// The daily mission reset has a handler only. The mission completed message on the
			// next line has a data class.
			AddDefine(JsonMessageID.ResetDailyMissions, new Messaging.MessageHandler(HandleResetDailyMissions));
			AddDefine(JsonMessageID.MissionCompleted, typeof(Msg_LC_MissionCompleted), new Messaging.MessageHandler(HandleMissionCompleted));
			AddDefine(JsonMessageID.SyncNoticeContent, typeof(Msg_LC_SyncNoticeContent), new Messaging.MessageHandler(HandleSyncNoticeContent));
			// The ID name carries "Request" but the data class is Msg_LC_MpveAwardResult, without
			// it.
			AddDefine(JsonMessageID.RequestMpveAwardResult, typeof(Msg_LC_MpveAwardResult), new Messaging.MessageHandler(HandleRequestMpveAwardResult));
			AddDefine(JsonMessageID.RequestUsersResult, typeof(Msg_LC_RequestUsersResult), new Messaging.MessageHandler(HandleRequestUsersResult));
			AddDefine(JsonMessageID.RequestUserPositionResult, typeof(Msg_LC_RequestUserPositionResult), new Messaging.MessageHandler(HandleRequestUserPositionResult));
			AddDefine(JsonMessageID.SyncPlayerInfo, typeof(Msg_LC_SyncPlayerInfo), new Messaging.MessageHandler(HandleSyncPlayerInfo));
			AddDefine(JsonMessageID.SyncPlayerDetail, typeof(Msg_LC_SyncPlayerDetail), new Messaging.MessageHandler(HandleSyncPlayerDetail));
			AddDefine(JsonMessageID.NoticePlayerOffline, typeof(Msg_LC_NoticePlayerOffline), new Messaging.MessageHandler(HandleNoticePlayerOffline));
			AddDefine(JsonMessageID.SyncVigor, typeof(Msg_LC_SyncVigor), new Messaging.MessageHandler(HandleSyncVigor));
			AddDefine(JsonMessageID.SyncMpveInfo, typeof(Msg_LC_SyncMpveInfo), new Messaging.MessageHandler(HandleSyncMpveInfo));
			AddDefine(JsonMessageID.SyncNewbieFlag, typeof(Msg_LC_SyncNewbieFlag), new Messaging.MessageHandler(HandleSyncNewbieFlag));
			AddDefine(JsonMessageID.SyncNewbieActionFlag, typeof(Msg_LC_SyncNewbieActionFlag), new Messaging.MessageHandler(HandleSyncNewbieActionFlag));
			AddDefine(JsonMessageID.ArenaInfoResult, typeof(Msg_LC_ArenaInfoResult), new Messaging.MessageHandler(HandleArenaInfoResult));
			AddDefine(JsonMessageID.ArenaMatchGroupResult, typeof(Msg_LC_ArenaMatchGroupResult), new Messaging.MessageHandler(HandleArenaMatchGroupResult));
			// The data class is spelled Msg_LC_ArenaStartCallengeResult, which is not how the ID
			// is spelled. Keep the class name as written, because it must match the class
			// declaration.
			AddDefine(JsonMessageID.ArenaStartChallengeResult, typeof(Msg_LC_ArenaStartCallengeResult), new Messaging.MessageHandler(HandleArenaStartChallengeResult));
			AddDefine(JsonMessageID.ArenaChallengeResult, typeof(Msg_LC_ArenaChallengeResult), new Messaging.MessageHandler(HandleArenaChallengeResult));
			AddDefine(JsonMessageID.ArenaQueryRankResult, typeof(Msg_LC_ArenaQueryRankResult), new Messaging.MessageHandler(HandleArenaQueryRankResult));
			// The ID is plural, "Partners", but the data class is singular:
			// Msg_LC_ArenaChangePartnerResult.
			AddDefine(JsonMessageID.ArenaChangePartnersResult, typeof(Msg_LC_ArenaChangePartnerResult), new Messaging.MessageHandler(HandleArenaChangePartnersResult));
			AddDefine(JsonMessageID.ArenaQueryHistoryResult, typeof(Msg_LC_ArenaQueryHistoryResult), new Messaging.MessageHandler(HandleArenaQueryHistoryResult));
			AddDefine(JsonMessageID.CompoundEquipResult, typeof(Msg_LC_CompoundEquipResult), new Messaging.MessageHandler(HandleCompoundEquipResult));
			AddDefine(JsonMessageID.ArenaBuyFightCountResult, typeof(Msg_LC_ArenaBuyFightCountResult), new Messaging.MessageHandler(HandleArenaBuyFightCountResult));
			AddDefine(JsonMessageID.SyncCombatData, typeof(Msg_LC_SyncCombatData), new Messaging.MessageHandler(HandleSyncCombatData));
			// A query result ID is tied to the sync class Msg_LC_SyncSkillInfos, not to a class
			// named after the query.
			AddDefine(JsonMessageID.QuerySkillInfosResult, typeof(Msg_LC_SyncSkillInfos), new Messaging.MessageHandler(HandleQuerySkillInfosResult));
			// Server shutdown is registered with a handler only.
			AddDefine(JsonMessageID.ServerShutdown, new Messaging.MessageHandler(HandleServerShutdown));
			AddDefine(JsonMessageID.SyncGuideFlag, typeof(Msg_LC_SyncGuideFlag), new Messaging.MessageHandler(HandleSyncGuideFlag));
			AddDefine(JsonMessageID.RequestDare, typeof(Msg_LC_RequestDare), new Messaging.MessageHandler(HandleRequestDare));
			AddDefine(JsonMessageID.RequestDareResult, typeof(Msg_LC_RequestDareResult), new Messaging.MessageHandler(HandleRequestDareResult));
			// The Gow prize reset has a handler only. The prize request on the next line maps to
			// Msg_LC_RequestGowPrizeResult, although the ID has no Result suffix.
			AddDefine(JsonMessageID.SyncResetGowPrize, new Messaging.MessageHandler(HandleSyncResetGowPrize));
			AddDefine(JsonMessageID.RequestGowPrize, typeof(Msg_LC_RequestGowPrizeResult), new Messaging.MessageHandler(HandleRequestGowPrize));
			// The ID ends in "ResultStar", while the class is Msg_LC_RequestEnhanceEquipmentStar.
			AddDefine(JsonMessageID.RequestEnhanceEquipmentResultStar, typeof(Msg_LC_RequestEnhanceEquipmentStar), new Messaging.MessageHandler(HandleRequestEnhanceEquipmentResultStar));
			AddDefine(JsonMessageID.EquipmentStrengthResult, typeof(Msg_LC_EquipmentStrengthResult), new Messaging.MessageHandler(HandleEquipmentStrengthResult));
			// The talent equip result uses the card class Msg_LC_EquipTalentCardResult.
			AddDefine(JsonMessageID.EquipTalentResult, typeof(Msg_LC_EquipTalentCardResult), new Messaging.MessageHandler(HandleEquipTalentResult));
			// UnequipTalent is registered with the CLC class Msg_CLC_UnequipTalentCard. The same
			// ID, class and handler are registered again further down.
			AddDefine(JsonMessageID.UnequipTalent, typeof(Msg_CLC_UnequipTalentCard), new Messaging.MessageHandler(HandleUnequipTalent));
			AddDefine(JsonMessageID.SendScreenTip, typeof(Msg_LC_SendScreenTip), new Messaging.MessageHandler(HandleSendScreenTip));
			AddDefine(JsonMessageID.AddTalentExperienceResult, typeof(Msg_LC_AddTalentExperienceResult), new Messaging.MessageHandler(HandleAddTalentExperienceResult));
			// The class Msg_LC_UpgradeEquipBatch has no Result suffix, unlike the ID.
			AddDefine(JsonMessageID.UpgradeEquipBatchResult, typeof(Msg_LC_UpgradeEquipBatch), new Messaging.MessageHandler(HandleUpgradeEquipBatchResult));
			AddDefine(JsonMessageID.GmPayResult, typeof(Msg_LC_GmPayResult), new Messaging.MessageHandler(HandleGmPayResult));
			AddDefine(JsonMessageID.GainVipRewardResult, typeof(Msg_LC_GainVipRewardResult), new Messaging.MessageHandler(HandleGainVipRewardResult));
			AddDefine(JsonMessageID.SyncGowRankInfo, typeof(Msg_LC_SyncGowRankInfo), new Messaging.MessageHandler(HandleSyncGowRankInfo));
			AddDefine(JsonMessageID.GainFirstPayRewardResult, typeof(Msg_LC_GainFirstPayRewardResult), new Messaging.MessageHandler(HandleGainFirstPayRewardResult));
			AddDefine(JsonMessageID.BuyFashionResult, typeof(Msg_LC_BuyFashionResult), new Messaging.MessageHandler(HandleBuyFashionResult));
			// The ID says "Dress" but the class says "Mount": Msg_LC_MountFashionResult.
			AddDefine(JsonMessageID.DressFashionResult, typeof(Msg_LC_MountFashionResult), new Messaging.MessageHandler(HandleDressFashionResult));
			AddDefine(JsonMessageID.UnmountFashionResult, typeof(Msg_LC_UnmountFashionResult), new Messaging.MessageHandler(HandleUnmountFashionResult));
			AddDefine(JsonMessageID.NoticeFashionOverdueSoon, typeof(Msg_LC_NoticeFashionOverdueSoon), new Messaging.MessageHandler(HandleNoticeFashionOverdueSoon));
			AddDefine(JsonMessageID.NoticeFashionOverdue, typeof(Msg_LC_NoticeFashionOverdue), new Messaging.MessageHandler(HandleNoticeFashionOverdue));
			AddDefine(JsonMessageID.BuyGoodsSucceed, typeof(Msg_LC_BuyGoodsSucceed), new Messaging.MessageHandler(HandleBuyGoodsSucceed));
			// The class has the CL prefix and the spelling "Combin":
			// Msg_CL_CombinTalentCardResult. Keep it as written.
			AddDefine(JsonMessageID.CompoundTalentCardResult, typeof(Msg_CL_CombinTalentCardResult), new Messaging.MessageHandler(HandleCompoundTalentCardResult));
			AddDefine(JsonMessageID.BuyEliteCountResult, typeof(Msg_LC_BuyEliteCountResult), new Messaging.MessageHandler(HandleBuyEliteCountResult));
			AddDefine(JsonMessageID.QueryTDMatchGroupResult, typeof(Msg_LC_QueryTDMatchGroupResult), new Messaging.MessageHandler(HandleQueryTDMatchGroupResult));
			AddDefine(JsonMessageID.SyncVitality, typeof(Msg_LC_SyncVitality), new Messaging.MessageHandler(HandleSyncVitality));
			AddDefine(JsonMessageID.StartTDChallengeResult, typeof(Msg_LC_StartTDChallengeResult), new Messaging.MessageHandler(HandleStartTDChallengeResult));
			AddDefine(JsonMessageID.TDChallengeResult, typeof(Msg_LC_TDChallengeResult), new Messaging.MessageHandler(HandleTDChallengeResult));
			AddDefine(JsonMessageID.BuyTDFightCountResult, typeof(Msg_LC_BuyTDFightCountResult), new Messaging.MessageHandler(HandleBuyTDFightCountResult));

// The partner battle and partner combat group starts here.
AddDefine(JsonMessageID.StartPartnerBattleResult, typeof(Msg_LC_StartPartnerBattleResult), new Messaging.MessageHandler(HandleStartPartnerBattleResult));
			AddDefine(JsonMessageID.EndPartnerBattleResult, typeof(Msg_LC_EndPartnerBattleResult), new Messaging.MessageHandler(HandleEndPartnerBattleResult));
			AddDefine(JsonMessageID.BuyPartnerCombatTicketResult, typeof(Msg_LC_BuyPartnerCombatTicketResult), new Messaging.MessageHandler(HandleBuyPartnerCombatTicketResult));
			// A sync ID is tied to Msg_LC_PartnerCombatInfo, which has no Sync in its name.
			AddDefine(JsonMessageID.SyncPartnerCombatInfo, typeof(Msg_LC_PartnerCombatInfo), new Messaging.MessageHandler(HandleSyncPartnerCombatInfo));
			AddDefine(JsonMessageID.RefreshPartnerCombatResult, typeof(Msg_LC_RefreshPartnerCombatResult), new Messaging.MessageHandler(HandleRefreshPartnerCombatResult));
			// The fighting score rank uses a CLC class for its data, not an LC one.
			AddDefine(JsonMessageID.QueryFightingScoreRank, typeof(Msg_CLC_QueryFightingScoreRank), new Messaging.MessageHandler(HandleQueryFightingScoreRank));
			AddDefine(JsonMessageID.SellItemResult, typeof(Msg_LC_SellItemResult), new Messaging.MessageHandler(HandleSellItemResult));
			AddDefine(JsonMessageID.SetFashionShowResult, typeof(Msg_LC_SetFashionShowResult), new Messaging.MessageHandler(HandleSetFashionShowResult));
			AddDefine(JsonMessageID.SyncHomeNotice, typeof(Msg_LC_SyncHomeNotice), new Messaging.MessageHandler(HandleSyncHomeNotice));
			// The ID is UpdateFightingScore, while the class is Msg_LC_SyncFightingScore.
			AddDefine(JsonMessageID.UpdateFightingScore, typeof(Msg_LC_SyncFightingScore), new Messaging.MessageHandler(HandleUpdateFightingScore));
			AddDefine(JsonMessageID.ItemsGiveBack, typeof(Msg_LC_ItemsGiveBack), new Messaging.MessageHandler(HandleItemsGiveBack));
			// Story messages use the CLC class Msg_CLC_StoryMessage.
			AddDefine(JsonMessageID.StoryMessage, typeof(Msg_CLC_StoryMessage), new Messaging.MessageHandler(HandleStoryMessage));
			AddDefine(JsonMessageID.GmCode, typeof(Msg_LC_GmCode), new Messaging.MessageHandler(HandleGmCode));
			AddDefine(JsonMessageID.InviteInfoAfterRoleEnter, typeof(Msg_LC_InviteInfoAfterRoleEnter), new Messaging.MessageHandler(HandleInviteInfoAfterRoleEnter));
			AddDefine(JsonMessageID.RequestInviteResult, typeof(Msg_LC_RequestInviteResult), new Messaging.MessageHandler(HandleRequestInviteResult));
			// The ID is spelled RequestInviteRowardResult, while the class and the handler use
			// "Reward". The ID must stay spelled as JsonMessageID declares it.
			AddDefine(JsonMessageID.RequestInviteRowardResult, typeof(Msg_LC_RequestInviteRewardResult), new Messaging.MessageHandler(HandleRequestInviteRewardResult));
			AddDefine(JsonMessageID.UpdateInviteInfo, typeof(Msg_LC_UpdateInviteInfo), new Messaging.MessageHandler(HandleUpdateInviteInfo));
			// Growth fund and chapter award collection both use CLC classes.
			AddDefine(JsonMessageID.CollectGrowthFund, typeof(Msg_CLC_CollectGrowthFund), new Messaging.MessageHandler(HandleCollectGrowthFund));
			AddDefine(JsonMessageID.CollectChapterAward, typeof(Msg_CLC_CollectChapterAward), new Messaging.MessageHandler(HandleCollectChapterAward));
			AddDefine(JsonMessageID.AwardFashionResult, typeof(Msg_LC_AwardFashionResult), new Messaging.MessageHandler(HandleAwardFashionResult));
			// The data class is passed as an explicit null instead of using the handler-only form
			// seen above.
			AddDefine(JsonMessageID.ResetConsumeGoodsCount, null, new Messaging.MessageHandler(HandleResetConsumeGoodsCount));
			// 自己退出房间
			AddDefine(JsonMessageID.SyncQuitRoom, null, new Messaging.MessageHandler(HandleSyncQuitRoom));

			// The lack-of-space notice carries its own data class.
			AddDefine(JsonMessageID.LackOfSpace, typeof(Msg_LC_LackOfSpace), new Messaging.MessageHandler(HandleLackOfSpace));
			AddDefine(JsonMessageID.SyncGowOtherInfo, typeof(Msg_LC_SyncGowOtherInfo), new Messaging.MessageHandler(HandleSyncGowOtherInfo));
			// The class for the compound result is Msg_LC_ItemCompoundResult, without "Request".
			AddDefine(JsonMessageID.RequestItemCompoundResult, typeof(Msg_LC_ItemCompoundResult), new Messaging.MessageHandler(HandleRequestItemCompoundResult));
			AddDefine(JsonMessageID.RequestChangeNameResult, typeof(Msg_LC_RequestChangeNameResult), new Messaging.MessageHandler(HandleRequestChangeNameResult));
			AddDefine(JsonMessageID.MpvpBattleResult, typeof(Msg_LC_MpvpBattleResult), new Messaging.MessageHandler(HandleMpvpBattleResult));
			// The match users ID maps to Msg_LC_MpvpUsersList.
			AddDefine(JsonMessageID.MpvpMatchUsers, typeof(Msg_LC_MpvpUsersList), new Messaging.MessageHandler(HandleMpvpMatchUsers));
			// This is the second registration of UnequipTalent, identical to the earlier one.
			AddDefine(JsonMessageID.UnequipTalent, typeof(Msg_CLC_UnequipTalentCard), new Messaging.MessageHandler(HandleUnequipTalent));
			// The talent card exchange uses the CL class Msg_CL_ExchangeTalentCard.
			AddDefine(JsonMessageID.ExchangeTalentCard, typeof(Msg_CL_ExchangeTalentCard), new Messaging.MessageHandler(HandleExchangeTalentCard));
			AddDefine(JsonMessageID.SyncVipMedal, typeof(Msg_LC_SyncVipMedal), new Messaging.MessageHandler(HandleSyncVipMedal));
			// The Mpvp battle request result uses a CLC class, unlike the LC class used by
			// MpvpBattleResult above.
			AddDefine(JsonMessageID.RequestMpvpBattleResult, typeof(Msg_CLC_RequestMpvpBattleResult), new Messaging.MessageHandler(HandleRequestMpvpBattleResult));
			// The ID carries "Request", but the class is Msg_LC_ItemUseResult.
			AddDefine(JsonMessageID.RequestItemUseResult, typeof(Msg_LC_ItemUseResult), new Messaging.MessageHandler(HandleRequestItemUseResult));
			// InlayMagic and CompoundMagic have no Result suffix on either the ID or the class.
			AddDefine(JsonMessageID.InlayMagic, typeof(Msg_LC_InlayMagic), new Messaging.MessageHandler(HandleInlayMagic));
			AddDefine(JsonMessageID.CompoundMagic, typeof(Msg_LC_CompoundMagic), new Messaging.MessageHandler(HandleCompoundMagic));
			AddDefine(JsonMessageID.ItemCombineResult, typeof(Msg_LC_ItemCombineResult), new Messaging.MessageHandler(HandleItemCombineResult));
			// The bag sync carries the Msg_LC_SyncBag data class.
			AddDefine(JsonMessageID.SyncBag, typeof(Msg_LC_SyncBag), new Messaging.MessageHandler(HandleSyncBag));


// The refine entries follow. The refine info request maps to the sync class Msg_LC_SyncRefineInfo.
AddDefine(JsonMessageID.RefineEquip, typeof(Msg_LC_RefineEquip), new Messaging.MessageHandler(HandleRefineEquip));
			AddDefine(JsonMessageID.RequestRefineInfo, typeof(Msg_LC_SyncRefineInfo), new Messaging.MessageHandler(HandleRequestRefineInfo));
			// Last entry. New lines can go after it; each ID needs a data class (or none) and a
			// handler that matches the delegate.
			AddDefine(JsonMessageID.HasNewPpvpRecord, typeof(Msg_LC_HasNewPpvpRecord), new Messaging.MessageHandler(HandleHasNewPpvpRecord));
		}
	}
}

/*
 * Registers the lobby system's handlers on the logic-thread event hub and defines the handlers
 * that send skill and discard requests or only log. One method makes every registration in a fixed
 * order. First comes a proxy subscription for published social data. Then a long run of typed
 * Subscribe calls pairs two looked-up string keys with a delegate whose type arguments match the
 * handler's parameters. Last come one subscription with literal keys and the call to
 * RegisterMessageHandlers. The handlers defined here either build a LobbyJsonMessage, stamp the
 * player guid from m_Guid into its JSON, attach a protocol body and pass it to SendNodeMessage, or
 * write a warning and do nothing else.
 */
using MitaTec;
using LobbyNetwork;
using System;
using System.Collections.Generic;

namespace LobbyNetwork
{
    sealed partial class LobbyNetworkSystem
    {
        /// <summary>
        /// Makes every registration in source order and calls RegisterMessageHandlers only after
        /// all of them. Each Subscribe gets both string keys from BycMlY98Yu3 lookups by number.
        /// The MyAction type arguments must equal the handler's parameter list, or the delegate
        /// creation does not compile.
        /// </summary>
        void XYxioU5hGQ()
        {
            // The one proxy registration: PublishSocialMessage takes ProxyPublishData and gets no
            // key strings, unlike every Subscribe call after it.
            MitaTec.GfxForLogicThread.EventForLogic.ProxySubscribe(new MyAction<ProxyPublishData>(PublishSocialMessage));
            // Five string type arguments match SetLoginInfo's five string parameters. The
            // second-key lookup here, 6716, differs from the 1870 lookup that most later calls
            // share.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string, string, string, string, string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6684), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6716), new MyAction<string, string, string, string, string>(SetLoginInfo));
            // From here most registrations use second-key lookup 1870. The calls that use a
            // different second key are noted where they appear.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6732), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string, int>(SetGameServer));
            // Events with no arguments use the non-generic Subscribe with a plain MyAction.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6768), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(BuyArenaFightCount));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6802), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(CreateCorps));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6838), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(BeginPvapFight));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6868), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(ChallengeAt));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6910), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(MarkCheckingResult));
            // FlfiBccuoc takes an int and a string but only writes a warning, so both values are
            // dropped.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6950), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, string>(FlfiBccuoc));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6982), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestGmPay));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7012), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestGainVipReward));
            // Rnfi0wLhmw takes a MatchSceneEnum, and its warning records only the handler name,
            // not the enum value.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.MatchSceneEnum>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2324), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.MatchSceneEnum>(Rnfi0wLhmw));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7046), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestLiftSkill));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7078), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(RequestEnhanceEquipStar));
            // The ulong array goes straight to guwiFLvEUb, which puts every element into a single
            // discard message.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong[]>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7110), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong[]>(guwiFLvEUb));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1982), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong, int>(YYJib6dfRK));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1938), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestAllExchangeGoods));
            // Preset index, skill id and target slot arrive in this order, and LfViYe8Q7L copies
            // them into the message body in the same order.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, MitaTec.SlotPosition>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2058), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, MitaTec.SlotPosition>(LfViYe8Q7L));
            // The unmount event carries no skill id, only the preset index and the slot to clear.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, MitaTec.SlotPosition>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2022), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, MitaTec.SlotPosition>(kixi6Q9shr));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2090), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, bool>(RequestUpgradeLegacy));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2126), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(RequestDiamondExtraBuyBox));
            // The first SlotPosition becomes the source slot and the second the target slot in
            // IgGi9tak8X, so swapping them at the publisher reverses the move.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, MitaTec.SlotPosition, MitaTec.SlotPosition>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2160), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, MitaTec.SlotPosition, MitaTec.SlotPosition>(IgGi9tak8X));
            // Uses second-key lookup 2520 instead of 1870. The registrations for
            // RequestGainFirstPayReward, RequestEquipUpgradeBatch and RequestActiveVipMedal use
            // 2520 too.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7144), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new MyAction(ShowNextNewbieGuide));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7180), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new MyAction(RequestGainFirstPayReward));
            // QK4iqCBLii has the same int, int, bool shape as RequestUpgradeLegacy and X8orpZ3wqC,
            // but it only logs.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2220), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, bool>(QK4iqCBLii));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7218), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestExchangeGoods));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7248), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new MyAction(RequestEquipUpgradeBatch));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2190), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(InitExchangeInfo));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7302), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestBuyStamina));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7334), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestExpeditionAward));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7366), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestMidasTouch));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7406), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new MyAction(RequestActiveVipMedal));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7458), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(PublishCurrentFightType));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7496), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestExpeditionInfo));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7536), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, bool>(X8orpZ3wqC));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2254), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestExpeditionFailure));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7574), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(DissolveCorps));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2290), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(JoinCorps));
            // Six type arguments, four ints then two bools, in the order RequestResetExpedition
            // declares them.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, int, int, bool, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7602), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, int, int, bool, bool>(RequestResetExpedition));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7644), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestExpeditionSweep));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7674), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(RequestGowStarList));
            // Nine int arguments, the longest delegate in the list, and Flwroo4W0B ignores all
            // nine.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, int, int, int, int, int, int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7720), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, int, int, int, int, int, int, int>(Flwroo4W0B));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7764), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestFinishMission));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7806), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(QKmr8jmxbP));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7848), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestEraseVipMedalHint));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7900), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestSyncHomeNotice));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7946), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(ApplyNewRecordListToServer));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7988), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(ApplyReadRecordToServer));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8020), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestRefineEquip));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8072), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestUpdateActivityUnlock));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8110), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(RequestCompoundEquip));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8148), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, bool>(RequestStrengthEquip));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, int, int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8192), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, int, int, int>(FinishSecretArea));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8230), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, bool, bool>(RequestSecretAreaTrial));
            // The only registration that uses second-key lookup 8310.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8272), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8310), new MyAction(RequestFinishMissionState));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8324), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(gahrGMHl2S));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8370), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestPlayerProperty));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8418), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<bool>(RequestOpenGow));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.XSoulPart, int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8450), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.XSoulPart, int, int>(RequestXSoulAddExperience));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.XSoulPart, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8498), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.XSoulPart, int>(RequestXSoulChangeModel));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8542), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(qK2rfQXaD0));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8588), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(IV4rSfli5w));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8636), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(WbYrB81ClG));
            // The only registration that uses second-key lookup 8742.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8688), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8742), new MyAction<int>(RequestBuyEliteCount));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8762), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestBuyLife));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1830), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(BN9mi2LCwU));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1884), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(sqdmmtUIwT));
            // Second-key lookup 3052 is used here and by the registrations for RequestMailList,
            // IndirectJoinCorps, ReturnMainCity, RequestResetDailyMissions,
            // RequestChangePartnersInfo, RequestQueryArenaInfo, RequestQueryArenaMatchGroup,
            // RequestRefreshArena, ojyEmGPfCL and LM2EcrOCTn.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8798), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(RequestReturnCity));
            // First-key lookup 8834 is registered again later with second key 10104 and a bool
            // handler, vDYrJ2KX9I. The two registrations differ in second key and delegate type.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8834), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(RequestMailList));
            // First-key lookup 8872 appears again with second key 10104, where it is bound to
            // RequestReadMail. Both handlers take a single ulong.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8872), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction<ulong>(IndirectJoinCorps));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8906), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction<bool>(ReturnMainCity));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8938), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(RequestResetDailyMissions));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int[]>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8972), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction<int[]>(RequestChangePartnersInfo));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9006), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(RequestQueryArenaInfo));
            // EnterRole sits between registrations that use 3052, but it uses 1870 like most of
            // the list.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9036), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(EnterRole));
            // First-key lookup 9068 is reused later with second key 10104 for HFirnjHAVI. Both
            // handlers take no arguments.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9068), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(RequestQueryArenaMatchGroup));
            // Second-key lookup 9136 here and 9184 in the next registration each appear nowhere
            // else.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9102), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9136), new MyAction(RequestQueryArenaRank));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9146), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9184), new MyAction(RequestQueryArenaHistory));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9196), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(FinishBattle));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string, string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9242), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string, string>(UploadFps));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9272), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(itrmQpUwB9));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9330), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(QuitCorps));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9380), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(VlJm4H86cV));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9416), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(Or4mbk713r));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9450), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(SendPlayerInfo));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9494), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(FgYcIdP7c9));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9538), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, bool>(i8dcRW8RTE));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9588), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(ResetRoleSkills));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9638), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(RequestDeleteMail));
            // KUSmJhvyEw receives an EquipSlot value and only logs, so the slot is not sent
            // anywhere.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.EquipSlot>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9666), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.EquipSlot>(KUSmJhvyEw));
            // Second-key lookup 9744 is used only here. f8Ym5LeOkN drops both the slot and the
            // guid list.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.EquipSlot, List<ulong>>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9698), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9744), new MyAction<MitaTec.EquipSlot, List<ulong>>(f8Ym5LeOkN));
            // First-key lookup 1800 and second-key lookup 1822 each appear only in this
            // registration.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1800), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1822), new MyAction<int>(g5JmnJ8kag));
            // Lookups 9760 and 9800 each appear only in this registration.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9760), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9800), new MyAction<int>(wX2mLhGXM8));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9810), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(UpdateMaxCityUsers));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9862), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction<bool>(RequestRefreshArena));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9910), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(dYdcvrVs4n));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9942), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(nUacOZIhdS));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9978), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(vuLcpa6SU6));
            // RequestCompoundTalentCard takes two lists, one of ulong and one of int, in that
            // order.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<List<ulong>, List<int>>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10018), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<List<ulong>, List<int>>(RequestCompoundTalentCard));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10060), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(MNAr2UUDYn));
            // Same first-key lookup as the RequestMailList registration but with second key 10104.
            // Lookup 10104 is also used by RequestReadMail and HFirnjHAVI and nowhere else.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8834), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10104), new MyAction<bool>(vDYrJ2KX9I));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8872), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10104), new MyAction<ulong>(RequestReadMail));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10134), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(E5WrqxrdIj));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10184), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(iuarU6Gs8k));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10230), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(RequestNickname));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10290), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(A21rzZeEnc));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9068), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10104), new MyAction(HFirnjHAVI));
            // Second-key lookup 10398 here and 10440 in the next registration each appear only
            // once.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10338), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10398), new MyAction(FbbivVTpV2));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10416), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10440), new MyAction(x1QrLE91US));
            // SetSkillPresets and LkGr9mVjXK share second-key lookup 10526, which no other
            // registration uses.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<List<int>>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10470), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10526), new MyAction<List<int>>(SetSkillPresets));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10542), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10526), new MyAction(LkGr9mVjXK));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10612), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(XJPiTTcwws));
            // Second-key lookup 10666 is used only here. AmVi4pguTv drops its ulong and int.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10644), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10666), new MyAction<ulong, int>(AmVi4pguTv));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10684), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, bool>(VOMc3PSrfX));
            // The only event with a float argument, passed to RequestUpdateFightingScore as a
            // float.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<float>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10728), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<float>(RequestUpdateFightingScore));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10768), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(wvEcWprDQd));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10810), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(onEckuHQIZ));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10856), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(yXbcAp7BPX));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10894), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(gyNcuBUGAy));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10946), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(ew1c6lXict));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10978), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(NPucjq1Psa));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11010), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(LF8c2e7SCZ));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11050), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(zgTc5TyH2Q));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11094), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(RequestReceiveMail));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11126), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(YwXrE92rpD));
            // RequestChangeTalentCard receives an EquipSlot and a ulong in that order.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.EquipSlot, ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11168), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.EquipSlot, ulong>(RequestChangeTalentCard));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11202), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(RequestStartChallenge));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11228), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, ulong>(RequestInlayMagic));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong, ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11260), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong, ulong>(AgreeCorpsClaimer));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11298), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(ImaEsJtm9Q));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11346), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(zDDEyXYVuJ));
            // RequestItemCombine receives a list of ulong values followed by an int.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<List<ulong>, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11394), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<List<ulong>, int>(RequestItemCombine));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11428), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(SRLERQjR8M));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11462), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(D2SErdaSSU));
            // ojyEmGPfCL and LM2EcrOCTn, registered here and in the next call with second key
            // 3052, take no arguments and only log.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11504), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(ojyEmGPfCL));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11568), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(LM2EcrOCTn));
            // The ranking window asks for the fighting score list under its own name.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe("ge_query_fighting_score_rank", "lobby", new MyAction(QueryFightingScoreRank));
            // Runs last, after every event subscription in this method, including the one with
            // literal keys, so whatever it registers follows them.
            RegisterMessageHandlers();
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void FlfiBccuoc(int a, string b)
        {
            // The {0} placeholder is filled with the handler's own name as a literal string, so a
            // log line tells which logging-only handler fired. Neither argument is recorded.
            LogSystem.Warn("request {0} has no match", "FlfiBccuoc");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void Rnfi0wLhmw(MitaTec.MatchSceneEnum a)
        {
            // Only the name is logged, and the MatchSceneEnum value is not written anywhere.
            LogSystem.Warn("request {0} has no match", "Rnfi0wLhmw");
        }

        /// <summary>
        /// Sends Msg_CL_DiscardItem with the given item guids.
        /// </summary>
        private void guwiFLvEUb(ulong[] a)
        {
            // JsonMessageID.DiscardItem sets the kind of JSON message. The item guids travel in
            // the protocol body set below, not in the JSON.
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.DiscardItem);
            // Stamps m_Guid into the JSON under lookup 3776. The mount, unmount and swap handlers
            // use the same lookup and field, so each sends whatever m_Guid holds at call time.
            JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            // A new body is made on each call, so two discard events never share an item list.
            SyleDor.Msg_CL_DiscardItem body = new SyleDor.Msg_CL_DiscardItem();
            // Adds every element of a in array order. An empty array adds nothing, but the message
            // is still built and sent.
            body.m_ItemGuid.AddRange(a);
            // The body has to be attached before the send, because SendNodeMessage gets the
            // request object as it stands.
            request.ProtoData = body;
            // One message per call, however many guids the array holds.
            SendNodeMessage(request);
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void YYJib6dfRK(ulong a, int b)
        {
            // Logs the handler name only; the ulong and the int it received are not recorded and
            // nothing is sent.
            LogSystem.Warn("request {0} has no match", "YYJib6dfRK");
        }

        /// <summary>
        /// Sends Msg_CL_MountSkill: preset index, skill id and the slot it goes to.
        /// </summary>
        private void LfViYe8Q7L(int a, int b, MitaTec.SlotPosition c)
        {
            // The request kind is MountSkill. The three event arguments go into the body and the
            // player guid into the JSON.
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.MountSkill);
            JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SyleDor.Msg_CL_MountSkill body = new SyleDor.Msg_CL_MountSkill();
            // a is the preset index and b the skill id, following the event's int, int,
            // SlotPosition order.
            body.m_PresetIndex = a;
            body.m_SkillID = b;
            // The slot travels as the numeric value of the SlotPosition member, so that value, not
            // the member's name, picks the slot. A member declared with value 2, for example, is
            // sent as 2.
            body.m_SlotPos = (int)c;
            request.ProtoData = body;
            SendNodeMessage(request);
        }

        /// <summary>
        /// Sends Msg_CL_UnmountSkill: preset index and the slot to empty.
        /// </summary>
        private void kixi6Q9shr(int a, MitaTec.SlotPosition b)
        {
            // Built the same way as the mount request, with the guid in the JSON, but the body has
            // no skill id.
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.UnmountSkill);
            JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SyleDor.Msg_CL_UnmountSkill body = new SyleDor.Msg_CL_UnmountSkill();
            body.m_PresetIndex = a;
            // The same enum-to-int conversion as in the mount request, so the slot goes out as its
            // numeric value.
            body.m_SlotPos = (int)b;
            request.ProtoData = body;
            SendNodeMessage(request);
        }

        /// <summary>
        /// Sends Msg_CL_SwapSkill: preset index, skill id, source and target slot.
        /// </summary>
        private void IgGi9tak8X(int a, int b, MitaTec.SlotPosition c, MitaTec.SlotPosition d)
        {
            // The request kind is SwapSkill. It is built like the mount and unmount requests, with
            // m_Guid in the JSON.
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.SwapSkill);
            JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SyleDor.Msg_CL_SwapSkill body = new SyleDor.Msg_CL_SwapSkill();
            body.m_PresetIndex = a;
            // The skill id is sent along with the two positions, together with the preset index
            // from a.
            body.m_SkillID = b;
            // c, the first SlotPosition argument, becomes the source position.
            body.m_SourcePos = (int)c;
            // d, the second SlotPosition argument, becomes the target position. Passing the same
            // slot for both sends a swap whose source and target are equal.
            body.m_TargetPos = (int)d;
            request.ProtoData = body;
            // One swap message per event, sent after all four body fields are set.
            SendNodeMessage(request);
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void QK4iqCBLii(int a, int b, bool c)
        {
            // The two ints and the bool are discarded; the only effect is this warning.
            LogSystem.Warn("request {0} has no match", "QK4iqCBLii");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void X8orpZ3wqC(int a, int b, bool c)
        {
            // Nothing is sent and no field changes; the warning carries only the literal name.
            LogSystem.Warn("request {0} has no match", "X8orpZ3wqC");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void Flwroo4W0B(int a, int b, int c, int d, int e, int f, int g, int h, int i)
        {
            // None of the nine ints reach the log or any message.
            LogSystem.Warn("request {0} has no match", "Flwroo4W0B");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void QKmr8jmxbP(int a, int b)
        {
            LogSystem.Warn("request {0} has no match", "QKmr8jmxbP");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void gahrGMHl2S(int a, int b)
        {
            // Writes one warning per event; both int arguments are dropped.
            LogSystem.Warn("request {0} has no match", "gahrGMHl2S");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void qK2rfQXaD0(int a, int b)
        {
            LogSystem.Warn("request {0} has no match", "qK2rfQXaD0");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void IV4rSfli5w(string a)
        {
            // The string argument is not logged, so its contents leave no trace here.
            LogSystem.Warn("request {0} has no match", "IV4rSfli5w");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void WbYrB81ClG(string a)
        {
            LogSystem.Warn("request {0} has no match", "WbYrB81ClG");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void BN9mi2LCwU(int a, int b)
        {
            // Only the literal name is logged, whatever the two ints are.
            LogSystem.Warn("request {0} has no match", "BN9mi2LCwU");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void sqdmmtUIwT(int a, int b)
        {
            LogSystem.Warn("request {0} has no match", "sqdmmtUIwT");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void itrmQpUwB9(string a)
        {
            LogSystem.Warn("request {0} has no match", "itrmQpUwB9");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void VlJm4H86cV(string a)
        {
            LogSystem.Warn("request {0} has no match", "VlJm4H86cV");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void Or4mbk713r(string a)
        {
            // The string argument is dropped, and the warning names only this handler.
            LogSystem.Warn("request {0} has no match", "Or4mbk713r");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void FgYcIdP7c9(int a, int b)
        {
            LogSystem.Warn("request {0} has no match", "FgYcIdP7c9");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void i8dcRW8RTE(int a, bool b)
        {
            LogSystem.Warn("request {0} has no match", "i8dcRW8RTE");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void KUSmJhvyEw(MitaTec.EquipSlot a)
        {
            LogSystem.Warn("request {0} has no match", "KUSmJhvyEw");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void f8Ym5LeOkN(MitaTec.EquipSlot a, List<ulong> b)
        {
            // Neither the slot nor the guid list is read, so a null list causes no error here.
            LogSystem.Warn("request {0} has no match", "f8Ym5LeOkN");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void g5JmnJ8kag(int a)
        {
            LogSystem.Warn("request {0} has no match", "g5JmnJ8kag");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void wX2mLhGXM8(int a)
        {
            // The int argument is ignored; one warning per call.
            LogSystem.Warn("request {0} has no match", "wX2mLhGXM8");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void dYdcvrVs4n(int a, int b)
        {
            LogSystem.Warn("request {0} has no match", "dYdcvrVs4n");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void nUacOZIhdS(int a)
        {
            LogSystem.Warn("request {0} has no match", "nUacOZIhdS");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void vuLcpa6SU6(int a)
        {
            LogSystem.Warn("request {0} has no match", "vuLcpa6SU6");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void MNAr2UUDYn(int a)
        {
            LogSystem.Warn("request {0} has no match", "MNAr2UUDYn");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void vDYrJ2KX9I(bool a)
        {
            // The bool argument is not recorded.
            LogSystem.Warn("request {0} has no match", "vDYrJ2KX9I");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void E5WrqxrdIj(int a)
        {
            LogSystem.Warn("request {0} has no match", "E5WrqxrdIj");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void iuarU6Gs8k(int a)
        {
            LogSystem.Warn("request {0} has no match", "iuarU6Gs8k");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void A21rzZeEnc()
        {
            LogSystem.Warn("request {0} has no match", "A21rzZeEnc");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void HFirnjHAVI()
        {
            // Takes no arguments; each event only adds one warning line.
            LogSystem.Warn("request {0} has no match", "HFirnjHAVI");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void FbbivVTpV2()
        {
            LogSystem.Warn("request {0} has no match", "FbbivVTpV2");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void x1QrLE91US()
        {
            LogSystem.Warn("request {0} has no match", "x1QrLE91US");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void LkGr9mVjXK()
        {
            LogSystem.Warn("request {0} has no match", "LkGr9mVjXK");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void XJPiTTcwws()
        {
            // Takes no arguments; each event only adds one warning line naming this handler.
            LogSystem.Warn("request {0} has no match", "XJPiTTcwws");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void AmVi4pguTv(ulong a, int b)
        {
            LogSystem.Warn("request {0} has no match", "AmVi4pguTv");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void VOMc3PSrfX(int a, bool b)
        {
            // The int and the bool are dropped without being read.
            LogSystem.Warn("request {0} has no match", "VOMc3PSrfX");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void wvEcWprDQd(int a)
        {
            LogSystem.Warn("request {0} has no match", "wvEcWprDQd");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void onEckuHQIZ(int a, int b)
        {
            LogSystem.Warn("request {0} has no match", "onEckuHQIZ");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void yXbcAp7BPX(string a)
        {
            // The string is not read, so an empty or null value makes no difference here.
            LogSystem.Warn("request {0} has no match", "yXbcAp7BPX");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void gyNcuBUGAy(int a)
        {
            LogSystem.Warn("request {0} has no match", "gyNcuBUGAy");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void ew1c6lXict(int a, int b)
        {
            LogSystem.Warn("request {0} has no match", "ew1c6lXict");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void NPucjq1Psa(int a, int b)
        {
            LogSystem.Warn("request {0} has no match", "NPucjq1Psa");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void LF8c2e7SCZ(string a)
        {
            LogSystem.Warn("request {0} has no match", "LF8c2e7SCZ");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void zgTc5TyH2Q(int a, int b)
        {
            // Both ints are discarded; only the literal name is logged.
            LogSystem.Warn("request {0} has no match", "zgTc5TyH2Q");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void YwXrE92rpD()
        {
            LogSystem.Warn("request {0} has no match", "YwXrE92rpD");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void ImaEsJtm9Q()
        {
            LogSystem.Warn("request {0} has no match", "ImaEsJtm9Q");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void zDDEyXYVuJ()
        {
            // Takes no arguments; the warning is the only effect.
            LogSystem.Warn("request {0} has no match", "zDDEyXYVuJ");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void SRLERQjR8M(int a)
        {
            LogSystem.Warn("request {0} has no match", "SRLERQjR8M");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void D2SErdaSSU()
        {
            // Takes no arguments; no message goes to SendNodeMessage and no field changes.
            LogSystem.Warn("request {0} has no match", "D2SErdaSSU");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void ojyEmGPfCL()
        {
            LogSystem.Warn("request {0} has no match", "ojyEmGPfCL");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void LM2EcrOCTn()
        {
            // Like the other logging-only handlers, it writes its own name as the {0} value and
            // nothing else.
            LogSystem.Warn("request {0} has no match", "LM2EcrOCTn");
        }
    }
}

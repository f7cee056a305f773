/*
 * Turns events published for the graphics thread into UI reactions: opening and hiding windows,
 * showing screen tips and dialogs, changing cached settings, and sending follow-up events back to
 * the logic side through LogicForGfxThread.PublishLogicEvent. Init subscribes every handler on
 * LogicForGfxThread.EventForGfx, so nothing here reacts until Init has run on the shared static
 * instance. Most handlers are stateless and act only on their arguments and on singletons such as
 * UIManager, UIDataCache and LobbyClient. The exceptions are three fields that carry data from a
 * handler to the dialog callback it registers: HandleMatchResult fills the low-fight-score pair
 * read by LowFightScoreCallback, and HandleOperateResult fills the title id read by
 * UseTitleCallBack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

internal class UIMessageHandler
{
    /// <summary>
    /// Difficulty saved by the LowFightScore branch of HandleMatchResult, so LowFightScoreCallback
    /// can resend it once the dialog is answered.
    /// </summary>
    private SceneDifficulty m_LowFightSceneDc;
    /// <summary>
    /// -1 means no scene has been stored yet. Each LowFightScore result overwrites it, so only the
    /// most recent request can be confirmed.
    /// </summary>
    private int m_LowFightSceneId = -1;
    /// <summary>
    /// Title id from the latest OperateNamedTitle event. UseTitleCallBack sends whatever is stored
    /// when the dialog is answered, so a newer result that arrives first replaces it.
    /// </summary>
    private int m_AquireTitleId = -1;

    /// <summary>
    /// Created eagerly when the type is first used; the Instance property returns this one object.
    /// </summary>
    private static UIMessageHandler m_Instance = new UIMessageHandler();
    /// <summary>
    /// Each Subscribe takes an event name, a group string and a handler whose parameters must match
    /// the generic type arguments in order. For example, ge_mpve_match_result delivers (string,
    /// int, int, SceneDifficulty) to HandleMatchResult.
    /// </summary>
    internal void Init()
    {
        LogicForGfxThread.EventForGfx.Subscribe<int, MissionOperationType, string>("ge_about_task", "task", HandleAboutTask);
        LogicForGfxThread.EventForGfx.Subscribe<int>("Logic2UI_Corps_AckOperateResult", "ui", HandleShowCorpsOperationMsg);
        LogicForGfxThread.EventForGfx.Subscribe<string, int, int, SceneDifficulty>("ge_mpve_match_result", "group", HandleMatchResult);
        // Its fourteen arguments pass unchanged through HandlePlayerInfoView into
        // UIPlayerInfoPanel.Init, in the same order.
        LogicForGfxThread.EventForGfx.Subscribe<string, int, int, int, int, int, int, List<ItemDataInfo>, List<ArenaPartnerInfo>, List<TalentCardInfo>, List<FashionDataInfo>, GemDataInfo[], ItemDataInfo[], List<RefineInfo>>("RequestPlayerDetail", "event_group_6", HandlePlayerInfoView);
        LogicForGfxThread.EventForGfx.Subscribe("ge_notice_player_offline","info", NoticePlayerOffline);
        LogicForGfxThread.EventForGfx.Subscribe<int>("ge_scene_fog_control", "setting", HandleSceneFogControl);
        LogicForGfxThread.EventForGfx.Subscribe<int>("ge_scene_effect_control", "setting", HandleSceneEffectControl);
        
        LogicForGfxThread.EventForGfx.Subscribe("ge_show_lootvs", "ui", ShowLootVS);
        LogicForGfxThread.EventForGfx.Subscribe("sync_over_loot_result","loot", ShowLootVictory);
        LogicForGfxThread.EventForGfx.Subscribe<int>("start_loot_result","loot", StartLootResult);
        LogicForGfxThread.EventForGfx.Subscribe("ge_active_morrow_award", "morrow", HandleActiveNextDayAward);
        LogicForGfxThread.EventForGfx.Subscribe<string,float>("ge_common_story", "ui", HandleCommonStoryDlg);
        LogicForGfxThread.EventForGfx.Subscribe("ge_return_login", "ui", ReturnLogin);
        LogicForGfxThread.EventForGfx.Subscribe("ge_story_introduce_1", "ui", HaneleShowStoryIntroduce);
        LogicForGfxThread.EventForGfx.Subscribe<int>("ge_init_setting_by_frame", "setting", HandleInitSettingByFrame);
        LogicForGfxThread.EventForGfx.Subscribe("ge_sync_data", "ui", HandleRefreshOpeningUi);
        LogicForGfxThread.EventForGfx.Subscribe<int>("ge_show_nickname", "ui", HandleShowNickname);

        LogicForGfxThread.EventForGfx.Subscribe<bool>("ge_way_finding", "ui", HandleWayPointFinding);
        
        LogicForGfxThread.EventForGfx.Subscribe<int, int, List<int>, List<int>>("ge_sync_wipeout_backInfo", "wipeout", BackWipeoutInfo);

        LogicForGfxThread.EventForGfx.Subscribe<int>("ge_show_queueing", "ui", HandleShowQueueing); //处理排队的
        LogicForGfxThread.EventForGfx.Subscribe<bool, int, int, int, UInt64>("ge_lack_of_space", "ui", HandleLackOfSpace); //背包空间不足
        LogicForGfxThread.EventForGfx.Subscribe<int, int>("OperateNamedTitle", "Lobby", HandleOperateResult);
        LogicForGfxThread.EventForGfx.Subscribe<int>("ge_erase_title_hint", "title", HandleEraseTitleHintResult);
        LogicForGfxThread.EventForGfx.Subscribe<ulong, int>("ge_delete_mail", "ui", HandleDeleteMail);
        LogicForGfxThread.EventForGfx.Subscribe<ulong>("ge_deleted_mail", "ui", HandleHasBeenDeletedMail);
        LogicForGfxThread.EventForGfx.Subscribe<int>("ge_user_levelup", "property", HandleUserLevelup);
        // Unlike the others, this subscription names its event and channel with MitaTec constants
        // instead of string literals.
        LogicForGfxThread.EventForGfx.Subscribe(MitaTec.GfxEventTypes.GfxEvent_VipMedalHintErased, MitaTec.EventChannel.EventChannel_GfxMessage, HandleEraseVipMedalResult);
        LogicForGfxThread.EventForGfx.Subscribe<int>("ge_superarmor_straight ", "ui", GuideSuperArmorStraight);
    }

    /// <summary>
    /// Pauses the game while a guide dialog is shown, but only when a role is loaded and it has not
    /// already completed this guide. Otherwise nothing happens and time keeps running.
    /// </summary>
    void GuideSuperArmorStraight(int guideid)
    {
        var currRole = LobbyClient.Instance.CurrentRole;
        if (currRole != null && !currRole.IsDoneGuideAction(guideid) )
        {
            // A time scale of 0 freezes all scaled game time. It stays frozen until
            // FinishSuperArmorStraight is called back by the guide manager.
            Time.timeScale = 0;
            UIBeginnerGuideManager.Instance.JustShowDialogGuide(guideid, FinishSuperArmorStraight);
        }
    }
    /// <summary>
    /// Dialog callback: restores normal speed, then reports the guide id to the logic side with a
    /// value of 1 under ge_set_newbie_action_flag.
    /// </summary>
    void FinishSuperArmorStraight(int guideid)
    {
        Time.timeScale = 1;
        LogicForGfxThread.PublishLogicEvent("ge_set_newbie_action_flag", "lobby", guideid, 1);
    }

    /// <summary>
    /// A non-positive isOverride skips the work once settings were already chosen; a positive value
    /// forces a new choice. The flag is set before the lookup, so even when no config matches,
    /// later non-override calls still return early.
    /// </summary>
    void HandleInitSettingByFrame(int isOverride)
    {
        if (isOverride <= 0 && UIDataCache.Instance.isPlayerPrefsHasSetting)
        {
            return;
        }
        UIDataCache.Instance.isPlayerPrefsHasSetting = true;

        float fpsAvg = TimeUtility.GfxAvgFps;
        // The first entry whose m_FrameRate is at least the measured average wins. With rates 20,
        // 30 and 45 and an average of 28, the 30 entry is picked; with an average of 50 none
        // qualifies, targetSettings stays null and no settings are applied.
        List<MobilesSettings> mobilesSettings = MobilesSettingsProvider.Instance.MobilesSettingsMgr.GetData();
        MobilesSettings targetSettings = null;
        if (mobilesSettings != null)
        {
            // This device check bypasses the fps comparison and always takes the first entry.
            if (GlobalVariables.Instance.IsIphone4S)
            {
                targetSettings = mobilesSettings[0]; //iphone4s的最低设置
            }
            else
            {
                for (int i = 0; i < mobilesSettings.Count; ++i)
                {
                    if (mobilesSettings[i].m_FrameRate >= fpsAvg) //从低到高的设置
                    {
                        targetSettings = mobilesSettings[i];
                        break;
                    }
                }
            }
        }
        if (targetSettings != null)
        {
            GameLogic.InitSettingsByConfig(targetSettings);
        }
    }

    /// <summary>
    /// Delegates the whole restart to GameLogic.RestartLocgic.
    /// </summary>
    void ReturnLogin()
    {
        GameLogic.RestartLocgic();
    }

    /// <summary>
    /// Acts only in the main city scene, for a loaded role whose morrow reward still needs showing,
    /// and only when a config exists for the active reward id. Any failed check returns without
    /// touching the cache.
    /// </summary>
    internal void HandleActiveNextDayAward()
    {
        if (!UIDataCache.Instance.IsMainciytScene())
        {
            return;
        }
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo == null || !roleInfo.MorrowRewardInfo.NeedShowUI)
        {
            return;
        }
        MorrowRewardConfig morrowRewardConfig = MorrowRewardConfigProvider.Instance.GetMorrowRewardConfig(roleInfo.MorrowRewardInfo.ActiveRewardId);
        if (morrowRewardConfig == null)
        {
            return;
        }

        // Stores the remaining seconds together with the local time they were read, so a countdown
        // can be measured from this moment.
        UIDataCache.Instance.nextDayAwardLeftTime = roleInfo.MorrowRewardInfo.LeftSecond;
        UIDataCache.Instance.nextDayAwardInitTime = DateTime.Now;
        // A BornGet reward opens the window at once and clears NeedShowUI, so later events do not
        // reopen it. Otherwise only the icon event is published and NeedShowUI stays set.
        if (morrowRewardConfig.BornGet)
        {
            roleInfo.MorrowRewardInfo.NeedShowUI = false;
            UIManager.Instance.ShowWindowByName("NextDayAward");
        }
        else
        {
            LogicForGfxThread.EventForGfx.Publish("ge_show_nextdayaward_icon", "morrow", true);
        }
    }

    /// <summary>
    /// The scene can force fog off with 0. Any nonzero value turns fog on only if the player's
    /// setting allows it; otherwise IsFogOpen keeps its current value.
    /// </summary>
    void HandleSceneFogControl(int open)
    {
        if (open == 0)
        {
            GlobalVariables.Instance.IsFogOpen = false;
        }
        else
        {
            if (UIDataCache.Instance.isSettingFogOpen)
            {
                GlobalVariables.Instance.IsFogOpen = true;
            }
        }
    }

    /// <summary>
    /// Same rule as the fog control, applied to skill effects with the player's effect setting.
    /// </summary>
    void HandleSceneEffectControl(int open)
    {
        if (open == 0)
        {
            GlobalVariables.Instance.IsSkillEffectOpen = false;
        }
        else
        {
            // Without the player setting, a nonzero open leaves IsSkillEffectOpen unchanged rather
            // than forcing it off.
            if (UIDataCache.Instance.isSettingEffectOpen)
            {
                GlobalVariables.Instance.IsSkillEffectOpen = true;
            }
        }
    }
    
    void HandleAboutTask(int id, MissionOperationType oper, string schedule)
    {
    }

    /// <summary>
    /// Returns null unless the Corps window is visible and its GameObject carries a UICorpsPanel.
    /// Callers check for null, so panel refreshes are skipped while the window is closed.
    /// </summary>
    UICorpsPanel GetCorpsPanel()
    {
        UICorpsPanel _Panel = null;
        bool isVisible = UIManager.Instance.IsWindowVisible("Corps");
        if (isVisible)
        {
            GameObject _Go = UIManager.Instance.TryGetWindowGameObject("Corps");
            if (null != _Go)
            {
                _Panel = _Go.GetComponent<UICorpsPanel>();
            }
        }
        return _Panel;
    }

    /// <summary>
    /// Hides the connect hint first, maps the result code to a dictionary key, refreshes the corps
    /// panel or re-queries corps data for some codes, then shows one screen tip.
    /// </summary>
    void HandleShowCorpsOperationMsg(int result)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);
        var _Panel = GetCorpsPanel();

        // Used for any code that has no case below, so unknown results still produce a tip.
        string hint = "StrDictionary_String_859";
        switch ((CorpsError)result)
        {
            //login server
            case CorpsError.OperationNotCrops:
                hint = "StrDictionary_String_107";
                break;
            case CorpsError.OperationNotHirer:
                hint = "StrDictionary_String_837";
                break;
            case CorpsError.NameAlreadyExist:
                hint = "StrDictionary_String_838";
                break;
            case CorpsError.LevelNotEnough:
                hint = "StrDictionary_String_872";
                break;
            case CorpsError.InsufficientFunds:
                hint = "StrDictionary_String_839";
                break;
            case CorpsError.InvalidCorpName:
                hint = "StrDictionary_String_861";
                break;
            case CorpsError.TooManyCrops:
                hint = "StrDictionary_String_840";
                break;
            case CorpsError.CropsNotExist:
                hint = "StrDictionary_String_775";
                break;
            case CorpsError.NoCreateCrops:
                hint = "StrDictionary_String_776";
                break;
            case CorpsError.AleadyInCrops:
                hint = "StrDictionary_String_776";
                break;
            case CorpsError.CrossArea:
                hint = "StrDictionary_String_777";
                break;
            case CorpsError.CropsAleadyFilled:
                hint = "StrDictionary_String_778";
                break;
            case CorpsError.HimAleadyInCrops:
                hint = "StrDictionary_String_778";
                break;
            case CorpsError.NotOfficer:
                hint = "StrDictionary_String_791";
                break;
            case CorpsError.OnePersonEnough:
                hint = "StrDictionary_String_790";

                // For this code and CanNotDismiss, fresh corps info is requested from the logic
                // side, but only when the role belongs to a corps (CorpsId above 0).
                var role = LobbyClient.Instance.CurrentRole;
                if (role != null && role.CorpsId > 0)
                    LogicForGfxThread.PublishLogicEvent("ge_query_corps_info", "lobby", role.CorpsId);
                break;
            case CorpsError.CanNotDismiss:
                hint = "StrDictionary_String_789";

                var role2 = LobbyClient.Instance.CurrentRole;
                if (role2 != null && role2.CorpsId > 0)
                    LogicForGfxThread.PublishLogicEvent("ge_query_corps_info", "lobby", role2.CorpsId);
                break;


            //lobby
            //申请回复
            case CorpsError.Operation_Apply_SUCCESS:
                hint = "StrDictionary_String_828";
                break;
            // Rebuilds both panel frames and refreshes the diamond display when the panel has a
            // common title.
            case CorpsError.Operation_OtherProcessing_:
                hint = "StrDictionary_String_830";
                if (null != _Panel)
                {
                    _Panel.InitLeftFrame();
                    _Panel.InitRightFrame();
                    if (_Panel.commonTitle != null)
                    {
                        _Panel.commonTitle.RefreshDiamond();
                    }
                }
                break;
            // Besides rebuilding both frames, the panel's own apply-success handling runs.
            case CorpsError.Operation_Agree_SUCCESS:
                hint = "StrDictionary_String_831";
                if (null != _Panel)
                {
                    _Panel.InitLeftFrame();
                    _Panel.InitRightFrame();
                    _Panel.HandleApplySuccess();
                }
                break;

            case CorpsError.Operation_Dismiss_SUCCESS:
                hint = "StrDictionary_String_832";
                if (null != _Panel)
                {
                    _Panel.InitLeftFrame();
                    _Panel.InitRightFrame();
                }
                break;
            case CorpsError.Operation_KickOFF_SUCCESS:
                hint = "StrDictionary_String_833";
                if (null != _Panel)
                {
                    _Panel.InitLeftFrame();
                    _Panel.InitRightFrame();
                    _Panel.HandleKickOffSuccess();
                }
                break;
            case CorpsError.Operation_Appoint_SUCCESS:
                hint = "StrDictionary_String_834";
                if (null != _Panel)
                {
                    _Panel.HandleAppointSuccess();
                }
                break;

            case CorpsError.Operation_QUIT_SUCCESS:
                hint = "StrDictionary_String_835";
                if (null != _Panel)
                {
                    _Panel.InitRightFrame();
                    _Panel.InitLeftFrame();
                }
                break;

            case CorpsError.Operation_REFUSE_SUCCESS:
                hint = "StrDictionary_String_863";
                if (null != _Panel)
                {
                    _Panel.HandleRefuseSuccess();
                }
                break;

            case CorpsError.Sign_Camp_SUCCESS:
                hint = "StrDictionary_String_870";
                if (_Panel != null)
                {
                    _Panel.HandleCampSignSucceed();
                }
                break;

            case CorpsError.CanNotRecuit:
                hint = "StrDictionary_String_773";
                break;

            case CorpsError.RecruitLimit:
                hint = "StrDictionary_String_774";
                break;

            case CorpsError.Operation_Recuit_SUCCESS:
                hint = "StrDictionary_String_834";
                if (null != _Panel)
                {
                    _Panel.HandleRefuseSuccess();
                }
                break;

            case CorpsError.Create_Corps_SUCCESS:hint = "StrDictionary_String_836";
                break;
            case CorpsError.Exchange_Level_FAIL: hint = "StrDictionary_String_871";
                break;
            //logic server
            case CorpsError.CorpsOpErrNoCorps: hint = "StrDictionary_String_47";
                break;
            case CorpsError.CorpsOpErrNoClubRight: hint = "StrDictionary_String_842";
                break;
            case CorpsError.CorpsOpErrNoBuildClubRight: hint = "StrDictionary_String_843";
                break;
            case CorpsError.CorpsOpErrNoClubAlive: hint = "StrDictionary_String_844";
                break;
            case CorpsError.CorpsOpErrClubFull: hint = "StrDictionary_String_845";
                break;
            case CorpsError.CorpsOpErrClubForceOut: hint = "StrDictionary_String_846";
                break;

            case CorpsError.Operation_UnsupportedOperator:hint = "StrDictionary_String_860";
                if (null != _Panel)
                {
                    _Panel.InitLeftFrame();
                    _Panel.InitRightFrame();
                }
                break;
            case CorpsError.Operation_TargetAleadApplyOtherCorp:hint = "StrDictionary_String_847";
                break;
            case CorpsError.Operation_ALeadyApply:hint = "StrDictionary_String_848";
                if (null != _Panel)
                {
                    _Panel.HandleRefuseSuccess();
                }
                break;

            // Returns before ShowSceenTips, so this code shows no tip here; the connect hint has
            // already been hidden above.
            case CorpsError.Operation_NoEnoughMoney:
                return;

            case CorpsError.Operation_CrossCampWithTmember_:
                if (null != _Panel)
                {
                    _Panel.InitLeftFrame();
                    _Panel.InitRightFrame();
                }
                hint = "StrDictionary_String_831";
                break;

            // Publishes operation_result with no arguments and closes CorpsMgrPanel before the tip
            // is shown.
            case CorpsError.Operation_Busy:
                LogicForGfxThread.EventForGfx.Publish("operation_result", "ui");
                UIManager.Instance.HideWindowByName("CorpsMgrPanel");
                hint = "StrDictionary_String_1027";
                break;
        }

        DFMUtils.Instance.ShowSceenTips(hint);
    }
    
    /// <summary>
    /// The literal codes 0, 4, 10, 11 and 12 are tested before the StartMpveResult values, and the
    /// first matching branch wins. A code matching no branch does nothing. nick is passed as a
    /// formatting argument to most of the tips.
    /// </summary>
    void HandleMatchResult(string nick, int result, int scene, SceneDifficulty sd)
    {
        if (result == 0)
        {
            // 0 marks Trial matching as active; 12 shows its tip and then marks it inactive.
            LogicForGfxThread.EventForGfx.Publish("ge_match_state_change", "matching", MatchingType.Trial, true);
        }
        else if (result == 4)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_429", nick);
        }
        else if (result == 10)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_430", nick);
        }
        else if (result == 11)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_197");
        }
        else if (result == 12)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_432", nick);
            LogicForGfxThread.EventForGfx.Publish("ge_match_state_change", "matching", MatchingType.Trial, false);
        }
        else if (result == (int)StartMpveResult.GroupSync)
        {
            //NOTHING
        }
        else if (result == (int)StartMpveResult.MemberFull)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_452", nick);
        }
        else if (result == (int)StartMpveResult.PowerNotEnough)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_463", nick);
        }
        else if (result == (int)StartMpveResult.EntranceTicketNotEnough)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_462", nick);
        }
        else if (result == (int)StartMpveResult.SceneNotOpenYet)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_464", nick);
        }
        else if (result == (int)StartMpveResult.PkZoneDoesNotAllow)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_414");
        }
        else if (result == (int)StartMpveResult.ArenaPkZoneDoesNotAllow)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_413");
        }
        else if (result == (int)StartMpveResult.NotSupportAutoMatch)
        {
            DFMUtils.Instance.ShowDelayScreenTips("StrDictionary_String_398", nick);
        }
        else if (result == (int)StartMpveResult.LowFightScore)
        {
            // The dialog callback receives only the button action, so the scene and difficulty are
            // kept in fields for it to resend.
            m_LowFightSceneId = scene;
            m_LowFightSceneDc = sd;
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, LowFightScoreCallback, "StrDictionary_String_397", nick);
        }
    }
    //战斗力过低
    void LowFightScoreCallback(int action)
    {
        // Only action 1 resends the start request with the stored scene and difficulty; any other
        // action drops the request.
        if(action == 1)
        {
            LogicForGfxThread.PublishLogicEvent("ge_start_mpve_ignore_fightsocre",
                "lobby", m_LowFightSceneId, m_LowFightSceneDc);
        }
    }

    /// <summary>
    /// Shows the window, then looks up its GameObject and fills the panel. If either lookup returns
    /// null, the window stays shown but unfilled.
    /// </summary>
    void HandlePlayerInfoView(string nick, int heroId, int level, int score,int partnerScore, int corpsId, int vipLv,
        List<ItemDataInfo> equips, List<ArenaPartnerInfo> partners, List<TalentCardInfo> talents, List<FashionDataInfo> fashions, GemDataInfo[] gems, ItemDataInfo[] enchants, List<RefineInfo> refines
        )
    {
        UIManager.Instance.ShowWindowByName("PlayerInfoView");
        GameObject _Go = UIManager.Instance.GetWindowGoByName("PlayerInfoView");
        if(_Go != null)
        {
            UIPlayerInfoPanel panel = _Go.GetComponent<UIPlayerInfoPanel>();
            if(panel != null)
            {
                panel.Init(nick, heroId, level, score, partnerScore, corpsId,vipLv, equips, partners, talents, fashions, gems, enchants, refines);
            }
        }
    }
    
    void NoticePlayerOffline()
    {
		DFMUtils.Instance.ShowSceenTips("StrDictionary_String_272");
    }

    void ShowLootVS()
    {
        // Loads the window under the main UI camera without calling ShowWindowByName.
        UIManager.Instance.LoadWindowByName("LootVS", UICamera.mainCamera);
    }

    void ShowLootVictory()
    {
        UIManager.Instance.ShowWindowByName("LootVictory");
    }

    /// <summary>
    /// Three loot codes each publish a centered screen tip with a zero offset; any other code is
    /// ignored.
    /// </summary>
    void StartLootResult(int code)
    {
        switch ((LootResult)code)
        {
            case LootResult.kResultInLooting:
                {
                    string str = Dict.Get("StrDictionary_String_1040");//"正在抢夺中，请稍后。";
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0f, 0f, 0f));
                    break;
                }
            case LootResult.kResultMyTeamIsBusying:
                {
                    string str = Dict.Get("StrDictionary_String_1043");//"队伍成员正忙，无法操作。";
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui",str, UIScreenTipPosEnum.AlignCenter, new Vector3(0f, 0f, 0f));
                    break;
                }
            case LootResult.kErrDefData:
                {
                    string str = Dict.Get("StrDictionary_String_150");//"编队数据出错，请检查队伍情况后重新提交。";
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui",str, UIScreenTipPosEnum.AlignCenter, new Vector3(0f, 0f, 0f));
                    break;
                }
        }
    }

    void HandleCommonStoryDlg(string storyKey, float duration)
    {
        // Only a successful load leads to showing the window and passing it the story key and
        // duration.
        GameObject prefab = UIManager.Instance.LoadWindowByName("CommonStory", UICamera.mainCamera);
        if (null != prefab)
        {
            // A loaded window is hidden until shown.
            UIManager.Instance.ShowWindowByName("CommonStory");
            UICommonStory panel = prefab.GetComponent<UICommonStory>();
            if (null != panel)
            {
                panel.SetStory(storyKey, duration);
            }
        }
    }

    void HaneleShowStoryIntroduce()
    {
        // Bypasses UIManager's window handling. It resolves the prefab path, fetches the shared
        // resource and attaches an instance under the main camera with NGUITools.AddChild,
        // provided the path, camera and prefab all exist.
        string prefabPath = UIManager.Instance.GetPathByName("StoryIntroduce1");
        if (!string.IsNullOrEmpty(prefabPath))
        {
            GameObject prefab = ResourceSystem.GetSharedResource(prefabPath) as GameObject;
            if (null != UICamera.mainCamera && null != prefab)
            {

                NGUITools.AddChild(UICamera.mainCamera.gameObject, prefab);
            }
        }
    }

    /// <summary>
    /// After a data sync, asks the opening exclusion window and all its children to run
    /// RefreshAfterReconnect. DontRequireReceiver avoids an error when no component implements it.
    /// Nicknames are then refreshed.
    /// </summary>
    void HandleRefreshOpeningUi()
    {
        GameObject forbidWindow = UIManager.Instance.GetOpeningExclusionWnd();
        if (null != forbidWindow)
        {
            forbidWindow.BroadcastMessage("RefreshAfterReconnect", SendMessageOptions.DontRequireReceiver);
        }
        LogicForGfxThread.EventForGfx.Publish("ge_refresh_nickname", "ui");
    }

    void HandleShowNickname(int visible)
    {
        // Only 1 means visible; every other value, including 0 or negatives, publishes false.
        bool isOpen = (visible == 1);
        LogicForGfxThread.EventForGfx.Publish("ge_setting_show_nick_name", "setting",isOpen);
    }

    void HandleWayPointFinding(bool start)
    {
        if (start)
        {
            UIManager.Instance.ShowWindowByName("WayFinding");
        }
        else
        {
            UIManager.Instance.HideWindowByName("WayFinding");
        }
    }

    /// <summary>
    /// Hides the connect hint first. An empty id list shows a top-aligned tip instead of the award
    /// window; otherwise the window is shown and all four values are forwarded to its WipeoutAward
    /// component.
    /// </summary>
    void BackWipeoutInfo(int money, int exp,List<int> idList,List<int> numList)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint","ui", false);
        if(idList.Count == 0)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui",
                Dict.Get("StrDictionary_String_485"),
                UIScreenTipPosEnum.AlignTop,
                Vector3.zero);
        }
        else
        {
            UIManager.Instance.ShowWindowByName("WipeoutAward");
            GameObject _Go = UIManager.Instance.GetWindowGoByName("WipeoutAward");
            if(null != _Go)
            {
                _Go.GetComponent<WipeoutAward>().BackWipeoutInfo(money, exp, idList, numList);
            }
        }
    }
    /// <summary>
    /// Only a failed result produces the centered tip; a success does nothing here.
    /// </summary>
    void HandleLackOfSpace(bool succeed, int type, int receive_num, int free_num, ulong mailguid)
    {
        if(!succeed)
        {
            string hint = Dict.Get("StrDictionary_String_899");
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", hint, UIScreenTipPosEnum.AlignCenter, new Vector3(0f, 0f, 0f));
        }
    }

    /// <summary>
    /// 服务器排队提示栏
    /// </summary>
    /// <param name="count">排队人数，0表示无排队</param>
    void HandleShowQueueing(int count)
    {
        // Zero also takes this branch and displays 0; only negative counts hide the queue window.
        if(count >= 0)
        {
            if (!UIManager.Instance.IsWindowVisible("ServerQueuing"))
            {
                UIManager.Instance.ShowWindowByName("ServerQueuing");
            }

            GameObject _Go = UIManager.Instance.GetWindowGoByName("ServerQueuing");
            if(null!=_Go&& null != _Go.transform)
            {
                // The count is written into the UILabel on the child named number, skipping
                // quietly if any part is missing.
                Transform numTransform = _Go.transform.FindChild("number");
                if (null != numTransform)
                {
                    UILabel label = numTransform.GetComponent<UILabel>();
                    if(null != label)
                    {
                        label.text = count.ToString();
                    }
                }
            }
        }
        else
        {
            if (UIManager.Instance.IsWindowVisible("ServerQueuing"))
            {
                UIManager.Instance.HideWindowByName("ServerQueuing");
            }
        }
    }


    ////称号面板的结果处理//
    private void HandleOperateResult(int titleId, int result)
    {
        //称号佩戴成功了,刷新头像，当前称号，称号列表
        //称号佩戴的时候失败了，提示称号过期
        //称号被删除了，Tip提示称号被删除 刷新称号列表
        m_AquireTitleId = titleId;
        // The title id is stored before this check, so it changes even when the rest is skipped
        // outside the main city.
        if (!UIDataCache.Instance.IsMainciytScene())
        {
            return;
        }
        DFMUtils.Instance.ShowCommonConnectHint(false);

        //处理ui
        const string fixedName = "PlayerTitle";
        // The visible title panel gets the result first; the switch below then runs whether or not
        // the panel was open.
        if (UIManager.Instance.IsWindowVisible(fixedName))
        {
            GameObject _Go = UIManager.Instance.GetWindowGoByName(fixedName);
            if (null != _Go)
            {
                var panel = _Go.GetComponent<UITitleSystem>();
                if (null != panel)
                {
                    panel.HandleOperateResult(titleId, result);
                }
            }
        }

        switch ((TitleOperateResult)result)
        {
            case TitleOperateResult.Operate_EXPIRE:
                LogicForGfxThread.EventForGfx.Publish("ge_update_player_title", "ui");
                break;
            case TitleOperateResult.Operate_SUCCESS:
                // On success, new-tip markers are rechecked. If a config exists for the title, a
                // two-button dialog offers to use it, with the title's localized name as the
                // argument, and the answer goes to UseTitleCallBack.
                CheckGamePokeyNewTip();
                TitleContentConfig tcc = TitleContentConfigProvider.Instance.GetTitleContentConfig(titleId);
                if (tcc != null)
                {
                    DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, UseTitleCallBack, "StrDictionary_String_1097", Dict.Get(tcc.Name));
                }
                break;
            case TitleOperateResult.Operate_TITLE_DELETED:
                LogicForGfxThread.EventForGfx.Publish("ge_update_player_title", "ui");
                break;
            case TitleOperateResult.Operate_GETING:
                CheckGamePokeyNewTip();
                LogicForGfxThread.EventForGfx.Publish("ge_update_player_title", "ui");
                break;
        }
    }

    /// <summary>
    /// The result value is not inspected; it only triggers the new-tip recheck.
    /// </summary>
    private void HandleEraseTitleHintResult(int result)
    {
        CheckGamePokeyNewTip();
    }

    void CheckGamePokeyNewTip()
    {
        DFMUtils.Instance.CheckGamePokeyNewTip();
    }

    /// <summary>
    /// Action 2 cancels. Any other action shows the connect hint and asks the logic side to
    /// activate the stored title. In the main city, the hint is hidden again when the next
    /// OperateNamedTitle result reaches HandleOperateResult.
    /// </summary>
    private void UseTitleCallBack(int action)
    {
        if(action == 2)
        {
            return;
        }
        DFMUtils.Instance.ShowCommonConnectHint(true);
        LogicForGfxThread.PublishLogicEvent("ge_active_title", "lobby", m_AquireTitleId);
    }
    /// <summary>
    /// Leaves the cached list alone while the Mail window is active. Otherwise it removes the first
    /// entry with the matching guid; the loop stops right after RemoveAt, so the count cached
    /// before the loop is never reused.
    /// </summary>
    void HandleDeleteMail(ulong mailGuid, int deletetype)
    {
        var window = UIManager.Instance.GetWindowGoByName("Mail");
        if (null != window && NGUITools.GetActive(window))
        {
            return; //邮件面板已被打开则不移除
        }
        List<MailInfo> mailList = UIDataCache.Instance.maillist;
        int mailCount = mailList.Count;
        for (int i = 0; i < mailCount; i++)
        {
            if (mailList[i].m_MailGuid == mailGuid)
            {
                mailList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// The centered tip is always shown, even when the Mail window is open and the cache is left
    /// unchanged. The removal then follows the same rule as HandleDeleteMail.
    /// </summary>
    void HandleHasBeenDeletedMail(ulong mailGuid)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_75"), UIScreenTipPosEnum.AlignCenter, new Vector3(0f, 0f, 0f));

        var window = UIManager.Instance.GetWindowGoByName("Mail");
        if (null != window && NGUITools.GetActive(window))
        {
            return; //邮件面板已被打开则不移除
        }
        List<MailInfo> mailList = UIDataCache.Instance.maillist;
        int mailCount = mailList.Count;
        for (int i = 0; i < mailCount; i++)
        {
            if (mailList[i].m_MailGuid == mailGuid)
            {
                mailList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Does nothing without a loaded role. The reported level comes from roleInfo.Level, along with
    /// the account id, guid and nickname. The main-city newbie guide is then triggered if beginner
    /// guiding has started.
    /// </summary>
    void HandleUserLevelup(int level)
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (null == roleInfo)
        {
            return;
        }
        PRIBEVIAConnector.OnRoleLevelUp(roleInfo.UserAccountId, roleInfo.Level, roleInfo.Guid, roleInfo.Nickname);

        //新手引导触发
        if (UIBeginnerGuideManager.Instance.IsBeginnerGuiderStarted)
        {
            UIBeginnerGuideManager.Instance.TriggerNewbieGuide(UINewbieGuideTriggerType.T_MainCity, UICamera.mainCamera.gameObject);
        }
    }

    /// <summary>
    /// Reacts exactly like HandleEraseTitleHintResult: only the new-tip markers are rechecked.
    /// </summary>
    void HandleEraseVipMedalResult()
    {
        DFMUtils.Instance.CheckGamePokeyNewTip();
    }

    /// <summary>
    /// Returns the single instance created in the static field initializer.
    /// </summary>
    public static UIMessageHandler Instance
    {
        get { return m_Instance; }
    }
}

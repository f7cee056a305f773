/*
 * Runs the entry window for multiplayer PvP matching: it shows the match cost and the win and loss
 * prizes for the player's level band, and lets the match button start or cancel matching. Button
 * clicks reach OnMatchMpvp, which either checks vitality and publishes a match request or
 * publishes a cancel. The button stays grey until OnMatchResult receives the logic thread's
 * answer. Only a zero result switches the window into the matching state, after which UpdateImpl
 * counts the elapsed time and animates the notice dots. Leaving through Return or destroying the
 * window cancels a match that is still running.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using MitaTec;

public class MpvpEntrance : UIBase
{
    private class MpvpItem
    {
        public int ItemId;
        public int ItemNum;
    }

    public UILabel m_MatchButtonNameLabel;

    public UILabel m_TimeLabel;
    public UILabel m_MatchingNoticeLabel;

    public UIButton m_MatchButton;
    public UILabel m_CostValue;

    public GameObject m_LostAwardItem;
    public GameObject m_LostAwardItem2;

    public GameObject m_WinAwardItem1;
    public GameObject m_WinAwardItem2;
    public GameObject m_WinAwardItem3;

    /// <summary>
    /// Becomes true only when OnMatchResult gets 0. BeginMatch and CancelMatch leave it unchanged.
    /// </summary>
    private bool m_IsMatching = false;
    /// <summary>
    /// Seconds of real time since matching started, reset to 0 by a successful match result.
    /// </summary>
    private float m_MatchingTime = 0;

    //记录匹配按钮的颜色，恢复正常状态要用
    private Color m_MatchButtonColor;

    protected override void AwakeImpl()
    {
        try
        {
            object handle = null;
            handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
            if (null != handle)
            {
                m_EventList.Add(handle);
            }
            handle = LogicForGfxThread.EventForGfx.Subscribe<int>("mpvp_match_result", "mpvp", OnMatchResult);
            if (null != handle)
            {
                m_EventList.Add(handle);
            }
            if (null != m_MatchButton)
            {
                //保存匹配按钮的状态
                m_MatchButtonColor = m_MatchButton.defaultColor;
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Handles the logic thread's reply to a match request. A result of 0 starts the matching
    /// display. Error_OtherMatching puts the window back to its idle state and shows a tip. Any
    /// other code shows a tip chosen by error type.
    /// </summary>
    private void OnMatchResult(int result)
    {
        //在匹配结果返回之后，开启按钮
        SetMatchButtonEnable(true);
        if (result == 0)
        {
            m_IsMatching = true;
            string matchingString = Dict.Get("StrDictionary_String_127");
            if (null != m_MatchButtonNameLabel)
            {
                m_MatchButtonNameLabel.text = matchingString;
            }
            if (null != m_MatchingNoticeLabel)
            {
                m_MatchingNoticeLabel.text = matchingString;
            }
            m_MatchingTime = 0;
            if (null != m_TimeLabel)
            {
                // The elapsed-time label starts at 00:00, and UpdateImpl advances it from here.
                m_TimeLabel.text = "00:00";
                NGUITools.SetActive(m_TimeLabel.parent.gameObject, true);
            }
        }
        else if (result == (int)ErrorCodes.Error_OtherMatching)
        {
            m_IsMatching = false;
            string matchBeginString = Dict.Get("StrDictionary_String_122");
            if (null != m_MatchButtonNameLabel)
            {
                m_MatchButtonNameLabel.text = matchBeginString;
            }
            if (null != m_TimeLabel)
            {
                NGUITools.SetActive(m_TimeLabel.parent.gameObject, false);
            }
            string matchingString = Dict.Get("StrDictionary_String_127");
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", matchingString, UIScreenTipPosEnum.AlignTop, Vector3.zero);
        }
        else
        {
            // The tip for Error_TopLadderServerBusy is also the default, so unlisted error codes
            // show the same text.
            string tip = Dict.Get("StrDictionary_String_76");
            if (result == (int)ErrorCodes.Error_TopLadderServerBusy)
            {
                tip = Dict.Get("StrDictionary_String_76");
            }
            else if (result == (int)ErrorCodes.Error_InTeam)
            {
                tip = Dict.Get("StrDictionary_String_140");
            }
            else if (result == (int)ErrorCodes.NotEnoughVitality)
            {
                tip = Dict.Get("StrDictionary_String_77");
            }
            else if (result == (int)ErrorCodes.Error_IsInArena)
            {
                tip = Dict.Get("StrDictionary_String_79");
            }
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", tip, UIScreenTipPosEnum.AlignTop, Vector3.zero);            
        }
    }

    protected override void OnEnableImpl()
    {
        // Everything here, including the award setup, is skipped when m_TimeLabel is not assigned.
        // Each enable resets the button and hides the timer group, but m_IsMatching keeps its
        // value.
        if (null != m_TimeLabel)
        {
            InitAwardInfo();
            //重置匹配按键的状态
            SetMatchButtonEnable(true);
            NGUITools.SetActive(m_TimeLabel.transform.parent.gameObject, false);
        }        
    }

    private void InitAwardInfo()
    {
        // Config id 1 is the base config used throughout this class; without it nothing on the
        // panel is changed.
        MpvpBaseConfig config = MpvpBaseConfigProvider.Instance.GetMpvpBaseConfig(1);
        if (null == config)
        {
            return;
        }
        if (null != m_CostValue)
        {
            m_CostValue.text = string.Empty + config.MatchCost;
        }

        RoleInfo curRole = LobbyClient.Instance.CurrentRole;
        // Defaults used when there is no current role: hero 1 at level 21.
        int reward_hero_id = 1;
        int reward_hero_level = 21;
        if (null != curRole)
        {
            reward_hero_id = curRole.HeroId;
            reward_hero_level = curRole.Level;
        }
        int phase = GetLevelPhaseIndex(config, reward_hero_level);

        List<MpvpItem> lost_prize;
        List<MpvpItem> win_prize;
        GetPhasePrizeConfigs(phase, reward_hero_id, out lost_prize, out win_prize);

        // Up to two loss prizes and three win prizes are shown; slots without a prize are left as
        // they were.
        if (lost_prize.Count > 0)
        {
            ShowAwardItem(m_LostAwardItem, lost_prize[0]);
        }
        if (lost_prize.Count > 1)
        {
            ShowAwardItem(m_LostAwardItem2, lost_prize[1]);
        }
        if (win_prize.Count > 0)
        {
            ShowAwardItem(m_WinAwardItem1, win_prize[0]);
        }
        if (win_prize.Count > 1)
        {
            ShowAwardItem(m_WinAwardItem2, win_prize[1]);
        }
        if (win_prize.Count > 2)
        {
            ShowAwardItem(m_WinAwardItem3, win_prize[2]);
        }
    }

    /// <summary>
    /// Sets both the icon and the slot's id. A null object or item does nothing.
    /// </summary>
    private void ShowAwardItem(GameObject obj, MpvpItem item)
    {
        if (null != obj && null != item)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, obj, item.ItemId, item.ItemNum);
            UISceneIntroduceSlot si = obj.GetComponent<UISceneIntroduceSlot>();
            if (null != si)
            {
                si.SetId(item.ItemId);
            }
        }
    }

    /// <summary>
    /// Collects prizes from every prize config, read by id from 1 to the count. A config is used
    /// when its Phase equals phaseIndex and its HeroId is heroId or 0; 0 applies to any hero.
    /// Prizes from several matching configs are appended in id order.
    /// </summary>
    private void GetPhasePrizeConfigs(int phaseIndex, int heroId, out List<MpvpItem> lostPrize, out List<MpvpItem> winPrize)
    {
        lostPrize = new List<MpvpItem>();
        winPrize = new List<MpvpItem>();
        int config_count = MpvpPrizeConfigProvider.Instance.GetMpvpPrizeConfigCount();
        for (int i = 0; i < config_count; i++)
        {
            MpvpPrizeConfig config = MpvpPrizeConfigProvider.Instance.GetMpvpPrizeConfig(i + 1);
            if (null != config)
            {
                if (config.Phase == phaseIndex)
                {
                    if (config.HeroId == heroId || config.HeroId == 0)
                    {
                        // Items is a flat list of id and count pairs read two at a time. For
                        // example, {1001, 5, 1002, 1} gives item 1001 x5 and item 1002 x1. An odd
                        // last element is ignored.
                        for (int itemIndex = 1; itemIndex < config.Items.Count; itemIndex += 2)
                        {
                            MpvpItem item = new MpvpItem();
                            item.ItemId = config.Items[itemIndex - 1];
                            item.ItemNum = config.Items[itemIndex];
                            if (config.IsWinPrize)
                            {
                                winPrize.Add(item);
                            }
                            else
                            {
                                lostPrize.Add(item);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// LevelPhase holds band bounds: band n covers LevelPhase[n-1] to LevelPhase[n], and after the
    /// first band the lower bound is raised by one so bands do not overlap. With {1, 20, 40},
    /// levels 1 to 20 give 1 and 21 to 40 give 2. Any other level, or a list with fewer than two
    /// entries, gives 1.
    /// </summary>
    private int GetLevelPhaseIndex(MpvpBaseConfig config, int level)
    {
        List<int> levelPhase = config.LevelPhase;
        for (int phaseIndex = 0; phaseIndex < levelPhase.Count; phaseIndex++)
        {
            // The last entry has no upper neighbour, so it serves only as the top bound of the
            // band before it.
            if (phaseIndex != levelPhase.Count - 1)
            {
                int nextLevel = levelPhase[phaseIndex];
                if (phaseIndex > 0)
                {
                    nextLevel += 1;
                }
                if (nextLevel <= level && level <= levelPhase[phaseIndex + 1])
                {
                    return phaseIndex + 1;
                }
            }
        }
        return 1;
    }

    protected override void UpdateImpl()
    {
        try
        {
            if (m_IsMatching)
            {
                m_MatchingTime += RealTime.deltaTime;
                if (null != m_TimeLabel)
                {
                    // Formats elapsed seconds as mm:ss with two-digit padding; 125.7 s shows
                    // 02:05.
                    string timeLabel = ((int)m_MatchingTime / 60).ToString();
                    if (timeLabel.Length == 1)
                    {
                        timeLabel = "0" + timeLabel;
                    }
                    string secondLabel = ((int)m_MatchingTime % 60).ToString();
                    if (secondLabel.Length == 1)
                    {
                        secondLabel = "0" + secondLabel;
                    }
                    m_TimeLabel.text = timeLabel + ":" + secondLabel;
                }
                if (null != m_MatchingNoticeLabel)
                {
                    StringBuilder dotBuilder = new StringBuilder(Dict.Get("StrDictionary_String_121"));
                    // Appends 0 to 6 dots, cycling every 0.7 s. At 1.25 s, (int)12.5 = 12 and 12 %
                    // 7 = 5 dots.
                    dotBuilder.Append('.', (int)(m_MatchingTime * 10) % 7);
                    m_MatchingNoticeLabel.text = dotBuilder.ToString();
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Click handler for the match button; which action runs depends only on m_IsMatching.
    /// </summary>
    public void OnMatchMpvp()
    {
        if (!m_IsMatching)
        {
            BeginMatch();
        }
        else
        {
            CancelMatch();
        }
    }

    /// <summary>
    /// 开始匹配
    /// </summary>
    private void BeginMatch()
    {
        //是否足够体力
        if (!IsCostOK())
        {
            ShowNotice("StrDictionary_String_77");
            return;
        }
        //在发送请求之后直接将按钮置为灰色，不可再点击
        SetMatchButtonEnable(false);
        // The window enters the matching state only when OnMatchResult later receives 0.
        LogicForGfxThread.PublishLogicEvent("request_match_mpvp", "mpvp");
    }

    /// <summary>
    /// 设置能否点击匹配按钮
    /// </summary>
    private void SetMatchButtonEnable(bool is_enable)
    {
        if (null != m_MatchButton)
        {
            if (is_enable)
            {
                // Restores the color saved in AwakeImpl, since greying the button replaces it.
                NGUIUtils.SetButtonNormal(m_MatchButton,m_MatchButtonColor);
            }
            else
            {
                NGUIUtils.SetButtonGray(m_MatchButton);
            }
        }
    }

    /// <summary>
    /// 是否足够的体力
    /// </summary>
    private bool IsCostOK()
    {
        // Returns false without a role or base config; otherwise returns whether Vitality covers
        // MatchCost, and equal values pass.
        RoleInfo curRole = LobbyClient.Instance.CurrentRole;
        MpvpBaseConfig config = MpvpBaseConfigProvider.Instance.GetMpvpBaseConfig(1);
        if (null == curRole || null == config)
        {
            return false;
        }
        if (curRole.Vitality >= config.MatchCost)
        {
            return true;
        }
        return false;
    }

    private void ShowNotice(string dictid)
    {
        string tip = Dict.Get(dictid);
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", tip, UIScreenTipPosEnum.AlignTop, Vector3.zero);
    }

    /// <summary>
    /// True when the current time falls in either of the two daily time windows from the base
    /// config.
    /// </summary>
    private bool IsInActivityTime()
    {
        MpvpBaseConfig baseConfig = MpvpBaseConfigProvider.Instance.GetMpvpBaseConfig(1);
        if (null != baseConfig)
        {
            if (IsInTime(baseConfig.StartSimpleTime1, baseConfig.EndSimpleTime1)
                || IsInTime(baseConfig.StartSimpleTime2, baseConfig.EndSimpleTime))
            {
                return true;
            }
        }
        return false;
    }

    private bool IsInTime(SimpleTime begin, SimpleTime end)
    {
        // Both bounds are placed on today's date and are inclusive, so with 10:00 to 12:00,
        // exactly 12:00 still counts. A window whose end is earlier than its start never matches.
        DateTime startTime = DateTime.Today.AddHours(begin.Hour).AddMinutes(begin.Minutes);
        DateTime endTime = DateTime.Today.AddHours(end.Hour).AddMinutes(end.Minutes);
        if (startTime <= DateTime.Now && DateTime.Now <= endTime)
        {
            return true; 
        }
        return false;
    }

    /// <summary>
    /// 取消匹配
    /// </summary>
    private void CancelMatch()
    {
        //按钮置为灰色
        SetMatchButtonEnable(false);
        // Sends to the lobby the same MPVR cancel event that AutoCancelMatch sends.
        LogicForGfxThread.PublishLogicEvent("ge_cancel_match", "lobby", MatchSceneEnum.MatchScene_MPVR);
    }

    /// <summary>
    /// Leaves the window: any running match is cancelled before this window is hidden and the PvP
    /// screen is opened.
    /// </summary>
    public void Return()
    {
        AutoCancelMatch();
        UIManager.Instance.HideWindowByName("Mpvp");
        DFMUtils.Instance.OpenPvp();
    }

    protected override void OnDestroyImpl()
    {
        AutoCancelMatch();
    }

    /// <summary>
    /// 主界面关闭时自动取消匹配
    /// </summary>
    private void AutoCancelMatch()
    {
        // The flag is cleared before publishing, so later calls from Return and OnDestroyImpl send
        // the cancel only once.
        if (m_IsMatching)
        {
            m_IsMatching = false;
            LogicForGfxThread.PublishLogicEvent("ge_cancel_match", "lobby", MatchSceneEnum.MatchScene_MPVR);
        }
    }

}

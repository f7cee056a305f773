/*
 * Drives the alliance ("corps") window: the left side shows the player's own alliance, and the
 * right side switches between create, join, alliance, member-management and ranking frames.
 * StartImpl runs Init and then subscribes to logic-thread acknowledgements; each handler handle is
 * kept in m_EventList so OnDestroyImpl can unsubscribe it. Init hides every right frame, rebuilds
 * both sides from LobbyClient's current role, then asks the lobby for fresh alliance info. The
 * reply reaches HandleUpdateCorpsInfo, which rebuilds both sides again. Which frame is shown is
 * tracked in m_PreFrameType, so frame switching must go through ShowRightFrame.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MitaTec;
using UnityEngine;

public class UICorpsPanel : UIBase
{
    public GameObject[] goNotJoinInType;
    public GameObject[] goJoinInType;

    public GameObject[] goRightFrames;

    public GameObject[] goLeftTabButtons;

    public UICommonTab tabCreateAndMgr;
    public GameObject goJoinButton;
    public GameObject goCreateAndMgrBtn;
    public GameObject goRankingBtn;
    public GameObject goLabelCreate;
    public GameObject goLabelMgr;
    public GameObject goCorpsCampSignNotice;
    public GameObject goCorpsBattleSignNotice;
    public UILabel lblCorpsName;
    public UILabel lblCorpsMemberNum;
    public UIInput noticeInput;
    public UIToggle toggleEditBtn;
    public GameObject goNoticeLabel;
    public GameObject goEditButton;

    public UICommonTitle commonTitle;
    public GameObject goRightFramePanel;

    public UICorpsCamp corpsCamp;
    public UICorpsMilitaryCenter corpsMilitaryCenter;
    public UILabel lblNoticeText;
    public UILabel lblInputField;
    /// <summary>
    /// Set after the notice text is first written, so later refreshes leave a boss's notice input
    /// unchanged.
    /// </summary>
    bool m_IsNoticeInitialized;
    /// <summary>
    /// False until OnToggleNoticeEditClick has run once, so that first run never shows the length
    /// dialog or publishes the notice.
    /// </summary>
    bool m_HasToggle;
    /// <summary>
    /// Each value is also an index into goRightFrames (Create 0, Join 1, Corps 2, MemberMgr 3, Rank
    /// 4), so the inspector array must follow this order.
    /// </summary>
    private enum UICorpsRightFrameType
    {
        TYPE_Create,
        TYPE_Join,
        TYPE_Corps,
        TYPE_MemberMgr,
        TYPE_Rank,
        TYPE_None
    }

    private enum TabButtonIndex
    {
        First,
        Second,
        Third
    }

    /// <summary>
    /// Frame hidden by the next ShowRightFrame call; TYPE_None (5) finds no frame unless
    /// goRightFrames has at least six entries.
    /// </summary>
    private UICorpsRightFrameType m_PreFrameType = UICorpsRightFrameType.TYPE_None;

    /// <summary>
    /// Each subscription handle goes into m_EventList so UnSubscribe can release it; if the list is
    /// null the handle is not kept.
    /// </summary>
    private void AddEventListner()
    {
        object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("Logic2UI_Corps_AckValidCorpsList", "ui",
            new MyAction<int, int, List<CorpsInfo>>(HandleValidCorpsList));
        if (m_EventList != null) m_EventList.Add(handler);

        handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("Logic2UI_Corps_AckCorpsByName", "ui",
            new MyAction<int, List<CorpsInfo>>(HandleQueryCorpsByName));
        if (m_EventList != null) m_EventList.Add(handler);

        handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("Logic2UI_Corps_AckCorpsStar", "ui",
            new MyAction<int, int, List<CorpsInfo>>(HandleCorpsRanking));
        if (m_EventList != null) m_EventList.Add(handler);

        handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("Logic2UI_Corps_AckPlayerCorps", "ui",
            new MyAction(HandleUpdateCorpsInfo));
        if (m_EventList != null) m_EventList.Add(handler);

        handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("Logic2UI_Corps_AckCorpsSignIn", "ui",
            new MyAction(HandleCampSignSucceed));
        if (m_EventList != null) m_EventList.Add(handler);
    }

    /// <summary>
    /// Init runs before the subscriptions, so the query Init publishes is answered only if its
    /// reply arrives after AddEventListner has run.
    /// </summary>
    protected override void StartImpl()
    {
        try
        {
            Init();
            AddEventListner();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Only rebuilds the view and re-queries; the event subscriptions from StartImpl stay in place.
    /// </summary>
    internal override void RefreshAfterReconnect()
    {
        Init();
    }

    void Init()
    {
        // All right frames are hidden first, so the single frame that ShowRightFrame turns on is
        // the only one visible, whatever m_PreFrameType still points at.
        for (int i = 0; i < goRightFrames.Length; i++)
        {
            if (goRightFrames[i] != null)
            {
                NGUITools.SetActive(goRightFrames[i], false);
            }
        }
        InitLeftFrame();
        InitRightFrame();
        if (LobbyClient.Instance.CurrentRole != null)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            // The answer arrives as Logic2UI_Corps_AckPlayerCorps and is handled by
            // HandleUpdateCorpsInfo.
            LogicForGfxThread.PublishLogicEvent("ge_query_corps_info", "lobby", role.CorpsId);
        }
    }

    public void InitLeftFrame()
    {
        bool joinInCorps = HavenJoinInCorps();
        for (int i = 0; i < goNotJoinInType.Length; i++)
        {
            
        }

        for (int i = 0; i < goJoinInType.Length; i++)
        {
          
        }
        if (joinInCorps)
        {
            InitSelfCorpsInfo();
        }
    }

    void InitSelfCorpsInfo()
    {
        if (LobbyClient.Instance.CurrentRole != null && LobbyClient.Instance.CurrentRole.Corps != null)
        {
            CorpsInfo corpsInfo = LobbyClient.Instance.CurrentRole.Corps;
            if (lblCorpsName != null)
            {
                lblCorpsName.text = corpsInfo.Name;
            }

            if (lblCorpsMemberNum != null)
            {
                // Shows members over capacity, e.g. 12 members at level 3 gives "12/" plus the
                // capacity configured for level 3.
                lblCorpsMemberNum.text = corpsInfo.Members.Count +
                                         "/" +
                                         CorpsConfigProvider.Instance.GetCorpsCapacityByLevel(corpsInfo.Level);
            }
            // Non-bosses always get the server notice; a boss gets it only on the first call, so
            // edits in progress are not overwritten by refreshes.
            if(!IsBoss() || !m_IsNoticeInitialized)
            {
                SetNoticeText(corpsInfo.Notice);
                m_IsNoticeInitialized = true;
            }

            if (noticeInput != null)
            {
                // The input's collider stays off until the edit toggle turns it on, so the notice
                // cannot be clicked into while only being displayed.
                BoxCollider collider = noticeInput.GetComponent<BoxCollider>();
                if (collider != null)
                {
                    collider.enabled = false;
                }
            }

            if (goEditButton != null)
            {
                NGUITools.SetActive(goEditButton, IsBoss());
            }
            SetGameObjectVisible(goCorpsCampSignNotice, !LobbyClient.Instance.CurrentRole.IsAcquireCorpsSignInPrize);
            // The battle notice shows while the current local time is inside either the prepare
            // window or the battle window.
            SetGameObjectVisible(goCorpsBattleSignNotice, CorpsBattleConfigProvider.Instance.IsInPrepareTime(DateTime.Now) || CorpsBattleConfigProvider.Instance.IsInBattleTime(DateTime.Now));
        }
    }

    /// <summary>
    /// Maps a frame to its left tab: Create and MemberMgr go to tab 1, Rank to tab 2, and Join,
    /// Corps and anything else to tab 0.
    /// </summary>
    void SetStartedTabButton(UICorpsRightFrameType frameType)
    {
        TabButtonIndex tabIndex;
        switch (frameType)
        {
            case UICorpsRightFrameType.TYPE_Create:
            case UICorpsRightFrameType.TYPE_MemberMgr:
                tabIndex = TabButtonIndex.Second;
                break;

            case UICorpsRightFrameType.TYPE_Join:
            case UICorpsRightFrameType.TYPE_Corps:
                tabIndex = TabButtonIndex.First;
                break;

            case UICorpsRightFrameType.TYPE_Rank:
                tabIndex = TabButtonIndex.Third;
                break;

            default:
                tabIndex = TabButtonIndex.First;
                break;
        }

        int tab = (int)tabIndex;
        // The length check keeps a short goLeftTabButtons array from being indexed out of range.
        if (goLeftTabButtons.Length > tab && goLeftTabButtons[tab] != null)
        {
            var comTab = goLeftTabButtons[tab].GetComponent<UICommonTab>();
            if (comTab != null)
            {
                comTab.SetThisButtonClicked();
            }
        }
    }

    void SetGameObjectVisible(GameObject go, bool visible)
    {
        if (visible)
        {
            NGUITools.SetActive(go, true);
        }
        else
        {
            NGUITools.SetActive(go, false);
        }
    }

    /// <summary>
    /// Sets visibility from membership: join button, create label and right panel are shown only
    /// for a player without an alliance, and the manage label only for a member.
    /// </summary>
    public void InitRightFrame()
    {
        if (null != tabCreateAndMgr)
        {
            tabCreateAndMgr.SetThisButtonClicked();
        }
        //联盟按钮
        bool isJoined = HavenJoinInCorps();
        SetGameObjectVisible(goJoinButton, !isJoined);
        SetGameObjectVisible(goLabelCreate, !isJoined);
        SetGameObjectVisible(goLabelMgr, isJoined);
        SetGameObjectVisible(goRightFramePanel, !isJoined);
        if (!HavenJoinInCorps())
        {
            // A player without an alliance gets the create frame shown and tab 0 selected, and
            // both the create and join frames are initialised.
            ShowRightFrame(UICorpsRightFrameType.TYPE_Create);
            SetStartedTabButton(UICorpsRightFrameType.TYPE_Join);
            int countryId = 1;
            CorpsConfig config = CorpsConfigProvider.Instance.GetCorpsConfig(countryId);
            var create = GetCompnentByType(UICorpsRightFrameType.TYPE_Create) as UICorpsCreate;
            if (create != null)
            {
                create.Init(config);
            }

            var join = GetCompnentByType(UICorpsRightFrameType.TYPE_Join) as UICorpsJoinIn;
            if (join != null)
            {
                join.Init();
            }
        }
        else
        {
            // Members open on the member-management frame, which is given the full member list.
            ShowRightFrame(UICorpsRightFrameType.TYPE_MemberMgr);
            SetStartedTabButton(UICorpsRightFrameType.TYPE_MemberMgr);
            var mgr = GetCompnentByType(UICorpsRightFrameType.TYPE_MemberMgr) as UICorpsMgr;
            if (mgr != null)
            {
                mgr.InitAllMembers();
            }
        }
        // The ranking frame is initialised in both cases.
        var rank = GetCompnentByType(UICorpsRightFrameType.TYPE_Rank) as UICorpsRanking;
        if (rank != null)
        {
            rank.Init();
        }
    }

    bool HavenJoinInCorps()
    {
        if (LobbyClient.Instance.CurrentRole != null)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            // A guid of 0 means no alliance; with no current role the result is also false.
            return role.Corps.Guid != 0;
        }
        return false;
    }

    
    public void OnCorpsButtonClick()
    {
        if (null != corpsCamp)
        {
            NGUITools.SetActive(corpsCamp.gameObject, true);
        }
    }

    
    public void OnJoinAndCorpsClick()
    {
        UICorpsRightFrameType frame = HavenJoinInCorps() ? UICorpsRightFrameType.TYPE_Corps : UICorpsRightFrameType.TYPE_Join;
        ShowRightFrame(frame);
    }

    
    public void OnCreateAndMgrClick()
    {
        // The right panel and the camp overlay share the screen, so the panel is reopened and the
        // camp hidden before switching frames.
        if (null != goRightFramePanel && !NGUITools.GetActive(goRightFramePanel))
        {
            NGUITools.SetActive(goRightFramePanel, true);
        }
        if (null != corpsCamp && NGUITools.GetActive(corpsCamp.gameObject))
        {
            NGUITools.SetActive(corpsCamp.gameObject, false);
        }
        UICorpsRightFrameType frame = HavenJoinInCorps() ? UICorpsRightFrameType.TYPE_MemberMgr : UICorpsRightFrameType.TYPE_Create;
        ShowRightFrame(frame);
    }


    public void OnRankBtnClick()
    {
        if (null != goRightFramePanel && !NGUITools.GetActive(goRightFramePanel))
        {
            NGUITools.SetActive(goRightFramePanel, true);
        }
        if (null != corpsCamp && NGUITools.GetActive(corpsCamp.gameObject))
        {
            NGUITools.SetActive(corpsCamp.gameObject, false);
        }
        ShowRightFrame(UICorpsRightFrameType.TYPE_Rank);
    }

    
    public void OnCloseButtonClick()
    {
        // Members only collapse the right panel; players without an alliance close the whole
        // "Corps" window.
        if (HavenJoinInCorps())
        {
            if (null != goRightFramePanel)
            {
                NGUITools.SetActive(goRightFramePanel, false);
            }
        }
        else
        {
            UIManager.Instance.HideWindowByName("Corps");
        }
    }

    /// <summary>
    /// Hides the frame recorded in m_PreFrameType, shows the new one, records it, then highlights
    /// the matching tab button.
    /// </summary>
    void ShowRightFrame(UICorpsRightFrameType frame)
    {
        GameObject preFrame = GetFrameByType(m_PreFrameType);
        if (preFrame != null)
        {
            NGUITools.SetActive(preFrame, false);
        }

        GameObject nowFrame = GetFrameByType(frame);
        if (nowFrame != null)
        {
            NGUITools.SetActive(nowFrame, true);
        }
        m_PreFrameType = frame;

        GameObject btn = null;
        // TYPE_Corps has no case here, so showing it leaves the tab highlight unchanged.
        switch (m_PreFrameType)
        {
            case UICorpsRightFrameType.TYPE_Create:
            case UICorpsRightFrameType.TYPE_MemberMgr:
                btn = goCreateAndMgrBtn;
                break;

            case UICorpsRightFrameType.TYPE_Join:
                btn = goJoinButton;
                break;
            case UICorpsRightFrameType.TYPE_Rank:
                btn = goRankingBtn;
                break;
        }

        if (null != btn)
        {
            UICommonTab tab = btn.GetComponent<UICommonTab>();
            if (null != tab)
            {
                tab.SetThisButtonClicked();
            }
        }
    }

    GameObject GetFrameByType(UICorpsRightFrameType frameType)
    {
        int frame = (int)frameType;
        // Indices past the end of goRightFrames give null, so callers must check for null.
        if (frame >= goRightFrames.Length)
        {
            return null;
        }
        return goRightFrames[frame];
    }

    /// <summary>
    /// Returns the component that belongs to the frame type; callers cast it with "as" and skip the
    /// work when the frame or component is missing.
    /// </summary>
    UIBase GetCompnentByType(UICorpsRightFrameType frameType)
    {
        GameObject frame = GetFrameByType(frameType);
        if (frame == null)
        {
            return null;
        }
        switch (frameType)
        {
            case UICorpsRightFrameType.TYPE_Create:
                return frame.GetComponent<UICorpsCreate>();
            case UICorpsRightFrameType.TYPE_Join:
                return frame.GetComponent<UICorpsJoinIn>();
            case UICorpsRightFrameType.TYPE_MemberMgr:
                return frame.GetComponent<UICorpsMgr>();
            case UICorpsRightFrameType.TYPE_Rank:
                return frame.GetComponent<UICorpsRanking>();
            case UICorpsRightFrameType.TYPE_Corps:
                return frame.GetComponent<UICorpsCamp>();
        }
        return null;
    }

    #region EventHandler

    void HandleValidCorpsList(int start, int count, List<CorpsInfo> corps)
    {
        var join = GetCompnentByType(UICorpsRightFrameType.TYPE_Join) as UICorpsJoinIn;
        if (join != null)
        {
            join.InitAllCorps(corps);
        }
    }

    /// <summary>
    /// A count of zero or less marks the search as empty and shows a tip; otherwise the join frame
    /// lists the matches.
    /// </summary>
    void HandleQueryCorpsByName(int count, List<CorpsInfo> corps)
    {
        var join = GetCompnentByType(UICorpsRightFrameType.TYPE_Join) as UICorpsJoinIn;
        if (join != null)
        {
            if (count <= 0)
            {
                join.HasFind = false;
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_838");
            }
            else
            {
                join.HasFind = true;
                join.InitAllCorps(corps);
            }
        }
    }

    void HandleCorpsRanking(int start, int count, List<CorpsInfo> corps)
    {
        try
        {
            var ranking = GetCompnentByType(UICorpsRightFrameType.TYPE_Rank) as UICorpsRanking;
            if (ranking != null)
            {
                ranking.InitAllRankingCorps(corps);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void HandleUpdateCorpsInfo()
    {
        try
        {
            InitLeftFrame();
            InitRightFrame();
            // If the scene-introduction window is open, the chapter view is told to refresh and
            // the window is closed.
            GameObject go = UIManager.Instance.GetWindowGoByName("CorpsSceneIntroduce");
            if (go != null)
            {
                LogicForGfxThread.EventForGfx.Publish("ge_update_corpspve_chapter", "corps");
                UIManager.Instance.HideWindowByName("CorpsSceneIntroduce");
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Lets the camp show the result and hides the sign-in reminder dot.
    /// </summary>
    public void HandleCampSignSucceed()
    {
        if (null != corpsCamp)
        {
            corpsCamp.HandleSignResult();
        }
        SetGameObjectVisible(goCorpsCampSignNotice, false);
    }

    #endregion

    #region Level up


    /// <summary>
    /// True only when the current role appears among its alliance's members with the boss title;
    /// false when the role or its alliance is missing.
    /// </summary>
    bool IsBoss()
    {
        RoleInfo rinfo = LobbyClient.Instance.CurrentRole;
        if (rinfo != null && rinfo.Corps != null)
        {
            foreach (KeyValuePair<ulong, CorpsMemberInfo> kvp in rinfo.Corps.Members)
            {
                CorpsMemberInfo tmp = kvp.Value;
                if (tmp.Guid == rinfo.Guid && tmp.Title == CorpsTitle.ECT_BOSS)
                    return true;
            }
            return false;
        }
        return false;
    }

    void QueryCorpsInfo()
    {
        RoleInfo rinfo = LobbyClient.Instance.CurrentRole;
        if (rinfo != null && rinfo.Corps != null)
        {
            // Asks for the alliance by the guid of the alliance object, whereas Init uses the
            // role's CorpsId.
            LogicForGfxThread.PublishLogicEvent("ge_query_corps_info", "lobby", rinfo.Corps.Guid);
        }
    }
    #endregion

    #region member mgr

    /// <summary>
    /// Kicks and applications change the member count, so these two also refresh the left side;
    /// every member-management handler reloads the open management panel on its matching page.
    /// </summary>
    public void HandleKickOffSuccess()
    {
        ResetCorpsMonitorMgrPanel(UICorpsMonitorMgrType.TYPE_MemberMgr);
        InitSelfCorpsInfo();
    }

    public void HandleAppointSuccess()
    {
        ResetCorpsMonitorMgrPanel(UICorpsMonitorMgrType.TYPE_MemberMgr);
    }

    void HandleCancelAppoint()
    {
        ResetCorpsMonitorMgrPanel(UICorpsMonitorMgrType.TYPE_MemberMgr);
    }

    public void HandleRefuseSuccess()
    {
        ResetCorpsMonitorMgrPanel(UICorpsMonitorMgrType.TYPE_Application);
    }

    public void HandleApplySuccess()
    {
        ResetCorpsMonitorMgrPanel(UICorpsMonitorMgrType.TYPE_Application);
        InitSelfCorpsInfo();
    }

    void ResetCorpsMonitorMgrPanel(UICorpsMonitorMgrType mgrType)
    {
        // Does nothing when the "CorpsMgrPanel" window is not open.
        GameObject go = UIManager.Instance.GetWindowGoByName("CorpsMgrPanel");
        if (go != null)
        {
            var mgr = go.GetComponent<UICorpsMonitorMgrPanel>();
            if (mgr != null)
            {
                mgr.Init(mgrType);
            }
        }
    }
    #endregion
    #region 联盟军事行动
    public void OnMilitaryCenterClick()
    {
        if (null != corpsMilitaryCenter)
        {
            corpsMilitaryCenter.gameObject.SetActive(true);
        }
    }
    #endregion
    #region is developing btn
    public void OnDontOpenBtnClick()
    {
        
    }
    #endregion

    #region Notice Editor
    /// <summary>
    /// A toggle value of false means editing: the input is selected and clickable, the label is
    /// hidden, and the input is trimmed, which removes the padding that SetNoticeText adds.
    /// </summary>
    public void OnToggleNoticeEditClick()
    {
        if (noticeInput != null && toggleEditBtn != null)
        {
            noticeInput.isSelected = !toggleEditBtn.value;
            if (goNoticeLabel != null)
            {
                NGUITools.SetActive(goNoticeLabel, toggleEditBtn.value);
            }
            BoxCollider collider = noticeInput.GetComponent<BoxCollider>();
            if (collider != null)
            {
                collider.enabled = !toggleEditBtn.value;
            }
            if (!toggleEditBtn.value)
            {
                noticeInput.value = noticeInput.value.Trim();
                SetCurrentNoticeState(true);
            }
            else
            {
                // A toggle value of true means editing has finished: the text goes back into the
                // padded display form and is checked for blocked words before any length check.
                SetCurrentNoticeState(false);
                SetNoticeText(noticeInput.value);
                string text = noticeInput.value.TrimEnd();
                bool hasBadWords = SensitiveWordManager.Instance.CheckNickname(noticeInput.value);
                if (hasBadWords)
                {
                    // Blocked words show a tip and reset the input to the default notice;
                    // returning here skips publishing.
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_112");
                    SetNoticeText(string.Empty);
                    return;
                }
                // Over 100 counted bytes only shows a dialog; publishing below is gated on the
                // 200-character length of the padded value instead.
                if (CalculateStringByte(text) > 100 && m_HasToggle)
                {
                    DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_874");
                }
            }
            // Publishing needs editing to have finished, the boss title, a prior toggle call and
            // at most 200 characters, padding included.
            if (toggleEditBtn.value && IsBoss() && m_HasToggle && noticeInput.value.Length <= 200)
            {
                LogicForGfxThread.PublishLogicEvent("ge_set_corps_notice", "lobby", noticeInput.value);
            }
            m_HasToggle = true;
        }
    }

    /// <summary>
    /// Counts the non-zero bytes of the UTF-16LE form, e.g. "ab" becomes 61 00 62 00 and counts 2,
    /// while a character whose code unit has two non-zero bytes counts 2.
    /// </summary>
    int CalculateStringByte(string str)
    {
        if (str.Equals(string.Empty))
        {
            return 0;
        }

        int num = 0;
        byte[] array = Encoding.UTF8.GetBytes(str);
        array = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, array);
        int num2 = array.Length;
        for (int i = 0; i < num2; i++)
        {
            if (array[i] != 0)
            {
                num++;
            }
        }

        return num;
    }

    void SetNoticeText(string notice)
    {
        // Empty or blank notices fall back to the default dictionary text, and the stored value is
        // prefixed with nine spaces.
        notice = notice.Trim();
        if (string.IsNullOrEmpty(notice))
        {
            notice = Dict.Get("StrDictionary_String_864");
        }
        if (goNoticeLabel != null)
        {
            NGUITools.SetActive(goNoticeLabel, true);
        }
        if (!string.IsNullOrEmpty(notice))
        {
            if (noticeInput != null)
            {
                noticeInput.value = "         " + notice;
            }
        }
    }

    /// <summary>
    /// Copies the input text into the display label as the input changes.
    /// </summary>
    public void OnNoticeChange()
    { 
        if (null != lblNoticeText && null != noticeInput)
        {
            lblNoticeText.text = noticeInput.value;
        }
    }

    /// <summary>
    /// Shows exactly one of the input label and the notice label: the input label while editing,
    /// the notice label otherwise.
    /// </summary>
    void SetCurrentNoticeState(bool isInput)
    {
        if (null != lblInputField)
        {
            NGUITools.SetActive(lblInputField.gameObject, isInput);
        }
        if (null != lblNoticeText)
        {
            NGUITools.SetActive(lblNoticeText.gameObject, !isInput);
        }
    }
    #endregion
}

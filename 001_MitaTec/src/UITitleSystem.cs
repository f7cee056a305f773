/*
 * Drives the title window. At awake it caches the current role and publishes "ge_request_title" to
 * the lobby. At start it fills titleScrollView from the role's TitleStateInfo.TitleList and
 * selects an initial title. SetTitleInfo updates the highlighted item, the use button, the icon or
 * name, the effect, the description, the lifetime text and the countdown. The use button publishes
 * an activate or deactivate event; HandleOperateResult receives the outcome, refreshes item states
 * and re-applies SetTitleInfo to the current selection. Item lookups rescan the UITitleItem
 * children on every call, and m_CurSelectedTitleId (-1 when nothing is selected) is the selection
 * that all these paths read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using MitaTec;
using MitaTec.Network;

/// <summary>
/// 称号系统界面
/// </summary>
public class UITitleSystem : UIBase
{
    /// <summary>
    /// Appended to Config.Effect to build the effect resource name; for example "Glow" becomes
    /// "Glow_01".
    /// </summary>
    private const string c_EffectPathSuffix = "_01";
    /// <summary>
    /// Number of seconds between countdown refreshes scheduled with Invoke. TitleCountDown also
    /// uses it as the modulus in its minute calculation.
    /// </summary>
    private const int c_RefreshDuration = 60;       //倒计时刷新间隔(s)   
    /// <summary>
    /// The widgets and prefab below are public fields that are assigned from outside this class.
    /// </summary>
    public UIGrid gridTitleList;
    public UILabel lblGainCondition;
    public UILabel lblTimeLimit;
    public UILabel lblCountDown;
    public UILabel lblTitleName;
    public UISprite spTitleIcon;
    public UILabel lblUseBtn;
    public UIButton btnUse;
    public GameObject prefabTitle;
    public UITitleScrollView titleScrollView;

    //角色信息
    private RoleInfo m_RoleInfo;

    //当前的选中称号id
    private int m_CurSelectedTitleId = -1;

    //button按钮按下时颜色
    private Color m_BtnPressColorBackUp = Color.gray;
    //倒计时结束时间
    private DateTime m_EndLine = DateTime.MinValue;
    //特效
    private GameObject m_RuntimeEffect;

    /// <summary>
    /// 事件初始化
    /// </summary>
    private void InitEvent()
    { }
    /// <summary>
    /// 执行AWake
    /// </summary>
    protected override void AwakeImpl()
    {
        // Cached once. A later change of MitaTec.LobbyClient.Instance.CurrentRole is not seen by this
        // window.
        m_RoleInfo = MitaTec.LobbyClient.Instance.CurrentRole;

        // Saves the button's pressed colour so that SetButtonState can give it back when a greyed
        // button becomes normal again.
        if (null != btnUse)
        {
            m_BtnPressColorBackUp = btnUse.pressed;
        }
        // This only sends the request; nothing in this class waits for the reply.
        LogicForGfxThread.PublishLogicEvent("ge_request_title", "lobby");
    }
    /// <summary>
    /// 执行Satrt
    /// </summary>
    protected override void StartImpl()
    {
        // Builds the list and the initial selection in Start, after the awake-time request has
        // been published.
        InitPanel();
    }
    /// <summary>
    /// 不可用状态
    /// </summary>
    protected override void OnDisableImpl()
    {
        if (null != this.gridTitleList)
        {
            // Undoes the subscription made in InitPanel, so a disabled window no longer recentres
            // when the grid repositions.
            this.gridTitleList.onReposition -= ResetSelectedTitlePosition;
        }
        // The effect instance lives only while the window is enabled.
        NGUITools.Destroy(m_RuntimeEffect);
    }

    #region 界面表现设置 绑定数据
    /// <summary>
    /// 初始化面板
    /// </summary>
    private void InitPanel()
    {
        // The list has to be built before the selection, because TryGetInitialTitleId and
        // SwitchSelectTitle find their items by searching the UITitleItem children.
        InitTitleListEx();

        if (null == m_RoleInfo || null == m_RoleInfo.TitleStateInfo)
        {
            return;
        }

        int titleId = TryGetInitialTitleId();
        SetTitleInfo(titleId);

        if (null != this.gridTitleList)
        {
            // Added on every InitPanel call and removed in OnDisableImpl.
            this.gridTitleList.onReposition += ResetSelectedTitlePosition;
        }
    }
    /// <summary>
    /// 设定选中的称号
    /// </summary>
    /// <param name="titleId"></param>
    internal void SetSelectedTitle(int titleId)
    {
        // Only turns on the highlight. Unlike SwitchSelectTitle, it neither clears the previous
        // highlight nor changes m_CurSelectedTitleId.
        UITitleItem newItem = GetTitleItemById(titleId);
        if (null != newItem)
        {
            newItem.SetTitleSelected(true);
        }
    }
    /// <summary>
    /// 将选中行移到 title 列表中心
    /// </summary>
    private void ResetSelectedTitlePosition()
    {
        if (null != this.gridTitleList)
        {
            NGUIMoveScrollViewChild scrollViewChild = gridTitleList.GetComponent<NGUIMoveScrollViewChild>();
            UITitleItem curSelectItem = GetTitleItemById(m_CurSelectedTitleId);

            if (null != scrollViewChild && null != curSelectItem)
            {
                // Centres the selected item using half the cell height as the offset; for example,
                // a cellHeight of 80 gives 40.
                scrollViewChild.CenterOn(curSelectItem.transform, (int)gridTitleList.cellHeight / 2);
            }
        }
    }
    /// <summary>
    /// 初始化选中Title
    /// </summary>
    /// <returns></returns>
    internal int TryGetInitialTitleId()
    {
        // Returns -1 when the role or its title state is missing.
        if (null == m_RoleInfo || null == m_RoleInfo.TitleStateInfo)
        {
            return -1;
        }

        // The order of preference is: the active title first, then the first TitleList entry in
        // Status_Have (in dictionary enumeration order), then the first UITitleItem child. Any id
        // of 0 or less counts as none, so the result can still be 0 or less when there are no
        // items.
        int titleId = m_RoleInfo.TitleStateInfo.GetActiveTitleId();

        if (titleId <= 0)
        {
            foreach (KeyValuePair<int, TitleData> titleDatePair in m_RoleInfo.TitleStateInfo.TitleList)
            {
                TitleData titleData = titleDatePair.Value;
                if (null != titleData)
                {
                    if (titleData.State == TitleState.Status_Have)
                    {
                        titleId = titleData.TitleId;
                        break;
                    }
                }
            }
        }

        if (titleId <= 0)
        {
            UITitleItem item = GetFirstTitleItem();
            if (null != item)
            {
                titleId = item.TitleId;
            }
        }

        return titleId;
    }

    private void InitTitleListEx()
    {
        if (null == m_RoleInfo || null == m_RoleInfo.TitleStateInfo)
        {
            return;
        }

        // Cleared and refilled so that repeated calls do not duplicate entries. Null values from
        // TitleList are added as well.
        titleScrollView.m_itemDataList.Clear();

        foreach (KeyValuePair<int, TitleData> titleDatePair in m_RoleInfo.TitleStateInfo.TitleList)
        {
            TitleData titleData = titleDatePair.Value;
            titleScrollView.m_itemDataList.Add(titleData);
        }

        if (null != titleScrollView)
        {
            // Asks the scroll view to rebuild its items from the list filled above.
            titleScrollView.InitAssignItemList();
        }
    }
    /// <summary>
    /// 按称号Id设置称号信息
    /// </summary>
    /// <param name="titleId"></param>
    internal void SetTitleInfo(int titleId)
    {
        // The selection changes even when titleId has no data, so the highlight can move while the
        // detail widgets keep their previous content.
        SwitchSelectTitle(titleId);

        if (null != m_RoleInfo && null != m_RoleInfo.TitleStateInfo)
        {
            TitleData titleData = GetTitleDataById(titleId);
            if (null != titleData)
            {
                //更新按钮状态
                UITitleStateEnum titleState = GetTitleState(titleId);
                // Button state follows the mapping in GetTitleState: not owned greys the button,
                // owned or worn leaves it pressable.
                SetButtonState(titleState);
                //是否提示
                if (titleData.IsShowHint)
                {
                    // A title flagged with a hint has that hint cleared as soon as it is viewed.
                    TryRemoveNewHint();
                }

                if (null != titleData.Config)
                {
                    //设置 titleIcon 和 名字
                    if (!string.IsNullOrEmpty(titleData.Config.Icon))
                    {
                        //有 icon 隐藏名字
                        NGUIUtils.SetSpriteName(spTitleIcon, titleData.Config.Icon);
                        // An icon hides the name label; without an icon, the name is shown and the
                        // sprite is cleared. They are never shown together.
                        NGUIUtils.SetLabelText(lblTitleName, string.Empty);
                    }
                    else
                    {
                        //无Icon,显示名字
                        NGUIUtils.SetLabelText(lblTitleName, Dict.Get(titleData.Config.Name));
                        NGUIUtils.SetSpriteName(spTitleIcon, string.Empty);
                    }

                    if (!string.IsNullOrEmpty(titleData.Config.Effect))
                    {
                        // Any previous effect is destroyed before the new one loads, so at most
                        // one effect instance exists at a time.
                        NGUITools.Destroy(m_RuntimeEffect);

                        UnityEngine.Object resource = ResourceSystem.GetSharedResource(titleData.Config.Effect + c_EffectPathSuffix);
                        if (null != resource)
                        {
                            m_RuntimeEffect = UnityEngine.Object.Instantiate(resource) as GameObject;
                            if (null != m_RuntimeEffect && null != spTitleIcon)
                            {
                                // Placed at the icon's world position; no parent is set here.
                                m_RuntimeEffect.transform.position = spTitleIcon.transform.position;
                            }
                        }
                    }
                    else
                    {
                        if (null != m_RuntimeEffect)
                        {
                            NGUITools.Destroy(m_RuntimeEffect);
                        }
                    }

                    //设置 称号说明
                    string gainConditionTips = DFMUtils.Instance.GetChangeLineTex(Dict.Get(titleData.Config.Description));
                    NGUIUtils.SetLabelText(lblGainCondition, gainConditionTips);

                    //时间限制
                    string limitDesc = string.Empty;
                    // LifeTime is in seconds. A value of 0 or less selects the permanent text key.
                    // Otherwise the number of days is rounded up: 90000 s / 86400 = 1.04, which
                    // becomes 2.
                    if (titleData.Config.LifeTime <= 0)
                    {
                        limitDesc = Dict.Get("StrDictionary_String_974");
                    }
                    else
                    {
                        limitDesc = string.Format(Dict.Get("StrDictionary_String_979"), Mathf.CeilToInt(titleData.Config.LifeTime / 86400.0f));
                    }
                    NGUIUtils.SetLabelText(lblTimeLimit, limitDesc);

                    // The countdown is shown only for titles that are owned or worn. Its end time
                    // is AquireTime plus LifeTime, and TitleCountDown both draws the label and
                    // schedules the repeats.
                    if (titleData.State == TitleState.Status_Wear || titleData.State == TitleState.Status_Have)
                    {
                        m_EndLine = titleData.AquireTime.AddSeconds(titleData.Config.LifeTime);
                        NGUIUtils.SetWidgetVisible(lblCountDown, true);
                        TitleCountDown();
                    }
                    else
                    {
                        NGUIUtils.SetWidgetVisible(lblCountDown, false);
                    }

                }
                else
                {
                    LogicForGfxThread.LogicLog("TitleData.Config is null!");
                    // Clears the end time so a later countdown call treats it as unset.
                    m_EndLine = DateTime.MinValue;
                }
            }
        }
    }
    /// <summary>
    /// 按Id获取称号数据
    /// </summary>
    /// <param name="titleId"></param>
    /// <returns></returns>
    private TitleData GetTitleDataById(int titleId)
    {
        if (null != m_RoleInfo && null != m_RoleInfo.TitleStateInfo)
        {
            foreach (KeyValuePair<int, TitleData> titleDatePair in m_RoleInfo.TitleStateInfo.TitleList)
            {
                TitleData titleData = titleDatePair.Value;
                if (null != titleData)
                {
                    if (titleData.TitleId == titleId)
                    {
                        return titleData;
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// 按id获取称号状态
    /// </summary>
    /// <param name="titleId"></param>
    /// <returns></returns>
    private UITitleStateEnum GetTitleState(int titleId)
    {
        TitleData titleData = GetTitleDataById(titleId);
        if (null != titleData)
        {
            // Have maps to NotWear and Wear maps to Wearing. UnHave, any other state and missing
            // data all map to DontHave.
            switch (titleData.State)
            {
                case TitleState.Status_Have:
                    {
                        return UITitleStateEnum.Type_NotWear;
                    }
                case TitleState.Status_Wear:
                    {
                        return UITitleStateEnum.Type_Wearing;
                    }
                case TitleState.Status_UnHave:
                    {
                        return UITitleStateEnum.Type_DontHave;
                    }
                default:
                    {
                        return UITitleStateEnum.Type_DontHave;
                    }
            }
        }
        return UITitleStateEnum.Type_DontHave;
    }
    /// <summary>
    /// 按状态设置按钮控件
    /// </summary>
    /// <param name="state"></param>
    private void SetButtonState(UITitleStateEnum state)
    {
        // The default key covers states outside the three handled cases.
        string btnDesc = "StrDictionary_String_1092";
        switch (state)
        {
            case UITitleStateEnum.Type_DontHave:
                {
                    // Only the not-owned state greys the button. The other two restore it with the
                    // pressed colour saved in AwakeImpl.
                    NGUIUtils.SetButtonGray(btnUse);
                    btnDesc = "StrDictionary_String_1085";
                    break;
                }
            case UITitleStateEnum.Type_NotWear:
                {
                    NGUIUtils.SetButtonNormal(btnUse, m_BtnPressColorBackUp);
                    btnDesc = "StrDictionary_String_1092";
                    break;
                }
            case UITitleStateEnum.Type_Wearing:
                {
                    btnDesc = "StrDictionary_String_975";
                    NGUIUtils.SetButtonNormal(btnUse, m_BtnPressColorBackUp);
                    break;
                }
            default:
                break;
        }
        NGUIUtils.SetLabelText(lblUseBtn, Dict.Get(btnDesc));
    }
    /// <summary>
    /// 切换当前选中的称号
    /// </summary>
    /// <param name="titleId"></param>
    private void SwitchSelectTitle(int titleId)
    {

        UITitleItem oldSellectItem = null;
        // The old highlight is cleared only when the previous id is positive, which skips the
        // initial -1.
        if (m_CurSelectedTitleId > 0)
        {
            oldSellectItem = GetTitleItemById(m_CurSelectedTitleId);
            if (null != oldSellectItem)
            {
                oldSellectItem.SetTitleSelected(false);
            }
        }
        oldSellectItem = GetTitleItemById(titleId);
        if (null != oldSellectItem)
        {
            oldSellectItem.SetTitleSelected(true);
        }
        // Stored even when no matching item exists, so later lookups by this id may return null.
        m_CurSelectedTitleId = titleId;
    }
    /// <summary>
    /// 按称号Id获取称号列表项
    /// </summary>
    /// <param name="title"></param>
    /// <returns></returns>
    private UITitleItem GetTitleItemById(int title)
    {
        // GetComponentsInChildren without includeInactive skips inactive items. Each call scans
        // every child, so the cost grows with the list length.
        UITitleItem[] titleItems = GetComponentsInChildren<UITitleItem>();
        for (int i = 0; i < titleItems.Length; i++)
        {
            if (null != titleItems[i] && titleItems[i].TitleId == title)
            {
                return titleItems[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 获取第一个列表项
    /// </summary>
    /// <returns></returns>
    private UITitleItem GetFirstTitleItem()
    {
        // Returns the first active item in hierarchy order, or null if there are none.
        UITitleItem[] titleItems = GetComponentsInChildren<UITitleItem>();
        if (titleItems.Length > 0)
        {
            return titleItems[0];
        }
        return null;
    }

    /// <summary>
    /// 称号失效倒计时
    /// </summary>
    private void TitleCountDown()
    {
        if (m_EndLine == DateTime.MinValue)
        {
            NGUIUtils.SetWidgetVisible(lblCountDown, false);
            if (IsInvoking("TitleCountDown"))
            {
                CancelInvoke("TitleCountDown");
            }
        }
        // Remaining time is measured against the local clock from DateTime.Now.
        TimeSpan ts = m_EndLine - System.DateTime.Now;

        //s/86400 d  
        int totalDay = (int)ts.TotalDays;
        //s/3600%24 h
        int totalHour = (int)ts.TotalHours % 24;
        //(s/60)%1min
        int totalMinute = ts.Minutes % c_RefreshDuration;

        // While time remains, this method reschedules itself every c_RefreshDuration seconds. Once
        // the end passes, it cancels any pending call and hides the label.
        if (ts.TotalSeconds <= 0)
        {
            if (IsInvoking("TitleCountDown"))
            {
                CancelInvoke("TitleCountDown");
            }
            NGUIUtils.SetWidgetVisible(lblCountDown, false);
        }
        else
        {
            Invoke("TitleCountDown", c_RefreshDuration);
        }

        string timeDesc = string.Empty;
        // One day or more shows whole days rounded up, so 1 day 3 h shows 2. Less than a day shows
        // hours rounded up, so 2.5 h shows 3.
        if (totalDay >= 1)
        {
            timeDesc = string.Format(Dict.Get("StrDictionary_String_977"), Mathf.CeilToInt((float)ts.TotalDays));
        }
        else
        {
            //不足一天 按小时算
            timeDesc = string.Format(Dict.Get("StrDictionary_String_1134"), Mathf.CeilToInt((float)ts.TotalHours));
        }
        // The text is still written after the label has been hidden.
        NGUIUtils.SetLabelText(lblCountDown, "(" + timeDesc + ")");

    }

    #endregion 显示设置

    #region 消息处理
    /// <summary>
    /// Hides the connect hint that OnUsedButtonClick showed. The NotHaved and NotOwned results show
    /// a tip and return without any refresh. The other results update item states, re-apply the
    /// current selection's details and sync the state into the scroll view's data list.
    /// </summary>
    internal void HandleOperateResult(int titleId, int result)
    {
        DFMUtils.Instance.ShowCommonConnectHint(false);
        string hintDesc = "StrDictionary_String_1096";

        switch ((TitleOperateResult)result)
        {
            case TitleOperateResult.Err_NotHaved:
                {
                    hintDesc = "StrDictionary_String_1096";
                    DFMUtils.Instance.ShowScreenTips(Dict.Get(hintDesc), UIScreenTipPosEnum.AlignCenter);
                    return;
                }
            case TitleOperateResult.Err_NotOwned:
                {
                    hintDesc = "StrDictionary_String_1096";
                    DFMUtils.Instance.ShowScreenTips(Dict.Get(hintDesc), UIScreenTipPosEnum.AlignCenter);
                    return;
                }
            case TitleOperateResult.Err_MaxWearing:
                {
                    hintDesc = "StrDictionary_String_1093";
                    DFMUtils.Instance.ShowScreenTips(Dict.Get(hintDesc), UIScreenTipPosEnum.AlignCenter);
                    UpdateAllTitleState();
                    break;
                }
            case TitleOperateResult.Show_NewTitle:
                {
                    //显示红点
                    UpdateTitleStateById(titleId);
                    break;
                }
            case TitleOperateResult.Show_ReqActive:
            case TitleOperateResult.Show_ClearHint:
                {
                    hintDesc = "StrDictionary_String_1095";
                    DFMUtils.Instance.ShowScreenTips(Dict.Get(hintDesc), UIScreenTipPosEnum.AlignCenter);
                    UpdateTitleStateById(titleId);
                    break;
                }
            default:
                {
                    //keep silence
                    break;
                }
        }
        // Refreshes the current selection, which may differ from titleId.
        SetTitleInfo(m_CurSelectedTitleId);

        // Copies the State from TitleStateInfo into the first matching entry of the scroll view's
        // data list, then stops.
        for (int i = 0; i < titleScrollView.m_itemDataList.Count; i++)
        {
            TitleData item = titleScrollView.m_itemDataList[i] as TitleData;
            if (null != item && item.TitleId == titleId)
            {
                TitleData titleData = GetTitleDataById(titleId);
                if (null != titleData)
                {
                    item.State = titleData.State;
                }
                break;
            }
        }
    }


    private void UpdateTitleStateById(int titleId)
    {
        UITitleStateEnum titleState = GetTitleState(titleId);
        UITitleItem titleItem = GetTitleItemById(titleId);
        if (null != titleItem)
        {
            titleItem.SetTitleState(titleState);
        }
        TitleData titleData = GetTitleDataById(titleId);
        // The hint is added only when the item exists and its data has IsShowHint set.
        if (null != titleData && titleData.IsShowHint && null != titleItem)
        {
            titleItem.AddGuideHint();
        }
    }
    /// <summary>
    /// 更新所有Item标签状态
    /// </summary>
    private void UpdateAllTitleState()
    {
        // Only active items are updated; inactive ones keep their previous state.
        UITitleItem[] titleItems = GetComponentsInChildren<UITitleItem>();
        for (int i = 0; i < titleItems.Length; i++)
        {
            if (null != titleItems[i] && NGUITools.GetActive(titleItems[i].gameObject))
            {
                UITitleStateEnum titleState = GetTitleState(titleItems[i].TitleId);
                titleItems[i].SetTitleState(titleState);
            }
        }
    }
    /// <summary>
    /// 处理移除new的返回
    /// </summary>
    private void HandleRemoveGuideResult()
    {
        UITitleItem guidedTitleItem = GetTitleItemById(m_CurSelectedTitleId);
        if (null != guidedTitleItem)
        {
            guidedTitleItem.RemoveGuideHint();
        }
    }
    /// <summary>
    /// 尝试移除New标签
    /// </summary>
    private void TryRemoveNewHint()
    {
        // Sends the erase request for the current selection, then removes the hint from the item
        // locally without waiting for a reply.
        LogicForGfxThread.PublishLogicEvent("ge_erase_title_hint", "lobby", m_CurSelectedTitleId);
        HandleRemoveGuideResult();
    }
    #endregion

    #region 用户操作
    public void OnCloseButtonClick()
    {
        UIManager.Instance.HideWindowByName("PlayerTitle");
    }

    public void OnUsedButtonClick()
    {
        // NotWear publishes an activate event with the selected id, and Wearing publishes a
        // deactivate event with no id. DontHave does nothing, so no connect hint is shown in that
        // case.
        UITitleStateEnum titleState = GetTitleState(m_CurSelectedTitleId);
        switch (titleState)
        {
            case UITitleStateEnum.Type_NotWear:
                {
                    DFMUtils.Instance.ShowCommonConnectHint(true);
                    LogicForGfxThread.PublishLogicEvent("ge_active_title", "lobby", m_CurSelectedTitleId);
                    break;
                }
            case UITitleStateEnum.Type_Wearing:
                {
                    DFMUtils.Instance.ShowCommonConnectHint(true);
                    LogicForGfxThread.PublishLogicEvent("ge_deactive_title", "lobby");
                    break;
                }
        }
    }
    #endregion

    /// <summary>
    /// 更新自己称号
    /// </summary>
    private void ProcessPlayerTitle()
    {
        // Finds the nickname panel for the player's own actor through the DFMUiRoot above this
        // window and asks it to refresh the player's title display.
        if (null != m_RoleInfo)
        {
            SharedGameObjectInfo playerInfo = LogicForGfxThread.PlayerSelfInfo;
            if (null != playerInfo)
            {
                DFMUiRoot root = NGUITools.FindInParents<DFMUiRoot>(gameObject);
                if (null != root)
                {
                    UINicknamePanel playerNicknamePanel = root.GetNicknamePanel(playerInfo.m_ActorId);
                    if (null != playerNicknamePanel)
                    {
                        playerNicknamePanel.HandlePlayerSelfTitle();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns -1 until a title has been selected.
    /// </summary>
    internal int GetCurrentSelectTitle()
    {
        return m_CurSelectedTitleId;
    }

}

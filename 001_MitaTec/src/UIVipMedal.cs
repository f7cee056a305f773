/*
 * Shows the player's VIP medal and lets them activate the next medal level. On awake it subscribes
 * to the medal operation result, caches the current role and finds the highest configured medal
 * id; on start it builds the panel and clears the medal hint. InitPanel chooses a one- or
 * two-medal layout, fills icons and attribute text from config, and sets m_ActionState, which
 * SetActiveCondition and SetButtonState then turn into condition text and a button label. A button
 * click dispatches on that state to recharge, an activation request or a tip, and a successful
 * result reruns InitPanel and refreshes medal icons in other windows.
 */
using MitaTec;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// VIP勋章
/// </summary>
public class UIVipMedal : UIBase
{
    /// <summary>
    /// Set by InitPanel; it selects the button label, which condition labels are visible and what
    /// OnActionButtonClick does. Type_None has no branch of its own and falls to the defaults.
    /// </summary>
    enum UICurrentActionState
    {
        Type_None = 0,              // 无效
        Type_NeedLiftVip = 1,       // 需要首先提升Vip激活
        Type_ActiveMedal = 2,        // VIP文字勋章激活
        Type_MedalLevelMax = 3,      // 当前勋章等级已满
    }

    // 勋章信息
    public UISprite spMedalIcon_1;
    public UILabel lblMedalAttrName_1;
    public UILabel lblMedalAttrAdded_1;                    // 第一级别勋章开启前属性信息
    public UISprite spMedalIcon_2_LowLevel;
    public UILabel lblMedalAttrName_2_LowLevel;
    public UILabel lblMedalAttrAdded_2_LowLevel;           // 第二级别勋章开启前属性信息
    public UISprite spMedalIcon_2_HighLevel;
    public UILabel lblMedalAttrName_2_HighLevel;
    public UILabel lblMedalAttrAdded_2_HighLevel;          // 第二级别开启后属性信息
    public UILabel lblBtnText;                             // 按钮文字
    public UILabel lblCostDiamond;
    public UILabel lblActiveCondition_1;                    // 第一级别开启条件
    public UILabel lblActiveCondition_2;                    // 第二级别开启条件      

    public GameObject goOneMedal;                           // 包含当前等级勋章的游戏物体根节点
    public GameObject goTwoMedal;                           // 包含当前等级勋章和下一等级勋章的游戏物体根节点
    private RoleInfo m_RoleInfo;
    /// <summary>
    /// Holds int.MinValue until AwakeImpl runs, then the largest config id, or 0 when no config
    /// entries exist.
    /// </summary>
    private int m_MedalMaxLevel = int.MinValue;
    /// <summary>
    /// Keeps this initial value when InitPanel returns early because no role is cached.
    /// </summary>
    private UICurrentActionState m_ActionState = UICurrentActionState.Type_ActiveMedal;
    public Color medalAttrColor = Color.green;

	protected override void AwakeImpl()
	{
		AddListner();
		// Cached once here; InitPanel and the other methods re-read VipMedalId, Vip and GoldTotal
		// from this object on every call.
		m_RoleInfo = LobbyClient.Instance.CurrentRole;
		m_MedalMaxLevel = GetMaxVipMedalLevel();
	}

    void AddListner()
    {
        object ed;

        // Only a non-null subscription handle is kept in m_EventList.
        ed = LogicForGfxThread.EventForGfx.Subscribe<VipMedalOpResult>(MitaTec.GfxEventTypes.GfxEvent_VipMedalResult,
            MitaTec.EventChannel.EventChannel_GfxMessage,
            HandleActiveVipMedal);			
        if (ed != null)
        {
            m_EventList.Add(ed);
        }
    }
    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }
    protected override void StartImpl()
    {
        InitPanel();
        EraseVipmedalHint();
    }

    internal void InitPanel()
    {
        if (m_RoleInfo == null)
        {
            return;
        }

        // Layout examples, with a highest id of 5: medal 0 shows one medal at level 1, medal 3
        // shows levels 3 and 4 side by side, and medal 5 shows only level 5.
        int medalId = m_RoleInfo.VipMedalId;
        bool oneMedal = ShowOneMedal(medalId);
        NGUIUtils.SetGameObjectVisible(goOneMedal, oneMedal);
        NGUIUtils.SetGameObjectVisible(goTwoMedal, !oneMedal);
        if (oneMedal)
        {
            // 不激活的情况，默认为第一级
            medalId = medalId > 0 ? medalId : 1;
            SetMedalBaseInfo(medalId, spMedalIcon_1, lblMedalAttrName_1, lblMedalAttrAdded_1);
        }
        else
        {
            SetMedalBaseInfo(medalId, spMedalIcon_2_LowLevel, lblMedalAttrName_2_LowLevel, lblMedalAttrAdded_2_LowLevel);
            SetMedalBaseInfo(medalId + 1, spMedalIcon_2_HighLevel, lblMedalAttrName_2_HighLevel, lblMedalAttrAdded_2_HighLevel);
        }       
        // 小于等于当前VIP等级即可激活勋章
        if (medalId == m_MedalMaxLevel)
        {
            m_ActionState = UICurrentActionState.Type_MedalLevelMax;
        }
        else
        {
            m_ActionState = (m_RoleInfo.Vip > m_RoleInfo.VipMedalId) ?
                UICurrentActionState.Type_ActiveMedal : UICurrentActionState.Type_NeedLiftVip;
        }

        SetActiveCondition(m_ActionState);
    }

    /// <summary>
    /// 是否单勋章显示（等级过高只显示当前等级即可）
    /// </summary>
    /// <param name="currentLevel"></param>
    /// <returns></returns>
    bool ShowOneMedal(int currentLevel)
    {
        // 当前未激活的情况展示第一级
        if (currentLevel <= 0)
        {
            return true;
        }

        // At or above the highest id there is no next level to show beside the current one.
        if (currentLevel >= m_MedalMaxLevel)
        {
            return true;
        }

        return false;
    }

    int GetMaxVipMedalLevel()
    {
        int maxId = 0;
        var data = VipMedalConfigProvider.Instance.VipMedalConfigMgr.GetData();
        foreach (var item in data)
        {
            // Entries that are not VipMedalConfig are skipped by the as-cast and its null check.
            VipMedalConfig config = item.Value as VipMedalConfig;
            if (null != config && maxId < config.GetId())
            {
                maxId = config.GetId();
            }
        }
        return maxId;
    }

    void SetMedalBaseInfo(int medalId, UISprite spMedalIcon, UILabel lblMedalAttrName, UILabel lblMedalAttrVal)
    {
        List<string> attrName = new List<string>();
        List<string> attrVal = new List<string>();

        VipMedalConfig config = VipMedalConfigProvider.Instance.GetVipMedalConfig(medalId);
        // An unknown id leaves the icon and both labels as they were.
        if (null == config)
        {
            return;
        }

        int itemId = config.m_ItemId;
        UIAppendAttrManager.Instance.GetItemProperty(itemId, attrName, attrVal);
        // Labels change only when both lists received entries; the icon below is set in either
        // case.
        if ((attrName.Count > 0) && (attrVal.Count > 0))
        {
            NGUIUtils.SetLabelText(lblMedalAttrName, FormatAttrString(attrName));
            NGUIUtils.SetLabelText(lblMedalAttrVal, FormatAttrString(attrVal));
            // 属性加成文本颜色        
            NGUIUtils.SetLabelColor(lblMedalAttrVal, medalAttrColor);
        }

        NGUIUtils.SetSpriteName(spMedalIcon, config.m_Icon);
    }

    string FormatAttrString(List<string> attr)
    {
        string temp = string.Empty;

        if (null == attr)
        {
            return temp;
        }

        // Every entry, the last one included, is followed by a newline, so ["A","B"] becomes
        // "A\nB\n".
        for (int i = 0; i < attr.Count; ++i)
        {
            temp += attr[i] + "\n";
        }

        return temp;
    }

    void SetActiveCondition(UICurrentActionState state)
    {
        if (m_RoleInfo == null)
        {
            return;
        }
        
        // Level to be activated next: medal 0 gives 1, and medal 3 gives 4.
        int medalLelve = m_RoleInfo.VipMedalId > 0 ? m_RoleInfo.VipMedalId + 1 : 1;
        VipMedalConfig config = VipMedalConfigProvider.Instance.GetVipMedalConfig(medalLelve);

        // Stays -1 when the next level has no config, and that -1 is shown in the text.
        int diamondCost = -1;
        if (null != config)
        {
            diamondCost = config.m_Cost;
        }

        string str = "Str_Id_3506";
        // The localized template is formatted with the next level and its diamond cost as
        // arguments.
        string activeCond = string.Format(Dict.Get(str), medalLelve, diamondCost);
        activeCond = DFMUtils.Instance.GetChangeLineTex(activeCond);
        if (state == UICurrentActionState.Type_NeedLiftVip)
        {
            // In NGUI markup, [ff0000] starts red text and [-] ends it. Closing before every
            // newline makes the red stop at the first line break.
            activeCond = "[ff0000]" + activeCond;
            activeCond = activeCond.Replace("\n", "[-]\n");
        }

        if (m_RoleInfo.GoldTotal < diamondCost)
        {
            // When diamonds are short, each line after a newline is prefixed with red.
            activeCond = activeCond.Replace("\n", "\n[ff0000]");
        }

        NGUIUtils.SetLabelText(lblActiveCondition_1, activeCond);
        if (null != lblActiveCondition_1)
        {
            // At the top level the condition label's parent object is hidden.
            NGUIUtils.SetGameObjectVisible(lblActiveCondition_1.transform.parent.gameObject, state != UICurrentActionState.Type_MedalLevelMax);
        }

        NGUIUtils.SetLabelText(lblActiveCondition_2, activeCond);
        bool activeMedalVisible = (state == UICurrentActionState.Type_ActiveMedal);
        // The cost block is shown only when activation is possible, and the cost text is updated
        // only in that case.
        NGUITools.SetActive(lblCostDiamond.transform.parent.gameObject, activeMedalVisible);
        if (activeMedalVisible)
        {
            NGUIUtils.SetLabelText(lblCostDiamond, diamondCost.ToString());
        }

        SetButtonState(state);
    }

    void SetButtonState(UICurrentActionState state)
    {
        // 文本
        string str = "Str_Id_3502";
        switch (state)
        {
            case UICurrentActionState.Type_NeedLiftVip:      
                str = "Str_Id_3500";
                break;

            case UICurrentActionState.Type_ActiveMedal:
                str = "Str_Id_3501";
                break;

            case UICurrentActionState.Type_MedalLevelMax:  
                str = "Str_Id_3502";
                break;

            default:
                break;
        }

        string content = Dict.Get(str);
        NGUIUtils.SetLabelText(lblBtnText, content);
    }

    /// <summary>
    /// 按钮action
    /// </summary>
    public void OnActionButtonClick()
    {
        // Acts on the state from the most recent InitPanel, not on fresh role data.
        switch (m_ActionState)
        {
            case UICurrentActionState.Type_NeedLiftVip:
                ProcessLifpVip();
                break;

            case UICurrentActionState.Type_ActiveMedal:
                ProcessActiveMedal();
                break;

            case UICurrentActionState.Type_MedalLevelMax:
                ProcessMedalLevelMax();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// 提升VIP
    /// </summary>
    void ProcessLifpVip()
    {
        JumpToRecharge(RechargeOpenType.Vip_t);
    }

    /// <summary>
    /// 激活VIP勋章
    /// </summary>
    void ProcessActiveMedal()
    {
        if (m_RoleInfo == null)
        {
            return;
        }
        
        // Looks up the next level again; a missing config ends the click silently.
        VipMedalConfig config = VipMedalConfigProvider.Instance.GetVipMedalConfig(m_RoleInfo.VipMedalId + 1);
        if (config == null)
        {
            return;
        }

        // Gold is checked locally before the request is published. The outcome arrives
        // asynchronously through HandleActiveVipMedal.
        bool decideOpen = (config.m_Cost <= m_RoleInfo.GoldTotal);
        if (decideOpen)
        {
            LogicForGfxThread.PublishLogicEvent("ge_active_vip_medal", "lobby");
        }
        else
        {
            string msg = "Str_Id_3503";
            // Two-button dialog; DiamondShortageCallback receives the chosen button.
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, DiamondShortageCallback, msg);
        }
    }

    void DiamondShortageCallback(int acion)
    {
        // Only the confirm button leads to recharge; any other value is ignored.
        if (acion == ((int)EUiLogicButton.Type_Confirm))
        {
            JumpToRecharge(RechargeOpenType.Recharge_t);
        }
    }

    /// <summary>
    /// 处理勋章等级已满的情况
    /// </summary>
    void ProcessMedalLevelMax()
    {
        string str = "Str_Id_3502";
        DFMUtils.Instance.ShowSceenTips(str);
    }

    /// <summary>
    /// 跳转至充值
    /// </summary>
    void JumpToRecharge(RechargeOpenType type)
    {
        // The window is shown first so that it can be fetched; its Recharge component is then told
        // which page to open.
        UIManager.Instance.ShowWindowByName("Recharge");
        GameObject rechargeObj = UIManager.Instance.GetWindowGoByName("Recharge");
        if (rechargeObj != null)
        {
            rechargeObj.GetComponent<Recharge>().OpenType(type);
        }
    }

    /// <summary>
    ///关闭窗口
    /// </summary>
    public void OnCloseButtonClick()
    {
        string windowName = "VipMedal";
        UIManager.Instance.HideWindowByName(windowName);
    }

    public void HandleActiveVipMedal(VipMedalOpResult result)
    {
        // Only success rebuilds this panel. Each listed failure shows its own tip, and any other
        // result is ignored.
        if (result == VipMedalOpResult.RE_SUCCESSED)
        {
            // 刷新弹出面板
            InitPanel();
            // 刷新自身昵称上的勋章显示
            ChangeSelfVipMedalOfNickname();
            // 刷新游戏好友区域中相关勋章显示
            SetGamePokeyMedalIcon();
            // 提示激活成功
            DFMUtils.Instance.ShowSceenTips("Str_Id_3505");
        }
        else if (result == VipMedalOpResult.ER_FAILED_VIP_LEVEL_NO_HIGHER)
        {
            // VIP等级不高于激活勋章要求
            DFMUtils.Instance.ShowSceenTips("Str_Id_3507");
        }
        else if (result == VipMedalOpResult.ER_FALIED_VIP_MEDAL_LEVEL_MAX)
        {
            // 当前勋章等级已满
            DFMUtils.Instance.ShowSceenTips("Str_Id_3502");
        }
        else if (result == VipMedalOpResult.ER_FAILED_DB)
        {
            // 数据库修改失败
            DFMUtils.Instance.ShowSceenTips("Str_Id_3508");
        }
    }

    /// <summary>
    /// 处理vip勋章开启成功后，游戏好友中相关提示的勋章图标刷新问题
    /// </summary>
    void SetGamePokeyMedalIcon()
    {
        GameObject gamePokeyObj = UIManager.Instance.GetWindowGoByName("GamePokey");
        if (null != gamePokeyObj)
        {
            GamePokeyManager gamepokey = gamePokeyObj.GetComponent<GamePokeyManager>();
            if (null != gamepokey)
            {
                // Skipped when the GamePokey window or its manager component cannot be found.
                gamepokey.HandleVipMedalActiveSuccessed();
            }
        }
    }

    /// <summary>
    /// 刷新自身昵称VIP勋章
    /// </summary>
    void ChangeSelfVipMedalOfNickname()
    {
        // Searches this panel's ancestors for the UI root that owns the nickname display.
        DFMUiRoot target = NGUITools.FindInParents<DFMUiRoot>(this.gameObject);
        if (null != target)
        {
            target.ChangeSelfVipMedal();
        }
    }

    void EraseVipmedalHint()
    {
        if (m_RoleInfo == null)
        {
            return;
        }

        // 消除勋章提示
        if (m_RoleInfo.IsShowMedalHint)
        {
            // Published only while the role's hint flag is set.
            LogicForGfxThread.PublishLogicEvent("ge_erase_vipmedal_hint", "lobby");
        }
    }
}

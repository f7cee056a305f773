/*
 * Shows one growth-fund reward entry and lets the player claim it. Init fills the entry from a
 * config row and two flags through SetItem, which writes the count and tip labels and then sets
 * the available and gained signs; an entry that is gained is never shown as available. On click, a
 * role with a growth fund and an available, unclaimed entry registers a wait_operation_result
 * handler pair and then publishes the collect request for the config's level index. If the
 * operation fails, the parent panel is asked to refresh.
 */
using System;
using UnityEngine;
using MitaTec;

public class GrowthItem : UIBase
{
    public GameObject m_GainedSign;        //已达成Sign
    public UISprite m_ItemIcon = null;
    public UILabel m_ItemNumLabel = null;  //数量
    public UISprite m_AvailableSign = null; //可达成sign
    public UILabel m_ItemTip = null;      //类型

    public MitaTec.GrowthFundConfig Config = null;  //基础配置信息
    public GrowthFundPanel ParentPanel = null;    //上级显示容器

    private bool m_IsAvailable = false;  //是否可以领取
    private bool m_IsGoted = false;  //是否已达成

    /// <summary>
    /// Passes -1 so the count label is blanked, and false twice so both signs are hidden.
    /// </summary>
    public void Reset()
    {
        SetItem(String.Empty, -1, String.Empty,false,false);
    }

    public void Init(MitaTec.GrowthFundConfig config, bool isAvailable, bool isGoted)
    {
        // Returns without changing any field or label when the reward item has no item config.
        if (MitaTec.ItemConfigProvider.Instance.GetItemConfig(config.ItemId) == null) return;
        this.Config = config;
        this.m_IsGoted = isGoted;
        this.m_IsAvailable = isAvailable;
        // Gained wins over available: Init(cfg, true, true) shows only the gained sign.
        if (this.m_IsGoted)
        {
            this.m_IsAvailable = false;
        }
        SetItem(String.Empty, config.ItemNum, Dict.Get(config.RewardName), this.m_IsAvailable, this.m_IsGoted);
    }

    public void SetAvailable(bool is_availabe)
    {
        m_IsAvailable = is_availabe;
        if (this.m_AvailableSign != null)
        {
            NGUITools.SetActive(m_AvailableSign.gameObject, this.m_IsAvailable);
        }
    }

    public void SetGoted(bool isGoted)
    {
        m_IsGoted = isGoted;
        // Setting gained clears the available flag and sign; clearing gained does not restore
        // availability.
        if (m_IsGoted)
        {
            SetAvailable(false);
        }
        EnableGainedSign(m_IsGoted);
    }

    private void EnableGainedSign(bool isGained)
    {
        if (this.m_GainedSign != null)
        {
            NGUITools.SetActive(this.m_GainedSign, isGained);
        }
    }

    private void SetItem(string iconName, int num, string tip, bool isAvailable, bool IsGoted)
    {
        //set item num
        if (this.m_ItemNumLabel != null)
        {
            // Negative counts, as from Reset, blank the label; 0 and above are shown, e.g. 5
            // becomes "5".
            if (num < 0)
            {
                this.m_ItemNumLabel.text = String.Empty;
            }
            else
            {
                this.m_ItemNumLabel.text = String.Empty + num;
            }
        }

        //set tip
        if (this.m_ItemTip != null)
        {
            this.m_ItemTip.text = tip;
        }

        //set develope sign
        SetAvailable(isAvailable);

        //set goted sign
        SetGoted(IsGoted);
    }

    private void OnClick()
    {
        MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
        // Without a current role or an owned growth fund, the click only shows a tip; an entry
        // already gained ignores the click.
        if (currentRole != null && currentRole.GrowthFundInfo.IsHaveGrowthFund())
        {
            if (!m_IsGoted)
            {
                //请求领取物品
                if (m_IsAvailable)
                {
                    //注册查询接口
                    MyAction waitOperationResult = this.OnReQuery;
                    MyAction waitOperationFailed = this.OnOperationFailed;
                    // The handlers are registered before the request is sent: OnReQuery resends
                    // the same collect request, and OnOperationFailed refreshes the parent panel.
                    LogicForGfxThread.EventForGfx.Publish("wait_operation_result", "ui", waitOperationResult, 10, waitOperationFailed);

                    //发送请求
                    LogicForGfxThread.PublishLogicEvent("collect_growth_fund", "lobby", this.Config.LevelIndex);
                }
                else
                {
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_1077"), UIScreenTipPosEnum.AlignCenter, Vector3.zero);
                }
            }
        }
        else
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_1076"), UIScreenTipPosEnum.AlignCenter, Vector3.zero);
        }
    }

    private void OnReQuery()
    {
        LogicForGfxThread.PublishLogicEvent("collect_growth_fund", "lobby", this.Config.LevelIndex);
    }

    /// <summary>
    /// Does nothing when no parent panel is set.
    /// </summary>
    private void OnOperationFailed()
    {
        if (this.ParentPanel != null)
        {
            this.ParentPanel.OnRefresh();
        }
    }

}

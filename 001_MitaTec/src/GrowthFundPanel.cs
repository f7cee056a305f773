/*
 * Shows the growth fund. Each GrowthItem slot pairs with one config from the provider's sorted
 * list, and OnRefresh marks every used slot available and collected from the role's level and fund
 * record, or neither when the fund is not owned. Owning the fund hides the buy button and shows
 * how many levels remain to the next tier; not owning it shows the buy button except on one
 * channel and platform. Refresh runs at start and on purchase or panel-refresh events, while a
 * collect result shows the awarded item and marks its slot collected.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

public class GrowthFundPanel : UIBase 
{
    /// <summary>
    /// Slots are filled in order from the sorted configs; slots beyond the config count are never
    /// refreshed and keep their reset state.
    /// </summary>
    public GrowthItem[] m_GrowthItems;
    public UIButton m_BuyButton;
    public UILabel m_GrowthTip;
    public UISprite m_NewTip;

    protected override void AwakeImpl()
    {
        object ret = LogicForGfxThread.EventForGfx.Subscribe<int, int>("collect_growthfund_result", "lobby", HandleGetGrowthFundResult);
        if (ret != null)
        {
            m_EventList.Add(ret);
        }
        ret = LogicForGfxThread.EventForGfx.Subscribe("ge_buyGoods_result", "ui", OnRefresh);
        if (ret != null)
        {
            m_EventList.Add(ret);
        }
        ret = LogicForGfxThread.EventForGfx.Subscribe("ge_refresh_panel", "ui", OnRefresh);
        if (ret != null)
        {
            m_EventList.Add(ret);
        }
        // Every slot is reset and given this panel as parent in Awake, before StartImpl runs the
        // first refresh.
        for (int i = 0; i < m_GrowthItems.Length; ++i)
        {
            m_GrowthItems[i].Reset();
        }
        for (int i = 0; i < m_GrowthItems.Length; ++i)
        {
            m_GrowthItems[i].ParentPanel =this;
        }
        SetBuyButtonVisible(false);
        SetLevelTipVisible(false);
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            //自动退订消息
            for (int i = 0; i < m_EventList.Count; i++)
            {
                LogicForGfxThread.EventForGfx.Unsubscribe(m_EventList[i]);
            }
            // Emptying the list after the loop keeps any handle from being released twice.
            m_EventList.Clear();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        OnRefresh();
    }

    /// <summary>
    /// Publishes operation_result first, then takes the last slot whose config LevelIndex matches.
    /// Only a success with a matching slot opens TaskAward with that single item and marks the slot
    /// collected; every other case, including no match, shows tip 1080.
    /// </summary>
    public void HandleGetGrowthFundResult(int levelIndex,int result)
    {
        LogicForGfxThread.EventForGfx.Publish("operation_result", "ui");
        GrowthItem item = null;
        for (int i = 0; i < m_GrowthItems.Length; ++i)
        {
            if (m_GrowthItems[i] != null && m_GrowthItems[i].Config != null && m_GrowthItems[i].Config.LevelIndex == levelIndex)
            {
                item = m_GrowthItems[i];
            }
        }
        if (item != null && result == (int)GeneralOperationResult.GOR_SUCCED)
        {
            //奖励提示
            UIManager.Instance.ShowWindowByName("TaskAward");
            GameObject go = UIManager.Instance.GetWindowGoByName("TaskAward");
            if (go != null)
            {    
                TaskAward taskAward = go.GetComponent<TaskAward>();
                //解决奖励显示没有翻译问题
                List<int> awardId = new List<int>();
                List<int> awardNum = new List<int>();                
                awardId.Add(item.Config.ItemId);
                awardNum.Add(item.Config.ItemNum);
                taskAward.SetAwardForActivity(awardId, awardNum);
            }
            item.SetGoted(true);
        }
        else
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_1080"), UIScreenTipPosEnum.AlignCenter, Vector3.zero);
        }
    }

    public void OnRecharge()
    {
        LogicForGfxThread.EventForGfx.Publish("firstpay_to_recharge", "recharge");
    }

    public void OnRefresh()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo == null)
        {
            return;
        }

        List<GrowthFundConfig> configs = GrowthFundConfigProvider.Instance.GetSortedConfig();
        // Example: 8 slots and 6 configs refresh only the first 6 slots.
        int activeGroupCount = m_GrowthItems.Length;
        if (activeGroupCount > configs.Count)
        {
            activeGroupCount = configs.Count;
        }

        bool isHaveGrowthFund = roleInfo.GrowthFundInfo.IsHaveGrowthFund();
        int roleLevel = roleInfo.Level;   
     
        bool newTip = false;

        for (int i = 0; i < activeGroupCount; i++)
        {
            GrowthFundConfig cfg = configs[i];

            if (isHaveGrowthFund)
            {
                // A tier is available once the level reaches RequirePlayerLv; level 20 against a
                // requirement of 20 counts.
                bool isAvailable = (roleLevel >= cfg.RequirePlayerLv);
                bool isGot = roleInfo.GrowthFundInfo.IsLevelFundGoted(cfg.LevelIndex);

                // The first refresh binds the config through Init; later refreshes only update the
                // two states on the bound config.
                if (m_GrowthItems[i].Config == null)
                {
                    m_GrowthItems[i].Init(cfg, isAvailable, isGot);
                }
                else
                {
                    m_GrowthItems[i].SetAvailable(isAvailable);
                    m_GrowthItems[i].SetGoted(isGot);
                }

                // The new marker shows if any owned tier is reachable but not yet collected.
                if (!isGot)
                {
                    if (isAvailable)
                    {
                        newTip = true;
                    }
                }
            }
            else
            {
                if (m_GrowthItems[i].Config == null)
                {
                    m_GrowthItems[i].Init(cfg, false, false);
                }
                else
                {
                    m_GrowthItems[i].SetAvailable(false);
                    m_GrowthItems[i].SetGoted(false);
                }
            } 
        }
        SetNewTipVisible(newTip);

        if (roleInfo.GrowthFundInfo.IsHaveGrowthFund())
        {
            SetBuyButtonVisible(false);
            SetLevelTipVisible(true);
            UpdateLevelTip(roleInfo.Level);
        }
        else
        {
            SetLevelTipVisible(false);
            // On the Ralvilor channel on iPhone the buy button stays hidden even when the fund is
            // not owned.
            if (IsChannelShowButton())
            {
                SetBuyButtonVisible(true);
            }
            else
            {
                SetBuyButtonVisible(false);
            }
        }        
    }
    /// <summary>
    /// Example: level 18 with the next tier at 20 puts 2 into string 1074; with no higher tier,
    /// string 1075 is shown.
    /// </summary>
    private void UpdateLevelTip(int level)
    {
        GrowthFundConfig nextConfig = GetNextGrowthFund(level);
        string tip = string.Empty;
        if (nextConfig != null)
        {
            tip = string.Format(Dict.Get("StrDictionary_String_1074"), nextConfig.RequirePlayerLv - level);
        }
        else 
        {
            tip = Dict.Get("StrDictionary_String_1075");
        }

        if (m_GrowthTip != null)
        {
            m_GrowthTip.text = tip;
        }
    }
    private void SetLevelTipVisible(bool isVisible)
    {
        if (m_GrowthTip != null)
        {
            NGUITools.SetActive(m_GrowthTip.gameObject, isVisible);
        }
    }
    private void SetBuyButtonVisible(bool isVisible)
    {
        if (m_BuyButton != null)
        {
            NGUITools.SetActive(m_BuyButton.gameObject, isVisible);
        }
    }
    private bool IsChannelShowButton()
    {
        if (GameConfig.IsChannelRalvilor() && Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return false;
        }
        return true;
    }
    private void SetNewTipVisible(bool isVisible)
    {
        if (m_NewTip != null)
        {
            NGUITools.SetActive(m_NewTip.gameObject, isVisible);
        }
    }
    /// <summary>
    /// Returns the first config in provider order whose required level is above level, so a tier at
    /// exactly that level is passed over; null when none is higher.
    /// </summary>
    private GrowthFundConfig GetNextGrowthFund(int level)
    {
        List<GrowthFundConfig> configs = GrowthFundConfigProvider.Instance.GetSortedConfig();
        for (int i = 0; i < configs.Count; i++)
        {
            if (level < configs[i].RequirePlayerLv)
            {
                return configs[i];
            }
        }
        return null;
    }
}

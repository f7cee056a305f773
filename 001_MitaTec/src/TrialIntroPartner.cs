/*
 * Drives the partner-challenge intro window: it fills three challenge slots from the current
 * role's partner-combat data and config tables, and turns button clicks into lobby logic events.
 * Answers arrive through the three events subscribed in AwakeImpl. A refresh success re-runs Init,
 * and a ticket purchase redraws only the remaining-count label. m_SelectedIndex carries the chosen
 * slot from a challenge click, across an optional confirmation dialog, into the start request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class TrialIntroPartner : UIBase
{
    #region 定义变量
    //最大挑战个数
    private const int c_Max = 3;

    //关卡名称
    public GameObject m_SceneName;

    //挑战次数
    public GameObject m_FightCount;

    //刷新消耗金币
    public GameObject m_RefreshGold;

    //3个伙伴图标
    public List<GameObject> m_Sprites = new List<GameObject>();

    //3个伙伴名字
    public List<GameObject> m_Names = new List<GameObject>();

    //3个奖励物品名字
    public List<GameObject> m_RewardNames = new List<GameObject>();

    //3个战力值
    public List<GameObject> m_FightScore = new List<GameObject>();
    #endregion

    //选择的挑战索引:
    private int m_SelectedIndex = -1;

    #region ui事件
    //窗口初始化
    protected override void AwakeImpl()
    {
        // A failure anywhere here, including inside Init, is logged, and any subscriptions after
        // the failing step are skipped.
        try
        {
            // Init runs before subscribing, so the slots show the role's current data as soon as
            // the window wakes.
            Init();

            object id = (object)null;
            // A null id is not stored in m_EventList; only non-null subscription ids are kept.
            id = LogicForGfxThread.EventForGfx.Subscribe("BuyPartnerCombatResultEvent", "LogicOnly", OnBuyPartenrCombatTickedResult);
            if (null != id)
            {
                m_EventList.Add(id);
            }

            id = LogicForGfxThread.EventForGfx.Subscribe<int>("PartnerBattleStartFailed", "LogicOnly", OnStartPartnerCombatResult);
            if (null != id)
            {
                m_EventList.Add(id);
            }
            // Unlike the other two subscriptions, this one is registered on the "UI" channel
            // rather than "LogicOnly".
            id = LogicForGfxThread.EventForGfx.Subscribe<int>("RefrashPartnerCombatResultEvent", "UI", HandleRefreshPartnerCombatResult);
           
            if (null != id)
            {
                m_EventList.Add(id);
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception: {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //点击关闭
    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("TrialIntro_Partner");
    }

    //点击挑战按钮0
    public void OnChallengeClicked0()
    {
        StartChallenge(0);
    }

    //点击挑战按钮1
    public void OnChallengeClicked1()
    {
        StartChallenge(1);
    }

    //点击挑战按钮2
    public void OnChallengeClicked2()
    {
        StartChallenge(2);
    }

    //开始挑战对应的伙伴塔
    private void StartChallenge(int index)
    {
        // Stored before the checks, so the dialog callback OnEnterScene can read the slot later.
        m_SelectedIndex = index;
        // 进入战斗前的检查
        if (UIDataCache.Instance.WaitMatchSceneId() > 0)
        {
            // WaitMatchSceneId above zero means another scene is already awaiting a match; the tip
            // names that scene and the challenge is blocked.
            SceneConfig currScene = SceneConfigProvider.Instance.GetSceneConfigById(UIDataCache.Instance.WaitMatchSceneId());
            string hint = Dict.Format("StrDictionary_String_417", Dict.Get(currScene.m_SceneName));
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", hint, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0.0f));
            return;
        }
        // One free bag slot is required. If the bag lacks room, the player is warned but may still
        // confirm and continue.
        int costItemCount = 1;
        if (false == LobbyClient.Instance.CurrentRole.IsItemBagEnough(costItemCount))
        {
            string dialogContent = string.Format(Dict.Get("StrDictionary_String_902"), costItemCount);
            string ok = Dict.Get("StrDictionary_String_10");
            string cancel = Dict.Get("StrDictionary_String_5");
            // The dialog reports the pressed button as an int to OnEnterScene, where 2 means
            // cancel.
            MyAction<int> handler = OnEnterScene;
            LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", dialogContent, null, cancel, ok, handler, false);
            return;
        }
        // Passing 1 here skips the dialog and behaves like a confirmation.
        OnEnterScene(1);
    }
    
    //进入关卡
    private void OnEnterScene(int result)
    {
        // Only 2 aborts, so any other result value goes on to the start request.
        if (result == 2) // Cancel
        {
            return;
        }
        if (m_SelectedIndex >= 0)
        {
            // The slot index 0 to 2 is what the lobby receives, not a partner id. Failures come
            // back through the PartnerBattleStartFailed event.
            LogicForGfxThread.PublishLogicEvent("start_partner_challenge", "lobby", m_SelectedIndex);
        }
    }

    //点击玩法规则
    public void OnClickRule()
    {
        // The window is shown first so GetWindowGoByName can find it, then it is told to show the
        // partner rules.
        UIManager.Instance.ShowWindowByName("TrialRuleIntro");
        GameObject go = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");
        if (go != null)
        {
            TrialRuleIntro tr = go.GetComponent<TrialRuleIntro>();
            if (tr != null)
            {
                tr.UpdateData(MatchSceneEnum.Match_Type_Partner);
            }
        }
    }

    //点击购买门票
    public void OnClickBuyTicket()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        int buyCount = role.PartnerCombat.BuyCount;
        // Looks up the price row for the next purchase: with 2 tickets already bought, row 3 is
        // used.
        BuyPartnerCombatConfig conf = BuyPartnerCombatConfigProvider.Instance.GetBuyPartnerCombatConfig(buyCount + 1);
        VipConfig vipConf = VipConfigProvider.Instance.GetVipConfig(role.Vip);
        if (null != conf && null != vipConf)
        {
            // The VIP level sets the daily purchase cap; it is passed into the text together with
            // the price and the count already bought.
            int num = vipConf.m_PartnerCombatTime;
            string tips = string.Format(Dict.Get("StrDictionary_String_653"), conf.CostDiamond, buyCount, num);
            string ok = Dict.Get(("StrDictionary_String_10"));
            string cancel = Dict.Get(("StrDictionary_String_5"));
            MyAction<int> handler = HandleBuyTicketDialogResult_BuyTicket;
            LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", tips, null, cancel, ok, handler, false);
        }
        else
        {
            // A missing price row or VIP row is shown as the purchase-limit tip.
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_657");
        }
    }
    #endregion

    #region 按钮响应
    
    //点击刷新按钮
    public void OnRefreshButtonClicked()
    {
        //是否可以刷新
        RefreshPartnerCombatConfig refreshCostConfig = RefreshPartnerCombatConfigProvider.Instance.GetRefreshPartnerCombatConfig(1);
        // Config id 1 is the same row Init shows as the refresh price, so the displayed cost and
        // the checked cost agree.
        if (null != refreshCostConfig)
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (null != roleInfo)
            {
                if (roleInfo.Money >= refreshCostConfig.CostGold)
                {
                    // The connecting hint stays up until HandleRefreshPartnerCombatResult hides
                    // it, whatever result code arrives.
                    LogicForGfxThread.PublishLogicEvent("refresh_partner_combat", "lobby");
                    //显示连接中...
                    LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
                }
                else
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_106");
                }
            }
        }
    }

    //处理对话框购买购买成功的回调
    private void HandleBuyTicketDialogResult_BuyTicket(int result)
    {
        // Rows are read again at answer time, so the checks use the role's values at the moment
        // the player confirms.
        if (result == 1) // Ok
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            MyAction<int> handler;
            int maxBuyCount = roleInfo.PartnerCombat.MaxBuyCount;
            int buyCount = roleInfo.PartnerCombat.BuyCount;
            BuyPartnerCombatConfig conf = BuyPartnerCombatConfigProvider.Instance.GetBuyPartnerCombatConfig(buyCount + 1);
            VipConfig vipConf = VipConfigProvider.Instance.GetVipConfig(roleInfo.Vip);
            if (null != conf && null != vipConf)
            {
                int num = vipConf.m_PartnerCombatTime;
                // Not enough diamonds opens a second dialog that offers the recharge window
                // instead of buying.
                if (roleInfo.GoldTotal < conf.CostDiamond)
                {
                    string tips = Dict.Get("StrDictionary_String_107");
                    string ok = Dict.Get("StrDictionary_String_5");
                    string cancel = Dict.Get("StrDictionary_String_10");
                    handler = HandleBuyTicketDialogResult_GoCharge;
                    LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", tips, null, ok, cancel, handler, false);
                    return;
                }
                // The purchase cap is checked only after the money check, so a poor player at the
                // cap sees the recharge offer.
                if (roleInfo.PartnerCombat.BuyCount >= num)
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_657");
                    return;
                }
                // The purchase result arrives through BuyPartnerCombatResultEvent, which updates
                // the count label.
                LogicForGfxThread.PublishLogicEvent("buy_partner_challenge_ticket", "lobby");
            }
        }
    }

    //处理对话框进入充值的回调
    private void HandleBuyTicketDialogResult_GoCharge(int result)
    {
        // Only result 1 opens the recharge page; any other answer just closes the dialog.
        if (result == 1) // Ok
        {
            UIManager.Instance.ShowWindowByName("Recharge");
            GameObject go = UIManager.Instance.GetWindowGoByName("Recharge");
            if (null != go)
            {
                Recharge recharge = go.GetComponent<Recharge>();
                recharge.OpenType(RechargeOpenType.Recharge_t);
            }
        }
    }

    //处理刷新伙伴塔返回
    private void HandleRefreshPartnerCombatResult(int resultCode)
    {
        //取消连接中...
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);
        // 0 redraws every slot, because a refresh gives the role new partners. 1 means not enough
        // gold, and any other code shows a generic failure.
        if (0 == resultCode) // success
        {
            Init();
        }
        else if (1 == resultCode) // 金币不足
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_106");
        }
        else // 其他失败原因
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_501");
        }
    }

    #endregion

    #region 界面UI更新相关
    //更新挑战次数
    private void UpdateBattleCount()
    {
        // Shown as remaining/total, where total is remaining plus finished: 2 left and 3 done
        // gives "2/5".
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != m_FightCount)
        {
            UILabel label = m_FightCount.GetComponent<UILabel>();
            int num = role.PartnerCombat.RemainCount;
            int completNum = role.PartnerCombat.FinishedCount;
            label.text = string.Format("{0}/{1}", num, completNum + num);
        }
    }

    //界面初始化
    private void Init()
    {
        if (null != m_SceneName)
        {
            UILabel lb = m_SceneName.GetComponent<UILabel>();
            if (null != lb)
            {
                lb.text = Dict.Get("StrDictionary_String_651");
            }
        }
        if (null != m_RefreshGold)
        {
            UILabel lb = m_RefreshGold.GetComponent<UILabel>();
            if (null != lb)
            {
                RefreshPartnerCombatConfig refreshPartnerCombatCostConfig;
                refreshPartnerCombatCostConfig = RefreshPartnerCombatConfigProvider.Instance.GetRefreshPartnerCombatConfig(1);
                if (refreshPartnerCombatCostConfig != null)
                {
                    lb.text = refreshPartnerCombatCostConfig.CostGold.ToString();
                }
            }
        }

        //剩余次数更新
        UpdateBattleCount();

        //更新3个挑战关卡
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        // Reads index 0 to 2 of Partners and of all four slot lists, so each needs at least c_Max
        // entries or indexing throws.
        for (int i = 0; i < c_Max; ++i)
        {
            int id = roleInfo.PartnerCombat.Partners[i];
            // A slot whose id has no config row keeps whatever it displayed before.
            PartnerCombatConfig config = PartnerCombatConfigProvider.Instance.GetPartnerCombatConfig(id);
            if (null != config)
            {
                //1、伙伴头像
                if (null != m_Sprites[i])
                {
                    UISprite sprite = m_Sprites[i].GetComponent<UISprite>();
                    sprite.atlas = GetPartnerAtlasById(config.PartnerId);
                    sprite.spriteName = GetPartnerSpritById(config.PartnerId);
                }

                //2、伙伴名字
                if (null != m_Names[i])
                {
                    UILabel label = m_Names[i].GetComponent<UILabel>();
                    label.text = GetPartnerNameById(config.PartnerId);
                }

                //3、伙伴碎片名字
                if (null != m_RewardNames[i])
                {
                    UILabel label = m_RewardNames[i].GetComponent<UILabel>();
                    label.text = GetRewardItemName(config.PartnerId);
                }

                //4、战力建议值
                if (null != m_FightScore[i])
                {
                    UILabel label = m_FightScore[i].GetComponent<UILabel>();
                    // The suggested power scales the role's own score by 0.9, 1.0 and 1.1 for
                    // slots 0, 1 and 2. A score of 2000 gives about 1800, 2000 and 2200 after
                    // truncation.
                    label.text = GetFightScoreString((i * 0.1f) + 0.9f);
                }

            }
        }
    }

    //通过伙伴id获取伙伴名字
    private string GetPartnerNameById(int id)
    {
        // An unknown partner id yields an empty name instead of failing.
        PartnerConfig config = PartnerConfigProvider.Instance.GetPartnerConfig(id);
        if (null != config)
        {
            return Dict.Get(config.Name);
        }
        return string.Empty;
    }

    //通过伙伴id获取伙伴头像名字
    private string GetPartnerSpritById(int id)
    {
        string sprite = string.Empty;
        PartnerConfig config = PartnerConfigProvider.Instance.GetPartnerConfig(id);
        if (null != config)
        {
            sprite = config.SpriteName;
        }
        return sprite;
    }
    //通过伙伴id获取伙伴图集
    private UIAtlas GetPartnerAtlasById(int id)
    {
        UIAtlas atlas = null;
        PartnerConfig config = PartnerConfigProvider.Instance.GetPartnerConfig(id);
        if (null != config)
        {
            // The atlas is loaded as a shared GameObject resource. A null result leaves the sprite
            // with no atlas.
            var goAtlas = ResourceSystem.GetSharedResource(config.Atlas) as GameObject;
            if (goAtlas != null)
            {
                atlas = goAtlas.GetComponent<UIAtlas>();
            }

        }
        return atlas;
    }

    //通过伙伴id获取奖励物品的名字
    private string GetRewardItemName(int id)
    {
        string name = string.Empty;
        PartnerConfig config = PartnerConfigProvider.Instance.GetPartnerConfig(id);
        if (null != config)
        {
            // The reward shown is the item named by the partner's fragment id; an unknown partner
            // or item gives an empty name.
            ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(config.PartnerFragId);
            if (null != itemConfig)
            {
                name = Dict.Get(itemConfig.m_ItemName);
            }
        }
        return name;
    }

    //获取战力建议值
    private string GetFightScoreString(float percent)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // The (int) cast truncates toward zero rather than rounding.
        return ((int)(role.FightingScore * percent)).ToString();
    }
    #endregion

    /// 外部通知操作和结果的事件
    /// <summary>
    ///  On Buy PartenrCombat Tickedd Result
    /// </summary>
    private void OnBuyPartenrCombatTickedResult()
    {
        try
        {
            // After a purchase only the count label is redrawn; the three slots are unchanged.
            UpdateBattleCount();

            UISystemTip.CheckActivity(false);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception: {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //请求挑战伙伴塔结果
    private void OnStartPartnerCombatResult(int result)
    {
        // Only codes 16 (another mode already active) and 4 (not enough stamina) show a tip; any
        // other code is ignored.
        if (result == 16) // 已开启其他玩法, clientOnly
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_662");
        }
        if (result == 4) // 体力不足
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_663");
        }
    }
}

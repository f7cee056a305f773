/*
 * Drives the first-purchase reward panel. On enable it reads two flags: whether the role has
 * bought diamonds outside a VIP card, and whether the first-buy reward was claimed.
 * InitButtonState turns the flags into the button label and enabled state. Pressing the button
 * either publishes a recharge event or asks the lobby for the reward, and the
 * ge_first_pay_reward_result event then keeps or clears the claimed flag. StartImpl fills the
 * player name and places the reward icons for the role's hero, using the role read once in
 * AwakeImpl.
 */
using UnityEngine;
using MitaTec;
using System;

public class FirstPayPanel : UIBase
{
    public UILabel playerName;
    public UILabel btnName;
    public UIButton recharge;
    public UILabel label_note;

    RoleInfo role;

    /// <summary>
    /// True once the role has purchased diamonds outside a VIP card; chooses between recharge mode
    /// and claim mode for the button.
    /// </summary>
    bool isFirstRecharge = false;
    bool hasAwarded = false;//当前状态下是否领取过该奖励

    private Color ableColor = new Color(255, 255, 255);

    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
            role = LobbyClient.Instance.CurrentRole;
        }
        catch(System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }
    private void AddSubscribe()
    {
        object ret = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (ret != null)
        {
            m_EventList.Add(ret);
        }

        ret = LogicForGfxThread.EventForGfx.Subscribe<GeneralOperationResult>("ge_first_pay_reward_result", "ui", FirstPayRewardResultHandler);
        if (ret != null)
        {
            m_EventList.Add(ret);
        }
    }

    /// <summary>
    /// Success keeps hasAwarded as set by the button and lists the rewards. Any other result clears
    /// hasAwarded so the claim button is enabled again, with tip 508 for an already-collected
    /// reward and 623 otherwise.
    /// </summary>
    private void FirstPayRewardResultHandler(GeneralOperationResult result)
    {
        try
        {
            if (result == GeneralOperationResult.GOR_SUCCED)
            {
                GetReward();
            }
            else if (result == GeneralOperationResult.GOR_FIRSTPAYREWARD_GOTED)
            {
                hasAwarded = false;
                SendScreeTipCenter("StrDictionary_String_508");
            }
            else
            {
                hasAwarded = false;
                SendScreeTipCenter("StrDictionary_String_623");
            }
            InitButtonState();
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }
    private void GetReward()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;

        if (role == null)
        {
            return;
        }

        // Rewards depend on the role's hero, as each list is fetched by HeroId; ids of zero or
        // less are skipped, one centre tip is shown per item, and the loop stops at the first item
        // with no config.
        FirstPayRewardConfig rewards = FirstPayRewardConfigProvider.Instance.GetFirstPayRewardConfig((int)FirstPayRewardType.ONCE);

        for (int i = 0; i < rewards.ItemCount; i++)
        {
            if (rewards.ItemIdList(role.HeroId)[i] > 0)
            {
                string name = string.Empty;
                ItemConfig ic = ItemConfigProvider.Instance.GetItemConfig(rewards.ItemIdList(role.HeroId)[i]);
                if (ic == null)
                {
                    return;
                }
                name = Dict.Get(ic.m_ItemName) + "*" + rewards.ItemNumList(role.HeroId)[i];
                SendScreeTipCenter("StrDictionary_String_622", name);
            }
        }
    }

    //屏幕居中提示
    private void SendScreeTipCenter(string id, string name = "")
    {
        // The name fills the dictionary text's format argument; the empty default suits texts
        // without a placeholder.
        string strTips = Dict.Get(id);
        strTips = string.Format(strTips, name);
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip_invoke", "ui", strTips, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));  
    }
    protected override void StartImpl()
    {
        try
        {
            SetPlayerName();
            InitAwardItem();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            // Any diamonds bought outside a VIP card count as the first recharge and clear the
            // note text.
            if (role.PaymentRebate.PurchasedDiamondsWithOutVipCard > 0)
            {
                isFirstRecharge = true;
                if (label_note != null)
                {
                    label_note.text = string.Empty;
                }
            }
            else
            {
                isFirstRecharge = false;
            }

            if (role.PaymentRebate.IsRewardedFirstBuy)
            {
                hasAwarded = true;
            }
            else
            {
                hasAwarded = false;
            }
            
            InitButtonState();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void UpdateImpl()
    { }

    private void SetPlayerName()
    {
        if (playerName != null && role!=null)
        {
            playerName.text = role.Nickname;
        }
    }

    /// <summary>
    /// Three states: no purchase shows string 478 without touching the collider or grey state;
    /// purchase without claim shows 595 and enables the button; purchase with claim shows 610 and
    /// greys and disables it.
    /// </summary>
    private void InitButtonState()
    {
        if (isFirstRecharge)
        {
            recharge.enabled = true;
            if (hasAwarded)
            {
                btnName.text = Dict.Get("StrDictionary_String_610");
                UnlockBtn(recharge, false);
            }
            else
            {
                btnName.text = Dict.Get("StrDictionary_String_595");
                UnlockBtn(recharge, true);
            }
        }
        else
        {
            recharge.enabled = true;
            btnName.text = Dict.Get("StrDictionary_String_478");
        }
    }
    /// <summary>
    /// With i_lock true the button and its BoxCollider are enabled, the white tint is restored and
    /// grey removed; with false both are disabled, which blocks clicks, and the widget is greyed.
    /// </summary>
    private void UnlockBtn(UIButton btn, bool i_lock)
    {
        UIWidget widget = btn.gameObject.GetComponent<UIWidget>();
        btn.enabled = i_lock;
        btn.gameObject.GetComponent<BoxCollider>().enabled = i_lock;
        if (i_lock)
        {
            btn.gameObject.GetComponent<UISprite>().color = ableColor;
            btn.defaultColor = ableColor;
            if (widget.IsGray())
            {
                widget.SetGray(false);
            }
        }
        else
        {
            if (widget != null)
            {
                widget.SetGray(true);
            }
        }
    }

    /// <summary>
    /// 初始化奖励
    /// </summary>
    private void InitAwardItem()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;

        if (role == null)
        {
            return;
        }

        FirstPayRewardConfig rewards = FirstPayRewardConfigProvider.Instance.GetFirstPayRewardConfig((int)FirstPayRewardType.ONCE);

        for (int i = 0; i < rewards.ItemCount; i++)
        {
            if (rewards.ItemIdList(role.HeroId)[i] > 0)
            {
                GameObject itemObj = DFMItemIconUtils.Instance.GetCommonItemBottom(gameObject, rewards.ItemIdList(role.HeroId)[i], rewards.ItemNumList(role.HeroId)[i]);
                // Icons are spaced 100 units apart from x = -69 by their position in the reward
                // list, so item 2 sits at x = 131; a skipped id leaves its slot empty.
                itemObj.transform.localPosition = new Vector3(-69f + 100 * i, -72f, 0);

                MailAward award = itemObj.GetComponent<MailAward>();
                if (award != null)
                {
                    award.InitInfo(rewards.ItemIdList(role.HeroId)[i]);
                }              
            }
        }        
    }
    /// <summary>
    /// The claimed flag is set before the lobby answers so the button greys at once, and a failed
    /// result clears it again. Without a purchase the button only publishes firstpay_to_recharge.
    /// </summary>
    public void RechargeButton()
    {
        if(!isFirstRecharge)
        {
            LogicForGfxThread.EventForGfx.Publish("firstpay_to_recharge","recharge");
            
        }
        else
        {
            if (!hasAwarded)
            {
               LogicForGfxThread.PublishLogicEvent("ge_gain_first_pay_reward", "lobby");
            }
          
        }
         hasAwarded = true;
        InitButtonState();


    }
}

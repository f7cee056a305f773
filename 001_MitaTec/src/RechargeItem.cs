/*
 * Shows one purchasable recharge product and starts its payment. InitInfo dresses the entry from
 * its PaymentConfig and matching goods entry by Type: 1 for the month-card style, 0 for plain
 * diamonds with an optional first-buy bonus, and 2 for the growth fund, which is grayed once
 * owned. A click is gated by the static RechargePanel.m_canBuy flag and looks in
 * Recharge.yueKaList for the goods entry whose register id matches. It then passes a filled
 * PRIBEVIAPayGoodInfo to the payment connector.
 */
using System;
using LitJson;
using MitaTec;
using System.Timers;
using UnityEngine;

public class RechargeItem : UIBase
{
    /// <summary>
    /// 钻石数量
    /// </summary>
    public UISprite diamond = null;

    /// <summary>
    /// 钻石描述
    /// </summary>
    public UILabel note = null;

    /// <summary>
    /// 价格
    /// </summary>
    public UILabel price = null;

    /// <summary>
    /// 图标
    /// </summary>
    public UISprite icon = null;

    /// <summary>
    /// 限时购买
    /// </summary>
    public UnityEngine.GameObject limitBuy = null;

    /// <summary>
    /// 售罄 （该货品可购买次数已经用完）
    /// </summary>
    public UISprite sellOut = null;

    /// <summary>
    /// 背景
    /// </summary>
    public UISprite bg = null;

    /// <summary>
    /// Set by InitInfo and read by OnClick, so OnClick requires InitInfo to have run first.
    /// </summary>
    public PaymentConfig m_paymentConfig = null;

    /// <summary>
    /// 启动
    /// </summary>
    protected override void StartImpl()
    {
    }


    /// <summary>
    /// 更新函数
    /// </summary>
    /// 
    protected override void UpdateImpl()
    {
    }

    public void InitInfo(PaymentConfig pc, RechargeDataJson rdj)
    {
        m_paymentConfig = pc;

        RoleInfo currentRole = LobbyClient.Instance.CurrentRole;

        // The price text comes from the goods entry, not the config; e.g. a price of 6 fills the
        // dictionary placeholder with 6.
        price.text = GetStr("StrDictionary_String_598", rdj.price);

        // Found by child name; only the Type 0 branch toggles it, and that branch needs it to
        // exist.
        Transform firstBG = this.transform.Find("Sprite");
        
        // Any Type other than 0, 1 or 2 sets only the price text.
        if (m_paymentConfig.Type == 1)
        {
            icon.spriteName = "yueka1";
            bg.spriteName = "yueka_bc";
            NGUITools.SetActive(diamond.gameObject, true);
            // The diamond sprite is named by the amount, e.g. Number 300 uses sprite "300".
            diamond.spriteName = pc.Number.ToString();
            // Under the month-card UI mask, a fixed amount replaces the configured number in the
            // note.
            if (DFMUtils.Instance.CheckMaskUi(UIMaskType.RechargeMonthCard))
            {
                note.text = GetStr("StrDictionary_String_624", 200); //月卡返利 200钻石           
            }
            else
            {
                note.text = GetStr("StrDictionary_String_596", pc.Number);
            }
            
            NGUITools.SetActive(limitBuy, false);
        }
        else if (m_paymentConfig.Type == 0)
        {
            // A positive first-buy reward shows the first-purchase background and the bonus note;
            // otherwise both are cleared.
            if (pc.FirstBuyReward > 0)
            {
                NGUITools.SetActive(firstBG.gameObject, true);
                note.text = GetStr("StrDictionary_String_597", m_paymentConfig.FirstBuyReward);
            }
            else
            {
                note.text = string.Empty;
                NGUITools.SetActive(firstBG.gameObject, false);
            }

            NGUITools.SetActive(limitBuy, false);
            icon.spriteName = "zuanshi112";
            bg.spriteName = "zuanshi_bc";
            NGUITools.SetActive(diamond.gameObject, true);
            diamond.spriteName = pc.Number.ToString();
        }
        else if (m_paymentConfig.Type == 2)
        {
            NGUITools.SetActive(limitBuy, true);
            icon.spriteName = "czjj";
            bg.spriteName = "yueka_bc";
            NGUITools.SetActive(diamond.gameObject, true);
            // The growth fund always uses sprite "11" in place of its number.
            diamond.spriteName = "11";

            if (DFMUtils.Instance.CheckMaskUi(UIMaskType.RechargeMonthCard))
            {
                note.text = GetStr("StrDictionary_String_624", 1980);
            }
            else
            {
                note.text = Dict.Get("StrDictionary_String_1078"); //百级以上可领取
            }

            // This only grays the visuals; the block on buying again is in OnClick.
            if (IsGrowthFundBuyed())  //已购买后不可重复购买
            {
                UISprite button = limitBuy.GetComponent<UISprite>();
                if (button != null)
                {
                    button.SetGray(true);
                }
                icon.SetGray(true);
                bg.SetGray(true);
            }
        }
    }

    string GetStr(string i_chn_desc, float num = -1)
    {
        String szWord = String.Empty;
        szWord = Dict.Get(i_chn_desc);
        // -1 marks "no value": GetStr(id) returns the raw text, and a real value of -1 would also
        // skip formatting.
        if (num != -1)
        {

            szWord = System.String.Format(szWord, num);
        }
        return szWord;
    }

    bool IsGrowthFundBuyed()
    {
        bool isHave = false;
        if (LobbyClient.Instance.CurrentRole != null)
        {
            isHave = LobbyClient.Instance.CurrentRole.GrowthFundInfo.IsHaveGrowthFund();
        }
        return isHave;
    }

    void SendScreeTipCenter(string id, string name)
    {
        // Formats the dictionary text with name and shows it as a centered screen tip.
        string boardcast = Dict.Get(id);

        boardcast = System.String.Format(boardcast, name);
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", boardcast, UIScreenTipPosEnum.AlignCenter, new UnityEngine.Vector3(0, 0, 0));
    }

    void OnClick()
    {
        // While the flag is false, the click only shows a tip built from m_buyPerTime.
        if (!RechargePanel.m_canBuy)
        {
            SendScreeTipCenter("StrDictionary_String_592", RechargePanel.m_buyPerTime.ToString());
            return;
        }

        // Cleared before the goods lookup, and nothing in this method sets it back, so the early
        // returns for an owned growth fund or a missing goods entry also leave buying blocked.
        RechargePanel.m_canBuy = false;

        ulong roleId = LobbyClient.Instance.CurrentRole.Guid;
        RoleInfo currentRole = LobbyClient.Instance.CurrentRole;

        RechargeDataJson rdj = null;
        String yueGoodsRegisterId = null;
        String zijinGoodsRegisterId = null;
        // One pass both finds this product's entry and records the register ids of type 1 and type
        // 2 goods; when several goods share a type, the last one seen wins.
        for (int i = 0; i < Recharge.yueKaList.Count; i++)
        {
            RechargeDataJson temp = Recharge.yueKaList[i];
            if (Recharge.yueKaList[i].goodsRegisterId == m_paymentConfig.RegisterId)
            {
                // An owned growth fund stops the purchase with a tip before any payment starts.
                if (m_paymentConfig.Type == 2 && IsGrowthFundBuyed())
                {
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_1079"), UIScreenTipPosEnum.AlignCenter, UnityEngine.Vector3.zero);
                    return;
                }
                else
                {
                    rdj = temp;
                }
            }
            if (temp.type == 1)
                yueGoodsRegisterId = temp.goodsRegisterId;
            else if (temp.type == 2)
                zijinGoodsRegisterId = temp.goodsRegisterId;
        }
        // With no matching entry, as before the goods list arrives, nothing is sent.
        if (rdj != null)
        {
            //买卡
            PRIBEVIAPayGoodInfo payInf = new PRIBEVIAPayGoodInfo();
            payInf.order_id = LobbyClient.Instance.AccountInfo.OId;
            payInf.type = rdj.type;
            payInf.goods_describe = rdj.goodsDescribe;
            payInf.goods_icon = rdj.goodsIcon;
            payInf.goods_id = rdj.goodsId.ToString();
            payInf.goods_name = rdj.goodsName;
            payInf.goods_price = rdj.price.ToString();
            payInf.goods_number = rdj.goodsNumber.ToString();
            payInf.goods_register_id = rdj.goodsRegisterId;
            payInf.role_id = roleId.ToString();
            payInf.role_name = currentRole.Nickname;
            payInf.vip_level = currentRole.Vip;
            payInf.role_level = currentRole.Level;
            payInf.oId = LobbyClient.Instance.AccountInfo.OId;
            payInf.token = LobbyClient.Instance.AccountInfo.Token;
            payInf.userName = LobbyClient.Instance.CurrentRole.Nickname;
            payInf.mUID = NormLog.Instance.Userid;
            payInf.server_name = NormLog.Instance.ServerName;
            payInf.group_id = LobbyClient.Instance.WorldId.ToString();
            payInf.pushinfo = string.Empty;
            payInf.balance = 0;
            payInf.party_name = string.Empty;
            payInf.monthCard = new JsonData();
            // The month-card block is always marked as shown and buyable; only the growth-fund
            // block follows ownership.
            payInf.monthCard["proId"] = yueGoodsRegisterId;
            payInf.monthCard["showFlag"] = "1";
            payInf.monthCard["surplusDay"] = "0";
            payInf.monthCard["isAbleBuy"] = "1";

            payInf.growthFund = new JsonData();
            payInf.growthFund["proId"] = zijinGoodsRegisterId;
            bool isAbleBuy = !IsGrowthFundBuyed();
            payInf.growthFund["showFlag"] = isAbleBuy ? "1" : "0";
            payInf.growthFund["surplusDay"] = "0";
            payInf.growthFund["isAbleBuy"] = isAbleBuy ? "1" : "0";

            PRIBEVIAConnector.StartPaymentWithGoodInfo(payInf);
        }
    }
}

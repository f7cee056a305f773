/*
 * Displays one auction entry as a selectable row: item icon, name with count, price, and then
 * either the seller's nickname or, for the player's own listings, a status line with a per-second
 * countdown. Init fills the row from an AuctionInfo and then calls the AfterInit hook for
 * subclasses. Guid and Price read from that info and return 0 before Init. Clicking a buy-list row
 * publishes ge_select_goods with the auction guid. Clicking an own listing opens the SaleTakeOff
 * window for it while the auction is open.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MitaTec;
using UnityEngine;


public class UISaleBuyGoodsItem : UIBase
{
    
    public GameObject goIcon;
    public UILabel lblName;
    public UILabel lblPrice;
    public UISprite spPriceIcon;
    public UILabel lblPlayerName;

    /// <summary>
    /// Set by Init; read by Guid, Price, the status text and subclasses.
    /// </summary>
    protected AuctionInfo m_AuctionInfo;
    /// <summary>
    /// True for the player's own listings; it turns on the countdown and switches click handling to
    /// taking the listing off.
    /// </summary>
    bool m_IsSelfSell;

    private UIToggle tg;
    private bool m_IsAuctionOpen = true;
    private StringBuilder m_Content = new StringBuilder(string.Empty);

    /// <summary>
    /// Countdown state: m_StartTime is the local millisecond clock at Init, m_LeftTime is the
    /// remaining seconds at that moment, and m_TempTime is the last value drawn, so the label is
    /// redrawn only when the whole second changes.
    /// </summary>
    private bool m_NeedUpdate;
    private long m_TempTime;
    private long m_StartTime;
    private long m_LeftTime;

    public bool IsSelect
    {
        get
        {
            return tg != null && tg.value;
        }
    }
    public void Select(bool value)
    {
        if (tg != null)
        {
            tg.value = value;
        }
    }
    public ulong Guid
    {
        get
        {
            if (m_AuctionInfo != null)
            {
                return m_AuctionInfo.AuctionGuid;
            }
            return 0;
        }
    }
    public int Price
    {
        get
        {
            if (m_AuctionInfo != null)
            {
                return m_AuctionInfo.Price;
            }
            return 0;
        }
    }

    protected override void AwakeImpl()
    {
        tg = transform.GetComponent<UIToggle>();
        if (tg != null)
        {
            // Lets the toggle be switched off, so no row has to stay selected.
            tg.optionCanBeNone = true;
        }
    }
    /// <summary>
    /// Needs ainfo and ainfo.ItemInfo to be non-null. On a reused row, Init first stops any
    /// countdown, so a row that becomes a buy-list row stops updating.
    /// </summary>
    internal void Init(AuctionInfo ainfo, bool isSelfSell, bool isAuctionOpen)
    {
        m_NeedUpdate = false;
        m_AuctionInfo = ainfo;
        m_IsSelfSell = isSelfSell;
        m_IsAuctionOpen = isAuctionOpen;
        if (goIcon != null)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goIcon, ainfo.ItemInfo.ItemId);
        }
        
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(ainfo.ItemInfo.ItemId);

        if (config!=null && lblName != null)
        {
            // The count suffix appears only when ItemNum is above 0; for example, 5 gives the name
            // followed by X5.
            lblName.text = Dict.Get(config.m_ItemName) + ((ainfo.ItemNum <= 0) ? string.Empty : "X" + ainfo.ItemNum);
        }
        if (lblPrice != null)
        {
            lblPrice.text = "X" + ainfo.Price;
        }
        if (isSelfSell)
        {
            m_StartTime = TimeUtility.GetLocalMilliseconds();
            m_NeedUpdate = true;
            // -1 never equals a clamped remaining time, so the first UpdateImpl always draws the
            // status.
            m_TempTime = -1;
            // StatusLeftTime is divided by 1000 into whole seconds; 90500 becomes 90.
            m_LeftTime = ainfo.StatusLeftTime / 1000;
        }
        else if (lblPlayerName != null)
        {
            lblPlayerName.text = ainfo.UserNickName;
        }
        UpdateIconInfo();
        AfterInit();
    }
    protected override void UpdateImpl()
    {
        if (m_NeedUpdate)
        {
            // Remaining seconds equal the seconds at Init minus the whole seconds elapsed. For
            // example, 90 with 2500 ms elapsed gives 90 - 2 = 88, and the value is clamped to 0
            // once time runs out.
            long curTime = m_LeftTime - (TimeUtility.GetLocalMilliseconds() - m_StartTime) / 1000;
            curTime = curTime >= 0 ? curTime : 0;
            if (curTime != m_TempTime)
            {
                m_TempTime = curTime;
                UpdateStatus();
            }
        }
    }
    void UpdateStatus()
    {
        // The shared builder is cleared on every call; if the auction is closed or the status is
        // outside 0-3, the label ends up empty.
        m_Content.Remove(0, m_Content.Length);
        if (m_AuctionInfo != null && m_IsAuctionOpen)
        {
            switch (m_AuctionInfo.ItemStatus)
            {
                case 0:
                    //未上架
                    m_Content.Append(Dict.Get("SaleBuy_3"));
                    break;
                case 1:
                    //出售中
                    m_Content.Append(Dict.Format("SaleBuy_4", DFMUtils.Instance.ParseSecondToHourStr(m_TempTime)));
                    break;
                case 2:
                    //已出售
                    m_Content.Append(Dict.Format("SaleBuy_5", DFMUtils.Instance.ParseSecondToHourStr(m_TempTime)));
                    break;
                case 3:
                    //过期了
                    m_Content.Append(Dict.Format("SaleBuy_6", DFMUtils.Instance.ParseSecondToHourStr(m_TempTime)));
                    break;
            }
        }
        if (lblPlayerName != null)
        {
            lblPlayerName.text = m_Content.ToString();
        }
    }
    void UpdateIconInfo()
    {
        if (m_AuctionInfo != null && goIcon != null)
        {
            MailAward scp = goIcon.GetComponent<MailAward>();
            if (scp != null)
            {
                // Hides the item and equipment buttons on the icon's MailAward before initializing
                // it with the item id.
                scp.hideItemBtns = true;
                scp.hideEquipBtns = true;
                scp.InitInfo(m_AuctionInfo.ItemInfo.ItemId);
            }
        }
    }
    /// <summary>
    /// Hook run at the end of Init, after all fields are set; it is empty here.
    /// </summary>
    virtual protected void AfterInit()
    {

    }
    /// <summary>
    /// A buy-list row publishes ge_select_goods, which UIBuyPanel.OnSelectGoods treats as a toggle.
    /// An own listing opens SaleTakeOff only while the auction is open and shows a tip otherwise.
    /// </summary>
    protected void OnClick()
    {
        if (!m_IsSelfSell)
        {
            if (m_AuctionInfo != null)
            {
                LogicForGfxThread.EventForGfx.Publish("ge_select_goods", "salebuy", m_AuctionInfo.AuctionGuid);
            }
        }
        else
        {
            if (m_IsAuctionOpen)
            {
                UIManager.Instance.ShowWindowByName("SaleTakeOff");
                GameObject go = UIManager.Instance.GetWindowGoByName("SaleTakeOff");
                if (go != null)
                {
                    UISaleTakeOffPanel scp = go.GetComponent<UISaleTakeOffPanel>();
                    if (scp != null)
                    {
                        scp.Init(m_AuctionInfo);
                    }
                }
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("SaleBuy_29");
            }
        }
    }
}

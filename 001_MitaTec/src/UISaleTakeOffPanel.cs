/*
 * Shows one of the player's sale listings (icon, count, price, state) and lets them take it down
 * or collect it. Init stores the listing's guid and whether it has sold, then fills the labels;
 * OnClickTakeOff uses these two fields to send an unshelve or a receive request, then closes the
 * window.
 */
using UnityEngine;
using SyleDor;
using MitaTec;

public class UISaleTakeOffPanel : UIBase
{
    public GameObject goIcon;
    public UILabel lblNum;
    public UILabel lblPrice;
    public UILabel lblBtn;
    public UILabel lblState;

    /// <summary>
    /// Zero means no listing was set up, and the button then only closes the window.
    /// </summary>
    private ulong m_Guid = 0;
    private bool m_HasSold = false;

    internal void Init(MitaTec.AuctionInfo ainfo)
    {
        if (ainfo != null && ainfo.ItemInfo != null)
        {
            m_Guid = ainfo.AuctionGuid;
            // Chooses which request the button sends.
            m_HasSold = ainfo.ItemStatus == (int)EnumAuctionStatus.ITEM_SOLD;
            UpdateView(ainfo.ItemInfo.ItemId, ainfo.ItemNum, ainfo.Price, ainfo.ItemStatus);
        }
    }

    private void UpdateView(int itemId, int num, int price, int status)
    {
        if (goIcon != null)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Property, goIcon, itemId);
        }
        if (lblNum != null)
        {
            lblNum.text = num.ToString();
        }
        if (lblPrice != null)
        {
            lblPrice.text = price.ToString();
        }
        if (lblBtn != null)
        {
            // A sold listing gets the collect label; every other status gets the take-down label.
            if (status == (int)EnumAuctionStatus.ITEM_SOLD)
            {
                lblBtn.text = Dict.Get("SaleBuy_8");
            }
            else
            {
                lblBtn.text = Dict.Get("SaleBuy_9");
            }
        }
        if (lblState != null)
        {
            // A status outside these four leaves the label's previous text.
            switch (status)
            {
                case (int)EnumAuctionStatus.ITEM_CANCEL:
                    lblState.text = Dict.Get("SaleBuy_32");
                    break;
                case (int)EnumAuctionStatus.ITEM_EXPIRATION:
                    lblState.text = Dict.Get("SaleBuy_33");
                    break;
                case (int)EnumAuctionStatus.ITEM_SOLD:
                    lblState.text = Dict.Get("SaleBuy_34");
                    break;
                case (int)EnumAuctionStatus.ITEM_SELLING:
                    lblState.text = Dict.Get("SaleBuy_35");
                    break;
            }
        }
    }

    #region 按鈕事件

    /// <summary>
    /// 下架或者收取点击
    /// </summary>
    public void OnClickTakeOff()
    {
        if (m_Guid != 0)
        {
            // Listings that are not sold are taken down; sold ones are collected.
            if (!m_HasSold)
            {
                LogicForGfxThread.PublishLogicEvent(EnumEventForGfxThreadSubscriber.ge_salebuy_request_unshelve, EnumGfxEventGroup.EGEG_SALEBUY, m_Guid);
            }
            else
            {
                LogicForGfxThread.PublishLogicEvent(EnumEventForGfxThreadSubscriber.ge_salebuy_request_receive, EnumGfxEventGroup.EGEG_SALEBUY, m_Guid);
            }
        }
        // The window is closed even when no request was sent.
        UIManager.Instance.HideWindowByName("SaleTakeOff");
    }

    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("SaleTakeOff");
    }

    #endregion
}

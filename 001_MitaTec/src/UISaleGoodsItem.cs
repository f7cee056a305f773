/*
 * Extends the auction row for the player's own listings: AfterInit shows a sold badge when
 * ItemStatus is Sold_t and an expired badge when it is Expire_t.
 */
using MitaTec;
using UnityEngine;


public class UISaleGoodsItem : UISaleBuyGoodsItem
{
    public GameObject goAlreadySell;
    public GameObject goOutOfDate;
    protected override void AfterInit()
    {
        if (m_AuctionInfo != null)
        {
            if (goAlreadySell != null)
            {
                NGUITools.SetActive(goAlreadySell, m_AuctionInfo.ItemStatus == (int)ENUM_AUCTION_STATE.Sold_t);
            }
            if (goOutOfDate != null)
            {
                NGUITools.SetActive(goOutOfDate, m_AuctionInfo.ItemStatus == (int)ENUM_AUCTION_STATE.Expire_t);
            }
        }
    }
}

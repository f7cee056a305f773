/*
 * Listens for the result of every sale or buy operation and routes it. Success results go to the
 * buy or sale sub-panel, and error results become a screen tip chosen by result code. The int
 * result is cast to ENUM_SALEBUY_OPERATE_RESULT, and any value outside the listed cases falls to
 * the default tip.
 */
using System;
using MitaTec;
using SyleDor;
using UnityEngine;

#region using

#endregion

public class UISaleBuyPanel : UIBase
{
    /// <summary>
    /// Receivers of success results; either may be unset, and each is checked before it is called.
    /// </summary>
    public UIBuyPanel uiBuyPanel;
    public UISalePanel uiSalePanel;

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }
    protected override void AwakeImpl()
    {
        object o = null;
        // The event carries result code, goods guid, item count, item type and item data; the
        // handle is kept in m_EventList so OnDestroyImpl can release it.
        o = LogicForGfxThread.EventForGfx.Subscribe<int, ulong, int, int, ItemDataMsg>("ge_salebuy_operate_result",
                                                "salebuy",HandleSaleBuyOperateResult);
        if (o != null)
        {
            m_EventList.Add(o);
        }
	    
	}

    void HandleSaleBuyOperateResult(int result, ulong guid, int itemNum, int itemType, ItemDataMsg itemData)
    {
        // On sale success, the sale panel gets the sold guid and count before a tip is shown. Buy,
        // unshelve and receive successes pass itemData and the count on without a tip here.
        switch ((ENUM_SALEBUY_OPERATE_RESULT)result)
        {
            case ENUM_SALEBUY_OPERATE_RESULT.Unknown_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_10");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.SaleSuccess_t:
                if (uiSalePanel != null)
                {
                    uiSalePanel.HandleSellSuccess(guid, itemNum);
                }
                DFMUtils.Instance.ShowSceenTips("SaleBuy_10");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.BuySuccess_t:
                // Unity's object-to-bool test also treats a destroyed panel as absent.
                if (uiBuyPanel)
                {
                    uiBuyPanel.HandleBuySuccess(itemData, itemNum);
                }
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.UnshelveSuccess_t:
                if (uiSalePanel)
                {
                    uiSalePanel.HandleUnshelveSuccess(itemData,itemNum);
                }
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.ReceiveSuccess_t:
                if (uiSalePanel)
                {
                    uiSalePanel.HandleReceiveSuccess(itemData, itemNum);
                }
                break;

            // Each error code below maps to one dictionary tip key and changes no panel state.
            case ENUM_SALEBUY_OPERATE_RESULT.NumError_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_14");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.PriceError_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_15");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.ItemNotExist_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_16");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.GoldError_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_17");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.CfgError_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_18");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.GoldNotEnouch_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_19");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.GoodsNotShelve_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_20");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.BuySelfGoods_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_21");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.MoneyNotEnough_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_22");
                break;
            case ENUM_SALEBUY_OPERATE_RESULT.AlreadySoldGoods_t:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_29");
                break;
            default:
                DFMUtils.Instance.ShowSceenTips("SaleBuy_23");
                break;
        }
    }
}

/*
 * Runs the sell dialog for one item stack. Init records the item's guid, price and owned count,
 * starts the sell count at the whole stack, and fills the labels. The plus, subtract and submit
 * handlers keep the count within 1 and the owned count, then refresh the count displays and the
 * total. OnClickSell publishes "sell_item" with the guid and count and hides the "BagItemSell"
 * window. Init must run before any handler, because the defaults below stand in until then.
 */
using MitaTec;
using System;
using UnityEngine;

public class UIBagItemSell : UIBase
{
    public GameObject goItem;

    public UILabel lblOwnNum;

    public UILabel lblSigMoney;

    public UILabel lblSellNum;

    public UILabel lblTotalMoney;

    public UILabel lblDescribe;

    public UIInput inputSellNum;

    public UILabel lblTalentEat;     //加快天赋吞噬的文本

    public Transform tfBtnPlus;      //加号按钮

    public Transform tfBtnSub;       //减号按钮

    private int m_SellNum;
    private UInt64 m_Guid;

    /// <summary>
    /// Defaults until Init replaces them with the stack size and unit selling price.
    /// </summary>
    private int m_MaxNum = 999;
    private int m_SigMoney = 1;

    public void Init(MitaTec.ItemDataInfo info)
    {
        m_Guid = info.ItemGuid;

        // Selling starts at the whole stack: owning 7 gives a count of 7 and a total of 7 times
        // the price.
        m_MaxNum = info.ItemNum;
        m_SellNum = info.ItemNum;
        m_SigMoney = info.ItemConfig.m_SellingPrice;

        if (null != lblOwnNum)
        {
            lblOwnNum.text = info.ItemNum.ToString();
        }

        if (null != lblSigMoney)
        {
            lblSigMoney.text = info.ItemConfig.m_SellingPrice.ToString();
        }

        if (null != lblDescribe)
        {
            lblDescribe.text = Dict.Get(info.ItemConfig.m_Description);
        }

        if (null != goItem)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Property, goItem, info.ItemId, -1);
        }

        if (null != lblTalentEat)
        {
            MitaTec.ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(info.ItemId);

            if (null != itemConfig)
            {
                // Show type 2 displays the extra talent text, and any other type clears it. If no
                // config is found, the label is left unchanged.
                if (itemConfig.m_ShowType == 2)
                {
                    lblTalentEat.text = Dict.Get("StrDictionary_String_61");
                }
                else
                {
                    lblTalentEat.text = string.Empty;
                }
            }
        }

        if (null != tfBtnPlus)
        {
            UIButton btn = tfBtnPlus.GetComponent<UIButton>();

            if (null != btn)
            {
                // With a stack of one only a count of 1 is possible, so the buttons are disabled.
                btn.isEnabled = (m_MaxNum > 1);
            }
        }

        if (null != tfBtnSub)
        {
            UIButton btn = tfBtnSub.GetComponent<UIButton>();

            if (null != btn)
            {
                btn.isEnabled = (m_MaxNum > 1);
            }
        }

        if (null != inputSellNum)
        {
            BoxCollider boxColl = inputSellNum.GetComponent<BoxCollider>();

            if (null != boxColl)
            {
                // Disabling the collider stops clicks on the input, matching the disabled buttons.
                boxColl.enabled = (m_MaxNum > 1);
            }
        }
        
        UpdateSellNum();
        UpdateTotalMoney();
    }

    private void UpdateTotalMoney()
    {
        if (null != lblTotalMoney)
        {
            // Total is the unit price times the count in int arithmetic: price 15 with count 3
            // shows 45.
            lblTotalMoney.text = (m_SigMoney * m_SellNum).ToString();
        }
    }

    public void OnClickSell()
    {
        LogicForGfxThread.PublishLogicEvent("sell_item", "itembag", this.m_Guid, m_SellNum);
        UIManager.Instance.HideWindowByName("BagItemSell");       
    }

    public void OnClickPlus()
    {
        //	加减路线是1---MAX_NUM1	
        m_SellNum = (m_SellNum < m_MaxNum) ? (m_SellNum + 1) : m_MaxNum;

        UpdateSellNum();
        UpdateTotalMoney();
    }

    public void OnClickSubtract()
    {
        //	加减路线是1---MAX_NUM1	
        m_SellNum = (m_SellNum <= 1) ? 1 : (m_SellNum - 1);

        UpdateSellNum();
        UpdateTotalMoney();
    }

    private void UpdateSellNum()
    {
        if (null != lblSellNum)
        {
            lblSellNum.text = m_SellNum.ToString();
        }

        if (null != inputSellNum)
        {
            // The input field is rewritten too, so both count displays agree.
            inputSellNum.value = m_SellNum.ToString();
        }
    }

    /** @brief
     *  数量输入框变化事件
     */
    public void OnInputChange()
    {
    }

    public void OnInputSubmit()
    {
        if (null != lblSellNum)
        {
            int num = m_MaxNum;
            // The count is read from lblSellNum's text. When parsing fails, TryParse sets num to
            // 0, which clamps to 1. Text "12" with a maximum of 10 gives 10.
            int.TryParse(lblSellNum.text, out num);

            if (num > m_MaxNum)
            {
                m_SellNum = m_MaxNum;
            }
            else if (num < 1)
            {
                m_SellNum = 1;
            }
            else
            {
                m_SellNum = num;
            }

            UpdateSellNum();
            UpdateTotalMoney();
        }
    }
}

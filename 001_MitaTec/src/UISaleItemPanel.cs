/*
 * Lets the player list an inventory item, or an amount of the currency whose id GetGoldId returns,
 * for sale with a chosen count and unit price. Either Init fills the view through UpdateView,
 * which sets the count cap, resets count and price, and enables the count controls only when more
 * than one unit can be sold. The buttons keep the count between 1 and the cap and the price at 1
 * or more. OnClickSell checks the listing cost against the role's Money before it publishes
 * ge_salebuy_request_shelve.
 */
using MitaTec;
using UnityEngine;


public class UISaleItemPanel : UIBase
{
    /// <summary>
    /// Fixed listing fee added to every sale; it is shown in lblCost.
    /// </summary>
    private const int C_SHELVE_COST = 2000;
    public GameObject goIcon;
    public UILabel lblNum;
    public UIInput inputNum;
    public UILabel lblPrice;
    public UIInput inputPrice;
    public UILabel lblCost;
    public UIButton btnNumPlus;
    public UIButton btnNumSubtract; 

    private int m_SellNum;    	
    private int m_Price;
    /// <summary>
    /// Upper limit for the sell count; UpdateView replaces it with the available amount.
    /// </summary>
    private int m_MaxNum = 999;
    private ulong m_Guid;

    /// <summary>
    /// Selects gold mode, which changes the listing cost and the type sent with the request.
    /// </summary>
    private bool m_IsSellGold;
    private AuctoinItemType m_type;
    /// <summary>
    /// 道具
    /// </summary>
    /// <param name="info"></param>
    internal void Init(ItemDataInfo info)
    {
        // Item mode: the request carries the item's guid and type ITEM_1, and the count cap is the
        // stack size.
        m_IsSellGold = false;
        m_type = AuctoinItemType.ITEM_1;
        UpdateView(info.ItemGuid,info.ItemId,info.ItemNum);
    }
    /// <summary>
    /// 钻石
    /// </summary>
    /// <param name="id"></param>
    internal void Init(int id)
    {
        // Any id other than the gold id is ignored, and the view stays unchanged.
        if (id == ItemConfigProvider.Instance.GetGoldId())
        {

            m_IsSellGold = true;
            m_type = AuctoinItemType.ITEM_2;
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null) return;
            // Gold is sold in units of 10000 Money with guid 0, so Money 45000 allows at most 4
            // units. A missing role leaves the view unchanged.
            UpdateView(0,id,role.Money / 10000);
        }
    }

    void UpdateView(ulong guid,int id, int num)
    {
        m_Guid = guid;
        m_MaxNum = num;
        
        // The count starts at 1 when more than one unit is available; otherwise it equals the
        // available amount, so 0 stays 0 and blocks selling.
        m_SellNum = num <= 1 ? num : 1;
        if (lblNum != null)
        {
            lblNum.text = num.ToString();
        }
        if (goIcon != null)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Property, goIcon, id);
        }
        if (btnNumPlus != null)
        {
            // With a cap of 1 or less, the count can't be changed by the buttons or by typing.
            btnNumPlus.isEnabled = m_MaxNum > 1;
        }
        if (btnNumSubtract != null)
        {
            btnNumSubtract.isEnabled = m_MaxNum > 1;
        }
        if (inputNum != null)
        {
            BoxCollider col = inputNum.GetComponent<BoxCollider>();
            if (col != null)
            {
                col.enabled = m_MaxNum > 1;
            }
        }

        // The price always resets to 1 for a newly shown item.
        m_Price = 1;
        if (lblPrice != null)
        {
            lblPrice.text = m_Price.ToString();
        }
        if (inputPrice != null)
        {
            inputPrice.value = m_Price.ToString();
        }
        if (lblCost != null)
        {
            lblCost.text = C_SHELVE_COST.ToString();
        }
        
        UpdateSellNum();
    }
    
        
    void UpdateSellNum()
    {
        if (lblNum != null)
        {
            if (m_SellNum > 0)
            {
                lblNum.text = m_SellNum.ToString();
            }
            else
            {
                lblNum.text = string.Empty;
            }
        }
        if (inputNum != null)
        {
            if (m_SellNum > 0)
            {
                inputNum.value = m_SellNum.ToString();
            }
            else
            {
                inputNum.value = string.Empty;
            }
        }
    }
    void UpdateSellPrice()
    {
        if (lblPrice != null)
        {
            if (m_Price > 0)
            {
                lblPrice.text = m_Price.ToString();
            }
            else
            {
                lblPrice.text = string.Empty;
            }
        }
        if (inputPrice != null)
        {
            if (m_Price > 0)
            {
                inputPrice.value = m_Price.ToString();
            }
            else
            {
                inputPrice.value = string.Empty;
            }
        }
    }
    public void OnClickNumPlus()
    {
        // Increments up to m_MaxNum and stays there at the cap.
        m_SellNum = m_SellNum < m_MaxNum ? m_SellNum+1 : m_MaxNum;
        UpdateSellNum();
    }
    public void OnClickNumSubtract()
    {
        // The button never takes the count below 1.
        m_SellNum = m_SellNum <= 1 ? 1 : m_SellNum - 1;
        UpdateSellNum();
    }
    public void OnClickPricePlus()
    {
        // The price has no upper bound here.
        m_Price ++;
        UpdateSellPrice();
    }
    public void OnClickPriceSubstract()
    {
        m_Price = m_Price <= 1 ? 1 : m_Price - 1;
        UpdateSellPrice();
    }

    public void OnClickSell()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            // The cost is the fee plus 10000 per unit in gold mode; selling 3 units costs 2000 +
            // 30000 = 32000 Money.
            int cost = C_SHELVE_COST + (m_IsSellGold ? m_SellNum * 10000 : 0);
            // A count or price of 0 or less, as left by empty or unparsable input, is refused with
            // a tip.
            if (m_SellNum<=0 || m_Price <= 0)
            {
                DFMUtils.Instance.ShowSceenTips("SaleBuy_15");
            }
            else if (role.Money >= cost)
            {
                LogicForGfxThread.PublishLogicEvent("ge_salebuy_request_shelve",
                                                    "salebuy",
                                                    m_Guid, m_SellNum, (int)m_type, m_Price);
                // Both sale windows are hidden once the request is sent.
                UIManager.Instance.HideWindowByName("SaleItem");
                UIManager.Instance.HideWindowByName("SaleMoney");
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("SaleBuy_2");
            }
        }
    }

    public void OnNumInputChange()
    {
        CheckNumInput();
    }
    public void OnNumInputSubmit()
    {
        CheckNumInput();
    }
    /// <summary>
    /// Reads the count from lblNum. int.TryParse writes 0 on failure, so text that isn't a number
    /// gives 0, which UpdateSellNum shows as empty. Values above the cap are clamped, so 1200 with
    /// a cap of 999 gives 999, and a cap of 0 or less forces the count to the cap.
    /// </summary>
    void CheckNumInput()
    {
        if (lblNum != null)
        {
            int num = m_MaxNum;
            int.TryParse(lblNum.text, out num);
            if (m_MaxNum <= 0)
            {
                m_SellNum = m_MaxNum;
            }
            else if (num > m_MaxNum)
            {
                m_SellNum = m_MaxNum;
            }
            else
            {
                m_SellNum = num;
            }
            UpdateSellNum();
        }
    }

    public void OnPriceInputChange()
    {
        CheckPriceInput();
    }
    public void OnPriceInputSubmit()
    {
        CheckPriceInput();
    }
    /// <summary>
    /// Reads the price from lblPrice; unparsable text yields 0, which shows as empty and is refused
    /// on sell.
    /// </summary>
    void CheckPriceInput()
    {
        if (lblPrice != null)
        {
            int price = m_Price;
            int.TryParse(lblPrice.text, out price);
            if (price > m_Price)
            {
                m_Price = price;
            }
            else
            {
                m_Price = price;
            }
            UpdateSellPrice();
        }   
    }

    /// <summary>
    /// Hides both sale windows by name.
    /// </summary>
    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("SaleMoney");
        UIManager.Instance.HideWindowByName("SaleItem");
    }

}

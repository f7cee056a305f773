/*
 * Fills the item tooltip window from the item table and sets which of its button groups is
 * visible. ShowItemProperty is the base step, and it hides the operation and buy buttons.
 * ShowOperationBtn or the promotion setup must therefore run after it to show those buttons. The
 * button that is clicked then publishes an event with the state those calls stored, and it closes
 * the window.
 */
using MitaTec;
using UnityEngine;

/// <summary>
/// 物品（非装备）提示窗口：名字按品质着色、图标、等级、描述；可隐藏操作按钮，或显示出售按钮；
/// 合成界面打开时另有放入/取出按钮，促销兑换时显示价格与购买按钮。
/// </summary>
public class ItemProperty : UIBase
{
    public UILabel lblName;
    public UILabel lblLevel;
    public UILabel lblDescription;
    public GameObject goIcon;
    public GameObject goItemBtn;
    public GameObject goSellBtn;
    public GameObject goOperationBtn;
    public UILabel lblOperationBtn;
    public GameObject goBuyBtn;
    public UILabel lblPrice;
    public UISprite spCurrency;

    private int m_ItemId = 0;
    private ItemDataInfo m_ItemDataInfo = null;
    private int m_OptIndex = 0;
    private SuperCompoundOpT m_SuperCompoundOpt = SuperCompoundOpT.T_Equip;
    private int m_PromotionId = 0;

    public void ShowItemProperty(int itemId, int level, bool hideItemBtn, bool showSellBtn = false, ItemDataInfo info = null)
    {
        m_ItemId = itemId;
        m_ItemDataInfo = info;
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(itemId);
        // An item id with no row leaves the name, description and icon as they were, but the level
        // and the buttons are still updated.
        if (null != config)
        {
            if (null != lblName)
            {
                lblName.text = DFMItemIconUtils.Instance.GetStrByColor(config.m_PropertyRank, Dict.Get(config.m_ItemName));
            }
            if (null != lblDescription)
            {
                lblDescription.text = Dict.Get(config.m_Description);
            }
            // The count shown is the bag stack size when info is given; otherwise -1 hides it.
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Property, goIcon, itemId, null != info ? info.ItemNum : -1);
        }
        if (null != lblLevel)
        {
            lblLevel.text = "Lv." + level;
        }
        NGUITools.SetActive(goItemBtn, !hideItemBtn);
        NGUITools.SetActive(goSellBtn, showSellBtn);
        NGUITools.SetActive(goOperationBtn, false);
        NGUITools.SetActive(goBuyBtn, false);
    }

    /// <summary>
    /// 合成界面：放入或取出所选格子的物品。
    /// </summary>
    public void ShowOperationBtn(int index, ItemDataInfo info, SuperCompoundOpT opt)
    {
        NGUITools.SetActive(goOperationBtn, true);
        m_OptIndex = index;
        m_ItemDataInfo = info;
        m_SuperCompoundOpt = opt;
        if (null != lblOperationBtn)
        {
            lblOperationBtn.text = Dict.Get(SuperCompoundOpT.T_Equip == opt ? "SuperCompound_Btn_003" : "SuperCompound_Btn_004");
        }
    }

    public void OnOperationBtn()
    {
        // An option that matches neither branch publishes nothing and only closes the window.
        if (SuperCompoundOpT.T_Equip == m_SuperCompoundOpt)
        {
            LogicForGfxThread.EventForGfx.Publish("tips_equip_super_compound", "supercompound", m_ItemDataInfo);
        }
        else if (SuperCompoundOpT.T_UnEquip == m_SuperCompoundOpt)
        {
            LogicForGfxThread.EventForGfx.Publish("unequip_itemdatainfo_super_compound", "supercompound", m_ItemDataInfo);
        }
        OnClickClose();
    }

    /// <summary>
    /// 促销兑换：价格按折扣（百分数）算，货币图标用给定的精灵。
    /// </summary>
    public void PromotionExchangeGoodsSetItemProperty(string currencySprite, int promotionId, int itemId, int pos, int level, int price, int discount, bool hideItemBtn)
    {
        // The base setup runs first and hides the buy button, which is shown again on the next
        // lines.
        ShowItemProperty(itemId, level, hideItemBtn);
        m_PromotionId = promotionId;
        NGUITools.SetActive(goBuyBtn, true);
        if (null != spCurrency)
        {
            spCurrency.spriteName = currencySprite;
        }
        if (null != lblPrice)
        {
            // Integer arithmetic truncates: price 199 at discount 85 gives 16915 / 100 = 169. The
            // product is taken before dividing, so a very large price times the discount can
            // overflow int.
            lblPrice.text = (price * discount / 100).ToString();
        }
    }

    public void OnClickBuy()
    {
        LogicForGfxThread.PublishLogicEvent("ge_buy_promotion_item", "lobby", m_PromotionId);
        OnClickClose();
    }

    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("ItemProperty");
    }
}

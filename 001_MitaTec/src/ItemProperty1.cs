/*
 * Fills an NGUI item-details window for one item, or for two items side by side when comparing,
 * and runs its equip, sell, upgrade, buy and operation buttons. The public setup calls
 * (SetItemProperty, Compare, ExchangeGoods, PromotionExchangeGoods, ShowOperationBtn) store the
 * target item's id, guid, position and level in fields, then build tagged text for each panel
 * through the Get*Property helpers. When a helper is given an EquipAttributes, it also adds its
 * numbers to that per-side accumulator. SetCompareProperty reads the two accumulators and shows
 * right minus left. The button handlers later act on the stored fields, mostly by publishing
 * events and hiding the "EquipProperty" window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using MitaTec;

public class ItemProperty1 : UIBase
{
    /// <summary>
    /// When true, SetItemProperty leaves the left panel where it is instead of moving it to x = 0.
    /// </summary>
    public bool fixPosition = false;
    /// <summary>
    /// Picks which panel (left or right), which ItemPropertyInfo and which attribute accumulator a
    /// helper writes to.
    /// </summary>
    private enum LocateType : byte
    {
        Left = 0,
        Right,
    }

    public Transform tfLeft;

    public Transform tfRight;

    public ItemPropertyInfo scriptInfoL;

    public ItemPropertyInfo scriptInfoR;

    public GameObject goCloseL;

    public GameObject goUpgradeBtn;

    public GameObject goEquipBtn;

    public GameObject goEquipBtnR;

    public GameObject goSellBtn;

    public GameObject goOperationBtn;

    public GameObject goRightBtns;

    public GameObject goBuyBtn;

    public UIScrollView scrollL;

    public UIScrollView scrollR;

    /// <summary>
    /// Set only by Compare's two-item path; GetSuitProperty reads it to decide which set tier is
    /// added to the comparison totals.
    /// </summary>
    private bool isCompareUI = false;

    /// <summary>
    /// ID, Guid, property, position and level describe the item the buttons act on: equip sends
    /// Guid and position, sell sends ID and property, upgrade uses position and level. Compare
    /// fills them from the right-hand item.
    /// </summary>
    private int ID = -1;

    private ulong Guid = 0;

    private int property = 0;

    private int position = 0;

    private int level = 0;

    /// <summary>
    /// Set ids of the left and right items in compare mode; a value of 0 or less means that side
    /// has no set. GetSuitProperty uses them to avoid counting a set bonus twice.
    /// </summary>
    private int suitIdL = -1;

    private int suitIdR = -1;

    /// <summary>
    /// Running stat totals for each panel, filled while the text is built and diffed by
    /// SetCompareProperty. Compare replaces both with new instances so totals from an earlier
    /// comparison are not carried over.
    /// </summary>
    private EquipAttributes attributeL = new EquipAttributes();

    private EquipAttributes attributeR = new EquipAttributes();

    /// <summary>
    /// Positions the panels had when the window woke up; Compare puts them back after
    /// SetItemProperty may have moved the left panel.
    /// </summary>
    private Vector3 leftLocalPos = Vector3.zero;

    private Vector3 rightLocalPos = Vector3.zero;

    private int curPromotionId;

    /// <summary>
    /// Item id that UsingPlace passes on; only ShowUsingPlaceButton sets it.
    /// </summary>
    private int curItemId = -1;

    public int m_optIndex = -1;

    /// <summary>
    /// Optional overrides for another character's enchant items (indexed by wear part) and refine
    /// data. When null, the enchant and refine helpers read the current role instead. OnDisableImpl
    /// clears both.
    /// </summary>
    public MitaTec.ItemDataInfo[] enchants = null;

    public MitaTec.RefineInfo refine = null;

    /// <summary>
    /// Item shown by SetItemProperty, or the right item in compare mode. Selling, the bind check in
    /// OnClickEquip and the choice of refine source all read it.
    /// </summary>
    private ItemDataInfo curItemInfo = null;
   
    /// <summary>
    /// Exchange-shop entry id and price from the last ExchangeGoods call. Buy and SetExchangeGoods
    /// use them when promotionSign is false.
    /// </summary>
    private int exchangedId;

    private int exchangeCurrency;

    /// <summary>
    /// True after PromotionExchangeGoods and false after ExchangeGoods. It decides which balance
    /// SetExchangeGoods checks and which purchase event Buy publishes.
    /// </summary>
    private bool promotionSign = false;

    /// <summary>
    /// Item and operation kind stored by ShowOperationBtn for OnOperationBtn to publish.
    /// </summary>
    public ItemDataInfo m_optItemDataInfo;
    public SuperCompoundOpT m_superCompoundOpt;

    public UILabel SuperCompoundBtnLabel;

    protected override void AwakeImpl()
    {
        // Records the panels' positions as laid out in the scene before any setup call moves them.
        // A missing transform is skipped, and any exception is logged instead of being thrown.
        try
        {
            if (tfLeft != null)
            {
                leftLocalPos = tfLeft.localPosition;
            }

            if (tfRight != null)
            {
                rightLocalPos = tfRight.localPosition;
            }
        }
        catch (Exception exp)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", exp.Message, exp.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        // Scrolls both panels back to the top each time the window is shown, so a new item doesn't
        // open part-way down.
        if (scrollL != null)
        {
            scrollL.ResetPosition();
        }

        if (scrollR != null)
        {
            scrollR.ResetPosition();
        }
    }


    protected override void OnDisableImpl()
    {
        // Clears the overrides so the next opening falls back to the current role's enchants and
        // refine unless a caller sets them again. The right-side button group is hidden because
        // only the exchange setups turn it back on.
        refine = null;
        enchants = null;

        if (goRightBtns != null)
        {
            NGUITools.SetActive(goRightBtns, false);
        }
    }

    /// <summary>
    /// 是否显示使用位置按钮,并且按钮上的位置是否随时变化
    /// </summary>
    /// <param name="itemid"></param>
    /// <param name="upPos"></param>
    private void ShowUsingPlaceButton(int itemid, bool upPos = false)
    {
        // Stores the id even when the config has no using place, so UsingPlace always follows the
        // last item checked. The child paths under SpriteBackLeft must exist in the prefab; a
        // missing node is skipped without error.
        ItemConfig item1 = ItemConfigProvider.Instance.GetItemConfig(itemid);
        this.curItemId = itemid;
        if (item1 != null && item1.m_UsingPlace > 0)
        {
            Transform rightbtns = this.transform.Find("SpriteBackLeft/RightBtns");
            if (rightbtns != null)
            {
                NGUITools.SetActive(rightbtns.gameObject, true);
            }

            //位置按钮
            rightbtns = this.transform.Find("SpriteBackLeft/RightBtns/SpriteSearch");
            if (rightbtns != null)
            {
                NGUITools.SetActive(rightbtns.gameObject, true);
                UISprite usingPlaceButtonSprite = rightbtns.GetComponent<UISprite>();
                if (usingPlaceButtonSprite != null)
                {
                    // With upPos the search button takes a fixed spot at y = 15 and the buy button
                    // is hidden. Without it the button keeps its current position and the buy
                    // button is left unchanged.
                    if (upPos)
                    {
                        rightbtns.transform.localPosition = new Vector3(0, 15, 0);
                        //隐藏购买按钮
                        rightbtns = this.transform.Find("SpriteBackLeft/RightBtns/SpriteBuy");
                        if (rightbtns != null)
                        {
                            NGUITools.SetActive(rightbtns.gameObject, false);
                        }
                    }
                }
            }
        }
    }

    public void UsingPlace()
    {
        // Forwards the id stored by the last ShowUsingPlaceButton call; it stays -1 if that method
        // never ran.
        DFMItemIconUtils.Instance.UsingPlace(this.curItemId);
    }


    /// <summary>
    /// Main entry for showing one item. item may be null to show only config data for itemid, as
    /// the exchange setups do; Guid and property then stay 0. Upgrade and equip buttons are
    /// exclusive: with hideAllBtn false, isShowUpgrade true shows upgrade and hides equip, and
    /// false does the opposite. hideAllBtn hides both. The sell button follows showSellBtn alone.
    /// </summary>
    public void SetItemProperty(ItemDataInfo item, int itemid, int pos, int itemlevel, bool isUpgrade = false, bool isShowUpgrade = false, bool hideAllBtn = false, bool showSellBtn = false)
    {
        this.curItemInfo = item;
        this.isCompareUI = false;
        this.ID = itemid;
        this.Guid = null == item ? 0 : item.ItemGuid;
        this.property = 0;
        this.position = pos;
        this.level = itemlevel;
        if (this.tfLeft != null && !fixPosition)
        {
            // Centers the single panel horizontally while keeping y and z; Compare later restores
            // the saved position for the two-panel layout.
            this.tfLeft.localPosition = new Vector3(0, this.tfLeft.localPosition.y, this.tfLeft.localPosition.z);
        }
        // Hides the right panel left over from an earlier comparison.
        if (this.tfRight != null)
        {
            NGUITools.SetActive(this.tfRight.gameObject, false);
        }
        if (this.goCloseL != null)
        {
            NGUITools.SetActive(this.goCloseL, true);
        }
        if (this.goUpgradeBtn != null)
        {
            NGUITools.SetActive(this.goUpgradeBtn, !hideAllBtn && isShowUpgrade);
        }
        if (this.goEquipBtn != null)
        {
            NGUITools.SetActive(this.goEquipBtn, !hideAllBtn && !isShowUpgrade);
        }

        if (goSellBtn!=null)
        {
            NGUITools.SetActive(goSellBtn, showSellBtn);
        }

        // The header is written before the body. SetItemHeadProperty with a null item uses only
        // itemid and itemlevel.
        this.SetItemHeadProperty(item, itemid, itemlevel, LocateType.Left, isUpgrade);

        if (item == null)
        {
            this.SetEmptyProperty(itemid, itemlevel);
        }
        else
        {
            // property keeps the item's random-property id for OnClickSell; the empty path leaves
            // it at 0.
            this.property = item.RandomProperty;
            this.SetLabelProperty(item, LocateType.Left);
        }


        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemid);
        // The using-place button is offered only when the config has a using place and the
        // "GamePokey" window is not open. When hideAllBtn is set, the button takes the buy
        // button's slot.
        if (itemConfig != null && itemConfig.m_UsingPlace > 0 && !UIManager.Instance.IsWindowVisible("GamePokey"))
        {
            if (hideAllBtn)
            {
                ShowUsingPlaceButton(itemid, true);
            }
            else
            {
                ShowUsingPlaceButton(itemid, false);
            }
           
        }
    }

    public void OnClickSellBtn()
    {
        // The sale window is shown before it is looked up, so GetWindowGoByName can find its
        // object. It is initialised only when an item is stored, and this window is hidden in
        // every case.
        UIManager.Instance.ShowWindowByName("SaleItem");

        GameObject sellWindow = UIManager.Instance.GetWindowGoByName("SaleItem");
        if (sellWindow != null)
        {
            UISaleItemPanel sellItemPanel = sellWindow.GetComponent<UISaleItemPanel>();
            if (sellItemPanel!=null && curItemInfo!=null)
            {
                sellItemPanel.Init(this.curItemInfo);
            }
        }

        UIManager.Instance.HideWindowByName("EquipProperty");
    }

    /// <summary>
    /// Sets up the window as an exchange-shop entry. exchangedId and promotionSign must be set
    /// before SetExchangeGoods runs, because it reads both to pick the balance that colors the
    /// price. SetItemProperty is called with a null item, so only config data is shown. The equip,
    /// upgrade and sell buttons that SetItemProperty may have turned on are then hidden again.
    /// </summary>
    public void ExchangeGoods(string currencySprite, int exchangeId, int itemid, int pos, int level, int currency)
    {
        this.promotionSign = false;
        if (this.goRightBtns != null)
        {
            NGUITools.SetActive(this.goRightBtns, true);
        }
        
        this.exchangedId = exchangeId;
        this.exchangeCurrency = currency;
        this.SetItemProperty(null, itemid, pos, level, false, false, false, false);
        this.SetExchangeGoods(currencySprite, currency, true, Dict.Get("StrDictionary_String_145"));
        if (this.goEquipBtn != null)
        {
            NGUITools.SetActive(this.goEquipBtn, false);
        }
        if (this.goUpgradeBtn != null)
        {
            NGUITools.SetActive(this.goUpgradeBtn, false);
        }

        if (goSellBtn != null)
        {
            NGUITools.SetActive(goSellBtn, false);
        }

        // Labels the price with the name of the shop entry's currency item; nothing is changed if
        // the entry or its currency config is missing.
        ExchangeShop exchangeshop = ExchangeShopProvider.Instance.GetExchangeShop(exchangeId);
        if (null != exchangeshop)
        {
            ItemConfig currencyconfig = ItemConfigProvider.Instance.GetItemConfig(exchangeshop.m_Currency);
            Transform currObj = this.transform.Find("SpriteBackLeft/RightBtns/SpriteBuy/xiaohao");
            if (currObj != null && null != currencyconfig)
            {

                UILabel label = currObj.GetComponent<UILabel>();
                if (label != null)
                {
                    label.text = Dict.Get(currencyconfig.m_ItemName);
                }
            }
        }
    }

    /// <summary>
    /// Same setup as ExchangeGoods for a promotion item, except that the price is always labelled
    /// with the diamond item's name. exchangedId is not changed, so SetExchangeGoods and Buy follow
    /// the promotion path through promotionSign.
    /// </summary>
    public void PromotionExchangeGoods(string currencySprite, int promotionid, int itemid, int pos, int level, int currency)
    {
        this.curPromotionId = promotionid;
        this.promotionSign = true;
        if (this.goRightBtns != null)
        {
            NGUITools.SetActive(this.goRightBtns, true);
        }
        this.exchangeCurrency = currency;
        this.SetItemProperty(null, itemid, pos, level, false, false, false, false);
        this.SetExchangeGoods(currencySprite, currency, true, Dict.Get("StrDictionary_String_145"));
        if (this.goEquipBtn != null)
        {

            NGUITools.SetActive(this.goEquipBtn, false);
        }
        if (this.goUpgradeBtn != null)
        {

            NGUITools.SetActive(this.goUpgradeBtn, false);
        }

        if (goSellBtn != null)
        {
            NGUITools.SetActive(goSellBtn, false);
        }

        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(ItemConfigProvider.Instance.GetDiamondId());
        Transform currObj = this.transform.Find("SpriteBackLeft/RightBtns/SpriteBuy/xiaohao");
        if (currObj != null && null != itemConfig)
        {

            UILabel label = currObj.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = Dict.Get(itemConfig.m_ItemName);
            }
        }
    }

    /// <summary>
    /// With a left item, both panels are filled and the change panel shows right minus left.
    /// rightItem is the item being considered and becomes the target of the buttons. Without a left
    /// item this falls back to a plain single view of rightItem. rightItem is dereferenced on both
    /// paths.
    /// </summary>
    public void Compare(ItemDataInfo leftItem, ItemDataInfo rightItem,bool hideAllBtn=false)
    {
        if (leftItem != null)
        {
            this.isCompareUI = true;
            if (this.tfLeft != null)
            {
                this.tfLeft.localPosition = leftLocalPos;
            }
            if (this.tfRight != null)
            {
                this.tfRight.localPosition = rightLocalPos;
                NGUITools.SetActive(this.tfRight.gameObject, true);
            }
            if (this.goCloseL != null)
            {
                NGUITools.SetActive(this.goCloseL, false);
            }
            if (this.goUpgradeBtn != null)
            {
                NGUITools.SetActive(this.goUpgradeBtn, false);
            }
            if (this.goEquipBtn != null)
            {
                NGUITools.SetActive(this.goEquipBtn, false);
            }

            if (goSellBtn != null)
            {
                NGUITools.SetActive(goSellBtn, false);
            }

            if (this.goEquipBtnR != null)
            {
                NGUITools.SetActive(this.goEquipBtnR, !hideAllBtn);
            }

            // Taking the button state from rightItem makes OnClickEquip and OnClickSell act on the
            // right-hand item.
            this.curItemInfo = rightItem;
            this.ID = rightItem.ItemId;
            this.Guid = rightItem.ItemGuid;
            this.property = rightItem.RandomProperty;
            this.position = rightItem.ItemConfig.m_WearParts;
            this.level = rightItem.Level;
            // Both set ids must be stored before SetLabelProperty runs, because GetSuitProperty
            // reads them.
            this.suitIdL = leftItem.ItemConfig.m_Sets;
            this.suitIdR = rightItem.ItemConfig.m_Sets;
            this.attributeL = new EquipAttributes();
            this.attributeR = new EquipAttributes();
            // Order matters: both label passes fill attributeL and attributeR, and
            // SetCompareProperty must run after them so it reads complete totals.
            this.SetItemHeadProperty(leftItem, leftItem.ItemId, leftItem.Level, LocateType.Left);
            this.SetItemHeadProperty(rightItem, rightItem.ItemId, rightItem.Level, LocateType.Right);
            this.SetLabelProperty(leftItem, LocateType.Left, true);
            this.SetLabelProperty(rightItem, LocateType.Right, true);
            this.SetCompareProperty();
        }
        else
        {
            this.SetItemProperty(rightItem, rightItem.ItemId, rightItem.ItemConfig.m_WearParts, rightItem.Level, false, false, hideAllBtn);
        }
    }

    /// <summary>
    /// Shows the operation button and stores what OnOperationBtn will publish. The label is updated
    /// only for T_Equip and T_UnEquip; for any other value it keeps its previous text.
    /// </summary>
    public void ShowOperationBtn(int index, ItemDataInfo idi,SuperCompoundOpT opt)
    {
        if (goOperationBtn!=null)
        {
            NGUITools.SetActive(goOperationBtn, true);
        }

        m_optIndex = index;
        m_optItemDataInfo = idi;
        m_superCompoundOpt = opt;

        if (SuperCompoundBtnLabel!=null)
        {
            if (m_superCompoundOpt==SuperCompoundOpT.T_Equip)
            {
                SuperCompoundBtnLabel.text = Dict.Get("SuperCompound_Btn_003");
            }
            else if (m_superCompoundOpt==SuperCompoundOpT.T_UnEquip)
            {
                SuperCompoundBtnLabel.text = Dict.Get("SuperCompound_Btn_004");
            }
        }
    }

    public void OnOperationBtn()
    {
        // Publishes one of two super-compound events with the stored item and then closes the
        // window. For other operation kinds it only closes.
        if (m_superCompoundOpt==SuperCompoundOpT.T_Equip)
        {
            LogicForGfxThread.EventForGfx.Publish("tips_equip_super_compound", "supercompound", m_optItemDataInfo);
        }
        else if (m_superCompoundOpt==SuperCompoundOpT.T_UnEquip)
        {
            LogicForGfxThread.EventForGfx.Publish("unequip_itemdatainfo_super_compound", "supercompound", m_optItemDataInfo);
        }

        this.OnClickClose();
    }

    /// <summary>
    /// Writes the header (name, level, score, strength, tradability, refine) to one panel. With a
    /// null item it always writes to the left panel, uses score 0 and strength 0, and treats bind
    /// types 0 and 1 as tradable. It requires a current role, and in the null case a config for
    /// itemid.
    /// </summary>
    private void SetItemHeadProperty(ItemDataInfo item, int itemid, int itemlevel, LocateType locateType, bool isUpgrade = false)
    {
        RoleInfo currentrole = LobbyClient.Instance.CurrentRole;

        if (null == item)
        {
            ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemid);
            scriptInfoL.UpdateTop(null, itemConfig, currentrole.Level, itemlevel, 0f, 0, itemConfig.m_BindType == 0 || itemConfig.m_BindType == 1, null);
        }
        else
        {
            // The score is computed before choosing a panel; GetItemFightScore returns 0 when
            // there is no role.
            float score = GetItemFightScore(item.ItemConfig, item.RandomProperty, item.Level, item);

            switch (locateType)
            {
                case LocateType.Left:
                    scriptInfoL.UpdateTop(item, item.ItemConfig, currentrole.Level, item.Level, score, item.StrengthLevel, item.IsCanTrade, refine);
                    break;
                case LocateType.Right:
                    scriptInfoR.UpdateTop(item, item.ItemConfig, currentrole.Level, item.Level, score, item.StrengthLevel, item.IsCanTrade, refine);
                    break;
                default:
                    break;
            }
       
        }
    }

    /// <summary>
    /// Body for an item known only by config: base stats at the given level, a fixed placeholder
    /// line in place of random properties, no star data, and set text. The null attribute arguments
    /// mean nothing is added to the comparison totals.
    /// </summary>
    private void SetEmptyProperty(int itemId, int itemLv)
    {
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
        string baseInfo = GetBaseProperty(null, itemConfig, itemLv);
        scriptInfoL.UpdateBaseInfo(baseInfo);
        scriptInfoL.UpdateAddInfo(Dict.Get("UIStr_666"));
        scriptInfoL.UpdateStarInfo(string.Empty, null);
        string suitInfo = GetSuitProperty(itemConfig,  LocateType.Left);
        scriptInfoL.UpdateSuitInfo(suitInfo);
    }

    /// <summary>
    /// Builds every text block for a real item into one panel and, through attr, adds the same
    /// numbers to that panel's totals. needRecord is not read. The item's config is looked up again
    /// by id rather than taken from item.ItemConfig.
    /// </summary>
    private void SetLabelProperty(ItemDataInfo item, LocateType locateType, bool needRecord = false)
    {
        EquipAttributes attr = null;
        ItemPropertyInfo scriptInfo = null;
        switch (locateType)
        {
            case LocateType.Left:
                scriptInfo = this.scriptInfoL;
                attr = this.attributeL;
                break;
            case LocateType.Right:
                scriptInfo = this.scriptInfoR;
                attr = this.attributeR;
                break;
        }

        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(item.ItemId);
    
        string baseInfo = GetBaseProperty(item, itemConfig, item.Level, false, attr);
        // Uses item.RandomProperty as the append-attribute id. GetAddProperty scales it by the
        // field level, not by item.Level.
        string addInfo = GetAddProperty(item.RandomProperty, attr);
        if (!string.IsNullOrEmpty(addInfo))
        {
            // Each line from GetAddProperty ends with a newline; the last character is cut so the
            // block does not end with an empty line, and the block is wrapped in a color tag.
            addInfo = "[10ee02]" + addInfo.Substring(0, addInfo.Length - 1) + "[-]";
        }
        List<List<string>> starInfo = GetStarProperty(item, attr);
        // A second base pass scaled by the star rate feeds the star section. Because attr is
        // passed again, the star-scaled base stats are added to the totals on top of the plain
        // ones.
        string starBaseInfo = GetBaseProperty(item, itemConfig, item.Level, true, attr);
        string suitInfo = GetSuitProperty(itemConfig,  locateType, attr);
        string strengthInfo = GetStrengthProperty(item, itemConfig, attr);
        string enchantInfo = GetEnchantProperty(item, attr);
        string refineInfo = GetRefineEquipProperty(item);
        // Each block is prepended in turn, so the final order from top to bottom is strength,
        // refine, enchant, then set text. Blocks that come back empty are skipped.
        if (!string.IsNullOrEmpty(enchantInfo))
        {
            suitInfo = enchantInfo + "\n" + suitInfo;
        }
        if (!string.IsNullOrEmpty(refineInfo))
        {
            suitInfo = refineInfo + "\n" + suitInfo;
        }
        if (!string.IsNullOrEmpty(strengthInfo))
        {
            suitInfo = strengthInfo + "\n" + suitInfo;
        }

        scriptInfo.UpdateBaseInfo(baseInfo);
        scriptInfo.UpdateAddInfo(addInfo);
        scriptInfo.UpdateStarInfo(starBaseInfo, starInfo);
        scriptInfo.UpdateSuitInfo(suitInfo);
    }

    /// <summary>
    /// Builds the base-stat lines (four stats, each through a getter with multiplier 1 and upgrade
    /// level 1) plus an element line, inside one color tag. A stat is written and added to
    /// attributes only when it is not near zero. A type of 1 adds to the float field *2; any other
    /// type adds the value truncated to int to the *1 field. A null config gives an empty string.
    /// </summary>
    private string GetBaseProperty(ItemDataInfo item, ItemConfig itemconfig, int itemlevel, bool isStarAdd = false, EquipAttributes attributes = null)
    {
        if (null == itemconfig)
        {
            return string.Empty;
        }

        int upgradelevel = 1;
        string itemstring = "[ffffff]";
        float starRate = 1f;
        if (item != null)
        {
            // With isStarAdd, every stat is scaled by the star config's rate for the item's
            // current enhance star level. For example, a rate of 0.2 and a base of 100 give 20
            // with the suffix "(+20%)". If no star config matches, the rate is 0, so every stat is
            // skipped. A null item keeps rate 1.
            if (isStarAdd)
            {
                EquipmentUpgradeStarConfig starConfig = EquipmentUpgradeStarConfigProvider.Instance.GetDataByMultiCondtions(item.EnhanceStarLevel, itemconfig.m_WearParts, itemconfig.m_UpgradeStar);
                starRate = starConfig == null ? 0 : starConfig.m_EnhanceRate;
            }
        }

        float data = 0f;
        if (isStarAdd)
        {
            data = itemconfig.m_AttrData.GetAddHpMax(1f, upgradelevel, itemlevel) * starRate;
        }
        else
        {
            data = itemconfig.m_AttrData.GetAddHpMax(1f, upgradelevel, itemlevel);
        }
                                                                                      
        if (Mathf.Abs(data) > float.Epsilon)
        {

            itemstring = itemstring + Dict.Get("StrDictionary_String_85") + UIManager.GetItemProtetyStr(data, itemconfig.m_AttrData.m_HpMaxType) + (isStarAdd ? "     (+" + starRate * 100 + "%)" : string.Empty) + "\n";
            if (attributes != null)
            {
                if (itemconfig.m_AttrData.m_HpMaxType == 1)
                {
                    attributes.HpMax2 += data;
                }
                else
                {
                    attributes.HpMax1 += (int)data;
                }
            }
        }

        if (isStarAdd)
        {
            data = itemconfig.m_AttrData.GetAddAd(1f, upgradelevel, itemlevel) * starRate;
        }
        else
        {
            data = itemconfig.m_AttrData.GetAddAd(1f, upgradelevel, itemlevel);
        }

        if (Mathf.Abs(data) > float.Epsilon)
        {
            itemstring = itemstring + Dict.Get("StrDictionary_String_86") + UIManager.GetItemProtetyStr(data, itemconfig.m_AttrData.m_AdType) + (isStarAdd ? "     (+" + starRate * 100 + "%)" : string.Empty) + "\n";
            if (attributes != null)
            {
                if (itemconfig.m_AttrData.m_AdType == 1)
                {
                    attributes.Ad2 += data;
                }
                else
                {
                    attributes.Ad1 += (int)data;
                }
            }
        }

        if (isStarAdd)
        {
            data = itemconfig.m_AttrData.GetAddADp(1f, upgradelevel, itemlevel) * starRate;
        }
        else
        {
            data = itemconfig.m_AttrData.GetAddADp(1f, upgradelevel, itemlevel);
        }

        if (Mathf.Abs(data) > float.Epsilon)
        {
            itemstring = itemstring + Dict.Get("StrDictionary_String_87") + UIManager.GetItemProtetyStr(data, itemconfig.m_AttrData.m_ADpType) + (isStarAdd ? "     (+" + starRate * 100 + "%)" : string.Empty) + "\n";
            if (attributes != null)
            {
                if (itemconfig.m_AttrData.m_ADpType == 1)
                {
                    attributes.Adp2 += data;
                }
                else
                {
                    attributes.Adp1 += (int)data;
                }
            }
        }

        if (isStarAdd)
        {
            data = itemconfig.m_AttrData.GetAddMDp(1f, upgradelevel, itemlevel) * starRate;
        }
        else
        {
            data = itemconfig.m_AttrData.GetAddMDp(1f, upgradelevel, itemlevel);
        }

        if (Mathf.Abs(data) > float.Epsilon)
        {
            itemstring = itemstring + Dict.Get("StrDictionary_String_88") + UIManager.GetItemProtetyStr(data, itemconfig.m_AttrData.m_MDpType) + (isStarAdd ? "     (+" + starRate * 100 + "%)" : string.Empty) + "\n";
            if (attributes != null)
            {
                if (itemconfig.m_AttrData.m_MDpType == 1)
                {
                    attributes.Mdp2 += data;
                }
                else
                {
                    attributes.Mdp1 += (int)data;
                }
            }
        }


        // The element line is added only in the plain pass. If the damage type matches none of the
        // three cases, the last character is dropped instead, which removes the trailing newline
        // of the last stat line.
        if (!isStarAdd)
        {
            bool sign = false;
            switch ((ElementDamageType)itemconfig.m_DamageType)
            {
                case ElementDamageType.ElementDamage_Fire:
                    sign = true;
                    itemstring = itemstring + Dict.Get("StrDictionary_String_102");
                    break;
                case ElementDamageType.ElementDamage_Ice:
                    sign = true;
                    itemstring = itemstring + Dict.Get("StrDictionary_String_103");
                    break;
                case ElementDamageType.ElementDamage_Poison:
                    sign = true;
                    itemstring = itemstring + Dict.Get("StrDictionary_String_104");
                    break;
                default:
                    break;
            }
            if (!sign)
            {
                itemstring = itemstring.Substring(0, itemstring.Length - 1);
            }
        }

        itemstring += "[-]";

        return itemstring;
    }

    /// <summary>
    /// Reads the enchant item in the slot matching the item's wear part, either from the enchants
    /// override or from the role's Magics. The attributes argument is not read. The result is a
    /// colored item name followed by its magic-attribute text. It is empty when there is no item,
    /// no role, no enchant in that slot, or no attribute text.
    /// </summary>
    private string GetEnchantProperty(ItemDataInfo item, EquipAttributes attributes)
    {
        string str = string.Empty;
        if (item != null)
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (roleInfo != null)
            {
                ItemDataInfo magicinfo;
                if (this.enchants != null)
                {
                    magicinfo = this.enchants[item.ItemConfig.m_WearParts];
                }
                else
                {
                    magicinfo = roleInfo.Magics[item.ItemConfig.m_WearParts];
                }
                if (magicinfo != null && !string.IsNullOrEmpty(magicinfo.ItemConfig.m_MagicAttr))
                {
                    str = DFMItemIconUtils.Instance.GetStrByColor(magicinfo.ItemConfig.m_PropertyRank,Dict.Get(magicinfo.ItemConfig.m_ItemName))+ "：\n";
                    // The dictionary text contains the two characters backslash and n; replacing
                    // them turns those into real line breaks.
                    str += Dict.Get(magicinfo.ItemConfig.m_MagicAttr).Replace("\\n", "\n");
                }
            }
        }
        return str;
    }

    private string GetRefineEquipProperty(ItemDataInfo item)
    {
        string str = string.Empty;
        if (item != null)
        {
            // The refine override is used when it is set, and also whenever no item is stored
            // (curItemInfo null). Otherwise the refine data is looked up for the player's own slot
            // by wear part.
            RefineInfo refineinfo = (this.refine != null || null == this.curItemInfo) ? this.refine : UIRefineHelper.GetRefineInfoByWearPart(item.ItemConfig.m_WearParts);
            if (null != refineinfo && refineinfo.Level > 0)
            {
                // Config ids join wear part and level as wearPart * 10 + level; for example, wear
                // part 3 at refine level 2 gives 32. This only works for levels 0 to 9.
                RefineEquipConfig refineconfig = RefineEquipConfigProvider.Instance.GetRefineEquipConfig(item.ItemConfig.m_WearParts * 10 + refineinfo.Level);
                if (null != refineconfig)
                {
                    // No attributes are passed, so refine bonuses appear in the text but are not
                    // counted in the comparison.
                    str = Dict.Get("ItemProperty_Refine_title") + "\n" + GetAddProperty(refineconfig.m_AppendAttributeConfigLink);
                }
            }
        }
        return str;
    }

    /// <summary>
    /// Finds the star config using the item's maximum star level, then collects the append-property
    /// lines for each star already reached (index 0 up to EnhanceStarLevel - 1). Entries equal to 0
    /// are skipped. It assumes the config exists and its array covers EnhanceStarLevel entries.
    /// </summary>
    private List<List<string>> GetStarProperty(ItemDataInfo item, EquipAttributes attributes = null)
    {
        EquipmentUpgradeStarConfig star = EquipmentUpgradeStarConfigProvider.Instance.GetDataByMultiCondtions(item.ItemConfig.m_StarLevelMax, item.ItemConfig.m_WearParts, item.ItemConfig.m_UpgradeStar);
        List<List<string>> retList = new List<List<string>>();
        for (int i = 0; i < item.EnhanceStarLevel; i++)
        {
            if (star.m_EnhanceExtraPropArr[i] != 0)
            {
                List<string> testList = UIAppendAttrManager.Instance.GetAppendProperty(star.m_EnhanceExtraPropArr[i], attributes);
                retList.Add(testList);
            }
        }
        return retList;
    }

    /// <summary>
    /// Writes one line for each non-zero bonus of an append-attribute config, scaled by the field
    /// level rather than by a parameter, and adds each value to attributes when it is given.
    /// AppendAddStr floors non-percent values in place through ref, so those totals receive the
    /// floored number. Percent values are added unchanged. An unknown id gives an empty string and
    /// adds nothing.
    /// </summary>
    private string GetAddProperty(int propertyid, EquipAttributes attributes = null)
    {
        StringBuilder stringBuilder = new StringBuilder();
        float data = 0f;
        AppendAttributeConfig append = AppendAttributeConfigProvider.Instance.GetAppendAttributeConfig(propertyid);
        if (null != append)
        {
            data = append.GetAddHpMax1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_85", false));
            if (attributes != null)
            {
                attributes.HpMax1 += data;
            }
            data = append.GetAddHpMax2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_309", true));
            if (attributes != null)
            {
                attributes.HpMax2 += data;
            }

            data = append.GetAddEpMax1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_315", false));
            if (attributes != null)
            {
                attributes.EpMax1 += data;
            }
            data = append.GetAddEpMax2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_316", true));
            if (attributes != null)
            {
                attributes.EpMax2 += data;
            }

            data = append.GetAddAd1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_86", false));
            if (attributes != null)
            {
                attributes.Ad1 += data;
            }
            data = append.GetAddAd2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_310", true));
            if (attributes != null)
            {
                attributes.Ad2 += data;
            }

            data = append.GetAddADp1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_87", false));
            if (attributes != null)
            {
                attributes.Adp1 += data;
            }
            data = append.GetAddADp2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_311", true));
            if (attributes != null)
            {
                attributes.Adp2 += data;
            }

            data = append.GetAddMDp1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_88", false));
            if (attributes != null)
            {
                attributes.Mdp1 += data;
            }
            data = append.GetAddMDp2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_312", true));
            if (attributes != null)
            {
                attributes.Mdp2 += data;
            }

            data = append.GetAddCri(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_89", true));
            if (attributes != null)
            {
                attributes.Cri += data;
            }

            data = append.GetAddPow(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_90", true));
            if (attributes != null)
            {
                attributes.Pow += data;
            }

            data = append.GetAddBackHitPow(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_91", true));
            if (attributes != null)
            {
                attributes.BackHitPow += data;
            }

            data = append.GetAddCrackPow(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_92", true));
            if (attributes != null)
            {
                attributes.CrackPow += data;
            }

            data = append.GetAddHpRecover1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_321", false));
            if (attributes != null)
            {
                attributes.HpRecover1 += data;
            }
            data = append.GetAddHpRecover2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_322", true));
            if (attributes != null)
            {
                attributes.Hprecover2 += data;
            }

            data = append.GetAddEpRecover1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_323", false));
            if (attributes != null)
            {
                attributes.EpRecover1 += data;
            }
            data = append.GetAddEpRecover2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_324", true));
            if (attributes != null)
            {
                attributes.EpRecover2 += data;
            }

            data = append.GetAddSpd1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_325", false));
            if (attributes != null)
            {
                attributes.Spd1 += data;
            }
            data = append.GetAddSpd2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_326", true));
            if (attributes != null)
            {
                attributes.Spd2 += data;
            }

           

            data = append.GetAddFireDam1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_93", false));
            if (attributes != null)
            {
                attributes.FireDam1 += data;
            }
            data = append.GetAddFireDam2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_328", true));
            if (attributes != null)
            {
                attributes.FireDam2 += data;
            }

            data = append.GetAddFireErd1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_96", false));
            if (attributes != null)
            {
                attributes.FireErd1 += data;
            }
            data = append.GetAddFireErd2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_330", true));
            if (attributes != null)
            {
                attributes.FireErd2 += data;
            }

            data = append.GetAddIceDam1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_94", false));
            if (attributes != null)
            {
                attributes.IceDam1 += data;
            }
            data = append.GetAddIceDam2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_332", true));
            if (attributes != null)
            {
                attributes.IceDam2 += data;
            }

            data = append.GetAddIceErd1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_97", false));
            if (attributes != null)
            {
                attributes.IceErd1 += data;
            }
            data = append.GetAddIceErd2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_334", true));
            if (attributes != null)
            {
                attributes.IceErd2 += data;
            }

            data = append.GetAddPoisonDam1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_95", false));
            if (attributes != null)
            {
                attributes.PoisonDam1 += data;
            }
            data = append.GetAddPoisonDam2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_336", true));
            if (attributes != null)
            {
                attributes.PoisonDam2 += data;
            }

            data = append.GetAddPoisonErd1(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_98", false));
            if (attributes != null)
            {
                attributes.PoisonErd1 += data;
            }
            data = append.GetAddPoisonErd2(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_338", true));
            if (attributes != null)
            {
                attributes.PoisonErd2 += data;
            }

            data = append.GetAddADefenceStrike(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_341", true));
            if (attributes != null)
            {
                attributes.ADefenceStrike += data;
            }

            data = append.GetAddMDefenceStrike(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_342", true));
            if (attributes != null)
            {
                attributes.MDefenceStrike += data;
            }

            data = append.GetAddADefenceReduce(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_343", false));
            if (attributes != null)
            {
                attributes.ADefenceReduce += data;
            }

            data = append.GetAddMDefenceReduce(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_344", false));
            if (attributes != null)
            {
                attributes.MDefenceReduce += data;
            }

            data = append.GetAddBlockStrike(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_345", true));
            if (attributes != null)
            {
                attributes.BlockStrike += data;
            }

            data = append.GetAddPvpDamage(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_346", true));
            if (attributes != null)
            {
                attributes.PvpDamage += data;
            }

            data = append.GetAddPvpHp(1f, level);
            stringBuilder.Append(AppendAddStr(ref data, "StrDictionary_String_347", true));
            if (attributes != null)
            {
                attributes.PvpHp += data;
            }

            return stringBuilder.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Shows at most one grid-enhance bonus for the item's strength level and slot. Ignore-damage
    /// is checked first; the reduce rate is used only when that is 0. A rate of 0.05 is shown as
    /// "+5%". A non-empty result gets a title line. attributes must be non-null when a bonus
    /// exists, since it is written without a check.
    /// </summary>
    private string GetStrengthProperty(ItemDataInfo item, ItemConfig itemconfig, EquipAttributes attributes=null)
    {
        string str = string.Empty;
        EquipmentGridEnhanceConfig enhance = EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(item.StrengthLevel, itemconfig.m_WearParts);
        if (enhance != null)
        {
            if (enhance.m_IgnoreDamage > 0)
            {
                string namestr = Dict.Get("StrDictionary_String_816");
                str = "[ffee00]" + namestr + ": +" + enhance.m_IgnoreDamage + "[-]";
                attributes.RealDamage += enhance.m_IgnoreDamage;
            }
            else if (enhance.m_FinalDamageReduceRate > 0f)
            {
                string namestr = Dict.Get("StrDictionary_String_817");
                str = "[ffee00]"+namestr +  ": +" + enhance.m_FinalDamageReduceRate * 100 + "%[-]";
                attributes.DamageResist += enhance.m_FinalDamageReduceRate;
            }
        }
        if(!string.IsNullOrEmpty(str))
        {
            str = Dict.Get("StrDictionary_String_340") + "\n" + str;
        }
        return str;
    }

    /// <summary>
    /// Lists the set's tiers and bonus pieces. A tier counts as reached when any of its item ids is
    /// among the current role's equipped items. Reached tiers use a bright tag and the others a dim
    /// one, and a header shows reached/total, for example "2/4". Each bonus piece i with an id
    /// above 0 is bright when i &lt; suitsCount. Items without a set (m_Sets &lt;= 0) or with an
    /// unknown set give an empty string.
    /// </summary>
    private string GetSuitProperty(ItemConfig itemConfig,  LocateType locateType, EquipAttributes attributes = null)
    {
       
        string str = string.Empty;

        int setsid = itemConfig.m_Sets;
 
        if (setsid > 0)
        {
            SetsConfig config = SetsConfigProvider.Instance.GetSetsConfig(setsid);
            if (config != null)
            {
                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                ItemDataInfo[] equips = roleInfo.Equips;
                List<int> curSuitsItem = new List<int>();
                // Only ids are copied, so checking a tier is a plain IndexOf over the equipped
                // ids.
                for (int i = 0; i < equips.Length; i++)
                {
                    curSuitsItem.Add(equips[i].ItemId);
                }

                int suitsCount = 0;
                for (int i = 0; i < config.UIItemList.Count; i++)
                {
                    bool sign = false;
                    for (int j = 0; j < config.UIItemList[i].Count; j++)
                    {
                        int index = curSuitsItem.IndexOf(config.UIItemList[i][j]);
                        if (index != -1)
                        {
                            sign = true;
                            break;
                        }
                    }
                  
                    // Tiers without a description are still counted in the header's total but are
                    // neither counted as reached nor written as lines.
                    if (i < config.m_SetsDescription.Count)
                    {
                        if (sign)
                        {
                            suitsCount++;
                            str = str + "[ffffff]" + Dict.Get(config.m_SetsDescription[i]) + "[-]\n";
                        }
                        else
                        {
                         
                            str = str + "[706d69]" + Dict.Get(config.m_SetsDescription[i]) + "[-]\n";
                        }
                    }
                }
                str = "\n" + Dict.Format("StrDictionary_String_53", suitsCount + "/" + config.UIItemList.Count) + "\n" + str;

                //套装属性

                string color = string.Empty;

                EquipAttributes suitAttributes = null;

                for (int i = 0; i < config.UIItemList.Count; i++)
                {
                    if (config.PieceList[i] > 0)
                    {
                        if (i < suitsCount)
                        {
                            color = "[15e005]";
                        }
                        else
                        {
                            color = "[706d69]";
                        }

                        // In compare mode, at most one bonus piece is added to the totals, so the
                        // comparison shows one tier's gain or loss. For example, with 3 tiers
                        // reached, the left-only-set case counts piece index 2 (suitsCount - 1),
                        // the last reached. The right-only case counts index 3 (suitsCount), the
                        // next tier. When both items share a set, nothing is counted. Outside
                        // compare mode nothing is counted.
                        if (isCompareUI)
                        {
                            if (suitIdL > 0 && suitIdR <= 0)//穿在右边的会重复，只显示左边
                            {
                                suitAttributes = i == suitsCount - 1 ? attributes : null;
                            }
                            else if (suitIdL <= 0 && suitIdR > 0)//穿在左边的会重复，只显示右边
                            {
                                suitAttributes = i == suitsCount ? attributes : null;
                            }
                            else if (suitIdL > 0 && suitIdR > 0)//两个都是装备,而且不是一个套装
                            {
                                if (suitIdL == suitIdR)
                                {
                                    suitAttributes = null;
                                }
                                else
                                {
                                    switch (locateType)
                                    {
                                        case LocateType.Left:
                                            suitAttributes = i == suitsCount - 1 ? attributes : null;
                                            break;
                                        case LocateType.Right:
                                            suitAttributes = i == suitsCount ? attributes : null;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }

                        // Each piece line is Dict.Format with the 1-based tier number followed by
                        // the piece's append lines; suitAttributes decides whether that piece also
                        // adds to the totals.
                        str = str + color + Dict.Format("StrDictionary_String_54", i + 1) + GetAddProperty(config.PieceList[i], suitAttributes) + "[-]";
                    }
                }

            }
        }
        return str;
    }

    /// <summary>
    /// Shows the difference between the panels' totals (right minus left) for each attribute, under
    /// a header line. Gains and losses get different color tags, and differences near zero are left
    /// out. For example, right HpMax1 120 against left 100 gives +20. A crit difference of 0.5 -
    /// 0.25 is shown as +25% because that entry is a percent. The text goes only to the right
    /// panel.
    /// </summary>
    private void SetCompareProperty()
    {
        string str = Dict.Get("StrDictionary_String_84") + "\n";
        float data = attributeR.HpMax1 - attributeL.HpMax1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_85", false) + "[-]";
        }
        data = attributeR.HpMax2 - attributeL.HpMax2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_309", true) + "[-]";
        }
        data = attributeR.EpMax1 - attributeL.EpMax1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_315", false) + "[-]";
        }
        data = attributeR.EpMax2 - attributeL.EpMax2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_316", true) + "[-]";
        }
        data = attributeR.Ad1 - attributeL.Ad1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_86", false) + "[-]";
        }
        data = attributeR.Ad2 - attributeL.Ad2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_310", true) + "[-]";
        }
        data = attributeR.Adp1 - attributeL.Adp1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_87", false) + "[-]";
        }
        data = attributeR.Adp2 - attributeL.Adp2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_311", true) + "[-]";
        }
        data = attributeR.Mdp1 - attributeL.Mdp1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_88", false) + "[-]";
        }
        data = attributeR.Mdp2 - attributeL.Mdp2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_312", true) + "[-]";
        }
        data = attributeR.Cri - attributeL.Cri;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_89", true) + "[-]";
        }

        data = attributeR.Pow - attributeL.Pow;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_90", true) + "[-]";
        }

        data = attributeR.BackHitPow - attributeL.BackHitPow;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_91", true) + "[-]";
        }
        data = attributeR.CrackPow - attributeL.CrackPow;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_92", true) + "[-]";
        }
        data = attributeR.HpRecover1 - attributeL.HpRecover1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_321", false) + "[-]";
        }
        data = attributeR.Hprecover2 - attributeL.Hprecover2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_322", true) + "[-]";
        }
        data = attributeR.EpRecover1 - attributeL.EpRecover1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_323", false) + "[-]";
        }
        data = attributeR.EpRecover2 - attributeL.EpRecover2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_324", true) + "[-]";
        }
        data = attributeR.Spd1 - attributeL.Spd1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_325", false) + "[-]";
        }
        data = attributeR.Spd2 - attributeL.Spd2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_326", true) + "[-]";
        }


        data = attributeR.FireDam1 - attributeL.FireDam1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_93", false) + "[-]";
        }
        data = attributeR.FireDam2 - attributeL.FireDam2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_328", true) + "[-]";
        }
        data = attributeR.FireErd1 - attributeL.FireErd1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_96", false) + "[-]";
        }
        data = attributeR.FireErd2 - attributeL.FireErd2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_330", true) + "[-]";
        }
        data = attributeR.IceDam1 - attributeL.IceDam1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_94", false) + "[-]";
        }
        data = attributeR.IceDam2 - attributeL.IceDam2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_332", true) + "[-]";
        }
        data = attributeR.IceErd1 - attributeL.IceErd1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_97", false) + "[-]";
        }
        data = attributeR.IceErd2 - attributeL.IceErd2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_334", true) + "[-]";
        }
        data = attributeR.PoisonDam1 - attributeL.PoisonDam1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_95", false) + "[-]";
        }
        data = attributeR.PoisonDam2 - attributeL.PoisonDam2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_336", true) + "[-]";
        }
        data = attributeR.PoisonErd1 - attributeL.PoisonErd1;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_98", false) + "[-]";
        }
        data = attributeR.PoisonErd2 - attributeL.PoisonErd2;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_338", true) + "[-]";
        }

        data = attributeR.RealDamage - attributeL.RealDamage;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_816", false) + "[-]";
        }
        data = attributeR.DamageResist - attributeL.DamageResist;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_817", true) + "[-]";
        }


        data = attributeR.ADefenceStrike - attributeL.ADefenceStrike;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_341", true) + "[-]";
        }

        data = attributeR.MDefenceStrike - attributeL.MDefenceStrike;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_342", true) + "[-]";
        }

        data = attributeR.ADefenceReduce - attributeL.ADefenceReduce;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_343", false) + "[-]";
        }

        data = attributeR.MDefenceReduce - attributeL.MDefenceReduce;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_344", false) + "[-]";
        }

        data = attributeR.BlockStrike - attributeL.BlockStrike;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_345", true) + "[-]";
        }

        data = attributeR.PvpDamage - attributeL.PvpDamage;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_346", true) + "[-]";
        }

        data = attributeR.PvpHp - attributeL.PvpHp;
        if (Mathf.Abs(data) > float.Epsilon)
        {
            str = str + (data > 0 ? "[00ffea]" : "[ff0000]") + AppendAddStr(ref data, "StrDictionary_String_347", true) + "[-]";
        }


        scriptInfoR.UpdateChangeInfo(str);
    }

    /// <summary>
    /// Formats one "label sign value" line, or an empty string when the value is near zero.
    /// Positive values get "+"; negatives keep their own minus sign. Percent values are multiplied
    /// by 100 and floored, so 0.125 becomes "+12%". Other values are floored in place through ref,
    /// so -3.7 becomes -4 both in the text and in the caller's variable.
    /// </summary>
    private string AppendAddStr(ref float data, string strId, bool isPercent)
    {
        if (Mathf.Abs(data) > float.Epsilon)
        {
            string addStr = (data > 0) ? "+" : string.Empty;
            if (isPercent)
            {
                return Dict.Get(strId) + addStr + Mathf.FloorToInt(data * 100) + "%\n";
            }
            else
            {
                data = Mathf.FloorToInt(data);
                return Dict.Get(strId) + addStr + data + "\n";
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns 0 unless there is a current role and a real item. The config, property and level
    /// arguments are not read; the score comes only from the item and the player's info.
    /// </summary>
    private float GetItemFightScore(ItemConfig itemconfig, int propertyid, int itemlevel, ItemDataInfo item = null)
    {
        RoleInfo currentrole = LobbyClient.Instance.CurrentRole;
        float score = 0f;
        if (currentrole != null&&item!=null)
        {
            score += AttrCalculateUtility.CalcEquipmentFightScore(item, currentrole.GetPlayerSelfInfo());
        }        
        return score;
    }


    /// <summary>
    /// Only runs when sign is true. Shows the buy button, writes the price into its money label,
    /// and colors the label red when the price is above the matching balance and white otherwise.
    /// The balance is gold total on the promotion path. Otherwise it depends on the shop entry's
    /// currency: gold id uses Money, diamond id uses GoldTotal, and any other id uses the count of
    /// that item in the bag. A missing entry leaves a balance of 0.
    /// </summary>
    private void SetExchangeGoods(string sprite, int currency, bool sign, string str, bool seacher = false)
    {
        if (sign == true)
        {
            Transform currObj = this.goBuyBtn.transform;
            if (currObj != null)
            {
                NGUITools.SetActive(currObj.gameObject, true);
            }

            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (roleInfo != null)
            {
                currObj = currObj.Find("money");
                if (currObj != null)
                {

                    UILabel label = currObj.gameObject.GetComponent<UILabel>();
                    if (label != null)
                    {
                        label.text = currency.ToString();

                        int currencyBalance = 0;
                        if (promotionSign)
                        {
                            currencyBalance = roleInfo.GoldTotal;
                        }
                        else
                        {
                            ExchangeShop exchangeShop = ExchangeShopProvider.Instance.GetExchangeShop(exchangedId);
                            if (exchangeShop != null)
                            {
                                if (exchangeShop.m_Currency == ItemConfigProvider.Instance.GetGoldId())
                                {
                                    currencyBalance = roleInfo.Money;
                                }
                                else if (exchangeShop.m_Currency == ItemConfigProvider.Instance.GetDiamondId())
                                {
                                    currencyBalance = roleInfo.GoldTotal;
                                }
                                else
                                {
                                    ItemDataInfo itemdata = roleInfo.GetItemData(exchangeShop.m_Currency, 0);
                                    if (itemdata != null)
                                    {
                                        currencyBalance = itemdata.ItemNum;
                                    }
                                }
                            }
                        }

                        if (currency > currencyBalance)
                        {
                            label.color = Color.red;
                        }
                        else
                        {
                            label.color = Color.white;
                        }
                    }
                }
            }

            // The currency icon is set even without a role; sprite is used as the sprite name
            // given by the caller.
            currObj = this.goBuyBtn.transform.Find("SpriteCurrency");
            if (currObj != null)
            {
                UISprite usprite = currObj.gameObject.GetComponent<UISprite>();
                if (usprite != null)
                {
                    usprite.spriteName = sprite;
                }
            }
        }

    }

    /// <summary>
    /// On the promotion path the window is hidden first, then a full bag stops with an alert, and
    /// otherwise a connecting hint and the buy request carrying the promotion id are published. On
    /// the exchange path a full bag stops with an alert and leaves the window open. Otherwise the
    /// balance is chosen as in SetExchangeGoods, and a balance below the price gives a tip instead
    /// of a request. The window is hidden after that check either way.
    /// </summary>
    public void Buy()
    {
        if (promotionSign)
        {
            UIManager.Instance.HideWindowByName("EquipProperty");
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (roleInfo != null && roleInfo.IsBagFull())
            {
                LogicForGfxThread.EventForGfx.Publish("item_bag_alert", "bag", 0);
                return;
            }

            LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
            LogicForGfxThread.PublishLogicEvent("ge_buy_promotion_item", "lobby", new object[] { curPromotionId });
        }
        else
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            ExchangeShop exchangeShop = ExchangeShopProvider.Instance.GetExchangeShop(exchangedId);
            if (roleInfo != null && null != exchangeShop)
            {
                if (roleInfo.IsBagFull())
                {
                    LogicForGfxThread.EventForGfx.Publish("item_bag_alert", "bag", 0);
                    return;
                }

                int payment = 0;
                if (exchangeShop.m_Currency == ItemConfigProvider.Instance.GetGoldId())
                {
                    payment = roleInfo.Money;
                }
                else if (exchangeShop.m_Currency == ItemConfigProvider.Instance.GetDiamondId())
                {
                    payment = roleInfo.GoldTotal;
                }
                else
                {
                    ItemDataInfo dataInfo = roleInfo.GetItemData(exchangeShop.m_Currency, 0);
                    if (dataInfo != null)
                    {
                        payment = dataInfo.ItemNum;
                    }
                }
                if (payment < this.exchangeCurrency)
                {
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_147"), UIScreenTipPosEnum.AlignCenter, Vector3.zero);
                }
                else
                {
                    LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
                    LogicForGfxThread.PublishLogicEvent("ge_exchange_goods", "lobby", new object[] { exchangedId });
                }

                UIManager.Instance.HideWindowByName("EquipProperty");
            }
        }
    }

    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("EquipProperty");
    }

    /// <summary>
    /// The window is closed before the develop window is opened, and the develop window is told to
    /// select the stored position.
    /// </summary>
    public void OnClickUpgrade()
    {
        OnClickClose();
        UIManager.Instance.ShowWindowByName("EquipmentDevelop");
        GameObject obj = UIManager.Instance.GetWindowGoByName("EquipmentDevelop");
        if (obj != null)
        {
            UIEquipmentDevelop equipdevelop = obj.GetComponent<UIEquipmentDevelop>();
            if (equipdevelop != null)
            {
                equipdevelop.SelectEquipByPos(position);
            }
        }
    }

    /// <summary>
    /// Only button id 2 is handled. The upgrade cost is read from the level's parts list at the
    /// stored position, and an index past the end counts as cost 0. When money falls short, the
    /// shortfall is multiplied by the rate and compared with gold total. A rate exactly equal to
    /// float.Epsilon is treated as 1. For example, cost 500, money 300 and rate 0.1 give 20. If the
    /// result is above gold total a dialog is shown; otherwise an upgrade request is published with
    /// the final flag true. With no shortfall nothing happens.
    /// </summary>
    private void Buttonwhich(int buttonid)
    {
        switch (buttonid)
        {
            case 2:
                ItemLevelupConfig Upconfig = ItemLevelupConfigProvider.Instance.GetItemLevelupConfig(level);
                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                if (Upconfig != null && roleInfo != null)
                {
                    int lestmoney = 0;
                    if (Upconfig.m_PartsList.Count <= position)
                    {
                        lestmoney = 0;
                    }
                    else
                    {
                        lestmoney = Upconfig.m_PartsList[position];
                    }
                    int noMoney = lestmoney - roleInfo.Money;
                    if (noMoney > 0)
                    {
                        float coin = noMoney * (Upconfig.m_Rate != float.Epsilon ? Upconfig.m_Rate : 1f); //金币转元宝
                        if (coin > roleInfo.GoldTotal)
                        {
                            MyAction<int> act = new MyAction<int>(Buttonwhichone);

                            LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", Dict.Get("StrDictionary_String_107"), "YES", null, null, act, false);
                        }
                        else
                        {
                            LogicForGfxThread.PublishLogicEvent("ge_upgrade_item", "lobby", new object[] { position, ID, true });
                        }
                    }

                }



                break;

            default:
                break;
        }

    }

    private void Buttonwhichone(int id)
    {
    }

    /// <summary>
    /// Checks the role's level against the item's wear level, then profession. A profession of
    /// EP_Profession_Null means any hero may wear it; otherwise it must match the role's HeroId. A
    /// tradable item with bind type 1 asks for confirmation, and the callback mounts only when it
    /// receives 1. All other cases mount at once using the stored Guid and position. The window is
    /// hidden in every case, including while the dialog is still open.
    /// </summary>
    public void OnClickEquip()
    {
        RoleInfo roleinfo = LobbyClient.Instance.CurrentRole;
        if (roleinfo != null)
        {
            ItemConfig itemdata = ItemConfigProvider.Instance.GetItemConfig(ID);
            if (itemdata != null)
            {
                if (roleinfo.Level >= itemdata.m_WearLevel)
                {
                    if (itemdata.m_Profession != (byte)EnumProfession.EP_Profession_Null
                        && itemdata.m_Profession != roleinfo.HeroId)
                    {
                        string str = Dict.Get("StrDictionary_String_60");
                        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
                    }
                    else if (curItemInfo != null && curItemInfo.IsCanTrade && itemdata.m_BindType == 1)
                    {
                        MyAction<int> act = new MyAction<int>((param) =>
                        {
                            if (param == 1)
                            {
                                LogicForGfxThread.PublishLogicEvent("ge_mount_equipment", "lobby", new object[] { Guid, position });
                            }
                        });
                        LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", Dict.Get("SaleBuy_28"), null, Dict.Get("StrDictionary_String_5"), Dict.Get("StrDictionary_String_10"), act, false);
                    }
                    else
                    {
                        LogicForGfxThread.PublishLogicEvent("ge_mount_equipment", "lobby", new object[] { Guid, position });
                    }
                }
                else
                {
                    string str = Dict.Get("StrDictionary_String_47");
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
                }
            }
        }
        UIManager.Instance.HideWindowByName("EquipProperty");
    }

    /// <summary>
    /// Sends a discard request for the stored item as one-element id and random-property arrays,
    /// then closes the window.
    /// </summary>
    public void OnClickSell()
    {
        int[] idArr = new int[] { ID };
        int[] propertyArr = new int[] { property };
        LogicForGfxThread.PublishLogicEvent("ge_discard_item", "lobby", new object[] { idArr, propertyArr });
        UIManager.Instance.HideWindowByName("EquipProperty");
    }
}

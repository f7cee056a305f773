/*
 * Drives the buy side of the auction UI: builds a collapsible category list from the catalog
 * config, sends paged search queries as logic events, and draws each reply into a pooled list of
 * goods rows. Query state (category id, search text, price order, page number, last-page flag)
 * lives in fields. Every outgoing query reads these fields, and each reply overwrites the page
 * number and the last-page flag. A goods selection arrives through ge_select_goods and is cleared
 * whenever a page is shown, so a buy only uses a row chosen on the current page.
 */
#region using

using MitaTec;
using System.Collections.Generic;
using SyleDor;
using UnityEngine;


#endregion

public class UIBuyPanel : UIBase
{
    private const int MAX_POWER = 6;
    /// <summary>
    /// Number of goods rows per page; after each search reply, only this many pooled rows are shown
    /// or hidden.
    /// </summary>
    private const int C_GOODS_NUM_PER_PAGE = 8;
    public UIGrid gridCatalog;
    public GameObject goCatalogParent;
    public GameObject goCatalogChild;
    public UILabel lblSearchName;
    public UIInput inputSearchName;
    public GameObject goGoodsItem;
    public UITable tableGoods;
    public Transform tfPriceArrow;

    /// <summary>
    /// Guid of the goods chosen through ge_select_goods; 0 means nothing is chosen, and OnClickBuy
    /// then refuses to buy.
    /// </summary>
    private ulong m_CurSelectGoodsGuid;
    /// <summary>
    /// Maps a parent catalog config id to the child rows under it, so opening or closing a parent
    /// toggles exactly those rows.
    /// </summary>
    private MyDictionary<int, List<UIBuyCatalogItem>> m_CatalogDic = new MyDictionary<int, List<UIBuyCatalogItem>>();
    /// <summary>
    /// Category sent with each query; -1 until a catalog entry is selected.
    /// </summary>
    private int m_ItemTypeId = -1;
    private bool m_IsPriceAscend = true;
    /// <summary>
    /// Page requested or last shown, starting at 1; each reply overwrites it with the reply's own
    /// page number.
    /// </summary>
    private int m_PageNum = 1;
    /// <summary>
    /// Taken from the latest reply and blocks paging down while true; it starts true, so no next
    /// page can be requested before a first reply.
    /// </summary>
    private bool m_IsLastPage = true;
    /// <summary>
    /// Pool of goods rows reused across replies; it only grows, and rows beyond the current result
    /// count are hidden, not destroyed.
    /// </summary>
    private List<GameObject> goGoodsList = new List<GameObject>();

    /// <summary>
    /// Pairs with InitListeners, which keeps each subscription handle in m_EventList.
    /// </summary>
    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }
	// Use this for initialization
	protected override void AwakeImpl () 
    {
        InitListeners();
        CreateCatalog();
        if (lblSearchName != null)
        {
            // The label starts with this dictionary text, which GetSearchName treats as an empty
            // search term.
            lblSearchName.text = Dict.Get("SaleBuy_7");    
        }
        if (inputSearchName != null)
        {
            inputSearchName.value = string.Empty;
        }
	    
	}

    void InitListeners()
    {
        // Subscribe may return null; only non-null handles are stored for unsubscribing later.
        object o = null;
        o = LogicForGfxThread.EventForGfx.Subscribe<int, bool>("ge_open_or_close_catalog",
                                                "salebuy", OnOpenOrCloseCatalog);
        if (o != null)
        {
            m_EventList.Add(o);
        }

        o = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_select_catalog",
                                                "salebuy", OnSelectCatalog);
        if (o != null)
        {
            m_EventList.Add(o);
        }
        o = LogicForGfxThread.EventForGfx.Subscribe<List<MitaTec.AuctionInfo>, int, bool>("ge_salebuy_query_result",
                                                "salebuy", HandleSearchResult);
        if (o != null)
        {
            m_EventList.Add(o);
        }
        o = LogicForGfxThread.EventForGfx.Subscribe<ulong>("ge_select_goods",
                                                "salebuy", OnSelectGoods);
        if (o != null)
        {
            m_EventList.Add(o);
        }
    }

    /// <summary>
    /// Each config entry becomes one row. Entries with m_ParentId &lt;= 0 become top-level rows
    /// from goCatalogParent. The rest become child rows from goCatalogChild, start hidden, and are
    /// registered under their parent id for OnOpenOrCloseCatalog.
    /// </summary>
    void CreateCatalog()
    {
        MyDictionary<int, object> dic = SaleBuyCatalogProvider.Instance.SaleBuyCatalogMgr.GetData();
        if (dic != null)
        {
            foreach (KeyValuePair<int, object> kvp in dic)
            {
                SaleBuyCatalog config = kvp.Value as SaleBuyCatalog;
                if (config != null && gridCatalog != null && goCatalogParent != null && goCatalogChild != null)
                {
                    GameObject go;
                    if (config.m_ParentId <= 0)
                    {
                        go = NGUITools.AddChild(gridCatalog.gameObject, goCatalogParent);
                    }
                    else
                    {
                        go = NGUITools.AddChild(gridCatalog.gameObject, goCatalogChild);
                        NGUITools.SetActive(go, false);
                    }
                    if (go != null)
                    {
                        UIBuyCatalogItem scp = go.GetComponent<UIBuyCatalogItem>();
                        if (scp != null)
                        {
                            scp.Init(config);
                            if (config.m_ParentId > 0)
                            {
                                AddToDic(scp, config.m_ParentId);
                            }
                        }
                        go.name = config.Level.ToString();
                    }
                }
            }
        }
        if (gridCatalog != null)
        {
            // Asks the grid to lay the rows out again after children were added.
            gridCatalog.repositionNow = true;
        }
    }
    /// <summary>
    /// Creates the child list when the first child for a parent id is seen, then appends to it.
    /// </summary>
    void AddToDic(UIBuyCatalogItem scp, int cfgId)
    {
        List<UIBuyCatalogItem> list;
        if (!m_CatalogDic.TryGetValue(cfgId, out list))
        {
            list = new List<UIBuyCatalogItem>();
            m_CatalogDic.Add(cfgId, list);
        }
        m_CatalogDic[cfgId].Add(scp);
    }

    void OnSelectGoods(ulong guid)
    {
        // Choosing the same goods again clears the selection, so the event works as a toggle; guid
        // 42 received twice leaves 0.
        if (m_CurSelectGoodsGuid == guid)
        {
            m_CurSelectGoodsGuid = 0;
        }
        else
        {
            m_CurSelectGoodsGuid = guid;
        }
    }

    /// <summary>
    /// 点击目录
    /// </summary>
    /// <param name="id"></param>
    /// <param name="isOpen"></param>
    void OnOpenOrCloseCatalog(int id, bool isOpen)
    {
        // Shows or hides every child row registered under the parent id; an id with no children
        // only triggers a relayout.
        List<UIBuyCatalogItem> catalogChild;
        if (m_CatalogDic.TryGetValue(id, out catalogChild))
        {
            for (int i = 0; i < catalogChild.Count; i++)
            {
                NGUITools.SetActive(catalogChild[i].gameObject, isOpen);
            }
        }
        if (gridCatalog != null)
        {
            gridCatalog.repositionNow = true;
        }
    }

    void OnSelectCatalog(int itemTypeId)
    {
        m_ItemTypeId = itemTypeId;
        // A new category always starts from page 1; the query carries category, search text, price
        // order and page, in that order.
        m_PageNum = 1;
        LogicForGfxThread.PublishLogicEvent("ge_salebuy_query", 
            "salebuy", m_ItemTypeId, GetSearchName(), m_IsPriceAscend, m_PageNum);
    }
    void HandleSearchResult(List<MitaTec.AuctionInfo> list, int pageNum, bool isLastPage)
    {
        // Page number and last-page flag come from the reply, so paging follows what was actually
        // returned.
        m_PageNum = pageNum;
        m_IsLastPage = isLastPage;
        if (list.Count <= 0)
        {
            // An empty result shows a tip; when the table is set, the loops below then hide the
            // rows that were shown.
            DFMUtils.Instance.ShowSceenTips("SaleBuy_36");
        }
        if (tableGoods != null && goGoodsItem != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                GameObject go;
                // Rows already in the pool are reused by index; new rows are created only when the
                // reply is longer than the pool.
                if (i < goGoodsList.Count)
                {
                    go = goGoodsList[i];
                }
                else
                {
                    go = NGUITools.AddChild(tableGoods.gameObject, goGoodsItem);
                    goGoodsList.Add(go);
                }
                if (go != null)
                {
                    go.name = i.ToString();
                    UIBuyGoodsItem scp = go.GetComponent<UIBuyGoodsItem>();
                    // Entries without item data are skipped; their rows are hidden below.
                    if (scp != null && list[i].ItemInfo != null)
                    {
                        scp.Init(list[i],false,true);
                    }
                }
            }
            // Only the first C_GOODS_NUM_PER_PAGE pooled rows are shown or hidden, and a row stays
            // visible only if its index is inside the reply and the entry has item data. For
            // example, a 5-entry reply after an 8-entry one keeps rows 0-4 shown and hides rows
            // 5-7.
            for (int i = 0; i < C_GOODS_NUM_PER_PAGE; i++)
            {
                if (i < goGoodsList.Count)
                {
                    NGUITools.SetActive(goGoodsList[i], i < list.Count && list[i].ItemInfo != null);
                }
            }
            tableGoods.repositionNow = true;
            // Every row is deselected and the stored guid is cleared, so a choice made on the
            // previous page can't be bought from this one.
            for (int i = 0; i < goGoodsList.Count; i++)
            {
                UIBuyGoodsItem scp = goGoodsList[i].GetComponent<UIBuyGoodsItem>();
                if (scp != null)
                {
                    scp.Select(false);
                }
            }
            m_CurSelectGoodsGuid = 0;
        }
    }

    /// <summary>
    /// Returns the label text, or an empty string when the label is missing or still shows the
    /// initial dictionary text.
    /// </summary>
    string GetSearchName()
    {
        string val = string.Empty;
        if (lblSearchName != null)
        {
            val = lblSearchName.text;
        }
        if (val == Dict.Get("SaleBuy_7"))
        {
            val = string.Empty;
        }
        return val;
    }

    public void OnClickUpPage()
    {
        // Page 1 has no previous page, so only a tip is shown.
        if (m_PageNum <= 1)
        {
            DFMUtils.Instance.ShowSceenTips("SaleBuy_24");
            return;
        }
        if (m_PageNum > 1)
        {
            // Sends the decremented page; the reply then confirms the page through
            // HandleSearchResult.
            m_PageNum--;
            LogicForGfxThread.PublishLogicEvent("ge_salebuy_query",
                "salebuy", m_ItemTypeId, GetSearchName(), m_IsPriceAscend, m_PageNum);
        }
    }
    public void OnClickDownPage()
    {
        // Relies on the last reply's flag; before any reply the flag is true, so paging down is
        // refused.
        if (m_IsLastPage)
        {
            DFMUtils.Instance.ShowSceenTips("SaleBuy_24");
        }
        else
        {
            m_PageNum++;
            LogicForGfxThread.PublishLogicEvent("ge_salebuy_query",
                "salebuy", m_ItemTypeId, GetSearchName(), m_IsPriceAscend, m_PageNum);
        }
    }

    public void OnClickSearch()
    {
        // A new search resets to page 1 and ascending price, and turns the arrow to match.
        m_PageNum = 1;
        m_IsPriceAscend = true;
        UpdatePriceArrow();
        LogicForGfxThread.PublishLogicEvent("ge_salebuy_query",
                "salebuy", m_ItemTypeId, GetSearchName(), m_IsPriceAscend, m_PageNum);
    }

    public void OnClickSortByPrice()
    {
        m_PageNum = 1;
        // Flipping the order restarts from page 1.
        m_IsPriceAscend = !m_IsPriceAscend;
        UpdatePriceArrow();
        LogicForGfxThread.PublishLogicEvent("ge_salebuy_query",
                "salebuy", m_ItemTypeId, GetSearchName(), m_IsPriceAscend, m_PageNum);
    }

    void UpdatePriceArrow()
    {
        if (tfPriceArrow != null)
        {
            // Rotates the arrow about Z: 90 degrees for ascending, 270 for descending.
            tfPriceArrow.localRotation = Quaternion.Euler(0, 0, m_IsPriceAscend ? 90 : 270);
        }
    }

    public void OnClickBuy()
    {
        // Needs a guid from ge_select_goods; without one, only a tip is shown.
        if (m_CurSelectGoodsGuid > 0)
        {
            int price = 0;
            // Scans active rows for a selected toggle and takes its guid and price. If several
            // rows are selected, the last one wins. If none is, the price stays 0 and the stored
            // guid is kept.
            for (int i = 0; i < goGoodsList.Count; i++)
            {
                if (goGoodsList[i] != null && NGUITools.GetActive(goGoodsList[i]))
                {
                    UIBuyGoodsItem scp = goGoodsList[i].GetComponent<UIBuyGoodsItem>();
                    if (scp != null && scp.IsSelect)
                    {
                        m_CurSelectGoodsGuid = scp.Guid;
                        price = scp.Price;
                    }
                }
            }
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role != null)
            {
                // With enough GoldCash, sends the buy request with the guid; otherwise a dialog
                // offers recharging through SureToBuy. With no current role, nothing happens.
                if (role.GoldCash >= price)
                {
                    LogicForGfxThread.PublishLogicEvent("ge_salebuy_buy",
                                                        "salebuy", m_CurSelectGoodsGuid);
                }
                else
                {
                    MyAction<int> action = SureToBuy;
                    LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", 
                                Dict.Get("SaleBuy_31"), null, Dict.Get("StrDictionary_String_478"),
                                Dict.Get("StrDictionary_String_10"), action, false);
                }   
            }
            
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("SaleBuy_25");   
        }
    }

    void SureToBuy(int result)
    {
        // Only the OK result opens the Recharge window in recharge mode; any other result is
        // ignored.
        if (result == (int)MessageBoxResult.OK)
        {
            UIManager.Instance.ShowWindowByName("Recharge");
            GameObject recharge = UIManager.Instance.GetWindowGoByName("Recharge");
            if (null != recharge)
            {
                recharge.GetComponent<Recharge>().OpenType(RechargeOpenType.Recharge_t);
            }
        }
    }

    /// <summary>
    /// Called by UISaleBuyPanel on a buy-success result. Shows the item name with itemData.Num, for
    /// example name*3, then re-sends the current query so the page reflects the purchase. An
    /// unknown item id returns before either step.
    /// </summary>
    internal void HandleBuySuccess(ItemDataMsg itemData, int num)
    {
        ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(itemData.ItemId);
        if (itemCfg == null)
        {
            return;
        }
        DFMUtils.Instance.SendScreeTipCenter("SaleBuy_11", Dict.Get(itemCfg.m_ItemName) + "*" + itemData.Num);
        LogicForGfxThread.PublishLogicEvent("ge_salebuy_query",
                "salebuy", m_ItemTypeId, GetSearchName(), m_IsPriceAscend, m_PageNum);
    }
}

/*
 * Shows the player's tradable bag items in three tabs (equipment, gems, other) next to a list of
 * their own sale listings. InitBag reads the current role's items once, sorts them by config id
 * and splits the tradable ones into three lists; InitItems then lays out the chosen list in rows
 * for the scroll view. curType records the open tab, so bag events (an item added, a sale) rebuild
 * the lists and redraw that same tab. The listing list is filled only from the
 * ge_salebuy_self_sell_back reply, which AwakeImpl, the refresh button and HandleReceiveSuccess
 * request.
 */
using UnityEngine;
using SyleDor;
using MitaTec;
using System.Collections.Generic;
using System;

public class UISalePanel : UIBase
{
    /// <summary>
    /// Items per bag row; InitItems splits and pads each list by this count.
    /// </summary>
    private const int numPerLine = 5;
    /// <summary>
    /// Shown as the denominator of the listing count label, and the number of listing slots the
    /// hide loop in HandleSelfSellBack walks.
    /// </summary>
    private const int C_MAX_SELL_NUM = 10;
    private const int C_VIEW_CONTAIN_SELL_NUM = 4;

    public UIGrid gridSellItems;
    public GameObject goSellItem;

    /// <summary>
    /// 菜单
    /// </summary>
    public UIToggle tgEquip;
    public UIToggle tgEnchant;
    public UIToggle tgOther;
    
    /// <summary>
    /// Row-based view that InitItems fills through m_itemDataList.
    /// </summary>
    public BagUIScrollView m_scrollView;

    /// <summary>
    /// 上架numlb
    /// </summary>
    public UILabel lblSellNum;

    enum TabType
    {
        Equip,//装备
        MagicStone,//魔石
        Other//其他
    }

    private ItemDataInfo m_CurrItemData = null;
    public UIScrollView m_view;
    /// <summary>
    /// Starts as Equip, the enum's default, so a redraw before any tab is clicked shows equipment.
    /// </summary>
    private TabType curType;
    List<ItemDataInfo> listEquips = new List<ItemDataInfo>();
    List<ItemDataInfo> listEnchant = new List<ItemDataInfo>();
    List<ItemDataInfo> listOther = new List<ItemDataInfo>();

    /// <summary>
    /// Pool of listing widgets, reused by index and grown as needed, so earlier objects are never
    /// destroyed here.
    /// </summary>
    private List<GameObject> goSellItemsList = new List<GameObject>();

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    protected override void AwakeImpl()
    {
        // The bag lists are built before the listeners and the first request, so any event that
        // redraws the bag finds them filled.
        InitBag();
        InitListeners();

        // Subscriptions are made first, so the reply to this request always has its handler in
        // place.
        LogicForGfxThread.PublishLogicEvent(EnumEventForGfxThreadSubscriber.ge_salebuy_request_self_sell, EnumGfxEventGroup.EGEG_SALEBUY);
       
    }

    private void InitListeners()
    {
        object handler = null;
        // Each non-null subscription handle is added to m_EventList.
        handler = LogicForGfxThread.EventForGfx.Subscribe<ItemDataInfo>(EnumEventForGfxThreadPublisher.bag_slot_click_item, EnumGfxEventGroup.EGEG_BAG, this.OnClickItem); if (handler != null) { m_EventList.Add(handler); }//点击物品成功
        handler = LogicForGfxThread.EventForGfx.Subscribe<List<MitaTec.AuctionInfo>, bool>(EnumEventForGfxThreadPublisher.ge_salebuy_self_sell_back, EnumGfxEventGroup.EGEG_SALEBUY, this.HandleSelfSellBack); if (handler != null) { m_EventList.Add(handler); }//返回所有自己上架的物品
        // Any bag item-add event rebuilds the bag; the arrays are not read.
        handler = LogicForGfxThread.EventForGfx.Subscribe<ulong[], int[], int[]>(EnumEventForGfxThreadPublisher.ge_bg_add_item, EnumGfxEventGroup.EGEG_BAG, this.HandleUnshelveSuccess); if (handler != null) { m_EventList.Add(handler); }//请求下架成功
    }

    private void InitBag()
    {
        var role = LobbyClient.Instance.CurrentRole;
        // With no current role the three lists keep their old contents, because they are only
        // cleared inside this branch.
        if (role != null)
        {
            List<ItemDataInfo> allItems = role.Items;

            // List.Sort sorts the list returned by role.Items itself, and it is not stable, so
            // items with the same config id can come out in any order.
            allItems.Sort(SortItemById);
            listEquips.Clear();
            listEnchant.Clear();
            listOther.Clear();
            for (int i = 0; i < allItems.Count; i++)
            {
                // Items that cannot be traded go into no tab.
                if (allItems[i].IsCanTrade)
                {
                    int type = allItems[i].ItemConfig.m_ShowType;
                    if (type == (int)EquipTypeEnum.EQUIP_ALL)
                    {
                        listEquips.Add(allItems[i]);
                    }
                    else if (type == (int)EquipTypeEnum.GEM)
                    {
                        listEnchant.Add(allItems[i]);
                    }
                    else
                    {
                        listOther.Add(allItems[i]);
                    }
                }
            }
        }
    }

    private void InitItems(List<ItemDataInfo> list, bool needResetPos = true, bool needHideLeft = true)
    {
        m_scrollView.m_itemDataList.Clear();

        // Example: 12 items give Math.Ceiling(12 / 5f) = 3 rows.
        int lineNum = (int)Math.Ceiling(list.Count / (float)numPerLine);//总行数

        for (int i = 0; i < lineNum; i++)//从上往下（行）
        {
            BagUIScrollViewData data = new BagUIScrollViewData();
            data.index = i;
            m_scrollView.m_itemDataList.Add(data);
        }

        // An empty list still refreshes the view, so the rows of the last tab are cleared.
        if (m_scrollView.m_itemDataList.Count == 0)
        {
            // 刷新行
            m_scrollView.RefreshView();
            return;
        }
        BagUIScrollViewData vdata = m_scrollView.m_itemDataList[0] as BagUIScrollViewData;

        int j = 0;
        // Walks every cell of the row grid; with 12 items that is 15 cells, and cells 12 to 14 get
        // placeholders.
        for (int i = 0; i < lineNum * numPerLine; i++)//从左往右（列）
        {
            // At each multiple of numPerLine the next row becomes the one being filled.
            if (i % numPerLine == 0)
            {
                vdata = m_scrollView.m_itemDataList[j] as BagUIScrollViewData;
                j++;
            }
            if (i < list.Count)
            {
                vdata.items.Add(list[i]);
            }
            else
            {
                // A placeholder with ItemId -1 pads the last row up to numPerLine cells.
                ItemDataInfo itemData = new ItemDataInfo();//空的盒子
                itemData.ItemId = -1;
                vdata.items.Add(itemData);
            }
        }

        // InitItemList is used to reset the scroll position; otherwise only the rows are redrawn.
        if (needResetPos)
        {
            m_scrollView.InitItemList();
        }
        else
        {
            // 刷新行
            m_scrollView.RefreshView();
        }
    }


    /// <summary>
    /// 按物品id从小到大
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    private int SortItemById(ItemDataInfo a, ItemDataInfo b)
    {
        // Null items or configs compare as equal, so they sort in among the rest.
        if (a == null || b == null || a.ItemConfig == null || b.ItemConfig == null)
        {
            return 0;
        }
        if (a.ItemConfig.m_ItemId > b.ItemConfig.m_ItemId)
        {
            return 1;
        }
        else if (a.ItemConfig.m_ItemId < b.ItemConfig.m_ItemId)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// 出售成功后的处理
    /// </summary>
    /// <param name="guid"></param>
    /// <param name="itemNum"></param>
    internal void HandleSellSuccess(ulong guid, int itemNum)
    {
        // The lists are built again from the role's items instead of being patched by guid.
        InitBag();
        UpdateBagView();
    }

    /// <summary>
    /// 刷新自身部分
    /// </summary>
    private void UpdateBagView()
    {
        // Always resets the scroll position of the tab in curType.
        switch (curType)
        {
            case TabType.Equip:
                InitItems(listEquips, true, true);
                break;
            case TabType.MagicStone:
                InitItems(listEnchant, true, true);
                break;
            case TabType.Other:
                InitItems(listOther, true, true);
                break;
        }
    }

    /// <summary>
    /// 领取物品成功
    /// </summary>
    /// <param name="itemData"></param>
    /// <param name="num"></param>
    internal void HandleReceiveSuccess(ItemDataMsg itemData, int num)
    {
        //重新拉取一遍所有上架物品
        LogicForGfxThread.PublishLogicEvent(EnumEventForGfxThreadSubscriber.ge_salebuy_request_self_sell, EnumGfxEventGroup.EGEG_SALEBUY);
        // The tip names the diamond item and the num argument; itemData is not read.
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(ItemConfigProvider.Instance.GetDiamondId());
        //显示tips
        if (itemConfig == null)
        {
            return;
        }
        DFMUtils.Instance.SendScreeTipCenter("SaleBuy_13", Dict.Get(itemConfig.m_ItemName) + "*" + num);
    }

    /// <summary>
    /// 下架成功的消息返回
    /// </summary>
    /// <param name="guids"></param>
    /// <param name="ids"></param>
    /// <param name="nums"></param>
    internal void HandleUnshelveSuccess(ulong[] guids, int[] ids, int[] nums)
    {
        InitBag();
        UpdateBagView();
    }

    internal void HandleUnshelveSuccess(ItemDataMsg itemData, int num)
    {
        //重新拉取一遍所有上架物品
        LogicForGfxThread.PublishLogicEvent(EnumEventForGfxThreadSubscriber.ge_salebuy_request_self_sell, EnumGfxEventGroup.EGEG_SALEBUY);
        // The tip uses the item id and count from itemData; the num argument is not read.
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemData.ItemId);
        //显示tips
        if (itemConfig == null)
        {
            return;
        }
        DFMUtils.Instance.SendScreeTipCenter("SaleBuy_12", Dict.Get(itemConfig.m_ItemName) + "*" + itemData.Num.ToString());
    }

    /// <summary>
    /// 添加新的物品
    /// </summary>
    /// <param name="itemDataInfo"></param>
    private void AddItem(ItemDataInfo itemDataInfo)
    {
        if (itemDataInfo != null)
        {
            if (itemDataInfo.ItemConfig.m_ShowType == (int)EquipTypeEnum.EQUIP_ALL)
            {
                listEquips.Add(itemDataInfo);
            }
            else if (itemDataInfo.ItemConfig.m_ShowType == (int)EquipTypeEnum.GEM)
            {
                listEnchant.Add(itemDataInfo);
            }
            else
            {
                listOther.Add(itemDataInfo);
            }
        }
    }

    private void RemoveItem(List<ItemDataInfo> list, ulong guid, int num)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].ItemGuid == guid)
            {
                // Only a count that covers the whole stack removes the entry; a smaller count
                // leaves it as it is, and the loop stops at the first guid match.
                if (list[i].ItemNum <= num)//全部下架则需要删除
                {
                    list.Remove(list[i]);
                }
                break;
            }
        }
    }

    #region tab菜单的点击

    //Tab方式切换显示
    public void OnToggleEquip()
    {
        // The value check means only the tab that has just been turned on rebuilds the view.
        if (tgEquip.value)
        {
            curType = TabType.Equip;
            InitItems(listEquips, true, true);
        }

    }

    public void OnToggleEnchant()
    {
        if (tgEnchant.value)
        {
            curType = TabType.MagicStone;
            InitItems(listEnchant, true, true);
        }

    }

    public void OnToggleOther()
    {
        if (tgOther.value)
        {
            curType = TabType.Other;
            InitItems(listOther, true, true);
        }

    }


    #endregion


    #region 事件响应
    /// <summary>
    /// 点击物品回调
    /// </summary>
    /// <param name="itemDataInfo"></param>
    void OnClickItem(ItemDataInfo itemDataInfo)
    {
        // Stored before the null check, so a null click clears the current item.
        m_CurrItemData = itemDataInfo;
        if (itemDataInfo == null)
        {
            return;
        }

        // m_CanWear picks the window: the item property window for goods, the equipment window for
        // wearable items.
        bool isEquip = itemDataInfo.ItemConfig.m_CanWear;
        //道具
        if (!isEquip)
        {
            UIManager.Instance.ShowWindowByName("ItemProperty");
            GameObject go = UIManager.Instance.GetWindowGoByName("ItemProperty");
            if (go != null)
            {
                ItemProperty itemInfo = go.GetComponent<ItemProperty>();
                itemInfo.ShowItemProperty(itemDataInfo.ItemId, 1, false, true, itemDataInfo);
            }
        }
        //装备、坐骑、翅膀
        if (isEquip)
        {
            UIManager.Instance.ShowWindowByName("EquipProperty");
            GameObject go = UIManager.Instance.GetWindowGoByName("EquipProperty");
            if (go != null)
            {
                ItemProperty1 itemInfo = go.GetComponent<ItemProperty1>();
                itemInfo.SetItemProperty(itemDataInfo, itemDataInfo.ItemId, itemDataInfo.ItemConfig.m_WearParts, itemDataInfo.Level, false, false, true, true);
            }
        }
    }

    #endregion

    /// <summary>
    /// 上架, 下架返回
    /// </summary>
    /// <param name="list"></param>
    private void HandleSelfSellBack(List<MitaTec.AuctionInfo> list, bool isAuctionOpen)
    {
        if (lblSellNum != null)
        {
            // Example: 3 listings show "3/10".
            lblSellNum.text = list.Count + "/" + C_MAX_SELL_NUM;
        }

        if (gridSellItems != null && goSellItem != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                GameObject go;
                // Pooled widgets are reused by position; only listings past the pool's end create
                // a new child of the grid.
                if (i < goSellItemsList.Count)
                {
                    go = goSellItemsList[i];
                }
                else
                {
                    go = NGUITools.AddChild(gridSellItems.gameObject, goSellItem);
                    goSellItemsList.Add(go);
                }
                if (go != null)
                {
                    UISaleGoodsItem item = go.GetComponent<UISaleGoodsItem>();
                    if (item != null && list[i].ItemInfo != null)
                    {
                        // A listing whose ItemInfo is null is skipped; its slot is hidden below.
                        item.Init(list[i], true, isAuctionOpen);
                    }
                }
            }
            //多余的item设置为不可见
            for (int i = 0; i < C_MAX_SELL_NUM; i++)
            {
                if(i < goSellItemsList.Count)
                {
                    NGUITools.SetActive(goSellItemsList[i], i < list.Count && list[i].ItemInfo != null);
                }
            }

            //如果上架的物品不多于4个，则设置位置到最左上角
            if (list.Count <= C_VIEW_CONTAIN_SELL_NUM && m_view != null)
            {
                // With four or fewer listings the view is scrolled back to its start.
                m_view.ResetPosition();
            }

            // Asks the grid to lay out its children again after slots were shown or hidden.
            gridSellItems.repositionNow = true;
        }
    }

    public void OnClickRefresh()
    {
        // Sends the same request as AwakeImpl; the list is redrawn when the reply reaches
        // HandleSelfSellBack.
        LogicForGfxThread.PublishLogicEvent(EnumEventForGfxThreadSubscriber.ge_salebuy_request_self_sell, EnumGfxEventGroup.EGEG_SALEBUY);
    }

    public void OnClickRule()
    {
        UIManager.Instance.ShowWindowByName("TrialRuleIntro");
        GameObject go = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");
        if (go != null)
        {
            var intro = go.GetComponent<TrialRuleIntro>();
            if (intro != null)
            {
                intro.UpdateData(Dict.Get("SaleBuy_1"));//规则
            }
        }
    }

    public void OnClickSellGold()
    {
        UIManager.Instance.ShowWindowByName("SaleMoney");
        GameObject go = UIManager.Instance.GetWindowGoByName("SaleMoney");
        if (go != null)
        {
            UISaleItemPanel panel = go.GetComponent<UISaleItemPanel>();
            if (panel != null)
            {
                // Opens the sale window set up for the gold item id.
                panel.Init(ItemConfigProvider.Instance.GetGoldId());
            }
        }
    }
}

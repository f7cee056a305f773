/*
 * Shows the player's bag as a scrolling grid of five-slot rows, split into eight tabs. On enable
 * it subscribes to bag events and keeps each handle in m_EventList, then rebuilds the eight tab
 * lists from the current role's items; the disable and destroy hooks both call UnSubscribe.
 * InitItems lays out the selected tab's list as BagUIScrollViewData rows. Sell, add and use events
 * patch the cached lists and redraw only when the changed tab is the current one. Clicking a slot
 * fills the left-side tip and caches the item and its usability for the use, sell and source
 * buttons.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using UnityEngine;

public class UIBagPanel : UIBase
{
    /// <summary>
    /// Bag capacity: shown as the denominator of the capacity label and used to derive m_EmptyNum.
    /// </summary>
    private const int m_MaxNum = 128;
    /// <summary>
    /// Slots per grid row; InitItems also hard-codes 5 when it splits slots into rows, so the two
    /// must change together.
    /// </summary>
    public const int numPerLine = 5;

    public UILabel lblCapacity;

    public GameObject goLeftTip;
    public GameObject goLeftItemTip;
    public GameObject goLeftEquipTip;
    public GameObject goTipFull;
    public GameObject goBtnCheckUse;
    public GameObject goBtnUse;
    public GameObject goBtnUseTip;

    public UIToggle tgEquip;
    public UIToggle tgChip;
    public UIToggle tgTalent;
    public UIToggle tgPartner;
    public UIToggle tgOther;
    public UIToggle tgGems;
    public UIToggle tgMagic;
    public UIToggle tgRefine;

    public BagUIScrollView m_scrollView;

    private int m_EmptyNum; // 改值表示背包里剩余可以放东西的格子数
    private ItemDataInfo m_CurrItemData; // 当前的item
    /// <summary>
    /// True until the first RefreshUI; that first call fills the tab lists but draws no grid.
    /// </summary>
    private bool isFirst = true;

    /// <summary>
    /// Per-tab caches rebuilt by RefreshUI and patched in place by HandleSellResult and AddItem;
    /// RefreshUI leaves them in id order, and AddItem appends later entries at the end.
    /// </summary>
    private List<ItemDataInfo> listEquips = new List<ItemDataInfo>();
    private List<ItemDataInfo> listChips = new List<ItemDataInfo>();
    private List<ItemDataInfo> listTalents = new List<ItemDataInfo>();
    private List<ItemDataInfo> listPartners = new List<ItemDataInfo>();
    private List<ItemDataInfo> listOther = new List<ItemDataInfo>();
    private List<ItemDataInfo> listMagic = new List<ItemDataInfo>();
    private List<ItemDataInfo> listGems = new List<ItemDataInfo>();
    private List<ItemDataInfo> listRefine = new List<ItemDataInfo>();

    /// <summary>
    /// Set by OnLeftTweenFinish and cleared by UpdateImpl after two frames of re-activating the
    /// left tip.
    /// </summary>
    private bool canRefresh;
    /// <summary>
    /// CheckItemCanUse result for the item last clicked; OnClickUse reads it, so a slot must have
    /// been clicked first.
    /// </summary>
    private GeneralOperationResult m_CanUseType;
    /// <summary>
    /// Tab whose list is on screen; event handlers compare against it to decide whether to redraw.
    /// Starts as Equip.
    /// </summary>
    private TabType curType;

    public UIBagPanel()
    {
    }

    protected override void OnDisableImpl()
    {
        // Pairs with the Init call in OnEnableImpl, which subscribes again on every enable.
        UnSubscribe();
    }

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    protected override void UpdateImpl()
    {
        // Runs only after the left tip's slide-in tween has finished. Each qualifying frame
        // switches the tip off and on; frame one sets updateTime to 1, frame two reaches 2, resets
        // it and clears canRefresh, so the tip is cycled twice in all.
        if (canRefresh && goLeftTip != null && NGUITools.GetActive(goLeftTip))
        {
            updateTime++;
            if (updateTime >= 2)
            {
                updateTime = 0;
                canRefresh = false;
            }                
            NGUITools.SetActive(goLeftTip, false);
            NGUITools.SetActive(goLeftTip, true);
        }
    }

    private void Init()
    {
        object obj;

        // Every non-null subscription handle goes into m_EventList.
        obj = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (obj != null)
        {
            m_EventList.Add(obj);
        }
        // Sell results carry guid, sold count, remaining count, result code, money and diamonds,
        // in HandleSellResult's parameter order.
        obj = LogicForGfxThread.EventForGfx.Subscribe<ulong, int, int, int,int,int>("ItemSoldEvent", "UI", HandleSellResult);
        if (obj != null)
        {
            m_EventList.Add(obj);
        }
        obj = LogicForGfxThread.EventForGfx.Subscribe<ulong[], int[], int[]>("ge_bg_add_item", "bag", AddItem);
        if (obj != null)
        {
            m_EventList.Add(obj);
        }

        obj = LogicForGfxThread.EventForGfx.Subscribe<ItemDataInfo>("bag_slot_click_item", "bag", OnClickItem);
        if (obj != null)
        {
            m_EventList.Add(obj);
        }

        obj = LogicForGfxThread.EventForGfx.Subscribe<GeneralOperationResult, List<ulong>, List<int>, List<int>, List<int>, int, int>("ge_item_use_result", "bag", OnItemUseResult);
        if (obj != null)
        {
            m_EventList.Add(obj);
        }

    }

    // 窗口可见的时候调用 （区别于start）
    protected override void OnEnableImpl()
    {
        // Init runs on every enable, before RefreshUI rebuilds the lists.
        Init();

        RefreshUI();

    }

    // 重连成功时调用的
    internal override void RefreshAfterReconnect()
    {
        RefreshUI();
    }

    private void RefreshUI()
    {
        // With no current role the lists keep their old contents, but the current tab is still
        // redrawn and the bag-full check still runs.
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            //背包容量
            List<ItemDataInfo> items = role.Items;

            if (lblCapacity != null)
            {
                // Free slots are capacity minus item count; with 37 items that gives 91 free, and
                // the label is built from "37/128".
                m_EmptyNum = m_MaxNum - items.Count;
                lblCapacity.text = Dict.Format("StrDictionary_String_55", new object[] { items.Count + "/" + m_MaxNum });
            }

            //按id排序
            items.Sort(SortItemById);

            // The items were sorted by config id just above, so each tab list ends up in ascending
            // id order.
            listEquips.Clear();
            listChips.Clear();
            listTalents.Clear();
            listPartners.Clear();
            listOther.Clear();
            listMagic.Clear();
            listGems.Clear();
            listRefine.Clear();

            for (int i = 0; i < items.Count; i++)
            {
                // Routing by m_ShowType: 2 to equips, 1 to chips, 3 to 5 to talents, 6 and 7 to
                // partners, 10 to refine, 9 to gems, 8 to magic, anything else to other. AddItem
                // repeats this mapping, and the two must stay in step.
                int itemType = items[i].ItemConfig.m_ShowType;
                if (itemType == 2)
                {
                    listEquips.Add(items[i]);
                    continue;
                }

                if (itemType == 1)
                {
                    listChips.Add(items[i]);
                    continue;
                }

                if (itemType == 3 || itemType == 4 || itemType == 5)
                {
                    listTalents.Add(items[i]);
                    continue;
                }

                if (itemType == 7 || itemType == 6)
                {
                    listPartners.Add(items[i]);
                    continue;
                }

                if (itemType == 10)
                {
                    listRefine.Add(items[i]);
                    continue;
                }

                if (itemType == 9)
                {
                    listGems.Add(items[i]);
                    continue;
                }

                if (itemType == 8)
                {
                    listMagic.Add(items[i]);
                    continue;
                }

                listOther.Add(items[i]);

            }
        }



        // The first refresh only fills the lists, and drawing waits for a toggle handler. Later
        // refreshes, reconnects included, redraw the current tab with a scroll reset.
        if (!isFirst)
        {
            switch (curType)
            {
                case TabType.Equip:
                    InitItems(listEquips);
                    break;
                case TabType.Chip:
                    InitItems(listChips);
                    break;
                case TabType.Talent:
                    InitItems(listTalents);
                    break;
                case TabType.Partner:
                    InitItems(listPartners);
                    break;
                case TabType.Other:
                    InitItems(listOther);
                    break;
                case TabType.Magic:
                    InitItems(listMagic);
                    break;
                case TabType.Gems:
                    InitItems(listGems);
                    break;
                case TabType.Refine:
                    InitItems(listRefine);
                    break;
                default:
                    break;
            }
        }

        else
        {
            isFirst = false;

        }

        UISystemTip.CheckBagFull(false);
    }

    internal void SetTipFullActive(bool active)
    {
        if (goTipFull != null)
        {
            NGUITools.SetActive(goTipFull, active);
        }
    }

    /// <summary>
    /// 更新背包格子数量的显示区域
    /// </summary>
    private void UpdateCapacityLabel()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            List<ItemDataInfo> items = role.Items;

            if (lblCapacity != null)
            {
                m_EmptyNum = m_MaxNum - items.Count;
                lblCapacity.text = Dict.Format("StrDictionary_String_55", new object[] { items.Count + "/" + m_MaxNum });
            }
        }
    }

    enum TabType
    {
        Equip,
        Chip,
        Talent,
        Partner,
        Other,
        Magic,
        Gems,
        Refine
    }

    /// <summary>
    /// Ascending comparer on config item id; a null item or config on either side compares as
    /// equal, so that pair is left unordered.
    /// </summary>
    private int SortItemById(ItemDataInfo a, ItemDataInfo b)
    {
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
        else
        {
            return 0;
        }
    }

    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("Bag");
    }

    #region Item display

    /// <summary>
    /// Lays out list as rows of five for the scroll view: the list's items first, then m_EmptyNum
    /// free slots as null, then padding items with ItemId -1 that fill out the last row.
    /// needResetPos false keeps the scroll position through RefreshView; needHideLeft false leaves
    /// the left tip open.
    /// </summary>
    private void InitItems(List<ItemDataInfo> list,bool needResetPos = true,bool needHideLeft = true)
    {
        m_scrollView.m_itemDataList.Clear();
        if(goLeftTip!=null)
        {
            if(needHideLeft)
            {
                NGUITools.SetActive(goLeftTip,false);
            }
        }

        // Row count. With 7 items and 100 free slots, ceil(107 / 5) = 22 rows and 110 slots: slots
        // 0 to 6 hold items, 7 to 106 are null and 107 to 109 are padding.
        double temp = Math.Ceiling(((list.Count + m_EmptyNum) * 1.0 / numPerLine));
        for (int i = 0; i < temp; i++)
        {
            BagUIScrollViewData item1 = new BagUIScrollViewData();
            item1.index = i;
            m_scrollView.m_itemDataList.Add(item1);
        }

        // An empty layout still goes through InitItemList so the view is rebuilt empty; the early
        // return avoids indexing row 0.
        if (m_scrollView.m_itemDataList.Count <= 0)
        {
            m_scrollView.InitItemList();
            return;
        }

        BagUIScrollViewData itemData = m_scrollView.m_itemDataList[0] as BagUIScrollViewData;

        int j = 0;
        for (int i = 0; i < temp * 5; i++)
        {
            // Every fifth slot moves on to the next row; j counts the rows already started.
            if (i % 5 == 0)
            {
                itemData = m_scrollView.m_itemDataList[j] as BagUIScrollViewData;
                j++;
            }

            if (i < list.Count)
            {
                itemData.items.Add(list[i]);
            }
            else if (i < list.Count + m_EmptyNum)
            {
                itemData.items.Add(null);
            }
            else
            {
                // Padding past capacity is marked with ItemId -1, which sets it apart from a null
                // free slot.
                ItemDataInfo blankItem = new ItemDataInfo(0);
                blankItem.ItemId = -1;
                itemData.items.Add(blankItem);
            }
        }

        if (needResetPos)
        {
            m_scrollView.InitItemList();
        }
        else
        {
            m_scrollView.RefreshView();
        }
    }

    private int updateTime;

    #endregion

    #region 选项卡

    // 装备
    public void OnToggleEquip()
    {
        // Acts only when this toggle is on, so the call for a tab being switched off does nothing;
        // the other tab handlers follow the same pattern.
        if (tgEquip.value)
        {
            curType = TabType.Equip;
            InitItems(listEquips);
        }
    }

    // 碎片
    public void OnToggleChip()
    {
        if (tgChip.value)
        {
            curType = TabType.Chip;
            InitItems(listChips);
        }
    }

    // 天赋
    public void OnToggleTalent()
    {
        if (tgTalent.value)
        {
            curType = TabType.Talent;
            InitItems(listTalents);
        }
    }

    // 伙伴
    public void OnTogglePartner()
    {
        if (tgPartner.value)
        {
            curType = TabType.Partner;
            InitItems(listPartners);
        }
    }

    // 其他
    public void OnToggleOther()
    {
        if (tgOther.value)
        {
            curType = TabType.Other;
            InitItems(listOther);
        }
    }

    // 宝石
    public void OnToggleGems()
    {
        if (tgGems.value)
        {
            curType = TabType.Gems;
            InitItems(listGems);
        }
    }

    // 魔法
    public void OnToggleMagic()
    {
        if (tgMagic.value)
        {
            curType = TabType.Magic;
            InitItems(listMagic);
        }
    }

    // 精炼
    public void OnToggleRefine()
    {
        if (tgRefine.value)
        {
            curType = TabType.Refine;
            InitItems(listRefine);
        }
    }

    #endregion

    #region Left Tip

    // 左侧tip相关事件
    private void OnClickItem(ItemDataInfo itemDataInfo)
    {
        // 保存当前item
        m_CurrItemData = itemDataInfo;

        // 初始化左侧tip跳出页面
        if (goLeftTip != null && !NGUITools.GetActive(goLeftTip))
        {
            // The slide-in tween restarts only when the tip was hidden; clicking another slot
            // while it is open just refreshes its contents.
            NGUITools.SetActive(goLeftTip, true);
            TweenPosition tp = goLeftTip.GetComponent<TweenPosition>();
            if (tp != null)
            {
                tp.ResetToBeginning();
                tp.PlayForward();
            }
        }

        // Wearable items use the equip tip and all others the item tip; when both objects exist,
        // only one stays active.
        bool isEquip = itemDataInfo.ItemConfig.m_CanWear;

        // 物品tip
        if (goLeftItemTip != null)
        {
            NGUITools.SetActive(goLeftItemTip, !isEquip);

            if (!isEquip)
            {
                ItemProperty item = goLeftItemTip.GetComponent<ItemProperty>();
                item.ShowItemProperty(itemDataInfo.ItemId, itemDataInfo.Level, false, false,itemDataInfo);
            }
        }

        if (goLeftEquipTip != null)
        {
            NGUITools.SetActive(goLeftEquipTip, isEquip);

            if (isEquip)
            {
                ItemProperty1 itemProperty1 = goLeftEquipTip.GetComponent<ItemProperty1>();
                itemProperty1.SetItemProperty(itemDataInfo, itemDataInfo.ItemId, itemDataInfo.ItemConfig.m_WearParts, itemDataInfo.Level,
                false, false, false, false);
            }
        }

        // 使用描述
        bool canUse = itemDataInfo.ItemConfig.m_CanUse == 1;
        // An m_CanUse value of 1 shows the use button, and any other value shows the check-use
        // button.
        if (goBtnCheckUse != null)
        {
            NGUITools.SetActive(goBtnCheckUse, !canUse);
        }
        if (goBtnUse != null)
        {
            NGUITools.SetActive(goBtnUse, canUse);
        }
        // Cached for OnClickUse even when the item cannot be used; the hint shows only for usable
        // items that pass this check.
        m_CanUseType = DFMUtils.Instance.CheckItemCanUse(itemDataInfo.ItemId);
        if (canUse && goBtnUseTip != null)
        {
            NGUITools.SetActive(goBtnUseTip, m_CanUseType == GeneralOperationResult.GOR_SUCCEED);
        }
    }

    public void OnClickUse()
    {
        // Acts on the check cached at click time and does not check again; GOR_ERROR and unlisted
        // results do nothing.
        switch (m_CanUseType)
        {
            case GeneralOperationResult.GOR_SUCCEED:
                LogicForGfxThread.PublishLogicEvent("ge_item_use", "lobby", m_CurrItemData.ItemGuid);
                break;
            case GeneralOperationResult.GOR_BAG_NOTENOUGHSPACE:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1802");
                break;
            case GeneralOperationResult.GOR_STRENGTH_NOTENOUGH:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1803");
                break;
            case GeneralOperationResult.GOR_ERROR:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 设置左侧tip跳出动画播放完成以后可以刷新标记
    /// </summary>
    public void OnLeftTweenFinish()
    {
        // Lets UpdateImpl cycle the tip's active state; see canRefresh.
        canRefresh = true;
    }

    /// <summary>
    /// 点击了售卖按钮
    /// </summary>
    public void OnClickSell()
    {
        // With no clicked item nothing opens; otherwise the sell window is shown first and then
        // given the item.
        if (m_CurrItemData != null)
        {
            UIManager.Instance.ShowWindowByName("BagItemSell");
            GameObject go = UIManager.Instance.GetWindowGoByName("BagItemSell");
            if (go != null)
            {
                UIBagItemSell itemSell = go.GetComponent<UIBagItemSell>();
                if (itemSell != null)
                {
                    itemSell.Init(m_CurrItemData);
                }
            }
        }
    }

    /// <summary>
    /// 点击了来源区域
    /// </summary>
    public void OnClickSource()
    {
        // Uses the item last set by OnClickItem.
        DFMItemIconUtils.Instance.UsingPlace(m_CurrItemData.ItemId);
    }
    #endregion

    #region Event

    private void HandleSellResult(ulong guid, int sellNum, int leftNum, int result, int got_money, int got_diamond)
    {
        // Zero means success; any other code shows an error tip and leaves the lists untouched.
        if (result == 0)
        {
            // 更新背包剩余格子数量
            UpdateCapacityLabel();

            // 显示入账动画
            if (got_money > 0 || got_diamond > 0)
            {
                LogicForGfxThread.EventForGfx.Publish("ge_sell_item_income", "bag", got_money, got_diamond);
            }

            // 刷新显示

             bool isHit = false;
             // The lists are searched in this fixed order, and the search stops at the first list
             // holding the guid, so one sale updates at most one list.
             isHit = CheckList(listEquips, guid, leftNum, TabType.Equip);
             if (!isHit)
             {
                 isHit = CheckList(listOther, guid, leftNum, TabType.Other);
             }
             if (!isHit)
             {
                 isHit = CheckList(listChips, guid, leftNum, TabType.Chip);
             }
             if (!isHit)
             {
                 isHit = CheckList(listPartners, guid, leftNum, TabType.Partner);
             }
             if (!isHit)
             {
                 isHit = CheckList(listTalents, guid, leftNum, TabType.Talent);
             }
             if (!isHit)
             {
                 isHit = CheckList(listGems, guid, leftNum, TabType.Gems);
             }
             if (!isHit)
             {
                 isHit = CheckList(listMagic, guid, leftNum, TabType.Magic);
             }
             if (!isHit)
             {
                 isHit = CheckList(listRefine, guid, leftNum, TabType.Refine);
             }

            UISystemTip.CheckBagFull(false);
        }
        else
        {
            // 给玩家提示出错
            string temp = Dict.Get("StrDictionary_String_58");
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", temp, UIScreenTipPosEnum.AlignCenter, new Vector3(0.0f, 0.0f, 0.0f));
        }
    }

    /// <summary>
    /// Scans list from the end for guid. A remaining count of 0 removes the entry and redraws with
    /// the left tip hidden; any other count is stored and the redraw keeps the tip open. The redraw
    /// keeps the scroll position and happens only when this tab is on screen. Returns whether the
    /// guid was found.
    /// </summary>
    private bool CheckList(List<ItemDataInfo> list, ulong guid, int num, TabType tabType)
    {
        bool result = false;

        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i] != null && list[i].ItemGuid == guid)
            {
                bool isHit = true;
                if (num == 0)
                {
                    isHit = true;

                    list.RemoveAt(i);
                }
                else
                {
                    isHit = false;

                    list[i].ItemNum = num;
                }
                if (tabType == curType)
                {
                    InitItems(list, false,isHit);
                }

                result = true;

                break;
            }
        }

        return result;
    }

    private void AddItem(ulong[] guids, int[] itemIds, int[] item_num)
    {
        // The label updates even for ids whose config is missing; those ids are skipped below.
        UpdateCapacityLabel();

        // guids and itemIds are read at the same index, so guids must be at least as long as
        // itemIds.
        for (int i = 0; i < itemIds.Length; i++)
        {
            ItemConfig item = ItemConfigProvider.Instance.GetItemConfig(itemIds[i]);
            if (item != null)
            {
                int itemType = item.m_ShowType;

                // Same m_ShowType routing as RefreshUI.
                List<ItemDataInfo> list = null;
                TabType tabType;
                if (itemType == 2)
                {
                    tabType = TabType.Equip;
                    list = listEquips;
                }
                else if (itemType == 1)
                {
                    tabType = TabType.Chip;
                    list = listChips;
                }
                else if (itemType == 3 || itemType == 4 || itemType == 5)
                {
                    tabType = TabType.Talent;
                    list = listTalents;
                }
                else if (itemType == 7 || itemType == 6)
                {
                    tabType = TabType.Partner;
                    list = listPartners;
                }
                else if (itemType == 10)
                {
                    tabType = TabType.Refine;
                    list = listRefine;
                }
                else if (itemType == 9)
                {
                    tabType = TabType.Gems;
                    list = listGems;
                }
                else if (itemType == 8)
                {
                    tabType = TabType.Magic;
                    list = listMagic;
                }
                else 
                {
                    tabType = TabType.Other;
                    list = listOther;
                }


                // A guid that is already present is not added again, but the tab is still redrawn
                // when it is current.
                bool isHit = false;
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j] != null && list[j].ItemGuid == guids[i])
                    {
                        isHit = true;
                        break;
                    }
                }

                if (!isHit)
                {
                    // The entry comes from GetItemDataInfo by guid and is appended, so it lands
                    // after the id-sorted entries.
                    list.Add(DFMUtils.Instance.GetItemDataInfo(guids[i]));
                }

                // 刷新显示
                if (curType == tabType)
                {
                    // Redraws without resetting the scroll or hiding the left tip.
                    InitItems(list,false,false);
                }
            }

        }
    }

    private void OnItemUseResult(GeneralOperationResult result, List<ulong> guids, List<int> leftNum, List<int> itemIdList, List<int> itemNumList, int vip,int logicId)
    {
        switch (result)
        {
            case GeneralOperationResult.GOR_SUCCEED:
                // Each used guid goes through HandleSellResult with the result code cast to int,
                // and that method updates the lists only when the code equals 0. Null or
                // mismatched lists skip this step, but the tips below still show.
                if (guids != null && leftNum != null && guids.Count == leftNum.Count)
                {
                    for (int i = 0; i < guids.Count; i++)
                    {
                        HandleSellResult(guids[i], 1, leftNum[i], (int)result, 0, 0);
                    }
                }
                // On success the tip is chosen in this order: logic id 4 first, then a positive
                // vip value; otherwise the reward window lists the granted item ids and counts.
                if (logicId == 4)
                {
                    DFMUtils.Instance.ShowSceenTips("Str_Id_1805");
                }
                else if(vip>0)
                {
                    DFMUtils.Instance.ShowSceenTips("Str_Id_1804",vip);
                }
                else
                {
                    UIManager.Instance.ShowWindowByName("TaskAward");
                    GameObject taskAwardGo = UIManager.Instance.GetWindowGoByName("TaskAward");
                    if (taskAwardGo != null)
                    {
                        TaskAward task = taskAwardGo.GetComponent<TaskAward>();
                        task.SetAwardForTrial(0, 0,0,itemIdList, itemNumList, Dict.Get("Str_Id_1800"));
                    }
                }
            
                
                break;
            case GeneralOperationResult.GOR_BAG_NOTENOUGHSPACE:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1802");
                break;
            case GeneralOperationResult.GOR_COST_ERROR:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1803");
                break;
            case GeneralOperationResult.GOR_PLAYER_LEVEL_NOT_ENOUGH:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1806");
                break;
            case GeneralOperationResult.GOR_INHERIT_EXP:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1807");
                break;
            case GeneralOperationResult.GOR_INHERIT_POINT:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1809");
                break;
            case GeneralOperationResult.GOR_RESET_ATLANTIS_COUNT_FULL:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1808");
                break;
            default:
                DFMUtils.Instance.ShowSceenTips("Str_Id_1801");
                break;
        }
    }
    #endregion
}

/// <summary>
/// One grid row for BagUIScrollView: its index and up to numPerLine slots, where a slot is an item,
/// null for a free slot, or an ItemId -1 padding entry.
/// </summary>
public class BagUIScrollViewData
{
    public int index;
    public List<ItemDataInfo> items = new List<ItemDataInfo>();
    public List<bool> m_isSelect = new List<bool>();
}

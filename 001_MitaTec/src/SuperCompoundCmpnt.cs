/*
 * Drives an NGUI screen that combines items placed in six slots. A static array of slotted items
 * is shared by the bag cells, the slot area and the quantity panel. Bag cells (SuperCompoundCell)
 * mark items that are already slotted and open a property window offering equip or unequip. Those
 * actions arrive as events at SuperCompoundLeftArea, which fills or empties m_items, redraws its
 * SuperCompoundLeftCell slots, checks the recipe and publishes button and bag-refresh events.
 * SuperCompoundNumsPanel takes a quantity, confirms any money cost and publishes the distinct
 * slotted guids; the result event then plays curve animations and an effect, and ResetLocPos, when
 * called, restores the slots and shows the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using MitaTec;

//单个格子
public class SuperCompoundCell:UIBase 
{
    /// <summary>
    /// Cached visibility of this cell's GameObject, so InitItem calls SetActive only when it
    /// changes; it starts true, so the first null item hides the cell.
    /// </summary>
    private bool m_isShow = true;

    /// <summary>
    /// Shown when this item's guid is found in SuperCompoundLeftArea.m_items.
    /// </summary>
    public GameObject m_gbInto;//出现已装备item标志
    public ItemDataInfo m_info;
    /// <summary>
    /// Result of CheckInto as of the last InitItem call; OnClick uses it to offer Equip or UnEquip.
    /// </summary>
    private bool m_into;

    public GameObject m_lock;
    public GameObject m_time;
    public GameObject m_isCanGo;
    public GameObject m_mask;
    public UILabel m_lv;

    /// <summary>
    /// A null info hides the whole cell and returns early, leaving m_info as it was; a non-null
    /// info re-shows the cell if it was hidden, then redraws icon and markers.
    /// </summary>
    public void InitItem(ItemDataInfo info)
    {
        if (info == null && m_isShow)
        {
            m_isShow = false;

            NGUITools.SetActive(this.gameObject, m_isShow);
        }

        if (info == null)
        {
            return;
        }

        if (!m_isShow)
        {
            m_isShow = true;

            NGUITools.SetActive(this.gameObject, m_isShow);
        }
        
        m_info = info;
        // Computed before the flag is toggled, because CheckInto compares against m_info, which
        // must already be the new item.
        m_into = CheckInto();

        NGUITools.SetActive(m_gbInto, m_into);

        // The icon is drawn onto a child named Item, so that child must exist under this cell.
        Transform child = this.transform.Find("Item");
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t,child.gameObject,m_info.ItemId,m_info.ItemNum);


        if (m_lock != null)
        {
            // The lock marker shows for items that cannot be traded.
            NGUITools.SetActive(m_lock,!(info.IsCanTrade));
        }

        if (m_time != null)
        {
            NGUITools.SetActive(m_time, DFMUtils.Instance.IsTimeLinmt(info));
        }

        if (m_mask != null)
        {
            NGUITools.SetActive(m_mask, info.ItemConfig.m_CombineMark == 0); 
        }

        if (m_lv != null && m_info.ItemConfig != null)
        {
            // Only gun gems get a level, e.g. m_GemLevel 3 shows "Lv.3"; any other item writes
            // empty text so a reused cell drops its old level.
            if (m_info.ItemConfig.m_ShowType == (int)CommonShowType.CommonShowT_GunGem)
            {
                m_lv.text = "Lv." + m_info.ItemConfig.m_GemLevel;
            }
            else
            {
                m_lv.text = string.Empty;
            }
        }      
    }

    public void IsCanCompound(bool isCan)
    {
        NGUITools.SetActive(m_isCanGo, isCan);
    }

    /// <summary>
    /// Linear scan over the six slots that matches by ItemGuid, so another stack of the same ItemId
    /// does not count as slotted.
    /// </summary>
    private bool CheckInto()
    {
        bool result = false;

        for(int i = 0 ; i < SuperCompoundLeftArea.m_items.Length ; i ++)
        {
            ItemDataInfo info = SuperCompoundLeftArea.m_items[i];
            if (info == null)
            {
                continue;
            }

            if (info.ItemGuid == m_info.ItemGuid)
            {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Called through NGUI's click message; it chooses the window by whether the item is wearable.
    /// </summary>
    private void OnClick()
    {
        if (m_info == null)
        {
            return;
        }

        bool isSuit = m_info.ItemConfig.m_CanWear;
        //非装备
        if (!isSuit)
        {
            UIManager.Instance.ShowWindowByName("ItemProperty");

            GameObject prop = UIManager.Instance.GetWindowGoByName("ItemProperty");
            if (prop != null)
            {
                var ip = prop.GetComponent("ItemProperty") as ItemProperty;
                ip.ShowItemProperty(m_info.ItemId, m_info.Level, false, false, m_info);

                // The operation targets slot m_curSelect: Equip when this item is in no slot,
                // UnEquip when it already is.
                ip.ShowOperationBtn(SuperCompoundLeftArea.m_curSelect, m_info, m_into == false ? SuperCompoundOpT.Equip : SuperCompoundOpT.UnEquip);
            }
        }

        
        if (isSuit)
        {
            UIManager.Instance.ShowWindowByName("EquipProperty");
            
            GameObject prop = UIManager.Instance.GetWindowGoByName("EquipProperty");
            if (prop != null)
            {
                // The equip window carries a component named ItemProperty1, looked up by string; a
                // different name makes the "as" cast yield null.
                var ip = prop.GetComponent("ItemProperty1") as ItemProperty1;
                ip.SetItemProperty(m_info,m_info.ItemId, m_info.ItemConfig.m_WearParts, m_info.Level, false, false, true, false);

                ip.ShowOperationBtn(SuperCompoundLeftArea.m_curSelect, m_info, m_into == false ? SuperCompoundOpT.Equip : SuperCompoundOpT.UnEquip);

            }
        }
    }

}

//结合区域
public class SuperCompoundLeftArea : UIBase 
{    
    /// <summary>
    /// Sizes m_gbItems, m_items and mub; locPos below also holds exactly six positions, one per
    /// slot.
    /// </summary>
    public const int itemNums = 6;
    public GameObject[] m_gbItems = new GameObject[itemNums];  //合成格子  
    /// <summary>
    /// Static, so every instance, SuperCompoundCell.CheckInto and
    /// SuperCompoundNumsPanel.SendCombineItem see the same slots; index i belongs to m_gbItems[i],
    /// and null means empty.
    /// </summary>
    public static ItemDataInfo[] m_items = new ItemDataInfo[itemNums];
    /// <summary>
    /// Set by SelectCell and passed to the property windows as the slot an equip or unequip acts
    /// on.
    /// </summary>
    public static int m_curSelect = 0;//选择了准备合成的哪一个格子

    //结果格子
    public GameObject m_result;    //结果格子
    public GameObject m_effect;    //结果格子出生特效
    public GameObject m_bgEffect;  //结果格子出生父节点
    /// <summary>
    /// Effect instance made by PlayEffect; DestroyEffect removes it and nulls this reference.
    /// </summary>
    public GameObject m_effectClone;

    /// <summary>
    /// Result item built by HandleCompoundResult and later shown by ResetLocPos, with m_resultNums
    /// as its count.
    /// </summary>
    private ItemDataInfo m_nIdi;
    private int m_resultNums;

    //曲线动画
    public MUIBezier[] mub = new MUIBezier[itemNums];
    //锚点
    public Vector2 pos = new Vector2(-0.853125f, -0.134375f);
    //在尺寸是320X480的大小
    public float m_scale = 0.003125f;
    /// <summary>
    /// Subscriptions are made in Awake and released in OnDestroy, not on enable and disable.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
        }
        catch(Exception ex)
        {
            // An exception is logged and swallowed, so handles subscribed before the failure stay
            // in m_EventList.
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message,ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch(Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message,ex.StackTrace);
        }
    }

    /// <summary>
    /// Rescales the authored curve points once: pos is the anchor they were designed around and
    /// m_scale the reference root scale for a 320x480 layout. With a root localScale.x of 0.00625,
    /// scale is 2, so a point at pos + (0.1, 0) becomes v + (0.2, 0), where v is the result cell's
    /// world position. A second run would scale the points again.
    /// </summary>
    protected override void StartImpl()
    {
        //获得结果格子的位置
        Vector3 target = m_result.transform.position;
        Vector2 v = new Vector2(target.x,target.y);

        //获得比例系数
        float scale = this.transform.root.localScale.x / m_scale;

        //控制点
        for (int i = 0; i < mub.Length; i++)
        {
             // Each curve object can carry several MUIBezierPoint components, and all of them are
             // moved.
             MUIBezierPoint[] controlP = mub[i].gameObject.GetComponents<MUIBezierPoint>();

            for (int j = 0; j < controlP.Length; j++)
             {
                 controlP[j].controlPoint = (controlP[j].controlPoint - pos) * scale + v;
                 controlP[j].positionPoint = (controlP[j].positionPoint - pos) * scale + v;
             }
        }
         
    }

    /// <summary>
    /// Each non-null handle goes into m_EventList; a null handle is skipped silently.
    /// </summary>
    void AddSubscribe()
    {
        object handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }

        // The channel string "supercopmpound" is spelled the same as in
        // SuperCompoundLeftCell.OnClick, which publishes this event, so the two must change
        // together.
        handle = LogicForGfxThread.EventForGfx.Subscribe<int>("select_supercompound_left_cell", "supercopmpound", SelectCell);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }

        // Unequip by slot index; the overload subscribed further down unequips by item guid.
        handle = LogicForGfxThread.EventForGfx.Subscribe<int>("unequip_super_compound", "supercompound",UnEquipCell);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }

        // Equip into an explicit slot; "tips_equip_super_compound" below uses the overload that
        // takes the first free slot.
        handle = LogicForGfxThread.EventForGfx.Subscribe<int,ItemDataInfo>("equip_super_compound", "supercompound",EquipCell);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }

        handle = LogicForGfxThread.EventForGfx.Subscribe("refresh_super_compound_panel", "supercompound", RefreshCell);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }

        handle = LogicForGfxThread.EventForGfx.Subscribe("clear_supercompound_left_cell", "supercompound", ClearCell);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }

        handle = LogicForGfxThread.EventForGfx.Subscribe<ItemDataInfo>("unequip_itemdatainfo_super_compound", "supercompound",UnEquipCell);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }

        // The combine result carries an error code, the guid of the produced item and its count.
        handle = LogicForGfxThread.EventForGfx.Subscribe<int,ulong,int>(MitaTec.GfxEventTypes.GfxEvent_ItemCombineResult, MitaTec.EventChannel.EventChannel_GfxMessage, HandleCompoundResult);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }

        handle = LogicForGfxThread.EventForGfx.Subscribe<ItemDataInfo>("tips_equip_super_compound", "supercompound",EquipCell);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }
    }

    /// <summary>
    /// Each time the area is enabled, the shared slots and the result cell are emptied.
    /// </summary>
    protected override void OnEnableImpl()
    {
        try
        {
            ClearCell();

            ClearResultCell();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Clicking a slot records it as current, clears all highlights and removes that slot's item.
    /// </summary>
    public void SelectCell(int index)
    {
        m_curSelect = index;

        ClearItemSelectButCur(m_curSelect);

        UnEquipCell(index);
    }

    //清除该地方item的选定状态，除开当前选择的位置
    public void ClearItemSelectButCur(int index)
    {
        // Both branches pass false, so every slot that has a SuperCompoundLeftCell ends up
        // deselected, including index.
        for (int i = 0; i < m_gbItems.Length; i++)
        {
            SuperCompoundLeftCell cell = m_gbItems[i].GetComponent<SuperCompoundLeftCell>();
            if (cell == null)
            {
                continue;
            }

            if (index == i)
            {
                cell.SelectItem(false);
            }
            else
            {
                cell.SelectItem(false);
            }
        }
    }

    //指定位置添加Item
    void EquipCell(int index,ItemDataInfo idi)
    {
        // The item is moved rather than copied: the first other slot holding the same guid is
        // emptied first. For example, equipping the item from slot 2 into slot 4 leaves slot 2
        // null.
        for (int i = 0; i < m_items.Length; i++)
        {
            if (i != index &&  m_items[i] != null)
            {
                if (m_items[i].ItemGuid == idi.ItemGuid)
                {
                    m_items[i] = null;
                    break;
                }
            }
        }

        // Only the upper bound is checked; an index past the end still clears the duplicate above
        // but places nothing.
        if (index < m_items.Length)
        {
            m_items[index] = idi;
        }


        // The result cell is cleared because the slot contents changed, then the bag is told to
        // redraw its slotted markers.
        RefreshCell();

        ClearResultCell();

        // 刷新背包物品
        LogicForGfxThread.EventForGfx.Publish("refresh_super_compound_bag", "supercompound");
    }

    /// <summary>
    /// Fills the lowest empty slot without checking for the same guid elsewhere; when all six are
    /// full it shows SuperCompound_Tips_007 and changes nothing.
    /// </summary>
    void EquipCell(ItemDataInfo idi)
    {
        bool haveCell = false;
        for (int i = 0; i < m_items.Length; i++)
        {
            if(m_items[i] == null)
            {
                m_items[i] = idi;
                haveCell = true;
                break;
            }
        }

        if(!haveCell)
        {
            DFMUtils.Instance.SendScreeTipCenter("SuperCompound_Tips_007");
            return;
        }

        RefreshCell();

        ClearResultCell();

        // 刷新背包物品
        LogicForGfxThread.EventForGfx.Publish("refresh_super_compound_bag", "supercompound");
    }

    /// <summary>
    /// Unlike EquipCell, emptying a slot leaves the result cell as it is.
    /// </summary>
    void UnEquipCell(int index)
    {
        if (index < m_items.Length)
        {
            m_items[index] = null;
        }

        RefreshCell();

        // 刷新背包物品
        LogicForGfxThread.EventForGfx.Publish("refresh_super_compound_bag", "supercompound");
    }

    /// <summary>
    /// Clears only the first slot whose guid matches; a null item is ignored.
    /// </summary>
    void UnEquipCell(ItemDataInfo idi)
    {
        if (idi == null)
        {
            return;
        }

        for (int i = 0; i < m_items.Length; i++)
        {
            if (m_items[i] != null &&  idi.ItemGuid == m_items[i].ItemGuid)
            {
                m_items[i] = null;
                break;
            }
        }

        RefreshCell();

        // 刷新背包物品
        LogicForGfxThread.EventForGfx.Publish("refresh_super_compound_bag", "supercompound");
    }

    //刷新格子
    void RefreshCell()
    {
        // Every slot is redrawn from m_items[i], then the recipe check decides which button event
        // goes out on "superCompound".
        for (int i = 0; i < m_gbItems.Length; i++)
        {
            SuperCompoundLeftCell cell = m_gbItems[i].GetComponent<SuperCompoundLeftCell>();
            if (cell == null)
            {
                continue;
            }

            cell.InitItem(m_items[i]);
        }

        if (CheckCanCompound())
        {
            LogicForGfxThread.EventForGfx.Publish("can_compound_btn", "superCompound");
        }
        else
        {
            LogicForGfxThread.EventForGfx.Publish("can_not_compound_btn", "superCompound");
        }
    }

    /// <summary>
    /// Without a SuperCompoundResultCell component this returns before DestroyEffect, so the effect
    /// stays.
    /// </summary>
    void ClearResultCell()
    {
        SuperCompoundResultCell cell = m_result.GetComponent<SuperCompoundResultCell>();
        if (cell == null)
        {
            return;
        }

        cell.InitItem(null);

        //销毁特效
        DestroyEffect();
    }

    //清除所有
    void ClearCell()
    {
        // Indexes m_items by m_gbItems.Length; both arrays are sized itemNums. No bag refresh is
        // published here.
        for (int i = 0; i < m_gbItems.Length; i++)
		{
            m_items[i] = null;
		}

        RefreshCell();

    }

    //得到选择道具的数量
    //得到合成列表
    bool CheckCanCompound()
    {
        // Sums ItemNum per ItemId over the filled slots and counts those slots, then asks
        // ItemCombineConfigProvider.CanCombine; the result is true only when a recipe comes back
        // and allows a count above zero.
        bool result = false;

        //获得选择列表
        Dictionary<int, int> itemDic = new Dictionary<int, int>(); 

        ItemDataInfo[] idis = m_items;

        int totalNums = 0;
        // Example: slots holding item 1001 ×3, 1001 ×2 and 2002 ×1 give {1001: 5, 2002: 1} and
        // totalNums 3.
        for (int i = 0; i < idis.Length; i++)
        {
            if (idis[i] != null)
            {
                totalNums++;

                if (itemDic.ContainsKey(idis[i].ItemId))
                {
                    int curNums = 0;
                    itemDic.TryGetValue(idis[i].ItemId, out curNums);

                    // Stacks of the same id are merged by adding counts onto the running total.
                    itemDic[idis[i].ItemId] = idis[i].ItemNum + curNums;
                }
                else
                {
                    itemDic.Add(idis[i].ItemId, idis[i].ItemNum);
                }
            }
        }

        // With every slot empty, the provider is never called and the result is false.
        if (itemDic.Count == 0)
        {
            return result;
        }

        //检测是否符合配方
        int compoundNums = 0;
        ItemCombineConfig icc = null;

        //宝石合成特殊处理
        if (itemDic.Count == 1)
        {
            // When only one kind of item is slotted and it is a gun or fashion gem, the slot count
            // is passed as 1, so three slots of the same gem pass 1 instead of 3; otherwise the
            // real slot count is passed.
            ItemConfig info = null;
            foreach (KeyValuePair<int, int> kvp in itemDic)
            {
                int itemConfigId = kvp.Key;

                info = ItemConfigProvider.Instance.GetItemConfig(itemConfigId);
            }

            if (info != null && (info.m_ShowType == (int)CommonShowType.CommonShowT_GunGem || info.m_ShowType == (int)CommonShowType.CommonShowT_FashionGem))
            {
                ItemCombineConfigProvider.Instance.CanCombine(itemDic, 1, out icc, out compoundNums);
            }
            else
            {
                ItemCombineConfigProvider.Instance.CanCombine(itemDic, totalNums, out icc, out compoundNums);
            }
        }
        else
        {
            ItemCombineConfigProvider.Instance.CanCombine(itemDic, totalNums, out icc, out compoundNums);
        }

        if (icc == null)
        {
            return result;
        }

        if (compoundNums > 0)
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Builds the same id-to-count map as CheckCanCompound but always passes the real slot count,
    /// even when only gems are slotted.
    /// </summary>
    void GetItemCompoundConfig(out ItemCombineConfig icc,out int nums)
    {
        Dictionary<int, int> itemDic = new Dictionary<int, int>(); 
        ItemDataInfo[] idis = m_items;
        int totalNums = 0;
        for (int i = 0; i < idis.Length; i++)
        {
            if (idis[i] != null)
            {
                totalNums++;

                if (itemDic.ContainsKey(idis[i].ItemId))
                {
                    int curNums = 0;
                    itemDic.TryGetValue(idis[i].ItemId, out curNums);

                    itemDic[idis[i].ItemId] = idis[i].ItemNum + curNums;
                }
                else
                {
                    itemDic.Add(idis[i].ItemId, idis[i].ItemNum);
                }
            }
        }

        ItemCombineConfigProvider.Instance.CanCombine(itemDic, totalNums, out icc, out nums);
    }

    //处理结果格子
    void HandleCompoundResult(int result,ulong guid,int nums)
    {
        // On success, a bag ItemDataInfo is built from the role's stored item with the reported
        // count. It is kept for ResetLocPos, and the curves and effect start. Any other code goes
        // to BackFailResult.
        if (result == (int)UInt32CommandErrorType.EC_Success)
        {
            //创建物品数据
            RoleInfo prtagonist = LobbyClient.Instance.CurrentRole;
            if (prtagonist == null)
            {
                return;
            }

            // The produced item is looked up by guid in the current role's item data.
            ItemDataInfo old = prtagonist.GetItemData(guid);

            ItemDataInfo newData = new ItemDataInfo((int)ItemSourceType.Item_FromBag);

            newData.ItemGuid = old.ItemGuid;
            newData.ItemConfig = old.ItemConfig;
            newData.ItemId = old.ItemId;
            newData.ItemNum = nums;
            newData.IsCanTrade = old.IsCanTrade;
            newData.ItemNum = nums;

            m_nIdi = newData;
            m_resultNums = nums;

            //表现动画
            PlayCompound();

            //特效
            PlayEffect();
        }
        else
        {
            BackFailResult(result);
        }
    }

    /// <summary>
    /// Maps a failure code to a tip key; unknown codes and EC_NoRoomForItemFromBag both show
    /// SuperCompoundFail_002. It is static and public, so it needs no instance.
    /// </summary>
    public static void BackFailResult(int result)
    {
        string msg = "SuperCompoundFail_002";

        switch (result)
        {
            case (int)UInt32CommandErrorType.EC_NoRoomForItem:
                {
                    msg = "SuperCompoundFail_003";
                }
                break;
            case (int)UInt32CommandErrorType.EC_NoRoomForItemFromBag:
                {
                    msg = "SuperCompoundFail_002";
                }
                break;
            case (int)UInt32CommandErrorType.EC_RequireLevel:
                {
                    msg = "SuperCompoundFail_001";
                }
                break;
            case (int)UInt32CommandErrorType.EC_NotEnoughMoney:
                {
                   msg = "SuperCompoundFail_004";
                }
                break;
            case (int)UInt32CommandErrorType.EC_NotEnoughExtraMoney:
                {
                    msg = "SuperCompoundFail_005";
                }
                break;
            default:
                {
                }
                break;

        }

        DFMUtils.Instance.SendScreeTipCenter(msg);
    }

    /// <summary>
    /// Shows a tip naming the result as the localized item name, "*" and the count, e.g. "name*2";
    /// an item without config shows nothing.
    /// </summary>
    private void GetItems(ItemDataInfo idi,int nums)
    {
        ItemConfig info = idi.ItemConfig;
        if (info == null)
        {
            return;
        }

        string name = Dict.Get(info.m_ItemName) + "*" + nums;

        DFMUtils.Instance.SendScreeTipCenter("StrDictionary_String_622",name);
    }

    //返回处理物品
    private void BackResultItem(ItemDataInfo idi)
    {
        // Shows the result item, empties all slots and refreshes the bag so its markers match the
        // emptied slots.
        SuperCompoundResultCell cell = m_result.GetComponent<SuperCompoundResultCell>();
        if (cell == null)
        {
            return;
        }

        cell.InitItem(idi);

        ClearCell();

        LogicForGfxThread.EventForGfx.Publish("refresh_super_compound_bag", "supercompound");
    }

    //清除结果格子
    public void OnClearReusltBtn()
    {
        // Button handler that empties the result cell and destroys its effect.
        ClearResultCell();
    }

    #region 曲线动画

    //播放动画
    private void PlayCompound()
    {
        // Starts every curve animation forward at once.
        for (int i = 0; i < mub.Length; i++)
         {
             MUIBezierPoint[] controlP = mub[i].gameObject.GetComponents<MUIBezierPoint>();

             mub[i].PlayForward();
         }
    }

    //复位节点
    public void ResetLocPos()
    {
        // Puts each slot back at locPos[i], so locPos needs at least as many entries as m_gbItems.
        // m_nIdi is not reset here, so each call made while a result is stored repeats the tip and
        // the result display.
        for (int i = 0; i < m_gbItems.Length; i++)
         {
             m_gbItems[i].transform.localPosition = locPos[i];
         }

         //添加物品效果出现
        if (m_nIdi == null)
        {
            return;
        }
        
        GetItems(m_nIdi,m_resultNums);
        BackResultItem(m_nIdi);
    }

    /// <summary>
    /// Nulls the reference after destroying, so repeat calls do nothing.
    /// </summary>
    private void DestroyEffect()
    {
        if (m_effectClone == null)
        {
            return;
        }

        UnityEngine.Object.Destroy(m_effectClone);
        m_effectClone = null;
    }

    /// <summary>
    /// Clones the effect prefab through ResourceSystem and parents the clone under m_bgEffect;
    /// nothing is created when either is missing.
    /// </summary>
    private void PlayEffect()
    {
        UnityEngine.Object effect = ResourceSystem.NewObject(m_effect);
        if (effect != null && m_bgEffect != null)
        {
            m_effectClone = NGUITools.AddChild(m_bgEffect, effect);
        }
    }

	/// <summary>
	/// Home local positions of the six slots: two at the top, two at the sides at ±130 and two at
	/// the bottom, indexed like m_gbItems.
	/// </summary>
	public Vector3[] locPos =  new Vector3[]{
		new Vector3(-70,120,0),
		new Vector3(70,120,0),
		new Vector3(-130,0,0),
		new Vector3(130,0,0),
		new Vector3(-70,-120,0),
		new Vector3(70,-120,0)
	};

	#endregion
}

public class SuperCompoundLeftCell : UIBase
{
    /// <summary>
    /// Highlight object toggled by SelectItem.
    /// </summary>
    public GameObject m_select;
    public ItemDataInfo m_info;
    /// <summary>
    /// Slot index sent on click; it must equal this cell's position in m_gbItems so SelectCell
    /// empties the right slot.
    /// </summary>
    public int m_index;


    public GameObject m_lock;
    public GameObject m_time;
    public GameObject m_mask;

    public UILabel m_lv;

    /// <summary>
    /// Null resets the cell through IsNullCell; otherwise the icon is drawn on this GameObject
    /// itself, not on a child.
    /// </summary>
    public void InitItem(ItemDataInfo info)
    {
        m_info = info;

        if (info == null)
        {
            IsNullCell();

            return;
        }

        //1.icon
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, this.gameObject, m_info.ItemId, m_info.ItemNum);

        //1.7 锁
        if (m_lock != null)
        {
            NGUITools.SetActive(m_lock,!(info.IsCanTrade));
        }

        if (m_time != null)
        {
            NGUITools.SetActive(m_time, DFMUtils.Instance.IsTimeLinmt(info));
        }

        if (m_mask != null)
        {
            NGUITools.SetActive(m_mask, info.ItemConfig.m_CombineMark == 0);
        }

        if (m_lv != null)
        {
            // ItemConfig is null-checked here before reading the gem level, e.g. m_GemLevel 2
            // shows "Lv.2".
            if (m_info.ItemConfig != null && m_info.ItemConfig.m_ShowType == (int)CommonShowType.CommonShowT_GunGem)
            {
                m_lv.text = "Lv." + m_info.ItemConfig.m_GemLevel;
            }
            else
            {
                m_lv.text = string.Empty;
            }
        }  

    }

    public void SelectItem(bool select)
    {
        NGUITools.SetActive(m_select,select);
    }

    //选择道具，进入合成
    void OnClick()
    {
        // Handled by SuperCompoundLeftArea.SelectCell, which removes this slot's item.
        LogicForGfxThread.EventForGfx.Publish("select_supercompound_left_cell", "supercopmpound",m_index);
    }

    /// <summary>
    /// Resets the visuals found by child name (icon, lock, Label) and this object's own sprite, and
    /// also hides the mask, time marker and level.
    /// </summary>
    public void  IsNullCell() 
    {
        m_info = null;
        //1.icon
        Transform iconT = this.transform.Find("icon");
        if (iconT != null)
        {
            UITexture uiTexture = iconT.gameObject.GetComponent<UITexture>();

            Texture texture = GamePokeyManager.GetTextureByPicName("UI/GoodsPhoto/99999");
            if (texture != null && uiTexture != null)
            {
                uiTexture.mainTexture = null;
            }
        }

        //1.5 lock
        Transform lockT = this.transform.Find("lock");
        if (lockT != null)
        {
            NGUITools.SetActive(lockT.gameObject, false);
        }

        //1.6 name

        Transform nameLabel = this.transform.Find("Label");
        if (nameLabel != null)
        {
            UILabel sscl = nameLabel.GetComponent<UILabel>();
            if (sscl != null)
            {
                sscl.text = string.Empty;
            }
        }

        UISprite uiSprite = this.gameObject.GetComponent<UISprite>();
        if (uiSprite != null)
        {
            uiSprite.spriteName = " ";
        }

        if (m_mask != null)
        {
            NGUITools.SetActive(m_mask, false);
        }

        if (m_time != null)
        {
            NGUITools.SetActive(m_time, false);
        }

        if (m_lv != null)
        {
            m_lv.text = string.Empty;
        }
    }
}

public class SuperCompoundNumsPanel : UIBase
{
    /// <summary>
    /// lblNum is parsed as the typed number, while inputLbl is where clamped values are written
    /// back.
    /// </summary>
    public UILabel lblNum;
    public UIInput inputLbl;
    public UILabel lblMaxNum;
    /// <summary>
    /// Recipe being combined; while it is null, OnCompoundBtn does nothing.
    /// </summary>
    public ItemCombineConfig icc;

    /// <summary>
    /// Quantity bounds; the plus and minus buttons keep m_curNum within m_minNum to m_maxNum.
    /// </summary>
    public int m_maxNum = 1;
    public int m_curNum = 1;
    public int m_minNum = 1;

    /// <summary>
    /// With a money cost, a two-button dialog shows the total, e.g. 3 combines × 50 = 150, and its
    /// callback decides; with no cost the request is sent at once and the panel closes.
    /// </summary>
    public void OnCompoundBtn()
    {
        if (icc == null)
        {
            return;
        }

        if (icc.m_CostMoney > 0)
        {
            MyAction<int> callback = this.OnCompoundMoneyCostCallBack;
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, callback, "SuperCompound_Tips_006", m_curNum * icc.m_CostMoney);
        }
        else
        {
            SendCombineItem(m_curNum);
            this.OnCloseBtn();
        }
    }

    /// <summary>
    /// A No answer or a missing role stops the request; with 120 money against a total of 150 a tip
    /// shows and the panel stays open.
    /// </summary>
    private void OnCompoundMoneyCostCallBack(int param)
    {
        if ((DialogResult)param == DialogResult.DR_No)
        {
            return;
        }

        RoleInfo person = LobbyClient.Instance.CurrentRole;
        if (person == null)
        {
            return;
        }

        if (person.Money < icc.m_CostMoney * m_curNum)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_106");
            return;
        }

        SendCombineItem(m_curNum);
        this.OnCloseBtn();
    }


    /// <summary>
    /// Collects the distinct guids of the slotted items in slot order and publishes them to the
    /// lobby logic with the chosen count.
    /// </summary>
    private void SendCombineItem(int nums)
    {
        ItemDataInfo[] idis = SuperCompoundLeftArea.m_items;

        List<ulong> itemGuids = new List<ulong>();

        for (int i = 0 ; i < idis.Length ; i ++)
        {
            ItemDataInfo info = idis[i];
            if (info == null )
            {
                continue;
            }

            if (itemGuids.Contains(info.ItemGuid))
            {
                continue;
            }

            itemGuids.Add(info.ItemGuid);
        }

        LogicForGfxThread.PublishLogicEvent("ge_combine_item", "lobby", itemGuids, nums);
    }

    /// <summary>
    /// Hides the panel by its window name.
    /// </summary>
    public void OnCloseBtn()
    {

        UIManager.Instance.HideWindowByName("SuperCompoundNums");
    }
////////////////////////////对合成数量的操作///

    public void OnPlusBtn()
    {
        // Example: with m_maxNum 5 and m_curNum 5, a press gives 6, which is clamped back to 5
        // before the input is updated.
        m_curNum++;
        if (m_curNum > m_maxNum)
        {
            m_curNum = m_maxNum;
        }

        inputLbl.value = m_curNum.ToString();
    }

    public void OnSubtractionBtn()
    {
        // Example: with m_minNum 1 and m_curNum 1, a press gives 0, which is clamped back to 1.
        m_curNum--;
        if (m_curNum < m_minNum)
        {
            m_curNum = m_minNum;
        }

        inputLbl.value = m_curNum.ToString();
    }

    /// <summary>
    /// TryParse sets m_curNum to 0 when the text is not a number. Values above the maximum are
    /// clamped and written back, e.g. "12" with m_maxNum 5 becomes 5, and 0 blanks the input field.
    /// </summary>
    public void InputChange()
    {
        Int32.TryParse(lblNum.text,out m_curNum);

        if (m_curNum > m_maxNum)
        {
            m_curNum = m_maxNum;
            inputLbl.value = m_curNum.ToString();
        }

        if (m_curNum == 0)
        {
            inputLbl.value = string.Empty;
        }
    }
}

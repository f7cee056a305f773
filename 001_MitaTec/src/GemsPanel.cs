/*
 * Runs the gem screen. On each enable it rebuilds the inventory grid, then refreshes the equipment
 * manager and the socket row. To build the grid, it collects the role's items that have gem types,
 * sorts them, and packs them into rows of numPerLine, padding the last row with nulls. It listens
 * for lobby results of erase, compound and inlay operations. A success rebuilds the affected views
 * and shows a tip; any other result is mapped to an error tip. The m_needResubscribe flag drops
 * subscriptions on disable and restores them on the next enable.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class GemsPanel : UIBase 
{
    public GemsView m_view;
    public GemsEquipMgr m_gemsEquipMgr;
    public GemsOperationItems m_gemsOperationItems;
    /// <summary>
    /// Row width of the grid; every GemsSlotData gets exactly this many entries.
    /// </summary>
    private int numPerLine = 6;
    private List<ItemDataInfo> m_gemsList = new List<ItemDataInfo>();
    /// <summary>
    /// IsCanCombin needs at least one gem stack holding this many.
    /// </summary>
    private const int m_combinNums = 3;
    /// <summary>
    /// Set by OnDisable after unsubscribing, so the next OnEnable subscribes again. The first
    /// enable after Awake skips this because Awake has already subscribed.
    /// </summary>
    private bool m_needResubscribe = false;
    protected override void AwakeImpl()
    {    
        try
        {
          this.AddSubscribe();
        }
        
        catch (System.Exception e)
        {
          LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
           UnSubscribe();
        }
        catch (System.Exception e)
        {          
           LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    private void AddSubscribe()
    {
        object temp = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe",
                 "ui", UnSubscribe);
        if (null != temp)
        {
            m_EventList.Add(temp);
        }

        // Event names and channels must match the strings the publisher uses, character for
        // character.
        temp =  LogicForGfxThread.EventForGfx.Subscribe<GemOperationResult>("UpdateEraseGem",
          "Lobby", UnEquipGemsHandle);
        if (null != temp)
        {
            m_EventList.Add(temp);
        }

        temp = LogicForGfxThread.EventForGfx.Subscribe<GemOperationResult>("UpdteCompoundGem",
                 "Lobby", GemsCombinHandle);
        if (null != temp)
        {
            m_EventList.Add(temp);
        }

        temp =  LogicForGfxThread.EventForGfx.Subscribe<GemOperationResult>("UpdateInlayGem",
          "Lobby", EquipGemsHandle);
        if (null != temp)
        {
            m_EventList.Add(temp);
        }

        temp = LogicForGfxThread.EventForGfx.Subscribe("click_equip_operation_slot",
        "gem", ClickGemsEquipSlotHandle);
        if (null != temp)
        {
            m_EventList.Add(temp);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            // Subscriptions are restored before the views are rebuilt.
            if (m_needResubscribe)
            {
                m_needResubscribe = false;
                AddSubscribe();
            }
            // The grid is rebuilt before the equipment manager and socket row; IsCanCombin later
            // relies on the m_gemsList filled here.
            InitView();
            InitEquioOpreation();
            InitGemsOperation();
        }
        catch (System.Exception e)
        {         
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnDisableImpl()
    {
        try
        {
           UnSubscribe();
           m_needResubscribe = true;
        }
        catch (System.Exception e)
        {          
           LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }
    
    protected override void StartImpl()
    {
        try
        {

        }
        catch (System.Exception e)
        {          
           LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    private void InitEquioOpreation()
    {
        if (null != m_gemsEquipMgr)
        {
            m_gemsEquipMgr.InitPanel();
        }
    }

    private void InitGemsOperation()
    {
        if (null != m_gemsOperationItems)
        {
            m_gemsOperationItems.InitPanel();
        }
    }

    private void InitView()
    {
        // Both lists are cleared so the rebuild never keeps rows from the previous role state.
        m_gemsList.Clear();
        m_view.m_itemDataList.Clear();
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != role)
        {
            for (int i = 0; i < role.Items.Count; i++)
            {
                if (null == role.Items[i] || null == role.Items[i].ItemConfig)
                {
                    continue;
                }
                // An item counts as a gem when its config lists at least one gem type. The list
                // stores what role.GetItemData returns for the item's guid.
                if (role.Items[i].ItemConfig.m_GemType.Count > 0)
                {
                    ItemDataInfo info = new ItemDataInfo(0);
                    info = role.GetItemData(role.Items[i].ItemGuid);
                    m_gemsList.Add(info);
                }
            }
        }

        // Sorted before packing, so the grid order is the CompareGems order.
        m_gemsList.Sort(CompareGems);
        // Row count is rounded up. For example, 13 gems at 6 per row gives 13/6 ≈ 2.17, which
        // becomes 3 rows.
        int lineNum = (int)(System.Math.Ceiling((float)m_gemsList.Count / numPerLine)) ;
        for (int i = 0; i < lineNum; i++) {
            GemsSlotData data = new GemsSlotData();
            m_view.m_itemDataList.Add(data);
        }

        // With no gems there are no rows. The view is refreshed empty, and the indexing of row 0
        // below is skipped.
        if (m_view.m_itemDataList.Count == 0)
        {
            m_view.RefreshView();
            return;
        }

        GemsSlotData lineItems = m_view.m_itemDataList[0] as GemsSlotData;
        int lineIndex = 0;
        // Fills lineNum*numPerLine cells. With 13 gems and 3 rows, cells 13 to 17 get null, and
        // GemsItem hides those cells.
        for (int i = 0; i < lineNum * numPerLine; i++) {
            if (i % numPerLine == 0) {
                lineItems = m_view.m_itemDataList[lineIndex] as GemsSlotData;
                lineIndex++;
            }
            if (i<m_gemsList.Count)
            {
                lineItems.items.Add(m_gemsList[i]);
            }
            else
            {
                lineItems.items.Add(null);
            }
        }

        m_view.RefreshView();
    }

    /// <summary>
    /// Orders by m_PropertyRank ascending, then by m_ItemId descending within one rank. For
    /// example, two rank-2 gems with ids 500 and 300 sort as 500 before 300.
    /// </summary>
    private int CompareGems(ItemDataInfo item1, ItemDataInfo item2)
    {
        if(item1.ItemConfig.m_PropertyRank > item2.ItemConfig.m_PropertyRank)
        {
            return 1;
        }
        else if (item1.ItemConfig.m_PropertyRank < item2.ItemConfig.m_PropertyRank)
        {
            return -1;
        }
        else if (item1.ItemConfig.m_ItemId < item2.ItemConfig.m_ItemId)
        {
            return 1;
        }
        else if (item1.ItemConfig.m_ItemId > item2.ItemConfig.m_ItemId)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// A successful compound only changes the inventory, so only the grid is rebuilt.
    /// </summary>
    private void GemsCombinHandle(GemOperationResult result)
    {
        if (result == GemOperationResult.GORT_COMPOUNDSUCCEED)
        {
            InitView();
            DFMUtils.Instance.SendScreeTipCenter("Str_Id_3457");
        }
        else
        {
            BackFailResult(result);
        }
    }

    private void ClickGemsEquipSlotHandle()
    {
        InitView();
    }

    /// <summary>
    /// A successful erase changes both the inventory and the sockets, so all three views are
    /// refreshed.
    /// </summary>
    private void UnEquipGemsHandle(GemOperationResult result)
    {
        if (result == GemOperationResult.GORT_ERASESUCCEED)
        {
            InitView();
            InitEquioOpreation();
            InitGemsOperation();
            DFMUtils.Instance.SendScreeTipCenter("Str_Id_3458");
        }
        else
        {
            BackFailResult(result);
        }
    }

    /// <summary>
    /// Maps each failure result to a tip string id; unlisted results fall back to the system-error
    /// tip.
    /// </summary>
    private void BackFailResult(GemOperationResult result)
    {
        string id = "Str_Id_3447";
        switch (result)
        {
            case GemOperationResult.GORT_SYSTEMERROR:
                id = "Str_Id_3447";
                break;
            case GemOperationResult.GORT_GEMHAVEEXIST:
                id = "Str_Id_3448";
                break;
            case GemOperationResult.GORT_GROUPHAVEEXIST:
                id = "Str_Id_3449";
                break;
            case GemOperationResult.GORT_TEMPERZONEERROR:
                id = "Str_Id_3450";
                break;
            case GemOperationResult.GORT_EMPTYSLOT:
                id = "Str_Id_3451";
                break;
            case GemOperationResult.GORT_NOHAVEGEM:
                id = "Str_Id_3452";
                break;
            case GemOperationResult.GORT_HAVESAMEGROUP:
                id = "Str_Id_3453";
                break;
            case GemOperationResult.GORT_NONEEDCREATE:
                id = "Str_Id_3454";
                break;
            case GemOperationResult.GORT_GEMCOUNTNOTENOUGH:
                id = "Str_Id_3455";
                break;
            case GemOperationResult.GORT_EMPTYSLOTLENGTHNOTENOUGH:
                id = "Str_Id_3456";
                break;
            case GemOperationResult.GORT_GEMPROPERTYRANKMAX:
                id = "Str_Id_3461";
                break;
            case GemOperationResult.GORT_GEMCOMBINEERROR:
                id = "Str_Id_3459";
                break;
            default:
                id = "Str_Id_3447";
                break;
        }

        DFMUtils.Instance.SendScreeTipCenter(id);
    }

    private void EquipGemsHandle(GemOperationResult result)
    {
        if (result == GemOperationResult.GORT_INLAYSUCCEED)
        {
            InitView();
            InitEquioOpreation();
            InitGemsOperation();
            DFMUtils.Instance.SendScreeTipCenter("Str_Id_3459");
        }
        else
        {
            BackFailResult(result);
        }
    }

    /// <summary>
    /// Checks against m_gemsList from the last InitView before asking the lobby to compound.
    /// </summary>
    public void OnClickBtnCombin()
    {
        if (IsCanCombin())
        {
            LogicForGfxThread.PublishLogicEvent("speedy_compound_gem", "lobby");
        }
        else
        {
            DFMUtils.Instance.SendScreeTipCenter("Str_Id_3460");
        }
    }

    /// <summary>
    /// True if any listed stack has ItemNum of at least m_combinNums. For example, a stack of 3
    /// passes and a stack of 2 does not.
    /// </summary>
    private bool IsCanCombin()
    {
        bool ret = false;

        for (int i = 0; i < m_gemsList.Count; i++)
        {
            if (null == m_gemsList[i])
            {
                continue;
            }

            if(m_gemsList[i].ItemNum >= m_combinNums)
            {
                ret = true;
                break;
            }
        }

        return ret;
    }
}

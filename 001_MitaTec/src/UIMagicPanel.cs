/*
 * Inlay panel for one gem position of an equipment item. Init stores the item and the static
 * m_EquipPos, which MagicCellScp, MagicTips and MagicTips2 also read, fills the note labels from
 * the gem inlaid there and rebuilds the grid. InitView lists the role's gems, sorts them and packs
 * them into rows of six GemsSlotData for m_view. Event subscriptions made in AwakeImpl refresh the
 * panel after inlay and compound results, with failed inlays reported through BackFailResult.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;

public class UIMagicPanel : UIBase
{
    #region 面板对象对象

    public MagicView m_view;
    public UILabel m_note; //提示信息
    public UILabel m_name; //宝石名称
    public UILabel m_instraction; //宝石描述
    private MitaTec.ItemDataInfo m_equipItemDataInfo = null; //装备信息   
    public UILabel m_magicDescript;//镶制宝石规则

    #endregion

    #region
    /// <summary>
    /// 每行数量
    /// </summary>
    private int numPerLine = 6;
    private List<MitaTec.ItemDataInfo> m_gemsList = new List<MitaTec.ItemDataInfo>();
    private MagicSortType m_magicSortType = MagicSortType.Sort_PropertyRank;

    /// <summary>
    /// Static, so one position is shared by all instances and by the cells and popups that read it;
    /// it indexes both s_dictAry and ri.Magics and must be valid for each.
    /// </summary>
    public static int m_EquipPos = 0;//当前装配宝石点数

    /// <summary>
    /// Localization keys by position, indexed by m_EquipPos here and by each m_MagicType value in
    /// the tips popups; with 12 entries, indices run 0 to 11.
    /// </summary>
    public static string[] s_dictAry = new string[]
            {
                "Str_Id_3405",
                "Str_Id_3406",
                "Str_Id_3407",
                "Str_Id_3408",
                "Str_Id_3409",
                "Str_Id_3410",
                "Str_Id_3411",
                "Str_Id_3412",
                "Str_Id_3413",
                "Str_Id_3414" //装备点1
                ,"Str_Id_3415"//装备点2
                ,"Str_Id_3416"//装备点3
            };

    #endregion

    #region
    protected override void AwakeImpl()
    {
        try
        {
            // Subscriptions are made once at Awake; OnDestroyImpl undoes them through UnSubscribe.
            AddSubscribe();
            if (m_magicDescript != null)
            {
                m_magicDescript.text = Dict.Format("Str_Id_3700");
            }
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void AddSubscribe()
    {
        // Handles are kept in the inherited m_EventList only when Subscribe returns one; a
        // ge_ui_unsubscribe event on the ui channel also triggers UnSubscribe.
        object o = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (o != null)
            m_EventList.Add(o);

        //宝石
        o = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<MitaTec.MagicOperationResult>(MitaTec.GfxEventTypes.GfxEvent_MagicInWash, MitaTec.EventChannel.EventChannel_GfxMessage, InlayMagicResultHandle);
        if (o != null)
            m_EventList.Add(o);

        o = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int,MitaTec.MagicOperationResult>(MitaTec.GfxEventTypes.GfxEvent_MagicCompoundUpdate, MitaTec.EventChannel.EventChannel_GfxMessage, CompoundResultHandle);
        if (o != null)
            m_EventList.Add(o);
    }

    protected override void OnEnableImpl()
    {
        try
        {
            // Rebuilt on every enable so changes made while hidden show up; m_EquipPos keeps the
            // value from the last Init.
            InitNote(GetEquipPosMagic());
            InitView();
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 合成操作
    /// </summary>
    /// <param name="result"></param>
    private void CompoundResultHandle(int itemid,MitaTec.MagicOperationResult result)
    {
        // Only MR_COMPOUND_OK refreshes, and only the grid, not the note.
        if (result == MitaTec.MagicOperationResult.MR_COMPOUND_OK)
        {
            InitView();
        }
    }

    /// <summary>
    /// 镶嵌宝石结果
    /// </summary>
    /// <param name="result"></param>
    private void InlayMagicResultHandle(MitaTec.MagicOperationResult result)
    {
        if (result == MitaTec.MagicOperationResult.MR_OK)
        {
            // On success the note and the grid are both rebuilt, since the gem at the position and
            // the gem list may both have changed.
            DFMUtils.Instance.SendScreeTipCenter("Str_Id_3564");
            InitNote(GetEquipPosMagic());
            InitView();
        }
        else
        {
            BackFailResult(result);
        }
    }

    public static void BackFailResult(MitaTec.MagicOperationResult result)
    {
        // Unlisted results show the same key as MR_UNKNOWN_ERR.
        string str = "Str_Id_3555";
        switch (result)
        {
            case MitaTec.MagicOperationResult.MR_UNKNOWN_ERR:
                str = "Str_Id_3555";
                break;
            case MitaTec.MagicOperationResult.MR_MAX_LEVEL:
                str = "Str_Id_3556";
                break;
            case MitaTec.MagicOperationResult.MR_USE_SCORE_NOT_ENOUGH:
                str = "Str_Id_3557";
                break;
            case MitaTec.MagicOperationResult.MR_ROLE_LEVEL_NOT_ENOUGH:
                str = "Str_Id_3558";
                break;
            case MitaTec.MagicOperationResult.MR_ALREADY_HAS_SAME_TYPE_MAGIC:
                str = "Str_Id_3559";
                break;
            case MitaTec.MagicOperationResult.MR_WRONG_PLACE_INLAY:
                str = "Str_Id_3560";
                break;
            case MitaTec.MagicOperationResult.MR_NO_MEMORY:
                str = "Str_Id_3561";
                break;
            case MitaTec.MagicOperationResult.MR_DECOMPOUND_MAGIC_FAILED:
                str = "Str_Id_3562";
                break;
            case MitaTec.MagicOperationResult.MR_NO_INLAY:
                str = "Str_Id_3563";
                break;
            default:
                str = "Str_Id_3555";
                break;
        }

        DFMUtils.Instance.SendScreeTipCenter(str);
    }


    public void Init(MitaTec.ItemDataInfo equipmentInfo, int equipPos)
    {
        m_equipItemDataInfo = equipmentInfo;
        // m_EquipPos must be set before InitNote and InitView: GetEquipPosMagic and each cell's
        // marker check read it.
        m_EquipPos = equipPos;
        this.InitNote(GetEquipPosMagic());
        InitView();
    }

    /// <summary>
    /// 获取装备/镶嵌点上是否有宝石
    /// </summary>
    /// <returns></returns>
    MitaTec.ItemConfig GetEquipPosMagic()
    {
        MitaTec.ItemConfig ic = null;
        MitaTec.RoleInfo ri = MitaTec.LobbyClient.Instance.CurrentRole;
        // Null when no role is loaded or nothing is inlaid at the position; InitNote then shows
        // the empty-position text.
        if (ri != null && ri.Magics[m_EquipPos] != null)
        {
            ic = ri.Magics[m_EquipPos].ItemConfig;
        }
        return ic;
    }

    private void InitView()
    {
        // Both lists are emptied first so a rebuild never adds to the previous grid.
        m_gemsList.Clear();
        m_view.m_itemDataList.Clear();
        MitaTec.RoleInfo ri = (MitaTec.LobbyClient.Instance.CurrentRole);
        if (ri != null)
        {
            for (int i = 0; i < ri.Items.Count; ++i)
            {
                if (ri.Items[i] == null || ri.Items[i].ItemConfig == null)
                {
                    continue;
                }

                if (ri.Items[i].ItemConfig.m_MagicType.Count > 0)
                {
                    MitaTec.ItemDataInfo item = new MitaTec.ItemDataInfo(0);
                    // The placeholder is replaced by the GetItemData lookup for the same guid, and
                    // that result is listed.
                    item = ri.GetItemData(ri.Items[i].ItemGuid);
                    m_gemsList.Add(item);
                }
            }
        }

        // Rank sort: rank descending, then item id descending. Guid sort: guid descending, then
        // item id descending. Any other value leaves the list in role order.
        switch (m_magicSortType)
        {
            case MagicSortType.Sort_PropertyRank:
                m_gemsList.Sort(CompareMagicByPropertyRank);
                break;
            case MagicSortType.Sort_Guid:
                m_gemsList.Sort(CompareMagicByGuid);
                break;
        }

        // Rows rounded up: 13 gems / 6 = 2.17, giving 3 rows.
        int count = (int)System.Math.Ceiling((double)m_gemsList.Count / (double)numPerLine);
        for (int i = 0; i < count; i++)
        {
            GemsSlotData item = new GemsSlotData();
            m_view.m_itemDataList.Add(item);
        }

        // No gems means no rows, and the [0] access below would throw, so the empty view is
        // refreshed and the method stops.
        if (m_view.m_itemDataList.Count == 0)
        {
            m_view.RefreshView();
            return;
        }
        GemsSlotData itemData = m_view.m_itemDataList[0] as GemsSlotData;
        int index = 0;
        // Fills count * 6 cells, starting a new row every 6th cell and adding null past the last
        // gem. With 13 gems the rows hold 6, 6 and 1 gems plus 5 nulls, so each row has exactly
        // the six entries MagicSlot indexes and MagicCellScp hides the nulls.
        for (int i = 0; i < count * numPerLine; i++)
        {
            if (i % numPerLine == 0)
            {
                itemData = m_view.m_itemDataList[index] as GemsSlotData;
                index++;
            }
            if (i < m_gemsList.Count)
            {
                itemData.items.Add(m_gemsList[i]);
            }
            else
            {
                itemData.items.Add(null);
            }
        }

        m_view.RefreshView();
    }

    private int CompareMagicByGuid(MitaTec.ItemDataInfo item1, MitaTec.ItemDataInfo item2)
    {
        // Example: guid 40 before guid 12; equal guids fall back to higher item id first.
        if (item1.ItemGuid > item2.ItemGuid)
            return -1;
        else if (item1.ItemGuid < item2.ItemGuid)
            return 1;

        if (item1.ItemConfig.m_ItemId < item2.ItemConfig.m_ItemId)
            return 1;
        else if (item1.ItemConfig.m_ItemId > item2.ItemConfig.m_ItemId)
            return -1;
        return 0;
    }

    private int CompareMagicByPropertyRank(MitaTec.ItemDataInfo item1, MitaTec.ItemDataInfo item2)
    {
        // Example: rank 3 before rank 2; at equal rank, item id 105 before 101.
        if (item1.ItemConfig.m_PropertyRank > item2.ItemConfig.m_PropertyRank)
            return -1;
        else if (item1.ItemConfig.m_PropertyRank < item2.ItemConfig.m_PropertyRank)
            return 1;

        if (item1.ItemConfig.m_ItemId < item2.ItemConfig.m_ItemId)
            return 1;
        else if (item1.ItemConfig.m_ItemId > item2.ItemConfig.m_ItemId)
            return -1;
        return 0;
    }

    private void InitNote(MitaTec.ItemConfig ic)
    {
        // All three labels must be assigned, or none is updated.
        if (m_note != null
            && m_name != null
            && m_instraction != null)
        {
            // Position name from s_dictAry followed by a fixed localized suffix.
            m_note.text = Dict.Get(s_dictAry[m_EquipPos]) + Dict.Get("Str_Id_3551");
            if (ic != null)
            {
                m_name.text = DFMItemIconUtils.Instance.GetStrByColor(ic.m_PropertyRank, Dict.Get(ic.m_ItemName));
                // Real line breaks become four spaces here, unlike the popups, which turn literal
                // backslash-n sequences into line breaks.
                m_instraction.text = Dict.Get(ic.m_MagicAttr).Replace("\n", "    ");
            }
            else
            {
                m_name.text = string.Empty;
                m_instraction.text = Dict.Get("Str_Id_3550");
            }
        }
    }

    /// <summary>
    /// 点击查看宝石镶嵌规则
    /// </summary>
    public void OnClickMagicInlayRule()
    {
        UIManager.Instance.ShowWindowByName("TrialRuleIntro");
        GameObject go = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");

        if (go != null)
        {
            TrialRuleIntro ti = go.GetComponent<TrialRuleIntro>();
            if (ti != null)
            {
                // The rule text's literal backslash-n sequences become real line breaks before
                // display.
                ti.UpdateData(Dict.Get("Str_Id_3567").Replace("\\n", "\n"));
            }
        }
    }

    /// <summary>
    /// 开启合成面板
    /// </summary>
    public void OnClickCompound()
    {
        UIManager.Instance.ShowWindowByName("MagicCompound");
    }
    #endregion
}

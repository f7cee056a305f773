/*
 * Drives a two-slot compound panel: the player picks slot 0 or 1, an exchange event drops the
 * chosen item into that slot, and the compound button sends both item GUIDs to the logic side as
 * "ge_compound_magic". The answer comes back through CompoundResultHandle, which on success shows
 * the produced item in m_compoundItem and empties both slots. m_curItem and m_itemInfos are
 * static, so every instance of the panel shares one selection and one pair of slot items. Each
 * change to the slots or the sort order reloads the bag view through InitViewData and then
 * recomputes the cost label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;


public class MagicCompound : UIBase
{


    public MagicCompoundView m_view;
    /// <summary>
    /// Index of the slot that the next exchange event fills. The slot click handlers set it to 0 or
    /// 1, and AwakeImpl resets it to 0.
    /// </summary>
    public static int m_curItem = 0;
    public GameObject m_compoundItem = null;
    public UILabel m_money = null;
    public GameObject m_effectcompound = null;
    public UILabel m_sortOrderLbl;
    bool m_qualityIsShow = false;
    public GameObject m_quality;

    private int numPerLine = 6;
    private List<ItemDataInfo> m_gemsList = new List<ItemDataInfo>();
    private MagicSortType m_magicSortType = MagicSortType.Sort_PropertyRank;

    public GameObject[] m_items = new GameObject[2];

    /// <summary>
    /// Parallel to m_items: a null entry means that slot is empty, and compounding needs both
    /// entries set.
    /// </summary>
    public static ItemDataInfo[] m_itemInfos = new ItemDataInfo[2];

    /// <summary>
    /// Starts at -1, holds the produced item id after a successful compound, and becomes 0 once a
    /// new input is placed. The result slot opens tips only while this value is positive.
    /// </summary>
    public int m_compoundItemID = -1;


    protected override void AwakeImpl()
    {

        try
        {
            // Each subscription handle that comes back non-null is stored in m_EventList, which is
            // inherited from UIBase.
            AddSubscribe();
            m_curItem = 0;
            // Dereferences every m_items entry without a null check, so both slot objects must be
            // assigned before Awake runs.
            UpdateSelectState();

            if (m_sortOrderLbl != null)
            {
                m_sortOrderLbl.text = Dict.Format("Magic_Tips_002");            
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

    void AddSubscribe()
    {

        object retVar;
        retVar = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (retVar != null)
            m_EventList.Add(retVar);
        retVar = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, MagicOperationResult>(MitaTec.GfxEventTypes.GfxEvent_MagicCompoundUpdate, MitaTec.EventChannel.EventChannel_GfxMessage, CompoundResultHandle);
        if (retVar != null)
            m_EventList.Add(retVar);
        retVar = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<ItemDataInfo>("magic_compound_exchange", "magic", CompoundItemExchangeHandle);
        if (retVar != null)
            m_EventList.Add(retVar);

    }

    protected override void OnEnableImpl()
    {
        try
        {
            // Slots are emptied before the list is built, so each time the panel is enabled it
            // starts with no items and a cost of 0.
            ClearItems();
            InitView();

        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }

    }

    void CompoundResultHandle(int itemid,MagicOperationResult result)
    {

        if (result == MagicOperationResult.MOR_SUCCESS)
        {
            m_compoundItemID = itemid;
            // The result icon is shown first, then the inputs are cleared and the view refreshed.
            // The refresh runs after ClearItems so the cost label drops to 0. A non-positive id or
            // a missing result slot skips all three steps.
            if (m_compoundItem != null && m_compoundItemID > 0)
            {
                SetCompoundItem();

                ClearItems();
                RefreshView();
            }
        }
        else
        {
            // Any non-success result is handed to UIMagicPanel to report, and the slots keep their
            // items.
            UIMagicPanel.BackFailResult(result);
        }

    }

    void CompoundItemExchangeHandle(ItemDataInfo idi)
    {

        if (idi == null)
        {
            return;
        }

        if (m_curItem >= m_items.Length)
        {
            return;
        }
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, m_items[m_curItem], idi.ItemId, -1);
        m_itemInfos[m_curItem] = idi;

        RefreshView();
        // Placing a new input resets the result slot to the empty look, hides the success effect
        // and zeroes the id, so an old result cannot be opened from the result slot.
        SetEmptyItem(m_compoundItem);

        if (m_effectcompound != null)
        {
            NGUITools.SetActive(m_effectcompound, false);
        }

        m_compoundItemID = 0;
    }

    void RefreshMoney()
    {

        if (m_money != null)
        {
            int cost = 0;
            if (m_itemInfos[0] != null && m_itemInfos[1] != null)
            {
                // Cost is the larger of the two items' m_MagicCompCost. With 300 in slot 0 and 500
                // in slot 1 the label shows 500; a single item shows its own cost, and no items
                // show 0.
                cost = m_itemInfos[0].ItemConfig.m_MagicCompCost <= m_itemInfos[1].ItemConfig.m_MagicCompCost ? m_itemInfos[1].ItemConfig.m_MagicCompCost : m_itemInfos[0].ItemConfig.m_MagicCompCost;
            }
            else if (m_itemInfos[0] != null)
            {
                cost = m_itemInfos[0].ItemConfig.m_MagicCompCost;
            }
            else if (m_itemInfos[1] != null)
            {
                cost = m_itemInfos[1].ItemConfig.m_MagicCompCost;
            }
            m_money.text = cost.ToString();
        }
    }

    void ClearItems()
    {
        
        for (int i = 0; i < m_items.Length; i++)
        {
            SetEmptyItem(m_items[i]);
            m_itemInfos[i] = null;
        }

    }

    void SetCompoundItem()
    {
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, m_compoundItem, m_compoundItemID, -1);
        if (m_effectcompound != null)
        {
            NGUITools.SetActive(m_effectcompound, true);
        }
    }

    void SetEmptyItem(GameObject item)
    {
        if (item == null)
        {
            return;
        }

        // Each missing piece (the Icon child, the UITexture, the UISprite) ends the method early,
        // so a slot without an Icon child also keeps its old frame sprite.
        Transform icon = item.transform.Find("Icon");
        if (icon == null)
        {
            return;
        }

        UITexture texture = icon.gameObject.GetComponent<UITexture>();

        if (texture == null)
        {
            return;
        }
        // The empty look is a shared placeholder texture plus the "SEquipFrame1" frame.
        Texture t = ResourceSystem.GetSharedResource("UI/GoodsPhoto/99999") as Texture;
        if (t != null && texture != null)
        {
            texture.mainTexture = t;
        }

        UISprite sprite = item.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = "SEquipFrame1";

    }

    void UpdateSelectState()
    {

        for (int i = 0; i < m_items.Length; i++)
        {
            // Only the active slot's "Sp_selectFrame" child is shown; slots without that child are
            // skipped.
            Transform sel = m_items[i].transform.Find("Sp_selectFrame");
            if (sel != null)
            {
                if (i == m_curItem)
                {
                    NGUITools.SetActive(sel.gameObject, true);
                }
                else
                {
                    NGUITools.SetActive(sel.gameObject, false);
                }
            }
        }
    }

    void InitViewData()
    {
        // Maps the sort enum to the view's integer sort type: 0 for property rank and 1 for GUID.
        // Any other value leaves CurSortType as it was.
        switch (m_magicSortType)
        {
            case MagicSortType.Sort_PropertyRank:
                m_view.CurSortType = 0;
                break;
            case MagicSortType.Sort_Guid:
                m_view.CurSortType = 1;
                break;
        }

        m_view.GetBagViewData();

    }

    void RefreshView()
    {
        // RefreshView reuses the existing item list, while InitView calls InitItemList to rebuild
        // it. Both reload the bag data first and recompute the cost afterwards.
        InitViewData();
        m_view.RefreshView();
        RefreshMoney();

    }

    void InitView()
    {
        InitViewData();
        m_view.InitItemList();
        RefreshMoney();
    }

    public void OnClickCompoundRule()
    {

        UIManager.Instance.ShowWindowByName("TrialRuleIntro");
        GameObject ruleGo = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");
        if (ruleGo != null)
        {
            TrialRuleIntro rule = ruleGo.GetComponent<TrialRuleIntro>();
            if (rule != null)
            {
                string content = Dict.Get("Str_Id_3552");
                // The dictionary text holds literal backslash-n sequences, which are turned into
                // real line breaks here.
                rule.UpdateData(content.Replace("\\n", "\n"));
            }
        }
    }

    public void OnClosePanel()
    {

        UIManager.Instance.HideWindowByName("MagicCompound");
    }

    public void OnSortByQuality()
    {
        if (m_quality != null)
        {
            // Toggles visibility rather than setting it. The sort handlers call this after
            // choosing a type, so they flip the menu, and a menu that was open closes.
            m_qualityIsShow = !m_qualityIsShow;
            NGUITools.SetActive(m_quality, m_qualityIsShow);
        }
    }

    public void OnClickSortByProperyRank()
    {
        
        m_magicSortType = MagicSortType.Sort_PropertyRank;
        // The slots keep their items, because InitView rebuilds only the list and the cost.
        InitView();
        OnSortByQuality();
    }

    public void OnClickSortByGuid()
    {
        m_magicSortType = MagicSortType.Sort_Guid;
        InitView();
        OnSortByQuality();
    }

    public void OnCompoundBtn()
    {
        if (m_itemInfos[0] != null && m_itemInfos[1] != null)
        {
            // The result is not read here; it arrives later through the
            // GfxEvent_MagicCompoundUpdate subscription.
            MitaTec.LogicForGfxThread.PublishLogicEvent("ge_compound_magic", "lobby",
                new object[] { m_itemInfos[0].ItemGuid, m_itemInfos[1].ItemGuid });
        }
        else
        {
            DFMUtils.Instance.SendScreeTipCenter("Str_Id_3554");
        }


    }


    public void OnItem1Click()
    {

        // Selecting a slot moves the highlight and decides which slot the next exchange event
        // fills.
        m_curItem = 0;
        UpdateSelectState();
        RefreshView();
    }

    public void OnItem2Click()
    {
        m_curItem = 1;
        UpdateSelectState();
        RefreshView();
    }

    public void OnItem3Click()
    {
        if (m_compoundItemID > 0)
        {
            UIManager.Instance.ShowWindowByName("MagicTips");
            GameObject tipgo = UIManager.Instance.GetWindowGoByName("MagicTips");
            if (tipgo == null)
            {
                return;
            }

            MagicTips tip = tipgo.GetComponent<MagicTips>();
            if (tip == null)
            {
                return;
            }
            tip.InitPanel(m_compoundItemID, MagicTipsType.T_None);
        }

    }

}

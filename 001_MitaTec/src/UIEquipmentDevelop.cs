/*
 * Drives the equipment development window, where the player levels up, lifts stars, strengthens,
 * inlays magic into and refines equipped items. Awake caches the current role and collects the
 * slot widgets, then subscribes to logic events; Start and each later enable run Init, which
 * places each equipped item into the slot named after its wear part and selects the first one.
 * Clicking a slot goes through UpdateRightFrame to push that item into every right-hand panel,
 * while tab clicks and result events go through UpdateAllEquipment to rebuild the slots in a given
 * mode. Slots and panels share m_SelectedEquipId and m_CurrentPanelType, and the upgrade hints are
 * recomputed after each change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// Every operation result arrives as an event from the logic thread, and each handler logs any
/// exception it catches rather than rethrowing it.
/// </summary>
internal class UIEquipmentDevelop : UIBase
{
	#region UI Property
	/// <summary>
	/// Both the number of "SlotN" children searched for (Slot0 to Slot11) and the size of the level
	/// array simulated in CalculateMoneyOfBatchLevelUp.
	/// </summary>
	private const int c_EquipmentNum = 12;
	#endregion
	
	public Transform equipParentTrans;
	public UIEquipmentLevelUp equipmentLevelUpPanel;
	public UIEquipmentStars equipmentStars;
	public UIEquipmentStrengthen equipmentStrengthen;
	public UIMagicPanel m_uiMagicPanel;
	public UIEquipmentRefine equipmentRefine;
    public GameObject goLevelUpBtn;
    public GameObject goListStarsBtn;
    public GameObject goStrengthenBtn;
    public GameObject goMagicBtn;
	public GameObject goMagicLock;
	public UILabel magicLabel;
	public GameObject m_lookBtn;
	public UILabel lblCostTotleMoney;
    public GameObject goUpgradeTipForLevelUp;
    public GameObject goUpgradeTipForLiftStar;
    public GameObject goUpgradeTipForStrengthen;
    public UIButton btnRefineBtn;
	public GameObject goRefineLock;
	public UILabel lblRefineLockLv;

    enum BatchLevelUpResult
    {
        TYPE_None,                              //None
        TYPE_HavenFullLevelUp,          //µ½´ïµÈ¼¶ÉÏÏÞ
        TYPE_CanNotBatchLevelUp,    //¾»½ðÎª0ÎÞ·¨Éý¼¶
    }

    /// <summary>
    /// Cached once in AwakeImpl; it stays null if no role was current then, and most refreshes then
    /// do nothing.
    /// </summary>
    MitaTec.RoleInfo roleInfo = null;
    /// <summary>
    /// Filled in child-name order by InitEquipmentSlots. A slot's index in this list is what
    /// haveEquipSlots records, not its wear part.
    /// </summary>
    List<UIEquipmentDevSlot> m_EquipSlots = new List<UIEquipmentDevSlot>();

    /// <summary>
    /// Whether Init has already selected an item and filled the right panels. It is cleared on each
    /// enable so the next Init selects the first equipped item again.
    /// </summary>
    bool m_InitLevelUpPanel = false;
    bool m_HavenFullLevelUp = true;
    int m_BatchLevelUpCost = 0;
    /// <summary>
    /// Item id of the selected equipment. Int32.MinValue marks no selection, so lookups by this id
    /// find no slot.
    /// </summary>
    int m_SelectedEquipId = Int32.MinValue;
    /// <summary>
    /// Lowest refine level across the role's equipment, as seen so far. A refine success that
    /// raises it triggers the hero refine effect.
    /// </summary>
    int m_CurMinRefineLevel = -1;
    /// <summary>
    /// Guards Init so it runs once per enable cycle. OnEnableImpl resets it and calls Init again.
    /// </summary>
    bool m_HasInit = false;
    /// <summary>
    /// Output of CalculateMoneyOfBatchLevelUp. It stays true when no equipped item is below the
    /// role level.
    /// </summary>
    bool m_FullLevelUp = true;
    BatchLevelUpResult m_BatchLevelUpResult;

    /// <summary>
    /// The mode the slots were last built in. UpdateAllEquipment and OpenTabelByType change it, and
    /// the next enable restores that tab.
    /// </summary>
    private UIEquipmentDevSlotType m_CurrentPanelType = UIEquipmentDevSlotType.TYPE_LevelUp;
    protected override void AwakeImpl()
    {
        try
        {
            roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
			if (roleInfo != null)
			{
				// Taken as the baseline, so the first refine effect is only created once this
				// minimum rises.
				m_CurMinRefineLevel = roleInfo.GetMinRefineLevel();
			}

            // Slots must be collected before any event can arrive, because every handler looks
            // slots up in m_EquipSlots.
            InitEquipmentSlots();
            AddEventListner();
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        try
        {
            // Builds the slots in the mode last shown, which is level-up for a new panel.
            Init(m_CurrentPanelType);
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        // The lock checks run on every enable because the role's level may have changed while the
        // panel was hidden.
        CheckRefineLock();
		CheckMagicLock();
        m_InitLevelUpPanel = false;
        // On the first enable Init has not run yet, so nothing is done here and StartImpl does the
        // build. Later enables clear the guard and rebuild.
        if (m_HasInit)
        {
            m_HasInit = false;
            Init(m_CurrentPanelType);
        }
    }

	private void CheckMagicLock()
	{
		if (goMagicLock != null && roleInfo != null)
		{
			// The provider's unlock level for id 60 gates the magic tab. OnMagicTabBtnClick uses
			// the same id.
			int level = MitaTec.LevelLockProvider.Instance.GetLevelById(60);
			var btn = goMagicBtn.GetComponent<UIButton>();
			// At or above the level, the lock overlay is hidden and the button is enabled. Below
			// it, only the button is disabled.
			if (roleInfo.Level >= level)
			{
				NGUITools.SetActive(goMagicLock, false);
				if (btn != null)
				{
					btn.isEnabled = true;
				}
			}
			else
			{
				if (btn != null)
				{
					btn.isEnabled = false;
				}
			}
			// The label is filled with the unlock level whichever branch ran.
			NGUIUtils.SetLabelText(magicLabel,string.Format(Dict.Get("Str_Id_3666"),level.ToString()));
		}
	}

    private void CheckRefineLock()
    {
		// Unlock level for the refine tab, the same id OnRefineTabBtnClick checks.
		int level = MitaTec.LevelLockProvider.Instance.GetLevelById(61);
        if (roleInfo != null)
        {
			if (roleInfo.Level >= level)
			{
				NGUIUtils.SetGameObjectVisible(goRefineLock, false);
				if (null != btnRefineBtn)
				{
					btnRefineBtn.isEnabled = true;
				}
			}
			else
			{
				NGUIUtils.SetGameObjectVisible(goRefineLock, true);
				if (null != btnRefineBtn)
				{
					btnRefineBtn.isEnabled = false;
				}
			}
        }
		// The level label is set even when roleInfo is null, because the level comes only from the
		// provider.
		NGUIUtils.SetLabelText(lblRefineLockLv,string.Format(Dict.Get("Str_Id_3666"),level.ToString()));
    }

    internal override void RefreshAfterReconnect()
    {
        // A reconnect is handled like a fresh enable: the locks are checked again and the slots
        // are rebuilt from the current role data.
        OnEnableImpl();
    }

    private void AddEventListner()
    {
        // equipment
        var eventKey = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int, int, int, MitaTec.GeneralOperationResult>("ge_upgrade_item", "equipment", HandleUpdateEquipment);
        if (m_EventList != null)
        {
            m_EventList.Add(eventKey);
        }
        // enhance star
        eventKey = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<MitaTec.ItemDataInfo, int>("ge_enhance_equipment_result", "ui", HandleEnhanceStarResult);
        if (m_EventList != null)
        {
            m_EventList.Add(eventKey);
        }
        // batch upgrade
        eventKey = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("ge_upgrade_batch_result", "ui", HandleUpgradeBatchResult);
        if (m_EventList != null)
        {
            m_EventList.Add(eventKey);
        }
		// strengthen
		eventKey = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("ge_strengthen_equipment_result", "ui", HandleStrengthenEqupmentResult);
		if (m_EventList != null)
		{
			m_EventList.Add(eventKey);
		}

        // magic
        eventKey = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<MitaTec.MagicOperationResult>(MitaTec.GfxEventTypes.GfxEvent_MagicInWash, MitaTec.EventChannel.EventChannel_GfxMessage, this.InlayMagicResultHandle);
        if (eventKey != null)
            m_EventList.Add(eventKey);
        // refine equip result
        eventKey = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, MitaTec.RefineOperationResult>(MitaTec.GfxEventTypes.GfxEvent_RefineEquipResult, MitaTec.EventChannel.EventChannel_GfxMessage, HandleRefineEquipResult);
        if (eventKey != null)
            m_EventList.Add(eventKey);
    }

    void InlayMagicResultHandle(MitaTec.MagicOperationResult result)
    {
        // Only a successful inlay refreshes anything. This also switches the current mode to
        // magic.
        if (result == MitaTec.MagicOperationResult.Magic_Success)
        {
            UpdateAllEquipment(UIEquipmentDevSlotType.TYPE_Magic);
        }
    }

    void Init(UIEquipmentDevSlotType devType)
    {
        // A repeat call returns at once. Because the guard is set before the role checks, an early
        // return for missing data still counts as initialized.
        if (m_HasInit)
        {
            return;
        }
        m_HasInit = true;

        if (roleInfo == null || roleInfo.Equips == null)
        {
            return;
        }
        // Holds the m_EquipSlots indices that received an item, so the loop after the items can
        // clear every other slot.
        List<int> haveEquipSlots = new List<int>();
        for (int i = 0; i < roleInfo.Equips.Length; i++)
        {
            if (roleInfo.Equips[i] != null && roleInfo.Equips[i].ItemId != 0)
            {
                MitaTec.ItemDataInfo itemData = roleInfo.Equips[i];
                if(itemData == null)
                    return;
                // Wear part -1 (no item config) matches no "Slot-1", so that item gets no slot but
                // can still become the selected item below.
                int wearParts = GetEquipmentWearParts(itemData.ItemId);
                int retSlotIndex = -1;
                //将第i个装备放在第wearParts装备槽上
                UIEquipmentDevSlot slot = GetEquipmentSlotByWearParts(wearParts, out retSlotIndex);
                if (slot != null)
                {
                    slot.Init(itemData, wearParts, devType);
                    haveEquipSlots.Add(retSlotIndex);
                }
                
                //注意i等于有物品的第一个装备才有效
                if (!m_InitLevelUpPanel && equipmentLevelUpPanel != null)
                {
                    if (slot != null)
                    {
                        slot.ShowSelectFrame(true);
                    }
                    m_InitLevelUpPanel = true;
                    m_SelectedEquipId = itemData.ItemId;
                    equipmentLevelUpPanel.Init(itemData.ItemId, itemData.Level, i);
                    equipmentStars.Init(itemData);
					equipmentStrengthen.Init(itemData);
					// The magic panel's position is set through a static field here, while
					// UpdateRightFrame passes it through Init instead.
					UIMagicPanel.m_EquipPos = i;
                    equipmentRefine.Init(itemData, wearParts);
                }
            }
        }
        
        for(int i = 0; i < m_EquipSlots.Count; i++ )
        {
            if (!haveEquipSlots.Contains(i) && m_EquipSlots[i] != null)
            {
                // Empty slots are built with no item and wear part 0.
                m_EquipSlots[i].Init(null, 0, devType);
            }
        }
        // Per-slot hints and the hint for the current tab come first, then all three tab hints are
        // recomputed, and finally the tab for devType is marked as clicked.
        CheckEquipmentLevelUp(devType);

        CheckLevelUpAndLiftStarForTabBtn();

        OpenTabelByType(devType);
    }

    private void InitEquipmentSlots()
    {
        if (equipParentTrans != null)
        {
            for (int i = 0; i < c_EquipmentNum; i++)
            {
                // Children are found by name, so a missing or misnamed "SlotN" is just skipped and
                // shifts the indices of later slots.
                Transform tran = equipParentTrans.Find("Slot" + i);
                if (tran != null)
                {
                    UIEquipmentDevSlot item = tran.GetComponent<UIEquipmentDevSlot>();
                    if (item != null)
                    {
                        m_EquipSlots.Add(item);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called when another item is chosen. For example, selecting item 2001 at position 3 hides the
    /// frame on the old selection's slot, then gives 2001, its level and position 3 to every right
    /// panel.
    /// </summary>
    internal void UpdateRightFrame(int equipId,int equipLevel,int equipPos)
    {
        // The old selection is looked up by id before m_SelectedEquipId is overwritten. Otherwise
        // the previous frame would stay visible.
        UIEquipmentDevSlot equipSlot = GetEquipmentById(m_SelectedEquipId);
        if (equipSlot != null)
        {
            equipSlot.ShowSelectFrame(false);
        }

        m_SelectedEquipId = equipId;
        SetLevelUpPanel(equipId, equipLevel, equipPos);
        SetEquipmentStarsPanel(equipId, equipLevel, equipPos);
        SetStrengthenPanel(equipId);
        SetMagicPanel(equipId, equipPos);
		SetRefinePanel(equipId, equipPos);
    }

    private void SetLevelUpPanel(int equipId, int equipLevel, int equipPos)
    {
        if (equipmentLevelUpPanel != null)
        {
            equipmentLevelUpPanel.Init(equipId, equipLevel, equipPos);
        }
    }

    private void SetEquipmentStarsPanel(int equipId, int equipLevel, int equipPos)
    {
        // The stars panel takes the full item data, fetched by id, rather than the level and
        // position.
        MitaTec.ItemDataInfo itemDataInfo = DFMUtils.Instance.GetEquipDataInfo(equipId);
        if (equipmentStars != null)
        {
            equipmentStars.Init(itemDataInfo);
        }
    }

    private void SetStrengthenPanel(int equipmentId)
    {
        MitaTec.ItemDataInfo itemData = DFMUtils.Instance.GetEquipDataInfo(equipmentId);
        if (null != equipmentStrengthen)
        {
            equipmentStrengthen.Init(itemData);
        }
    }

    private void SetMagicPanel(int equipmentId, int equipPos)
    {
        MitaTec.ItemDataInfo itemData = DFMUtils.Instance.GetEquipDataInfo(equipmentId);
        if (null != m_uiMagicPanel)
        {
            m_uiMagicPanel.Init(itemData, equipPos);
        }
    }
    private void SetRefinePanel(int equipmentId, int equipPos)
    {
        MitaTec.ItemDataInfo itemData = DFMUtils.Instance.GetEquipDataInfo(equipmentId);
        if (null != equipmentRefine)
        {
            equipmentRefine.Init(itemData, equipPos);
        }
    }

    /// <summary>
    /// Level-up result for one item. Only success and not-enough-resource lead to any reaction;
    /// other results are ignored.
    /// </summary>
    private void HandleUpdateEquipment(int equipPos, int equipId, int equipLevel, int itemRandomProperty, MitaTec.GeneralOperationResult result)
    {
        try
        {
            if (result == MitaTec.GeneralOperationResult.GOR_SUCCESS)
            {
                // If no slot shows this id, nothing is refreshed at all, including the panels and
                // hints.
                UIEquipmentDevSlot equipSlot = GetEquipmentById(equipId);
                if (equipSlot == null)
                {
                    return;
                }
                MitaTec.ItemDataInfo itemDataInfo = DFMUtils.Instance.GetEquipDataInfo(equipId);
                // The slot is refreshed from data fetched again by id, not from the event's level.
                // The panels receive the event's level and position.
                equipSlot.UpdateEquipment(itemDataInfo, UIEquipmentDevSlotType.TYPE_LevelUp);

                SetLevelUpPanel(equipId, equipLevel, equipPos);
                SetEquipmentStarsPanel(equipId, equipLevel, equipPos);

                CheckEquipmentLevelUp(UIEquipmentDevSlotType.TYPE_LevelUp);

                CheckLevelUpAndLiftStarForTabBtn();

                // false asks for the hint on the window's entry button to be recomputed rather
                // than hidden.
                UISystemTip.CheckEquimpmentLevelUpAndLiftStars(false);
            }
            else if (result == MitaTec.GeneralOperationResult.GOR_NOT_ENOUGH_RESOURCE)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_813");	// star dict :  equiptype_string_114
            }
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void HandleEnhanceStarResult(MitaTec.ItemDataInfo equipInfo, int result)
    {
        try
        {
            // Here the result arrives as an int and is compared with the enum's numeric values.
            if (result == (int)MitaTec.GeneralOperationResult.GOR_SUCCESS)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_808");
                UIEquipmentDevSlot equipSlot = GetEquipmentById(equipInfo.ItemId);
                // Slot and panels are refreshed only when a slot shows this item. The hint checks
                // below run in either case.
                if (equipSlot != null)
                {
                    equipSlot.UpdateEquipment(equipInfo, UIEquipmentDevSlotType.TYPE_StarLift);
                    SetLevelUpPanel(equipInfo.ItemId, equipInfo.Level, equipSlot.EquipmentPos);
                    SetEquipmentStarsPanel(equipInfo.ItemId, equipInfo.Level, equipSlot.EquipmentPos);
				}

				CheckEquipmentLevelUp(UIEquipmentDevSlotType.TYPE_StarLift);

				CheckLevelUpAndLiftStarForTabBtn();

				UISystemTip.CheckEquimpmentLevelUpAndLiftStars(false);
            }
            else if (result == (int)MitaTec.GeneralOperationResult.GOR_NEW_SUCCESS)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_815");	// star dict :  worldui_string_50
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_807");	// star dict :  equiptype_string_109
            }
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

	private void HandleStrengthenEqupmentResult(int result)
	{
		try
		{
			// Published before the result is examined, so it goes out for success and failure
			// alike.
			MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);
			if (result == (int)MitaTec.GeneralOperationResult.GOR_SUCCESS)
			{
				DFMUtils.Instance.ShowSceenTips("StrDictionary_String_820");
				UIEquipmentDevSlot equipSlot = GetEquipmentById(m_SelectedEquipId);
				if (null != equipSlot)
				{
				}
			}
			else
			{
                // The default failure tip. It is replaced when the strengthen panel reports max
                // level, or else a level drop, with max level checked first.
                string desStr = "StrDictionary_String_371";
                if (null != equipmentStrengthen)
                {
                    if (equipmentStrengthen.IsMaxLevel())
                    {
                        desStr = "StrDictionary_String_815";	// star dict :  worldui_string_50
                    }
                    else if (equipmentStrengthen.HasDropLevel())
                    {
                        desStr = "StrDictionary_String_826";    //Star Dict:equiptype_string_126
                    }
                }
                DFMUtils.Instance.ShowSceenTips(desStr);
			}


			// Strengthening may change more than the selected item, so all slots are rebuilt in
			// strengthen mode. This also makes strengthen the current mode.
			UpdateAllEquipment(UIEquipmentDevSlotType.TYPE_Strengthen);
			UISystemTip.CheckEquimpmentLevelUpAndLiftStars(false);
		}
		catch (System.Exception ex)
		{
			MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

    private void HandleUpgradeBatchResult(int result)
    {
        try
        {
            if (result == (int)MitaTec.GeneralOperationResult.GOR_SUCCESS)
            {
                // A batch upgrade can raise several items, so the whole slot set is rebuilt in
                // level-up mode instead of one slot.
                UpdateAllEquipment(UIEquipmentDevSlotType.TYPE_LevelUp);
                CheckLevelUpAndLiftStarForTabBtn();
                UISystemTip.CheckEquimpmentLevelUpAndLiftStars(false);
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_806");
            }
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //洗练装备的结果
    private void HandleRefineEquipResult(int equipPos, MitaTec.RefineOperationResult result)
    {
        // Without a refine panel, the result is dropped and no slot or effect is updated.
        if (null == equipmentRefine)
        {
            return;
        }
        // The refine panel sees every result, including failures, before the slot is touched.
        equipmentRefine.HandleRefineEquipResult(result);

        if (result == MitaTec.RefineOperationResult.Refine_Success)
        {
            // The refined item is taken to be the selected one. The event's position is used only
            // for the corner marker.
            UIEquipmentDevSlot equipSlot = GetEquipmentById(m_SelectedEquipId);
            MitaTec.ItemDataInfo itemData = DFMUtils.Instance.GetEquipDataInfo(m_SelectedEquipId);
            if (null != equipSlot)
            {
                // The slot is rebuilt in whatever mode is current, not forced into refine mode.
                equipSlot.UpdateEquipment(itemData, m_CurrentPanelType);

                //洗练成功时，装备角标要特殊处理
                int pos = UIRefineHelper.GetRefineLvByWearPart(equipPos);
                equipSlot.HandleRefineLevelUp(pos);
            }

			// The effect is created only when the role's minimum refine level goes above the
			// cached value. For example, if the cache holds 2 and the minimum becomes 3, it is
			// created once at level 3.
			if (roleInfo != null && roleInfo.GetMinRefineLevel() > m_CurMinRefineLevel)
			{
				m_CurMinRefineLevel = roleInfo.GetMinRefineLevel();
				CreateHeroRefine(m_CurMinRefineLevel);
			}
        }
    }

	private void CreateHeroRefine(int refineLevel)
	{
		GameObject playerSelf = MitaTec.LogicForGfxThread.PlayerSelf;
		UIRefineHelper.CreateHeroRefine(refineLevel, playerSelf);
	}

    /// <summary>
    /// Rebuilds every slot in the given mode. It keeps the current selection, unlike Init, which
    /// selects the first item.
    /// </summary>
    private void UpdateAllEquipment(UIEquipmentDevSlotType devType)
    {
		// Set first, so the mode is recorded even when the role or its equipment is missing.
		m_CurrentPanelType = devType;
        if (roleInfo != null && roleInfo.Equips != null)
        {
            List<int> haveEquipSlots = new List<int>();
            for (int i = 0; i < roleInfo.Equips.Length; i++)
            {
                if (roleInfo.Equips[i] != null && roleInfo.Equips[i].ItemId != 0)
                {
                    MitaTec.ItemDataInfo itemData = roleInfo.Equips[i];
                    if (itemData == null)
                        return;
                    int wearParts = GetEquipmentWearParts(itemData.ItemId);
                    int retSlotIndex = -1;
                    //将第i个装备放在第wearParts装备槽上
                    UIEquipmentDevSlot slot = GetEquipmentSlotByWearParts(wearParts, out retSlotIndex);
                    if (slot != null)
                    {
                        slot.Init(itemData, wearParts, devType);
                        haveEquipSlots.Add(retSlotIndex);
                    }

                    // The selected item keeps its frame, and only the panel of the new mode is
                    // refreshed. Magic and refine modes refresh no panel here.
                    if (m_SelectedEquipId == itemData.ItemId &&
                        equipmentLevelUpPanel != null &&
                        equipmentStars != null)
                    {
                        if (null != slot)
                        {
                            slot.ShowSelectFrame(true);
                        }
                        switch (devType)
                        {
                            case UIEquipmentDevSlotType.TYPE_LevelUp:
                                {
                                    equipmentLevelUpPanel.Init(itemData.ItemId, itemData.Level, i);
                                }
                                break;
                            case UIEquipmentDevSlotType.TYPE_StarLift:
                                {
                                    equipmentStars.Init(itemData);
                                }
                                break;
                            case UIEquipmentDevSlotType.TYPE_Strengthen:
                                {
                                    equipmentStrengthen.Init(itemData);
                                }
                                break;
                        }
                    }
                }
            }
            for (int i = 0; i < m_EquipSlots.Count; i++)
            {
                if (!haveEquipSlots.Contains(i) && m_EquipSlots[i] != null)
                {
                    // Empty slots get wear part -1 here.
                    m_EquipSlots[i].Init(null, -1, devType);
                }
            }
        }

        // Runs even without role data, so the hints follow whatever the slots hold.
        CheckEquipmentLevelUp(devType);
    }

    private void SetLookBtnActive()
    {
        if (m_lookBtn != null)
        {
            // The look button is hidden only in magic mode.
            if (m_CurrentPanelType == UIEquipmentDevSlotType.TYPE_Magic)
            {
                NGUITools.SetActive(m_lookBtn, false);
            }
            else
            {
                NGUITools.SetActive(m_lookBtn, true);
            }
        }
    }


    private void SetBatchLevelupCost()
    {
        m_BatchLevelUpCost = CalculateMoneyOfBatchLevelUp();
    }

    /// <summary>
    /// Linear scan that returns the first slot showing this item id, or null. If two slots showed
    /// the same id, the later one would never be found.
    /// </summary>
    private UIEquipmentDevSlot GetEquipmentById(int equipId)
    {
        if (m_EquipSlots != null)
        {
            for (int i = 0; i < m_EquipSlots.Count; i++)
            {
                if (m_EquipSlots[i] != null && m_EquipSlots[i].EquipmentId == equipId)
                {
                    return m_EquipSlots[i];
                }
            }
        }
        return null;
    }

    #region UIEvent

    /// <summary>
    /// The batch cost is recomputed on each click, so the dialog and the checks below always
    /// reflect the current money and levels.
    /// </summary>
    public void OnBatchUpgradeBtnClick()
    {
        SetBatchLevelupCost();

        // The all-levels-full tip takes precedence over the cannot-afford tip.
        // CalculateMoneyOfBatchLevelUp clears this flag when money is zero, so that case gets the
        // cannot-afford tip.
        if (m_FullLevelUp)
        {
            string localString = "StrDictionary_String_811";
            DFMUtils.Instance.ShowSceenTips(localString);
            return;
        }

        if (m_BatchLevelUpResult == BatchLevelUpResult.TYPE_CanNotBatchLevelUp)
        {
            string localString = "StrDictionary_String_106";
            DFMUtils.Instance.ShowSceenTips(localString);
            return;
        }

        MitaTec.MyAction<int> action = new MitaTec.MyAction<int>(BatckUpGradeCallback);
        // Both a confirm dialog and the computed total cost go to the dialog. The request is sent
        // only from the callback.
        DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, action, "StrDictionary_String_823", m_BatchLevelUpCost);
    }

    internal void BatckUpGradeCallback(int actionId)
    {
        // Action id 2 returns without sending anything. Any other id publishes the batch upgrade
        // request to the lobby.
        if (actionId == 2)
        {
            return;
        }
        MitaTec.LogicForGfxThread.PublishLogicEvent("equipment_upgrade_batch", "lobby");
    }

    public void OnLevelupTabBtnClick()
    {
        UpdateAllEquipment(UIEquipmentDevSlotType.TYPE_LevelUp);
    }

    public void OnLiftStarsTabBtnClick()
    {
        UpdateAllEquipment(UIEquipmentDevSlotType.TYPE_StarLift);
    }

	public void OnLiftStrengthenTabBtnClick()
	{
		UpdateAllEquipment(UIEquipmentDevSlotType.TYPE_Strengthen);
	}

    public void OnMagicTabBtnClick()
    {
		int level = MitaTec.LevelLockProvider.Instance.GetLevelById(60);
		// Below the unlock level, a centre tip is shown and the current mode stays unchanged.
		if (roleInfo.Level >= level)
		{
			UpdateAllEquipment(UIEquipmentDevSlotType.TYPE_Magic);
		}
		else
		{
			DFMUtils.Instance.SendScreeTipCenter("StrDictionary_String_1003");
		}
    }

    public void OnRefineTabBtnClick()
    {
		int level = MitaTec.LevelLockProvider.Instance.GetLevelById(61);
		if (roleInfo.Level >= level)
		{
			UpdateAllEquipment(UIEquipmentDevSlotType.TYPE_Refine);
		}
		else
		{
			DFMUtils.Instance.SendScreeTipCenter("StrDictionary_String_1003");
		}
    }

    public void OnPropertyBtnClick()
    {
        // The window is shown before its object is fetched. It is filled with the selected item's
        // data, and nothing is filled when no item is selected.
        UIManager.Instance.ShowWindowByName("EquipProperty");
        GameObject equippropertyWindow = UIManager.Instance.GetWindowGoByName("EquipProperty");
        if (equippropertyWindow != null)
        {
            ItemProperty1 propertyScript = equippropertyWindow.GetComponent<ItemProperty1>();
            MitaTec.ItemDataInfo itemData = DFMUtils.Instance.GetEquipDataInfo(m_SelectedEquipId);
            if (itemData != null)
            {
                propertyScript.SetItemProperty(itemData, itemData.ItemId, itemData.ItemConfig.m_WearParts, itemData.Level, false, true, true, false);
            }
        }
    }
    #endregion

    /// <summary>
    /// Simulates a batch level-up on local copies of the item levels. Each round raises the
    /// cheapest item still below the role level while the money lasts. For example, with 100 money,
    /// role level 7, items at levels 5 and 6, and config costs 30 for item 0 at 5, 35 for item 0 at
    /// 6 and 40 for item 1 at 6, rounds pick 30 and then 35 (65 total). Item 0 then reaches 7, the
    /// next cheapest costs 40, 105 exceeds 100, and the result is 65.
    /// </summary>
    private int CalculateMoneyOfBatchLevelUp()
    {
        // Both flags start at their worst case and are relaxed as soon as an item below the role
        // level is seen.
        m_FullLevelUp = true;
        m_BatchLevelUpResult = BatchLevelUpResult.TYPE_HavenFullLevelUp;

        if (roleInfo == null)
        {
            return 0;
        }

        int costMoney = 0;                          //cost money
        // Holds simulated levels indexed by equipment index. -1 means the item's real level has
        // not been copied yet.
        int[] equipLevelRecord = new int[c_EquipmentNum];        //store equipment's level locally 
        for (int i = 0; i < equipLevelRecord.Length; ++i)
        {
            equipLevelRecord[i] = -1;
        }


        // If money is zero, the loop never runs, so no item is examined.
        while (costMoney < roleInfo.Money)
        {
            int cheapEquipIndex = -1;                                            //can level up equipment index
            int minCost = int.MaxValue;

            for (int i = 0; i < roleInfo.Equips.Length; i++)
            {
                if (roleInfo.Equips[i] != null && roleInfo.Equips[i].ItemId != 0)
                {
                    MitaTec.ItemConfig itemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(roleInfo.Equips[i].ItemId);
                    if (itemConfig == null)
                    {
                        continue;
                    }

                    // An item's real level is copied only on first sight, so later rounds keep the
                    // levels the simulation has already raised.
                    if (i < equipLevelRecord.Length && equipLevelRecord[i] == -1)
                    {
                        equipLevelRecord[i] = roleInfo.Equips[i].Level;                 //recond current equipment's grade
                    }

                    //read current equipment's level,when no match 
                    int currentEquipLevel = equipLevelRecord[i];
                    // Items at or above the role level are capped and skipped. If every item is
                    // capped, m_FullLevelUp stays true.
                    if (roleInfo.Level <= currentEquipLevel)
                    {
                        //has arrival at any one of limit level
                        continue;
                    }
                    m_FullLevelUp = false;
                    m_BatchLevelUpResult = BatchLevelUpResult.TYPE_None;

                    //equipment have yet to arrive at limit level.
                    MitaTec.ItemLevelupConfig levelupConfig = MitaTec.ItemLevelupConfigProvider.Instance.GetItemLevelupConfig(currentEquipLevel);
                    if (levelupConfig != null)
                    {
                        // The cost list in the level config is indexed by equipment index. A
                        // missing entry counts as int.MaxValue, so that item is never chosen.
                        int currentEquipUpgradeCost = levelupConfig.m_PartsList.Count <= i ? int.MaxValue : levelupConfig.m_PartsList[i];
                        if (currentEquipUpgradeCost < minCost)
                        {
                            minCost = currentEquipUpgradeCost;
                            cheapEquipIndex = i;
                        }
                    }
                }
            }

            // Stops at the first round whose cheapest step is unaffordable or where no item can be
            // raised. A dearer item is never tried in place of the cheapest.
            if (minCost != int.MaxValue && costMoney + minCost <= roleInfo.Money && cheapEquipIndex != -1)
            {
                costMoney = costMoney + minCost;

                equipLevelRecord[cheapEquipIndex] = equipLevelRecord[cheapEquipIndex] + 1;
            }
            else
            {
                break;
            }
        }

        // With zero money nothing was examined, so the flag is cleared to send the click to the
        // cannot-afford tip instead of the full-level tip.
        if (roleInfo.Money == 0)
        {
            m_FullLevelUp = false;
        }

        // A zero total covers three cases: no money, no affordable first step, and every item
        // capped. In the capped case m_FullLevelUp is still true and the click shows the
        // full-level tip first.
        if (costMoney == 0)
        {
            m_BatchLevelUpResult = BatchLevelUpResult.TYPE_CanNotBatchLevelUp;
        }

        return costMoney;
    }

    private int GetEquipmentWearParts(int equipmentId)
    {
        MitaTec.ItemConfig itemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(equipmentId);
        if (itemConfig != null)
        {
            return itemConfig.m_WearParts;
        }
        // -1 means there is no item config. It matches no slot name.
        return -1;
    }

    private UIEquipmentDevSlot GetEquipmentSlotByWearParts(int wearParts, out int ret)
    {
        ret = -1;
        // Matching is by the slot object's name, so the wear part must equal the N of a "SlotN"
        // child.
        string slotName = "Slot" + wearParts;
        for (int i = 0; i < m_EquipSlots.Count; i++)
        {
            if (m_EquipSlots[i] != null && m_EquipSlots[i].gameObject.name == slotName)
            {
                ret = i;
                return m_EquipSlots[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Sets each filled slot's guide notice for the one mode given, then the hint on that mode's
    /// tab. Refine mode leaves the notices unchanged, and magic clears them; neither touches a tab
    /// hint.
    /// </summary>
    private void CheckEquipmentLevelUp(UIEquipmentDevSlotType slotType)
    {
        bool levelUpTrue = false;
        bool liftStarsTrue = false;
        bool strengthenTrue = false;

        for (int i = 0; i < m_EquipSlots.Count; ++i)
        {
            UIEquipmentDevSlot currentSlot = m_EquipSlots[i];
            if (currentSlot != null && currentSlot.HavenInitEquiment())
            {
                if (slotType == UIEquipmentDevSlotType.TYPE_LevelUp)
                {
                    MitaTec.ItemConfig itemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(currentSlot.EquipmentId);
                    // Level-up eligibility depends on the item's level and wear part and on the
                    // role's level and money.
                    if (itemConfig != null && roleInfo != null && DFMUtils.Instance.CanEquipmentLevelUp(currentSlot.EquipmentLevel, itemConfig.m_WearParts, roleInfo.Level, roleInfo.Money))
                    {
                        currentSlot.ShowGuideNotice(true);
                        levelUpTrue = true;
                    }
                    else
                    {
                        currentSlot.ShowGuideNotice(false);
                    }
                }
                if (slotType == UIEquipmentDevSlotType.TYPE_StarLift)
                {
                    bool result = DFMUtils.Instance.CanEnhanceStar(currentSlot.EquipmentId);
                    currentSlot.ShowGuideNotice(result);
                    if (result)
                    {
                        liftStarsTrue = true;
                    }
                }
                if (slotType == UIEquipmentDevSlotType.TYPE_Strengthen)
                {
                    // -1 is passed as the second argument, as at every other strengthen check
                    // here.
                    bool result = DFMUtils.Instance.CanStrengthenEquipment(currentSlot.EquipmentId, -1);
                    currentSlot.ShowGuideNotice(result);
                    if (result)
                    {
                        strengthenTrue = true;
                    }
                }
                if (slotType == UIEquipmentDevSlotType.TYPE_Magic)
                {
                    currentSlot.ShowGuideNotice(false);
                }
            }
        }
        switch (slotType)
        {
            case UIEquipmentDevSlotType.TYPE_LevelUp:
                if (goUpgradeTipForLevelUp != null)
                {
                    NGUITools.SetActive(goUpgradeTipForLevelUp, levelUpTrue);
                }
                break;
            case UIEquipmentDevSlotType.TYPE_StarLift:
                if (goUpgradeTipForLiftStar != null)
                {
                    NGUITools.SetActive(goUpgradeTipForLiftStar, liftStarsTrue);
                }
                break;
            case UIEquipmentDevSlotType.TYPE_Strengthen:
                if (goUpgradeTipForStrengthen != null)
                {
                    NGUITools.SetActive(goUpgradeTipForStrengthen, strengthenTrue);
                }
                break;
        }
    }

    /// <summary>
    /// Computes all three tab hints whatever the current mode. Each becomes true as soon as one
    /// filled slot qualifies, and after that its check is skipped.
    /// </summary>
    private void CheckLevelUpAndLiftStarForTabBtn()
    {
        bool levelUpTrue = false;
        bool liftStarsTrue = false;
        bool strengthenTrue = false;
        for (int i = 0; i < m_EquipSlots.Count; ++i)
        {
            UIEquipmentDevSlot currentSlot = m_EquipSlots[i];
            if (currentSlot != null && currentSlot.HavenInitEquiment())
            {
                MitaTec.ItemConfig itemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(currentSlot.EquipmentId);
                if (!levelUpTrue && itemConfig != null && roleInfo != null && DFMUtils.Instance.CanEquipmentLevelUp(currentSlot.EquipmentLevel, itemConfig.m_WearParts, roleInfo.Level, roleInfo.Money))
                {
                    levelUpTrue = true;
                }

                if (!liftStarsTrue && DFMUtils.Instance.CanEnhanceStar(currentSlot.EquipmentId))
                {
                    liftStarsTrue = true;
                }
                if (!strengthenTrue && DFMUtils.Instance.CanStrengthenEquipment(currentSlot.EquipmentId, -1))
                {
                    strengthenTrue = true;
                }
            }
            // The scan stops early once all three hints are true, because nothing more can change.
            if (levelUpTrue && liftStarsTrue != false && strengthenTrue != false)
            {
                break;
            }
        }
        if (goUpgradeTipForLevelUp != null)
        {
            NGUITools.SetActive(goUpgradeTipForLevelUp, levelUpTrue);
        }
        if (goUpgradeTipForLiftStar != null)
        {
            NGUITools.SetActive(goUpgradeTipForLiftStar, liftStarsTrue);
        }
        if (goUpgradeTipForStrengthen != null)
        {
            NGUITools.SetActive(goUpgradeTipForStrengthen, strengthenTrue);
        }
    }

    internal void OpenTabelByType(UIEquipmentDevSlotType tabType)
    {
        UICommonTab tabButton = null;
        GameObject btnTarget = null;
        // Maps the mode to its tab button. A mode with no case marks no tab, but the mode is still
        // recorded below.
        switch (tabType)
        {
            case UIEquipmentDevSlotType.TYPE_LevelUp:
                btnTarget = goLevelUpBtn;
                break;
            case UIEquipmentDevSlotType.TYPE_StarLift:
                btnTarget = goListStarsBtn;
                break;
            case UIEquipmentDevSlotType.TYPE_Strengthen:
                btnTarget = goStrengthenBtn;
                break;
            case UIEquipmentDevSlotType.TYPE_Magic:
                btnTarget = goMagicBtn;
                break;
            case UIEquipmentDevSlotType.TYPE_Refine:
                btnTarget = btnRefineBtn.gameObject;
                break;
            default:
                break;
        }
        if (null != btnTarget)
        {
            tabButton = btnTarget.GetComponent<UICommonTab>();
        }
        if (tabButton!=null)
        {
            tabButton.SetThisButtonClicked();
        }
        // Recorded after the tab is clicked, so it holds tabType however the tab handles the
        // click.
        m_CurrentPanelType = tabType;
    }

    /// <summary>
    /// 设置当前选中装备
    /// </summary>
    /// <param name="pos">装备位置</param>
    internal void SelectEquipByPos(int pos)
    {
        // This only builds the slots if Init has not run in this enable cycle. Otherwise the
        // existing slots are used unchanged.
        Init(UIEquipmentDevSlotType.TYPE_LevelUp);
        for (int i = 0; i < m_EquipSlots.Count; i++)
        {
            // Every slot whose position matches is selected, not just the first.
            if (m_EquipSlots[i].EquipmentPos == pos)
            {
                m_EquipSlots[i].Select();
            }
        }
    }
}

public static partial class UISystemTip
{
    /// <summary>
    /// 装备养成按钮的提示：穿着的装备有可升级、可升星或可强化的。与养成界面页签上的提示同一判断。
    /// </summary>
    public static void CheckEquimpmentLevelUpAndLiftStars(bool hide)
    {
        // Reads the role directly instead of the window's slots, so it works while the window is
        // closed.
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        bool isShow = false;
        // hide set to true skips the scan and sends a false notification.
        if (!hide && null != role && null != role.Equips)
        {
            foreach (ItemDataInfo equip in role.Equips)
            {
                // Empty entries and ids of zero or less are skipped.
                if (null == equip || equip.ItemId <= 0)
                    continue;
                ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(equip.ItemId);
                // An item counts if it can be levelled up, star-lifted or strengthened. The scan
                // stops at the first such item.
                if ((null != itemConfig && DFMUtils.Instance.CanEquipmentLevelUp(equip.Level, itemConfig.m_WearParts, role.Level, role.Money))
                    || DFMUtils.Instance.CanEnhanceStar(equip.ItemId) || DFMUtils.Instance.CanStrengthenEquipment(equip.ItemId, -1))
                {
                    isShow = true;
                    break;
                }
            }
        }
        Notify(SystemNewTipType.EquipmentDevelop, isShow);
    }
}

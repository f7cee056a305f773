/*
 * Drives a talent-card level-up window. It shows the four equipped cards and lists bag items of
 * show type 1, 2 or 4 as selectable experience material, in rows of four. On enable it subscribes
 * to UI and result events, then builds the card row and the bag grid. Selection events flip
 * per-item flags kept in the scroll view's row data, and each change re-sums the experience and
 * publishes the total. LevelUpCard first checks for experience beyond the role-level cap and may
 * ask for confirmation; SendLevelUp then publishes the guids of the ticked items for the current
 * slot. The result handler rebuilds the panel and shows a tip.
 */
using MitaTec;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TalentCardLevelUp : UIBase
{
	private const int cardNum = 4;

	public TanlentCardInfoBig cardInfoLeft;

	public UIGrid grid;

	public GameObject selectPanel;

	public UIButton btnLevelUp;

	public UIScrollView view;

	private int m_IdxGcList;

	/// <summary>
	/// One entry per equip slot, indexed by the EquipSlot value cast to int; the loops over 0..3
	/// below depend on this size.
	/// </summary>
	public TalentCardLevelUpEquipItem[] cards = new TalentCardLevelUpEquipItem[4];

	/// <summary>
	/// SLOT_MAX means no slot has been chosen yet; SelectLastCard falls back to the weapon slot in
	/// that case.
	/// </summary>
	private EquipSlot m_curSlot = EquipSlot.SLOT_MAX;

	/// <summary>
	/// Items per scroll row; InitBagTalentCard pads the last row to this width with null cells.
	/// </summary>
	private int numPerLine = 4;

	public TalentCardLevelUpView m_scrollView;

	/// <summary>
	/// Item ids (not guids) of ticked show-type-4 items. The list outlives grid rebuilds, so
	/// InitBagTalentCard re-ticks every bag entry with one of these ids.
	/// </summary>
	private List<int> m_selectExpBook = new List<int>();

	/// <summary>
	/// Set by SendLevelUp before the request goes out and read by HandleAddTalentExperience to
	/// choose the tip; reset after each result.
	/// </summary>
	private bool hasLevelUp;

	private float curAbsorbExp;

	/// <summary>
	/// Snapshot of the absorbed experience at send time, because curAbsorbExp is reset later; the
	/// success tip prints it.
	/// </summary>
	private float m_lastAbsorbExp;

	protected override void AwakeImpl()
	{
		try
		{
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", new object[]
			{
				ex.Message,
				ex.StackTrace
			});
		}
	}

	protected override void OnDestroyImpl()
	{
		try
		{
			// OnEnableImpl subscribes again, so handlers are dropped on both disable and destroy.
			this.UnSubscribe();
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", new object[]
			{
				ex.Message,
				ex.StackTrace
			});
		}
	}

	protected override void OnDisableImpl()
	{
		try
		{
			this.UnSubscribe();
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", new object[]
			{
				ex.Message,
				ex.StackTrace
			});
		}
	}

	/// <summary>
	/// Keeps each non-null subscription handle in m_EventList.
	/// </summary>
	private void AddSubscribe()
	{
		object obj = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", new MyAction(this.UnSubscribe));
		if (obj != null)
		{
			this.m_EventList.Add(obj);
		}
		obj = LogicForGfxThread.EventForGfx.Subscribe<EquipSlot>("click_item_talentcard_levelUp", "talentcard", new MyAction<EquipSlot>(this.SelectTheEquipSlot));
		if (obj != null)
		{
			this.m_EventList.Add(obj);
		}
		obj = LogicForGfxThread.EventForGfx.Subscribe<int, int>("unequip_talent_result", "talent", new MyAction<int, int>(this.LevelOnUnequipTalent));
		if (obj != null)
		{
			this.m_EventList.Add(obj);
		}
		obj = LogicForGfxThread.EventForGfx.Subscribe<GameObject>("click_smart_choice", "talentcard", new MyAction<GameObject>(this.SmartChoiceHandler));
		if (obj != null)
		{
			this.m_EventList.Add(obj);
		}
		// Result of the add_talent_experience request published by SendLevelUp.
		obj = LogicForGfxThread.EventForGfx.Subscribe<int, int, List<ulong>>("add_talent_experience_result", "talent", new MyAction<int, int, List<ulong>>(this.HandleAddTalentExperience));
		if (obj != null)
		{
			this.m_EventList.Add(obj);
		}
		obj = LogicForGfxThread.EventForGfx.Subscribe<ulong, int, bool>("click_slot_LevelUp_book", "talentcard", new MyAction<ulong, int, bool>(this.SelectExpBool));
		if (obj != null)
		{
			this.m_EventList.Add(obj);
		}
	}

	/// <summary>
	/// Sums m_ExperienceProvide over every non-null cell whose parallel m_isSelect flag is set,
	/// across all rows, and publishes the total. E.g. ticked items worth 100 and 250 publish 350.
	/// Padding cells are skipped.
	/// </summary>
	private void CalculateExp()
	{
		float num = 0f;
		for (int i = 0; i < this.m_scrollView.m_itemDataList.Count; i++)
		{
			BagUIScrollViewData bagUIScrollViewData = this.m_scrollView.m_itemDataList[i] as BagUIScrollViewData;
			for (int j = 0; j < bagUIScrollViewData.items.Count; j++)
			{
				if (bagUIScrollViewData.items[j] != null && bagUIScrollViewData.m_isSelect[j])
				{
					num += (float)bagUIScrollViewData.items[j].ItemConfig.m_ExperienceProvide;
				}
			}
		}
		LogicForGfxThread.EventForGfx.Publish("click_Exp_change", "talentcard", new object[]
		{
			num
		});
	}

	/// <summary>
	/// Handles ticking or unticking one bag item and returns early if its id has no config.
	/// Show-type-4 items are also tracked by id in m_selectExpBook. Each cell holding the guid then
	/// takes the new flag, and the total is recalculated.
	/// </summary>
	private void SelectExpBool(ulong guid, int itemID, bool select)
	{
		ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemID);
		if (itemConfig == null)
		{
			return;
		}
		if (select)
		{
			if (itemConfig.m_ShowType == 4 && !this.m_selectExpBook.Contains(itemID))
			{
				this.m_selectExpBook.Add(itemID);
			}
		}
		else if (itemConfig.m_ShowType == 4 && this.m_selectExpBook.Contains(itemID))
		{
			this.m_selectExpBook.Remove(itemID);
		}
		// Matches by guid, so only the clicked instance changes now, while a later rebuild
		// re-ticks every entry with an id in m_selectExpBook.
		for (int i = 0; i < this.m_scrollView.m_itemDataList.Count; i++)
		{
			BagUIScrollViewData bagUIScrollViewData = this.m_scrollView.m_itemDataList[i] as BagUIScrollViewData;
			for (int j = 0; j < bagUIScrollViewData.items.Count; j++)
			{
				if (bagUIScrollViewData.items[j] != null && bagUIScrollViewData.items[j].ItemGuid == guid)
				{
					bagUIScrollViewData.m_isSelect[j] = select;
				}
			}
		}
		this.CalculateExp();
	}

	protected override void OnEnableImpl()
	{
		try
		{
			this.AddSubscribe();
			this.InitTalentCard();
			this.InitBagTalentCard();
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", new object[]
			{
				ex.Message,
				ex.StackTrace
			});
		}
	}

	internal override void RefreshAfterReconnect()
	{
		this.RefreshPanel();
	}

	protected override void StartImpl()
	{
		try
		{
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", new object[]
			{
				ex.Message,
				ex.StackTrace
			});
		}
	}

	protected override void UpdateImpl()
	{
	}

	private void ClearSelectState()
	{
		for (int i = 0; i < this.cards.Length; i++)
		{
			this.cards[i].SelectTheItem(false);
		}
	}

	/// <summary>
	/// Maps the clicked label's GameObject name to a quality threshold; an unlisted name leaves
	/// Q_Null.
	/// </summary>
	private void SmartChoiceHandler(GameObject go)
	{
		TalentMaterailQuality quality = TalentMaterailQuality.Q_Null;
		switch (go.name)
		{
		case "Lb_green":
			quality = TalentMaterailQuality.Q_Green;
			break;
		case "Lb_blue":
			quality = TalentMaterailQuality.Q_Blue;
			break;
		case "Lb_pure":
			quality = TalentMaterailQuality.Q_Purple;
			break;
		case "Lb_fen":
			quality = TalentMaterailQuality.Q_Fen;
			break;
		case "Lb_oriange":
			quality = TalentMaterailQuality.Q_Oriange;
			break;
		case "Lb_all":
			quality = TalentMaterailQuality.Q_All;
			break;
		case "Lb_null":
			quality = TalentMaterailQuality.Q_Null;
			break;
		}
		this.SetEquipSlot(quality);
	}

	/// <summary>
	/// Re-ticks the whole bag: items whose m_PropertyRank is strictly below the quality's integer
	/// value are selected and every other cell is cleared, replacing manual picks. m_selectExpBook
	/// is not touched.
	/// </summary>
	private void SetEquipSlot(TalentMaterailQuality quality)
	{
		for (int i = 0; i < this.m_scrollView.m_itemDataList.Count; i++)
		{
			BagUIScrollViewData bagUIScrollViewData = this.m_scrollView.m_itemDataList[i] as BagUIScrollViewData;
			for (int j = 0; j < bagUIScrollViewData.items.Count; j++)
			{
				if (bagUIScrollViewData.items[j] != null && bagUIScrollViewData.items[j].ItemConfig.m_PropertyRank < (int)quality)
				{
					bagUIScrollViewData.m_isSelect[j] = true;
				}
				else
				{
					bagUIScrollViewData.m_isSelect[j] = false;
				}
			}
		}
		this.CalculateExp();
		this.m_scrollView.RefreshView();
	}

	/// <summary>
	/// Highlights one card and stores the slot in m_curSlot, which the level-up code uses to index
	/// cards, so the value must be below 4. An equipped slot fills the left panel and enables the
	/// button; an empty slot shows the placeholder and disables it.
	/// </summary>
	private void SelectTheEquipSlot(EquipSlot slot)
	{
		this.ClearSelectState();
		this.cards[(int)slot].SelectTheItem(true);
		this.m_curSlot = slot;
		RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
		TalentCard equipedTalent = currentRole.TalentManager.GetEquipedTalent(slot);
		Transform transform = this.cardInfoLeft.transform.Find("contain");
		Transform transform2 = this.cardInfoLeft.transform.Find("Label");
		if (equipedTalent != null)
		{
			NGUITools.SetActive(transform.gameObject, true);
			NGUITools.SetActive(transform2.gameObject, false);
			this.cardInfoLeft.InitInfo(equipedTalent, slot, true);
			this.btnLevelUp.enabled = true;
			this.btnLevelUp.isEnabled = true;
		}
		else
		{
			NGUITools.SetActive(transform.gameObject, false);
			NGUITools.SetActive(transform2.gameObject, true);
			this.cardInfoLeft.ShowNullCard();
			this.btnLevelUp.enabled = false;
			this.btnLevelUp.isEnabled = false;
		}
		this.CalculateExp();
	}

	/// <summary>
	/// Fills the four slot cards from the role's equipped talents; empty slots get the empty look
	/// through IsNullCard.
	/// </summary>
	private void InitTalentCard()
	{
		RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
		for (int i = 0; i < 4; i++)
		{
			TalentCard equipedTalent = currentRole.TalentManager.GetEquipedTalent((EquipSlot)i);
			if (equipedTalent != null)
			{
				this.cards[i].InitItem(equipedTalent, (EquipSlot)i);
				NGUITools.SetActive(this.cards[i].gameObject, true);
			}
			else
			{
				this.cards[i].IsNullCard((EquipSlot)i);
			}
		}
	}

	private void SelectLastCard()
	{
		if (this.m_curSlot != EquipSlot.SLOT_MAX)
		{
			this.SelectTheEquipSlot(this.m_curSlot);
		}
		else
		{
			this.SelectTheEquipSlot(EquipSlot.SLOT_WEAPON);
		}
	}

	/// <summary>
	/// Selects the slot it is given, whether or not that slot is empty.
	/// </summary>
	public void SelectFirstUnNullCard(EquipSlot slot)
	{
		this.SelectTheEquipSlot(slot);
	}

	/// <summary>
	/// Rebuilds the grid data. It collects bag items of show type 1, 2 or 4, sorts them with
	/// CompareCard, and splits them into rows of numPerLine. Flags come back only for ids in
	/// m_selectExpBook, so other manual picks are lost. With no role or no matching items, the grid
	/// is emptied and refreshed.
	/// </summary>
	private void InitBagTalentCard()
	{
		List<ItemDataInfo> list = new List<ItemDataInfo>();
		list.Clear();
		this.m_scrollView.m_itemDataList.Clear();
		RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
		if (currentRole != null)
		{
			for (int i = 0; i < currentRole.Items.Count; i++)
			{
				if (currentRole.Items[i].ItemConfig.m_ShowType == 1 || currentRole.Items[i].ItemConfig.m_ShowType == 2 || currentRole.Items[i].ItemConfig.m_ShowType == 4)
				{
					ItemDataInfo itemData = new ItemDataInfo(0);
					itemData = currentRole.GetItemData(currentRole.Items[i].ItemGuid);
					list.Add(itemData);
				}
			}
		}
		list.Sort(new Comparison<ItemDataInfo>(this.CompareCard));
		// Row count rounded up. E.g. 9 items at 4 per line give Ceiling(2.25) = 3 rows; the last
		// row holds one item and three null cells.
		double num = Math.Ceiling((double)list.Count / (double)this.numPerLine);
		for (int j = 0; j < (int)num; j++)
		{
			BagUIScrollViewData bagUIScrollViewData = new BagUIScrollViewData();
			bagUIScrollViewData.index = j;
			this.m_scrollView.m_itemDataList.Add(bagUIScrollViewData);
		}
		if (this.m_scrollView.m_itemDataList.Count == 0)
		{
			this.m_scrollView.RefreshView();
			return;
		}
		BagUIScrollViewData bagUIScrollViewData2 = this.m_scrollView.m_itemDataList[0] as BagUIScrollViewData;
		int num2 = 0;
		// Moves to the next row whenever k reaches a multiple of numPerLine, keeping items and
		// m_isSelect parallel with numPerLine entries per row.
		for (int k = 0; k < (int)num * this.numPerLine; k++)
		{
			if (k % this.numPerLine == 0)
			{
				bagUIScrollViewData2 = (this.m_scrollView.m_itemDataList[num2] as BagUIScrollViewData);
				num2++;
			}
			if (k < list.Count)
			{
				bagUIScrollViewData2.items.Add(list[k]);
				if (this.m_selectExpBook.Contains(list[k].ItemId))
				{
					bagUIScrollViewData2.m_isSelect.Add(true);
				}
				else
				{
					bagUIScrollViewData2.m_isSelect.Add(false);
				}
			}
			else
			{
				bagUIScrollViewData2.items.Add(null);
				bagUIScrollViewData2.m_isSelect.Add(false);
			}
		}
		this.m_scrollView.RefreshView();
	}

	/// <summary>
	/// Order: higher show type first, then lower m_PropertyRank, lower m_WearLevel, then higher
	/// item id. E.g. show types 4 and 1 put 4 first; with equal types, rank 2 comes before rank 3.
	/// </summary>
	private int CompareCard(ItemDataInfo item1, ItemDataInfo item2)
	{
		if (item1.ItemConfig.m_ShowType > item2.ItemConfig.m_ShowType)
		{
			return -1;
		}
		if (item1.ItemConfig.m_ShowType < item2.ItemConfig.m_ShowType)
		{
			return 1;
		}
		if (item1.ItemConfig.m_PropertyRank > item2.ItemConfig.m_PropertyRank)
		{
			return 1;
		}
		if (item1.ItemConfig.m_PropertyRank < item2.ItemConfig.m_PropertyRank)
		{
			return -1;
		}
		if (item1.ItemConfig.m_WearLevel > item2.ItemConfig.m_WearLevel)
		{
			return 1;
		}
		if (item1.ItemConfig.m_WearLevel < item2.ItemConfig.m_WearLevel)
		{
			return -1;
		}
		if (item1.ItemConfig.m_ItemId < item2.ItemConfig.m_ItemId)
		{
			return 1;
		}
		if (item1.ItemConfig.m_ItemId > item2.ItemConfig.m_ItemId)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Full rebuild after reconnect, unequip and experience results: cards, the remembered slot,
	/// the bag, then a fresh total, since the rebuild may clear picks.
	/// </summary>
	private void RefreshPanel()
	{
		this.InitTalentCard();
		this.SelectLastCard();
		this.InitBagTalentCard();
		this.CalculateExp();
	}

	/// <summary>
	/// Rebuilds only on result 0.
	/// </summary>
	private void LevelOnUnequipTalent(int slot, int result)
	{
		if (result == 0)
		{
			this.RefreshPanel();
		}
	}

	public void ClosePanel()
	{
		LogicForGfxThread.EventForGfx.Publish("refresh_talent_card_panel", "talentcard", new object[0]);
		UIManager.Instance.HideWindowByName("TalentCardLevelUp");
	}

	/// <summary>
	/// If UpRoleLevel opens a confirmation dialog, sending waits for HandleDialog; otherwise the
	/// request goes out at once.
	/// </summary>
	public void LevelUpCard()
	{
		if (this.UpRoleLevel())
		{
			return;
		}
		this.SendLevelUp();
	}

	/// <summary>
	/// Shows a dialog and returns true when card experience plus ticked material exceeds what the
	/// card can use up to role level + 1. The cap is the sum of the config costs for levels
	/// 2..m_MaxLevel, counting only levels no higher than role level + 1. E.g. role level 3 with
	/// costs 100, 200, 300 for levels 2-4 gives a cap of 600; a card at 450 plus 200 selected
	/// leaves 50, which goes into the dialog.
	/// </summary>
	private bool UpRoleLevel()
	{
		bool result = false;
		XSoulLevelConfig xSoulLevelConfig = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(this.cards[(int)this.m_curSlot].m_card.Item.ItemId);
		RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
		int num = 0;
		for (int i = 2; i <= xSoulLevelConfig.m_MaxLevel; i++)
		{
			int num2 = 0;
			if (i <= currentRole.Level + 1 && xSoulLevelConfig.m_LevelExperience.TryGetValue(i, out num2))
			{
				num += num2;
			}
		}
		this.curAbsorbExp = 0f;
		List<ulong> list = new List<ulong>();
		for (int j = 0; j < this.m_scrollView.m_itemDataList.Count; j++)
		{
			BagUIScrollViewData bagUIScrollViewData = this.m_scrollView.m_itemDataList[j] as BagUIScrollViewData;
			for (int k = 0; k < bagUIScrollViewData.items.Count; k++)
			{
				if (bagUIScrollViewData.items[k] != null && bagUIScrollViewData.m_isSelect[k])
				{
					this.curAbsorbExp += (float)bagUIScrollViewData.items[k].ItemConfig.m_ExperienceProvide;
					list.Add(bagUIScrollViewData.items[k].ItemGuid);
				}
			}
		}
		float num3 = this.cards[(int)this.m_curSlot].m_card.Item.Experience + this.curAbsorbExp - (float)num;
		// Any value above -1 counts, so material that reaches the cap exactly (0) also asks for
		// confirmation.
		if (num3 > -1f)
		{
			this.SendDialog("StrDictionary_String_754", "StrDictionary_String_5", "StrDictionary_String_10", new MyAction<int>(this.HandleDialog), new object[]
			{
				num3
			});
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Action 1 sends the request; any other value does nothing.
	/// </summary>
	private void HandleDialog(int action)
	{
		RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
		if (action == 1)
		{
			this.SendLevelUp();
		}
	}

	/// <summary>
	/// Collects the guids and experience of the ticked items, predicts whether a level is gained,
	/// then publishes add_talent_experience for m_curSlot. With nothing ticked it shows a tip
	/// instead.
	/// </summary>
	private void SendLevelUp()
	{
		this.curAbsorbExp = 0f;
		List<ulong> list = new List<ulong>();
		for (int i = 0; i < this.m_scrollView.m_itemDataList.Count; i++)
		{
			BagUIScrollViewData bagUIScrollViewData = this.m_scrollView.m_itemDataList[i] as BagUIScrollViewData;
			for (int j = 0; j < bagUIScrollViewData.items.Count; j++)
			{
				if (bagUIScrollViewData.items[j] != null && bagUIScrollViewData.m_isSelect[j])
				{
					this.curAbsorbExp += (float)bagUIScrollViewData.items[j].ItemConfig.m_ExperienceProvide;
					list.Add(bagUIScrollViewData.items[j].ItemGuid);
				}
			}
		}
		this.m_lastAbsorbExp = this.curAbsorbExp;
		int num = 0;
		XSoulLevelConfig xSoulLevelConfig = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(this.cards[(int)this.m_curSlot].m_card.Item.ItemId);
		// Reads the cost of the next level, or of the current level once the next one would reach
		// m_MaxLevel. E.g. level 3 of max 10 reads key 4, and level 9 reads key 9. A missing key
		// leaves num at 0.
		xSoulLevelConfig.m_LevelExperience.TryGetValue((this.cards[(int)this.m_curSlot].m_card.Item.Level + 1 >= xSoulLevelConfig.m_MaxLevel) ? this.cards[(int)this.m_curSlot].m_card.Item.Level : (this.cards[(int)this.m_curSlot].m_card.Item.Level + 1), out num);
		// Compared with experience inside the current level. E.g. 80 of a 200 cost plus 150
		// absorbed predicts a level-up.
		if (this.cards[(int)this.m_curSlot].m_card.Item.CurLevelExperience + this.curAbsorbExp >= (float)num)
		{
			this.hasLevelUp = true;
		}
		else
		{
			this.hasLevelUp = false;
		}
		if (list.Count > 0)
		{
			LogicForGfxThread.PublishLogicEvent("add_talent_experience", "talent", new object[]
			{
				this.m_curSlot,
				list
			});
		}
		else
		{
			this.SendScreeTipCenter("StrDictionary_String_753");
		}
	}

	public void TheSmartChoice()
	{
		if (this.selectPanel != null)
		{
			NGUITools.SetActive(this.selectPanel, true);
		}
	}

	/// <summary>
	/// Rebuilds on every result. On 0 it resets the scroll and shows either the level-up tip or the
	/// gained-experience tip. Result 18 has its own tip, and every other code shares one. The
	/// prediction state is cleared afterwards.
	/// </summary>
	private void HandleAddTalentExperience(int result, int slot, List<ulong> items)
	{
		this.RefreshPanel();
		if (result == 0)
		{
			if (this.view != null)
			{
				this.view.ResetPosition();
			}
			if (this.hasLevelUp)
			{
				this.SendScreeTipCenter("StrDictionary_String_742");
			}
			else
			{
				// Appending string.Empty turns the float into its text for the format argument.
				this.SendScreeTipCenter("StrDictionary_String_743", this.m_lastAbsorbExp + string.Empty);
			}
		}
		else if (result == 18)
		{
			this.SendScreeTipCenter("StrDictionary_String_755");
		}
		else if (result == 22)
		{
			this.SendScreeTipCenter("StrDictionary_String_228");
		}
		else if (result == 24)
		{
			this.SendScreeTipCenter("StrDictionary_String_228");
		}
		else
		{
			this.SendScreeTipCenter("StrDictionary_String_228");
		}
		this.hasLevelUp = false;
		this.curAbsorbExp = 0f;
	}

	/// <summary>
	/// Looks up the text for the key and publishes it as a centred screen tip.
	/// </summary>
	private void SendScreeTipCenter(string id)
	{
		string str = Dict.Get(id);
		LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]
		{
			str,
			UIScreenTipPosEnum.AlignCenter,
			new Vector3(0f, 0f, 0f)
		});
	}

	/// <summary>
	/// Like the overload above, but fills the text's format placeholder with name first.
	/// </summary>
	private void SendScreeTipCenter(string id, string name)
	{
		string str = Dict.Get(id);
		str = string.Format(str, new object[]
		{
			name
		});
		LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]
		{
			str,
			UIScreenTipPosEnum.AlignCenter,
			new Vector3(0f, 0f, 0f)
		});
	}

	/// <summary>
	/// Resolves the description, confirm and cancel texts and formats the description when
	/// insert_name is given. It then publishes a dialog event with Func as the callback that
	/// receives the chosen action.
	/// </summary>
	private void SendDialog(string i_chn_desc, string i_confirm, string i_cancel, MyAction<int> Func, params object[] insert_name)
	{
		string empty = string.Empty;
		string str = Dict.Get(i_confirm);
		string str2 = Dict.Get(i_cancel);
		empty = Dict.Get(i_chn_desc);
		string content = empty;
		if (insert_name != null)
		{
			content = string.Format(empty, insert_name);
		}
		LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", new object[]
		{
			content,
			null,
			str,
			str2,
			Func,
			false
		});
	}
}

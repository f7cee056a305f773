/*
 * Drives the talent card screen: four equipped-slot cards plus a grid of bag cards, with one
 * shared detail pane (cardInfo) showing whichever card was picked last. Each enable subscribes to
 * click and server-result events, then calls RefreshPanel, which rebuilds the slots and then the
 * bag list. The bag list is read from the current role's items, scored for combining, sorted, and
 * laid out through a pool of reused grid objects. Slot clicks go to SelectTheItem and bag clicks
 * go to SelectTheSlot, and each keeps a single highlight across both areas.
 */
using MitaTec;
using MitaTec.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 天赋卡界面
/// </summary>
public class TalentCardExchange : UIBase
{
	/// <summary>
	/// Number of equipped slots InitTalentCard scans; each index is cast to EquipSlot and also
	/// indexes cards.
	/// </summary>
	private const int cardNum = 4;
	public TalentCardInfoCombin cardInfo;
	public TalentItem[] cards = new TalentItem[4];
	public UIGrid grid;
	/// <summary>
	/// Bag card last picked through SelectTheSlot; RefreshBagAfterCombin looks for its guid to keep
	/// the same card selected.
	/// </summary>
	private TalentCardCombinSort m_curCombinSlot;
	private List<TalentCardCombinSort> m_bagCardList = new List<TalentCardCombinSort>();
	private List<GameObject> m_listItem = new List<GameObject>();
	/// <summary>
	/// PART_INVALID until a slot is first picked; after that, InitTalentCard reselects this slot on
	/// every refresh.
	/// </summary>
	private EquipSlot m_curSlot = EquipSlot.PART_INVALID;
	private int m_IdxGcList = 0;
	/// <summary>
	/// Every grid object created so far, reused across rebuilds. Example: with 5 pooled and 7
	/// cards, 5 are reused and 2 created, leaving 7.
	/// </summary>
	private List<GameObject> m_GcList = new List<GameObject>();
	public static bool isChange;
	public static ulong cacheGuid;

	/// <summary>
	/// Item id from the last successful compound; RefreshBagAfterCombin falls back to it when the
	/// old card's guid is gone.
	/// </summary>
	private int m_gainItemId = 0;

	/// <summary>
	/// UI初始化
	/// </summary>
	protected override void AwakeImpl()
	{
		try
		{
			
		}
		catch (Exception e)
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
		catch (System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	/// <summary>
	/// Each non-null handle returned by Subscribe is kept in m_EventList. The ge_ui_unsubscribe
	/// broadcast calls UnSubscribe directly.
	/// </summary>
	private void AddSubscribe()
	{
		object result = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
		if (result != null)
		{
			m_EventList.Add(result);
		}
		result = LogicForGfxThread.EventForGfx.Subscribe<EquipSlot>("click_item_talentcard", "talentcard", SelectTheItem);
		if (result != null)
		{
			m_EventList.Add(result);
		}
		result = LogicForGfxThread.EventForGfx.Subscribe<TalentCardCombinSort>("click_slot_talentcard", "talentcard", SelectTheSlot);
		if (result != null)
		{
			m_EventList.Add(result);
		}
		result = LogicForGfxThread.EventForGfx.Subscribe<int, ulong, int>("equip_talent_result", "talent", OnEquipTalent);
		if (result != null)
		{
			m_EventList.Add(result);
		}
		result = LogicForGfxThread.EventForGfx.Subscribe<int, int>("unequip_talent_result", "talent", OnUnequipTalent);
		if (result != null)
		{
			m_EventList.Add(result);
		}
		result = LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_compound_talentcard", "compound", HandlerCombinResult);
		if (result != null)
		{
			m_EventList.Add(result);
		}
		result = LogicForGfxThread.EventForGfx.Subscribe("refresh_talent_card_panel", "talentcard", RefreshPanel);
		if (result != null)
		{
			m_EventList.Add(result);
		}
		result = LogicForGfxThread.EventForGfx.Subscribe("refresh_talent_card_bag", "talentcard", RefreshBagAfterCombin);
		if (result != null)
		{
			m_EventList.Add(result);
		}

		result = LogicForGfxThread.EventForGfx.Subscribe<int, int>("exchange_talent_result", "talent", OnExchangeTalent);
		if (result != null)
		{
			m_EventList.Add(result);
		}
	}

	protected override void OnEnableImpl()
	{
		try
		{
			// Runs on every enable and is paired with UnSubscribe in OnDisableImpl, so the two
			// must stay together.
			AddSubscribe();
			RefreshPanel();
		}
		catch (System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	protected override void OnDisableImpl()
	{
		try
		{
			UnSubscribe();
		}
		catch (System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	/// <summary>
	/// 初始化函数
	/// </summary>
	protected override void StartImpl()
	{
		try
		{
			InitBagTalentCard();
		}
		catch (System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	/// <summary>
	/// A result of 0 reloads both areas. Codes 25, 24, 26 and 18 each show their own dictionary
	/// tip, and any other code does nothing.
	/// </summary>
	private void OnEquipTalent(int slot, ulong itemid, int result)
	{
		if (result == 0)
		{
			RefreshPanel();
		}

		if (result == 25)
		{
			SendScreeTipCenter("StrDictionary_String_740");
		}
		if (result == 24)
		{
			SendScreeTipCenter("StrDictionary_String_761");
		}
		if (result == 26)
		{
			SendScreeTipCenter("StrDictionary_String_762");
		}
		if (result == 18)
		{
			SendScreeTipCenter("StrDictionary_String_756");
		}
	}

	internal override void RefreshAfterReconnect()
	{
		RefreshPanel();
	}

	/// <summary>
	/// After a compound, it rebuilds the bag and restores a selection in this order: the card
	/// matching m_curCombinSlot's guid, then the first card whose item id equals m_gainItemId,
	/// otherwise none. It reads m_curCombinSlot, so SelectTheSlot must have run first.
	/// </summary>
	private void RefreshBagAfterCombin()
	{
		InitBagTalentCard();
		for (int i = 0; i < m_bagCardList.Count; i++)
		{
			if (m_bagCardList[i].m_card.Item.ItemGuid == m_curCombinSlot.m_card.Item.ItemGuid)
			{
				SelectTheSlot(m_bagCardList[i]);
				return;
			}
		}

		for (int i = 0; i < m_bagCardList.Count; i++)
		{
			if (m_bagCardList[i].m_card.Item.ItemId == m_gainItemId)
			{
				SelectTheSlot(m_bagCardList[i]);
				return;
			}
		}
	}

	private void HandlerCombinResult(int result,int gainItemId)
	{
		try
		{
			// Published for every result, so TalentCardInfoCombin clears beginCombin and the
			// combine button works again after both success and failure.
			LogicForGfxThread.EventForGfx.Publish("ge_compound_talentcard_can", "compound");

			//合成失败
			if (result == 24)
			{
				SendScreeTipCenter("StrDictionary_String_761");
			}
			else if (result == 31)
			{
				SendScreeTipCenter("StrDictionary_String_747");
			}
			else if (result == 13)
			{
				SendScreeTipCenter("StrDictionary_String_746");
			}
			else if(result == 8)
			{
				SendScreeTipCenter("StrDictionary_String_748");
			}
			//合成成功
			else if(result == 0)
			{
				m_gainItemId = gainItemId;
			}
			//播放合成效果
			UIManager.Instance.ShowWindowByName("TalentCardCombinEffect");
			// The effect window opens for every result and receives both the code and the gained
			// id.
			GameObject go = UIManager.Instance.GetWindowGoByName("TalentCardCombinEffect");
			if (go != null)
			{
				TalentCardCombinEffect combin = go.GetComponent<TalentCardCombinEffect>();
				if (combin != null)
				{
					combin.ShowCombinCard(result, gainItemId);
				}
			}
		}
		catch (System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	/// <summary>
	/// Fills the dictionary text's placeholders with string.Format when values are passed. A call
	/// with only a key binds to the one-argument overload below.
	/// </summary>
	private void SendScreeTipCenter(string i_chn_desc, params object[] insert_name)
	{
		string str = string.Empty;
		str = Dict.Get(i_chn_desc);
		string result = str;
		if (insert_name != null)
		{
			result = string.Format(str, insert_name);
		}
		LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", result, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
	}

	private void SendScreeTipCenter(string id)
	{
		string str = Dict.Get(id);
		LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
	}

	/// <summary>
	/// 卸下回调
	/// </summary>
	/// <param name="slot"></param>
	/// <param name="result"></param>
	private void OnUnequipTalent(int slot, int result)
	{
		// 0 refreshes, 18 opens a one-button dialog, and other codes are ignored; OnExchangeTalent
		// handles results the same way.
		if (result == 0)
		{
			RefreshPanel();
		}
		else if (result == 18)
		{
			DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_763");
		}
	}

	/// <summary>
	/// 换一换回调
	/// </summary>
	/// <param name="slot"></param>
	/// <param name="result"></param>
	private void OnExchangeTalent(int slot, int result)
	{
		if (result == 0)
		{
			RefreshPanel();
		}
		else if (result == 18)
		{
			DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_763");
		}
	}

	/// <summary>
	/// 更新函数
	/// </summary>
	protected override void UpdateImpl()
	{
	}

	#region 逻辑
	/// <summary>
	/// Slots come first, then the bag. InitTalentCard ends by selecting a slot, and the bag is then
	/// rebuilt with every item unselected, so after a refresh the pane shows the equipped slot.
	/// </summary>
	private void RefreshPanel()
	{
		InitTalentCard();
		InitBagTalentCard();
	}

	/// <summary>
	/// 退出界面
	/// </summary>
	public void ClosePanel()
	{
		LogicForGfxThread.EventForGfx.Publish("click_talentcard_trail", "talentcard");
	}

	/// <summary>
	/// 初始化卡片选定状态
	/// </summary>
	private void ClearSelectState()
	{
		for (int i = 0; i < cards.Length; i++)
		{
			cards[i].SelectTheItem(false);
		}
	}

	/// <summary>
	/// 设置选中的slot为选中状态
	/// </summary>
	/// <param name="slot"></param>
	private void SelectTheItem(EquipSlot slot)
	{
		// Both highlight sets are cleared so only one card is marked. slot indexes cards, so it
		// must be 0 to 3.
		AllSlotSelectState();
		ClearSelectState();
		cards[(int)slot].SelectTheItem(true);

		m_curSlot = slot;
		cardInfo.UpdataCardInfo(slot);
	}

	private void AllSlotSelectState()
	{
		for (int i = 0; i < m_listItem.Count; i++)
		{
			TalentCombinItem item = m_listItem[i].GetComponent<TalentCombinItem>();
			item.SelectTheItem(false);
		}
	}

	/// <summary>
	/// 设置背包物品为选中状态
	/// </summary>
	/// <param name="card"></param>
	private void SlotSelectState(TalentCard card)
	{
		ClearSelectState();
		// Highlights every bag item whose guid matches card and unhighlights the rest.
		for (int i = 0; i < m_listItem.Count; i++)
		{
			TalentCombinItem item = m_listItem[i].GetComponent<TalentCombinItem>();
			if (card.Item.ItemGuid != item.m_cardCombin.m_card.Item.ItemGuid)
			{
				item.SelectTheItem(false);
			}
			else
			{
				item.SelectTheItem(true);
			}
		}
	}

	private void SelectTheSlot(TalentCardCombinSort card)
	{
		SlotSelectState(card.m_card);
		// m_curSlot is left unchanged, so the next full refresh selects that equipped slot again.
		m_curCombinSlot = card;
		cardInfo.UpdataCardInfo(card);
	}

	private void InitTalentCard()
	{
		//获取装备天赋
		RoleInfo curRole = MitaTec.LobbyClient.Instance.CurrentRole;
		for (int i = 0; i < cardNum; i++)
		{
			TalentCard card = curRole.TalentManager.GetEquipedTalent((EquipSlot)i);
			if (card != null)
			{
				NGUITools.SetActive(cards[i].gameObject, true);
				cards[i].InitItem(card, (EquipSlot)i);
			}
			else
			{
				cards[i].IsNullCard((EquipSlot)i);
			}
		}
		if (m_curSlot != EquipSlot.PART_INVALID)
		{
			SelectTheItem(m_curSlot);
		}
		else
		{
			SelectTheItem(EquipSlot.PART_ACCORY1);
		}
	}

	/// <summary>
	/// 初始化背包中的天赋卡
	/// </summary>
	private void InitBagTalentCard()
	{
		// Only items whose config shows TALENT or SOUL become bag cards. With no current role, the
		// list stays empty and the grid is cleared.
		m_bagCardList.Clear();
		RoleInfo curRole = MitaTec.LobbyClient.Instance.CurrentRole;
		if (curRole != null)
		{
			for (int i = 0; i < curRole.Items.Count; i++)
			{
				ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(curRole.Items[i].ItemId);
				if (config != null)
				{
					if (config.m_ShowType == (int)ItemShowType.TALENT
					    || config.m_ShowType == (int)ItemShowType.SOUL)
					{
						TalentCard card = new TalentCard((TalentType)config.m_TalentType);
						card.Init(curRole.Items[i]);
						TalentCardCombinSort cardCombin = new TalentCardCombinSort();
						cardCombin.m_card = card;
						m_bagCardList.Add(cardCombin);
					}
				}
			}
		}

		// Runs only after the whole list exists, because SearchCombinNum counts parts across every
		// entry.
		for(int i = 0;i < m_bagCardList.Count;i++)
		{
			int num = 0;
			m_bagCardList[i].canCombin = JudgeMayCombin(m_bagCardList[i], out num);
			m_bagCardList[i].canUsingNum = num;
		}

		m_bagCardList.Sort(CompareCard);
		InitGridItem(m_bagCardList);
		GridSortGod();
	}

	/// <summary>
	/// Orders by show type ascending; then rank, experience and talent type, each descending; then
	/// locked before unlocked. Example: ranks 5 and 3 put 5 first, and at equal rank, experience
	/// 200 beats 50. List.Sort is not stable, so tied cards may swap.
	/// </summary>
	private int CompareCard(TalentCardCombinSort card1, TalentCardCombinSort card2)
	{
		if (card1.m_card.Item.ItemConfig.m_ShowType > card2.m_card.Item.ItemConfig.m_ShowType)
		{
			return 1;
		}
		else if (card1.m_card.Item.ItemConfig.m_ShowType < card2.m_card.Item.ItemConfig.m_ShowType)
		{
			return -1;
		}

		else if (card1.m_card.Item.ItemConfig.m_PropertyRank > card2.m_card.Item.ItemConfig.m_PropertyRank)
		{
			return -1;
		}
		else if (card1.m_card.Item.ItemConfig.m_PropertyRank < card2.m_card.Item.ItemConfig.m_PropertyRank)
		{
			return 1;
		}
		
		else if (card1.m_card.Item.Experience > card2.m_card.Item.Experience)
		{
			return -1;
		}
		else if (card1.m_card.Item.Experience < card2.m_card.Item.Experience)
		{
			return 1;
		}
		
		else if (card1.m_card.GetTalentType() < card2.m_card.GetTalentType())
		{
			return 1;
		}
		else if (card1.m_card.GetTalentType() > card2.m_card.GetTalentType())
		{
			return -1;
		}
		
		else if (card1.m_card.Item.IsUnlock && !card2.m_card.Item.IsUnlock)
		{
			return 1;
		}
		else if (!card1.m_card.Item.IsUnlock && card2.m_card.Item.IsUnlock)
		{
			return -1;
		}
		
		else return 0;
	}

	/// <summary>
	/// 判断当前剩余卡片是否能进行合成
	/// </summary>
	/// <param name="cardCombin"></param>
	/// <returns></returns>
	private bool JudgeMayCombin(TalentCardCombinSort cardCombin,out int num)
	{
		// Checks each positive compound id; a recipe is met when its m_PartNum is at most the
		// counted parts, and any met recipe makes the result true. num keeps the count from the
		// last recipe whose config was found. Example: recipe 101 needs 3, and the bag holds 2
		// parts plus 1 replacement, giving true with num 3.
		bool combin = false;
		num = 0;
		ItemConfig config = cardCombin.m_card.Item.ItemConfig;
		int haveNum = 0;
		if (config != null)
		{
			for (int i = 0; i < config.m_CompoundItemId.Count; i++)
			{
				int combinId = config.m_CompoundItemId[i];
				if (combinId > 0)
				{
					ItemCompoundConfig icc = ItemCompoundConfigProvider.Instance.GetItemCompoundConfig(combinId);
					if (icc != null)
					{
						haveNum = SearchCombinNum(icc);
						num = haveNum;
						if (icc.m_PartNum <= haveNum)
						{
							combin = true;
						}
					}
				}
			}
		}

		return combin;
	}

	/// <summary>
	/// Sums ItemNum of each entry whose id is the part id or the replacement id, so both kinds
	/// count toward one total.
	/// </summary>
	private int SearchCombinNum(ItemCompoundConfig icc)
	{
		int num = 0;
		int partId = icc.m_PartId;
		int replaceId = icc.m_ReplaceItemId;
		for (int i = 0; i < m_bagCardList.Count; i++)
		{
			if (m_bagCardList[i].m_card.Item.ItemId == partId || m_bagCardList[i].m_card.Item.ItemId == replaceId)
			{
				num = num + m_bagCardList[i].m_card.Item.ItemNum;
			}
		}
		return num;
	}


	private void InitGridItem(List<TalentCardCombinSort> bagCardList)
	{
		ClearItem();

		for (int i = 0; i < bagCardList.Count; i++)
		{
			if (bagCardList[i] != null)
			{
				AddItem(bagCardList[i]);
			}
        }
	}

	private void AddItem(TalentCardCombinSort card)
	{
		GameObject gObject = null;
		gObject = GetGcObject();
		TalentCombinItem item = gObject.GetComponent<TalentCombinItem>();
		if (item != null)
		{
			item.InitItem(card);
		}
		m_listItem.Add(gObject);
	}

	/// <summary>
	/// Reuses the pooled object at m_IdxGcList if one remains; otherwise it instantiates the prefab
	/// under grid and adds it to the pool. Either way, the index advances and the object is
	/// activated.
	/// </summary>
	private GameObject GetGcObject()
	{
		GameObject go = null;
		if (m_IdxGcList < m_GcList.Count)
		{
			go = m_GcList[m_IdxGcList];
		}
		else
		{
			go = ResourceSystem.GetSharedResource("UI/TalentCard/TalentCardCombinItem") as GameObject;
			go = NGUITools.AddChild(grid.gameObject, go);
			m_GcList.Add(go);
		}
		m_IdxGcList++;
		NGUITools.SetActive(go, true);
		return go;
	}

	/// <summary>
	/// Deactivates pooled objects without destroying them, stopping at the first null entry, which
	/// in Unity includes a destroyed object. The index returns to 0 so reuse starts from the front.
	/// </summary>
	public void ClearItem()
	{
		if (m_listItem != null)
		{
			for (int i = 0; i < m_GcList.Count; i++)
			{
				if (m_GcList[i] == null)
				{
					break;
				}
				TalentCombinItem btn = m_GcList[i].GetComponent<TalentCombinItem>();
				if (btn != null)
				{
					btn.ClearItem();
				}
				NGUITools.SetActive(m_GcList[i], false);
			}
			m_IdxGcList = 0;
			if (m_listItem.Count > 0)
				m_listItem.Clear();
		}
	}

	private void GridSortGod()
	{
		if (grid != null)
		{
			UIGrid ui = grid.GetComponent<UIGrid>();
			if (ui != null)
			{
				ui.repositionNow = true;
				// Lays the grid out now instead of waiting for repositionNow.
				grid.Reposition();
			}
		}
	}
	#endregion
}

/// <summary>
/// Pairs one bag card with its combine state, which JudgeMayCombin fills; TalentCombinItem shows
/// canCombin as its red dot.
/// </summary>
public class TalentCardCombinSort
{
	public TalentCard m_card;
	public bool canCombin = false;//是否可合成
	public int canUsingNum = 0;//能使用的卡牌数量
	public int combinNum = 0;//合成次数

	public TalentCardCombinSort()
	{

	}
}

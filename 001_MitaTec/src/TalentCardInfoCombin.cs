/*
 * Fills the talent card detail pane for one card, taken either from an equipped slot or from the
 * bag, and handles its buttons. The two UpdataCardInfo overloads pick the mode: slot mode shows
 * the equip buttons and clears curCard, while bag mode shows the combine buttons and stores the
 * bag entry. Both fill labels, icon, level bar and effect text through InitInfo. The buttons act
 * on the stored m_card, m_slot and curCard, either by publishing logic events or by opening other
 * windows. beginCombin blocks a second combine window until ge_compound_talentcard_can arrives.
 */
using MitaTec;
using MitaTec.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TalentCardInfoCombin : MonoBehaviour
{
	public UILabel m_name;
	public GameObject m_itemInfo;
	public UILabel m_level;
	public UILabel m_hp;
	public UILabel m_attack;
	public UILabel m_note;
    public UILabel m_exp;
	/// <summary>
	/// Card last passed to InitInfo; EquipTheCard sends its guid. An empty slot leaves the previous
	/// card here.
	/// </summary>
	public TalentCard m_card = null;
	/// <summary>
	/// Set by InitInfo; it becomes PART_INVALID for bag cards, and UnEquipTheCard and LevelUp send
	/// it as is.
	/// </summary>
	public EquipSlot m_slot = EquipSlot.PART_INVALID;
	List<object> eventlist = new List<object>();
	public UISlider slider;
    public UISprite sliderBar;
    public GameObject equipBtns;//穿戴卸下按钮
    public GameObject combinBtns;//换一换、合成按钮
    /// <summary>
    /// Bag entry stored by InitCurCard and set to null in slot mode. BtnCombin reads it, so
    /// combining requires a bag card to have been shown.
    /// </summary>
    private TalentCardCombinSort curCard;
    public UISprite m_uiSpriteCard;
    public UIScrollView m_view;
    /// <summary>
    /// True from opening the combine window until HandlerCombinResult clears it; while it is set,
    /// BtnCombin returns at once.
    /// </summary>
    private bool beginCombin;

	/// <summary>
	/// Releases each non-null handle, then empties the list so the next enable starts fresh; the
	/// ge_ui_unsubscribe broadcast also triggers it.
	/// </summary>
	public void UnSubscribe()
	{
		try
		{
			if (eventlist != null)
			{
				for (int i = 0; i < eventlist.Count; i++)
				{
					if (eventlist[i] != null)
					{
						LogicForGfxThread.EventForGfx.Unsubscribe(eventlist[i]);
					}
				}
			}
			eventlist.Clear();
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	private void Awake()
	{
	}

	private void OnDestroy()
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
	/// Runs on each OnEnable and is released in OnDisable, so each show/hide cycle subscribes once.
	/// </summary>
	private void AddSubscribe()
	{
		object result = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
		if (result != null)
		{
			eventlist.Add(result);
		}
		result = LogicForGfxThread.EventForGfx.Subscribe("ge_compound_talentcard_can", "compound", HandlerCombinResult);
		if (result != null)
		{
			eventlist.Add(result);
		}
	}

	/// <summary>
	/// Triggered by TalentCardExchange.HandlerCombinResult for every result, so the button unlocks
	/// after success and failure alike.
	/// </summary>
	private void HandlerCombinResult()
	{
		try
		{
		    beginCombin = false;
		}
		catch (System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	/// <summary>
	/// 用于装备槽的刷新
	/// </summary>
	/// <param name="equipslot"></param>
	public void UpdataCardInfo(EquipSlot equipslot)
	{
		// Slot mode. The local curCard is the equipped card and hides the field of the same name.
		// A filled slot shows the contain child, while an empty one shows Label and blanks the
		// sprite, leaving m_card and m_slot unchanged.
		HandlerTalentCardBtnType(TalentCardBtnType.LevelUp_p);
		//卸下按钮栏
		RoleInfo curRole = MitaTec.LobbyClient.Instance.CurrentRole;

		TalentCard curCard = curRole.TalentManager.GetEquipedTalent(equipslot);

		InitCurCard(null);

		Transform trans = gameObject.transform.Find("contain");
		Transform label = gameObject.transform.Find("Label");
		if (curCard != null)
		{
			NGUITools.SetActive(trans.gameObject, true);
			NGUITools.SetActive(label.gameObject, false);
			InitInfo(curCard, equipslot);
		}
		else
		{
			NGUITools.SetActive(trans.gameObject, false);
			NGUITools.SetActive(label.gameObject, true);
			if(m_uiSpriteCard!=null)
                m_uiSpriteCard.spriteName = string.Empty;
		}
	}


    /// <summary>
	/// 用于背包槽的刷新
    /// </summary>
    /// <param name="card"></param>
	public void UpdataCardInfo(TalentCardCombinSort card)
	{
		// Bag mode: stores card for BtnCombin. InitInfo gets no slot, so m_slot becomes
		// PART_INVALID.
		HandlerTalentCardBtnType(TalentCardBtnType.Combin_p);
		InitCurCard(card);
		//显示卡片信息
		Transform trans = gameObject.transform.Find("contain");
		Transform label = gameObject.transform.Find("Label");
		if (card != null)
		{
			NGUITools.SetActive(trans.gameObject, true);
			NGUITools.SetActive(label.gameObject, false);
			InitInfo(card.m_card);
		}
		else
		{
			NGUITools.SetActive(trans.gameObject, false);
			NGUITools.SetActive(label.gameObject, true);
            if (m_uiSpriteCard != null)
                m_uiSpriteCard.spriteName = string.Empty;
		}

       
	}

    /// <summary>
    /// 卸下界面按钮显示处理
    /// </summary>
    /// <param name="type"></param>
	private void HandlerTalentCardBtnType(TalentCardBtnType type)
	{
		try 
		{
			// Only these two values change the buttons; any other value leaves both rows as they
			// are.
			switch(type)
			{
                case TalentCardBtnType.Combin_p:
				NGUITools.SetActive(combinBtns, true);
				NGUITools.SetActive(equipBtns, false);
                break;
				
                case TalentCardBtnType.LevelUp_p:
                NGUITools.SetActive(equipBtns, true);
				NGUITools.SetActive(combinBtns, false);
				break;
			}
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	private void OnEnable()
	{
		try
		{
			AddSubscribe();
		}
		catch (System.Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
		}
	}

	private void OnDisable()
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
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}

    public void InitCurCard(TalentCardCombinSort card)
    {
        curCard = card;
    }

	/// <summary>
	/// A null card returns at once and keeps the old state. Otherwise it stores card and slot,
	/// fills name (coloured by rank), level, progress, icon, sprite and effect text, then scrolls
	/// the view back to its start.
	/// </summary>
	public void InitInfo(TalentCard card, EquipSlot slot = EquipSlot.PART_INVALID)
	{
		if (card == null)
		{
			return;
		}
		m_slot = slot;
		m_card = card;
		RoleInfo curRole = MitaTec.LobbyClient.Instance.CurrentRole;

		if (m_name != null)
		{
			m_name.text = Dict.Get(m_card.Item.ItemConfig.m_ItemName);
            m_name.color = DFMItemIconUtils.Instance.SetColorItem(card.Item.ItemConfig.m_PropertyRank);
		}
		if (m_level != null)
		{
			m_level.text = m_card.Item.Level.ToString();
		}

		IsInLevelUp(m_card);

		if (m_itemInfo != null)
		{
			DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Talent_card, m_itemInfo, m_card.Item.ItemId, -1);
		}
	    if (m_uiSpriteCard != null)
	    {
	        string sp = GetCardSpName(card);
	        m_uiSpriteCard.spriteName = sp;
	    }


		if (card != null)
		{
			InitNote();
		}

	    if (m_view != null)
	    {
	        m_view.ResetPosition();
	    }
	}

    /// <summary>
    /// 获得卡片图标
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    string GetCardSpName(TalentCard card)
    {
        string spName = string.Empty;
        // Unlisted types give an empty name, which clears the sprite.
        switch (card.GetTalentType())
        {
            case TalentType.TYPE_EXPLODE://爆
                spName = "nvhuo";
                break;
            case TalentType.TYPE_HP://血
                spName = "bati";
                break;
            case TalentType.TYPE_SKILL://技能
                spName = "jinengshu";
                break;
            case TalentType.TYPE_ARMOR://护甲
                spName = "gedang";
                break;
            case TalentType.TYPE_CUILI://生命恢复
                spName = "zhanshen";
                break;
            case TalentType.TYPE_POISON://毒
                spName = "shixue";
                break;
            case TalentType.TYPE_ATTACK://攻击
                spName = "lianji";
                break;
            case TalentType.TYPE_COMMON://万能
                spName = "wanneng";
                break;
            default:
                break;
        }
        return spName;
    }

    /// <summary>
    /// 等级和经验
    /// </summary>
    /// <param name="card"></param>
    private void IsInLevelUp(TalentCard card)
    {
        RoleInfo curRole = MitaTec.LobbyClient.Instance.CurrentRole;
        int sumLevel = 0;
        // Needed experience is read for the next level, or for the current level when the next
        // would pass m_MaxLevel. Example: at max 5, both level 4 and level 5 read key 5. A missing
        // config or key leaves 0.
        XSoulLevelConfig xslc = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(card.Item.ItemId);
        if (xslc != null)
        {
            xslc.m_LevelExperience.TryGetValue((card.Item.Level + 1) > xslc.m_MaxLevel ? card.Item.Level : card.Item.Level + 1, out sumLevel);
        }
        if (slider != null)
	    {
            // A need of 0 gives an empty bar instead of dividing by zero; otherwise 30 of 120
            // gives 0.25.
            if (sumLevel == 0)
            {
                slider.value = 0;
            }
            else
            {
                slider.value = card.Item.CurLevelExperience / (float)sumLevel;
            }
	    }

	    // All three labels must exist for any to update; attack is cut to a whole number before
	    // display.
	    if (m_hp != null && m_attack != null && m_exp != null)
        {
            int hp = (int)card.Item.ItemConfig.m_AttrData.GetAddHpMax(0f, curRole.Level, card.Item.Level);
            m_hp.text = hp.ToString();
            float attack = (int)card.Item.ItemConfig.m_AttrData.GetAddAd(0f, curRole.Level, card.Item.Level);
            m_attack.text = attack.ToString();
            m_exp.text = card.Item.CurLevelExperience + "/" + sumLevel;
	    }
    }

    /// <summary>
    /// 天赋卡效果
    /// </summary>
    private void InitNote()
    {
        string effect = string.Empty;
		// SOUL cards show only their description; other cards join the texts of five accessory
		// phases.
		if (m_card.Item.ItemConfig.m_ShowType == (int)ItemShowType.SOUL)
		{
			m_note.text = Dict.Get(m_card.Item.ItemConfig.m_Description);
			return;
		}
        effect += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.PHASE_ACCESSORY1, false, true);
        effect += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.PHASE_ACCESSORY2, false, true);
        effect += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.PHASE_ACCESSORY3, false, true);
        effect += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.PHASE_ACCESSORY4, false, true);
        effect += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.PHASE_ACCESSORY5, false, false);
        m_note.text = effect;
    }

    private void SendScreeTipCenter(string id)
    {
        string str = Dict.Get(id);
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", str, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }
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

    /// <summary>
    /// 装备卡片
    /// </summary>
	public void EquipTheCard()
	{
		// SOUL cards cannot be equipped and get a tip instead.
		if (m_card.Item.ItemConfig.m_ShowType == (int)ItemShowType.SOUL)
		{
			SendScreeTipCenter("StrDictionary_String_758");
			return;
		}
		LogicForGfxThread.PublishLogicEvent("equip_talent", "lobby", m_card.Item.ItemGuid);
	}

    /// <summary>
    /// 卸下卡片
    /// </summary>
	public void UnEquipTheCard()
	{
		LogicForGfxThread.PublishLogicEvent("unequip_talent", "lobby", m_slot);
	}

    /// <summary>
    /// 卡片合成
    /// </summary>
	public void BtnCombin()
	{
        if (beginCombin)
        {
            return;
        }
	    // Checks run in order: an already open window, rank at or above maxLevel, then canCombin.
	    // When combining fails, a SOUL card exactly one rank below maxLevel gets its own tip, and
	    // every other card gets a general one.
	    if (curCard.m_card.Item.ItemConfig.m_PropertyRank >= TalentCombinPanel.maxLevel)
	    {
	        SendScreeTipCenter("StrDictionary_String_757");
	        return;
	    }
		if (curCard.canCombin)
        {
            beginCombin = true;
			UIManager.Instance.ShowWindowByName("TalentCardCombin");
			GameObject go = UIManager.Instance.GetWindowGoByName("TalentCardCombin");
			if (go != null)
			{
				go.GetComponent<TalentCombinPanel>().InitPanel(curCard);
			}
		}
		else
		{
			if(curCard.m_card.Item.ItemConfig.m_ShowType == (int)ItemShowType.SOUL && curCard.m_card.Item.ItemConfig.m_PropertyRank == TalentCombinPanel.maxLevel - 1)
			{
				SendScreeTipCenter("StrDictionary_String_764");
			}
			else
			{
				SendScreeTipCenter("StrDictionary_String_744");
			}
			
		}
	}

    /// <summary>
    /// 天赋卡升级
    /// </summary>
    public void LevelUp()
    {
        // Passes m_slot to the level-up window, returning quietly if the window or its component
        // is missing.
        UIManager.Instance.ShowWindowByName("TalentCardLevelUp");
        GameObject goWindow = UIManager.Instance.GetWindowGoByName("TalentCardLevelUp");
        if (goWindow == null)
        {
            return;
        }
        TalentCardLevelUp talentCompoundUpLevel = goWindow.GetComponent<TalentCardLevelUp>();
        if (talentCompoundUpLevel == null)
        {
            return;
        }

        talentCompoundUpLevel.SelectFirstUnNullCard(m_slot);
    }

	/// <summary>
	/// 寻找天赋卡
	/// </summary>
	public void MoveToFindTalantCard()
	{
		UIManager.Instance.HideWindowByName("TalentCard");

		DFMUtils.Instance.StartCityPlayerMove(1, -1);

		// The auto-move flag is set only when the Trial window object exists; otherwise only the
		// move happens.
		GameObject go = UIManager.Instance.GetWindowGoByName("Trial");
		if(go != null)
		{
			TrialLobby trialLobby = go.GetComponent<TrialLobby>();
			if(trialLobby != null)
			{
				trialLobby.SignForAutoMoveOpenTalentFight = true;
			}
		}
	}
}

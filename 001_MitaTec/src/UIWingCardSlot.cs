/*
 * Displays one wing fashion card in a selection list: its name, icon, bought and dressed markers,
 * remaining-days text, selection highlight and a battle-value comparison. Init fills the slot from
 * item and shop config and from the current role's bought and dressed fashions, then stores this
 * card's fight score. Handlers for four events on the "fashion_wing" channel are subscribed in
 * AwakeImpl and unsubscribed in OnDestroyImpl. Init must run before "dress_fashion_battle_val"
 * arrives, because that handler compares against the stored score and searches m_CardObject.
 */
using System;
using UnityEngine;
using MitaTec;

public class UIWingCardSlot : UISlot
{
    /// <summary>
    /// Assigned by Init; OnUpdateBattleVal looks among its children for "Sp_arrow", so it must be
    /// set before that event is handled.
    /// </summary>
    public GameObject m_CardObject;

    public UILabel m_lbName;

    //is dressed up
    public GameObject m_spDressed;

    //is buyed
    public GameObject m_spBuyed;

    //battle val change
    public UILabel m_lbValueChange;
    public UISprite m_spArrowUp;

    //selection state
    public UISprite m_selectionState;

    //left days
    public UILabel m_lbLeftDays;

    //card icon
    public GameObject m_FsIcon;

    //config info
    public int m_cardId = 0;
    public int m_valueChange = 0;
    public int m_leftDays = 0;

    //is dressed
    public bool m_bIsDressed = false;

    //is buy
    public bool m_bIsBuy = false;

    //is always clothed
    public bool m_bUseForever = false;

    //battle val
    private int m_battleVal = 0;

    protected override void StartImpl()
    {

    }

    protected override void UpdateImpl()
    {

    }

    /// <summary>
    /// Any exception from subscribing is logged rather than thrown, so the slot still wakes up
    /// without its handlers.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            //event subscribe
            AddSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            //event unsubscribe
            UnSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void AddSubscribe()
    {
        // Each Subscribe returns a handle or null; only non-null handles are collected in the
        // inherited m_EventList.
        object obj = null;
        // Lets a "ge_ui_unsubscribe" broadcast drop this slot's handlers without waiting for it to
        // be destroyed.
        obj = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "fashion_wing", UnSubscribe);
        if (null != obj) { m_EventList.Add(obj); }

        obj = LogicForGfxThread.EventForGfx.Subscribe<int>("close_select_fashion", "fashion_wing", OnCloseSelectState);
        if (null != obj) { m_EventList.Add(obj); }

        obj = LogicForGfxThread.EventForGfx.Subscribe<int>("dress_fashion_battle_val", "fashion_wing", OnUpdateBattleVal);
        if (null != obj) { m_EventList.Add(obj); }

        obj = LogicForGfxThread.EventForGfx.Subscribe<int>("select_one_card", "fashion_wing", OnSelectOneCard);
        if (null != obj) { m_EventList.Add(obj); }
    }

    /// <summary>
    /// clear
    /// </summary>
    public void Clear()
    {
        // Resets only the data fields; markers, labels and m_battleVal keep whatever Init last
        // set.
        m_cardId = 0;
        m_valueChange = 0;
        m_leftDays = 0;
        m_bIsDressed = false;
        m_bIsBuy = false;
        m_bUseForever = false;
    }

    /// <summary>
    /// init
    /// </summary>
    /// <param name="card_id">card id</param>
    /// <param name="obj">ui root obj</param>
    public bool Init(int card_id, GameObject obj)
    {
        // Stored before the config lookup, so a failed lookup still leaves the new id and root
        // object in place.
        m_cardId = card_id;
        m_CardObject = obj;

        //get config
        ItemConfig cfg = ItemConfigProvider.Instance.GetItemConfig(card_id);
        if (null == cfg)
        {
            return false;
        }

        if (null != m_lbName)
        {
            m_lbName.text = Dict.Get(cfg.m_ItemName);
        }

        //item icon
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, m_FsIcon,
            card_id, -1);

        //deadline
        CustomShopConfig card = CustomShopConfigProvider.Instance.GetCustomShopConfig(m_cardId);
        if (null != card)
        {
            // A zero m_VipLimited hides the label; any other value fills the format string, e.g. 7
            // replaces {0} with 7.
            if (card.m_VipLimited == 0)
            {
                if (null != m_lbLeftDays)
                {
                    NGUITools.SetActive(m_lbLeftDays.gameObject, false);
                }
            }
            else
            {
                NGUITools.SetActive(m_lbLeftDays.gameObject, true);

                //show left days
                string dictLeftDays = Dict.Get("StrDictionary_String_987");
                m_lbLeftDays.text = string.Format(dictLeftDays, card.m_VipLimited);
            }
        }

        // The three markers are hidden first so that SetRoleInfo turns on only the ones that apply
        // when the slot is reused for another card.
        if (null != m_spDressed)
        {
            NGUITools.SetActive(m_spDressed.gameObject, false);
        }

        if (null != m_spBuyed)
        {
            NGUITools.SetActive(m_spBuyed.gameObject, false);
        }

        if (null != m_selectionState)
        {
            NGUITools.SetActive(m_selectionState.gameObject, false);
        }

        //role info
        SetRoleInfo(card_id);

        //cal my battle val
        CalcMyBattleVal();

        return true;
    }

    /// <summary>
    /// on click
    /// </summary>
    void OnClick()
    {
        // The highlight is shown locally at once, and then the card id is published for whatever
        // handles "click_select_fashion".
        try
        {
            if (null != m_selectionState)
            {
                NGUITools.SetActive(m_selectionState.gameObject, true);
            }
            LogicForGfxThread.EventForGfx.Publish("click_select_fashion", "fashion_wing", m_cardId);
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// select one card
    /// </summary>
    /// <param name="card_id">card id</param>
    void OnSelectOneCard(int card_id)
    {
        // Every subscribed slot receives this broadcast; only the slot with the matching id shows
        // its highlight, and no slot hides its own here.
        if (card_id == m_cardId)
        {
            if (null != m_selectionState)
            {
                NGUITools.SetActive(m_selectionState.gameObject, true);
            }
        }
    }

    /// <summary>
    /// set role info
    /// </summary>
    /// <param name="card_id">card id</param>
    void SetRoleInfo(int card_id)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // Without a current role, nothing is marked as bought or dressed.
        if (null == role)
        {
            return;
        }

        //data info
        FashionDataInfo fashionDataInfo = role.GetBuyedFashion(card_id);
        if (null != fashionDataInfo)
        {
            FashionDataInfo fashion_wing_info = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.FashionIdx_FashionWing);
            // The card counts as dressed when the role's wing slot holds the same item id as the
            // bought fashion.
            if (null != fashion_wing_info && fashion_wing_info.ItemID == fashionDataInfo.ItemID)
            {
                // Without a dressed marker, the bought marker is shown instead and m_bIsDressed
                // stays false.
                if (null != m_spDressed)
                {
                    NGUITools.SetActive(m_spDressed.gameObject, true);
                    m_bIsBuy = true;
                    m_bIsDressed = true;
                }
                else
                {
                    NGUITools.SetActive(m_spBuyed.gameObject, true);
                    m_bIsBuy = true;
                }
            }
            else
            {
                NGUITools.SetActive(m_spBuyed.gameObject, true);
                m_bIsBuy = true;
            }

            m_bUseForever = fashionDataInfo.UseForever;
            m_leftDays = fashionDataInfo.LeftDays();

            NGUITools.SetActive(m_lbLeftDays.gameObject, true);
            // A permanent fashion shows fixed text; otherwise the days are formatted, e.g.
            // LeftDays 3 fills the placeholder with 3.
            if (m_bUseForever)
            {
                m_lbLeftDays.text = Dict.Get("StrDictionary_String_974");
            }
            else
            {
                //show left days
                string dictLeftDays = Dict.Get("StrDictionary_String_979");
                m_lbLeftDays.text = string.Format(dictLeftDays, m_leftDays);
            }
        }
    }

    /// <summary>
    /// close
    /// </summary>
    /// <param name="card_id"></param>
    void OnCloseSelectState(int card_id)
    {
        // Only the slot whose id matches hides its highlight.
        if (m_cardId == card_id)
        {
            NGUITools.SetActive(m_selectionState.gameObject, false);
        }
    }


    /// <summary>
    /// update battle val
    /// </summary>
    /// <param name="battleVal">battle val</param>
    void OnUpdateBattleVal(int battleVal)
    {
        // m_spArrowUp only serves as a gate; the sprite actually changed is the one found by name
        // under m_CardObject.
        if (null == m_spArrowUp)
        {
            return;
        }

        // The difference is absolute, e.g. a stored 120 and an incoming 150 give 30.
        int delta_val = 0;
        //battle inc or dec
        if (m_battleVal >= battleVal)
        {
            delta_val = m_battleVal - battleVal;
        }
        else
        {
            delta_val = battleVal - m_battleVal;
        }

        Transform temp_sp = m_CardObject.transform.Find("Sp_arrow");
        if (null != temp_sp)
        {
            UISprite arrow_up_obj = temp_sp.GetComponent<UISprite>();
            if (null != arrow_up_obj)
            {
                // An incoming value above this card's score gives "down" and red text; an equal or
                // lower value gives "Up" and green, so 120 against 150 shows a red 30 with "down".
                if (m_battleVal < battleVal)
                {
                    arrow_up_obj.spriteName = "down";
                }
                else
                {
                    arrow_up_obj.spriteName = "Up";
                }

            }
        }


        m_lbValueChange.text = delta_val.ToString();
        if (m_battleVal < battleVal)
        {
            m_lbValueChange.color = new Color(1.0f, 0.0f, 0.0f);
        }
        else
        {
            m_lbValueChange.color = new Color(0.0f, 251.0f / 255, 75.0f / 255);
        }
    }

    /// <summary>
    /// cal my battle val
    /// </summary>
    void CalcMyBattleVal()
    {
        // The score is looked up by m_cardId, so this must follow the assignment in Init.
        m_battleVal = DFMUtils.Instance.GetFashionFightScore(m_cardId);
    }

    /// <summary>
    /// get battle val
    /// </summary>
    public string GetForceValue()
    {
        // Returns "0" until Init has stored a score.
        return m_battleVal.ToString();
    }
}

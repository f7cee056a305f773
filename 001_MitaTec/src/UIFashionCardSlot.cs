/*
 * Shows one fashion card in a list and keeps its owned, worn and selected markers and its
 * fight-score comparison up to date. Init fills the name, icon and remaining-time text from item
 * and shop configs. SetRoleInfo then overrides these with the current role's ownership, and
 * CalcMyBattleVal caches the card's score. After AwakeImpl subscribes, events on the
 * "fashion_cloth" channel show or hide the selection marker for a matching card id and refresh the
 * score difference. Clicking publishes the card id so that other listeners can react.
 */
using UnityEngine;
using MitaTec;

public class UIFashionCardSlot : UISlot 
{
    public GameObject m_CardObject;
    public UILabel m_lbName;
    public GameObject m_spDressed;
    public GameObject m_spBuyed;
    public UILabel m_lbValueChange;
    public UISprite m_spArrowUp;
    public UISprite m_selectionState;
    public UILabel m_lbLeftDays;
    public GameObject m_FsIcon;
    public int m_cardId = 0;
    public int m_valueChange = 0;
    public int m_leftDays = 0;
    public bool m_bIsDressed = false;
    public bool m_bIsBuy = false;
    public bool m_bUseForever = false;
    /// <summary>
    /// Fight score of this card, cached by CalcMyBattleVal during Init and compared against
    /// incoming scores in OnUpdateBattleVal.
    /// </summary>
    int m_battleVal = 0;
    protected override void StartImpl()
    {
        
    }

    protected override void UpdateImpl()
    {
        
    }

    /// <summary>
    /// Exceptions from subscribing are logged rather than thrown, so a failed subscription does not
    /// abort the component's Awake.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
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

    private void AddSubscribe()
    {
        // Publishing "ge_ui_unsubscribe" on "fashion_cloth" runs UnSubscribe, which detaches this
        // slot from its events without destroying it; every non-null id goes into m_EventList.
        object eid = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "fashion_cloth", UnSubscribe);
        if (eid != null)
        {
            m_EventList.Add(eid);
        }

        eid = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("close_select_fashion", "fashion_cloth", OnCloseSelectState);
        if (eid != null)
        {
            m_EventList.Add(eid);
        }

        eid = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("dress_fashion_battle_val", "fashion_cloth", OnUpdateBattleVal);
        if (eid != null)
        {
            m_EventList.Add(eid);
        }

        eid = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("select_one_card", "fashion_cloth", OnSelectOneCard);
        if (eid != null)
        {
            m_EventList.Add(eid);
        }
    }

    /// <summary>
    /// Resets only the cached data fields; the widgets, m_CardObject and m_battleVal keep their
    /// current values.
    /// </summary>
    public void Clear()
    {
        m_cardId = 0;
        m_valueChange = 0;
        m_leftDays = 0;
        m_bIsDressed = false;
        m_bIsBuy = false;
        m_bUseForever = false;
    }

    public bool Init(int card_id, GameObject obj)
    {
        // The id and object are stored before the config lookup, so on a false return they are
        // already set while the labels and markers are left untouched.
        m_cardId = card_id;
        m_CardObject = obj;
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(card_id); ;
        if (config == null)
        {
            return false;
        }

        if (null != m_lbName)
        {
            m_lbName.text = Dict.Get(config.m_ItemName);
        }
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, m_FsIcon, card_id);
      
        CustomShopConfig _fsRemain = CustomShopConfigProvider.Instance.GetCustomShopConfig(m_cardId);
        // A nonzero m_VipLimited shows the left-days label with that value; SetRoleInfo below may
        // replace this text for an owned card.
        if (_fsRemain != null)
        {
            if (_fsRemain.m_VipLimited == 0)
            {
                if (null != m_lbLeftDays)
                {
                    NGUITools.SetActive(m_lbLeftDays.gameObject, false);
                }
            }
            else
            {
                NGUITools.SetActive(m_lbLeftDays.gameObject, true);
                string format1 = Dict.Get("StrDictionary_String_987");
                m_lbLeftDays.text = string.Format(format1, _fsRemain.m_VipLimited);
            }
        }


        // All markers are hidden first, so SetRoleInfo, which runs after, only has to switch on
        // the ones that apply.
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

        SetRoleInfo(card_id);
        // Must run after m_cardId is set; the cached score feeds OnUpdateBattleVal and
        // GetForceValue.
        CalcMyBattleVal();
        return true;
    }

    /// <summary>
    /// Shows this card's selection marker and publishes "click_select_fashion" with the card id for
    /// other listeners.
    /// </summary>
    private void OnClick()
    {
        try
        {
            if (m_selectionState != null)
            {
                NGUITools.SetActive(m_selectionState.gameObject, true);
            }

            MitaTec.LogicForGfxThread.EventForGfx.Publish("click_select_fashion", "fashion_cloth", m_cardId);
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void OnSelectOneCard(int card_id)
    {
        if (card_id == m_cardId && m_selectionState != null)
        {
            NGUITools.SetActive(m_selectionState.gameObject, true);
        }
    }

    void SetRoleInfo(int card_id)
    {
        // Without a current role, the ownership flags stay as they are and no marker is shown.
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo == null)
        {
            return;
        }
        FashionDataInfo buyed = roleInfo.GetBuyedFashion(card_id);
        if (buyed != null)
        {
            // The card counts as worn only when the cloth slot's item id equals this owned card's
            // item id; without a dressed marker it falls back to the owned marker and m_bIsDressed
            // stays false.
            FashionDataInfo dressed = roleInfo.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.Cloth);
            if (dressed != null && dressed.ItemID == buyed.ItemID)
            {
                if (m_spDressed != null)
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
                // An owned card that is not worn shows the owned marker and sets m_bIsBuy.
                NGUITools.SetActive(m_spBuyed.gameObject, true);
                m_bIsBuy = true;
            }

            m_bUseForever = buyed.UseForever;

            // Owned cards always show the left-days label; permanent ones use the same dictionary
            // entry as a pay slot with zero days, and others format LeftDays into a day count.
            m_leftDays = buyed.LeftDays();
            NGUITools.SetActive(m_lbLeftDays.gameObject, true);
            if (m_bUseForever)
            {
                m_lbLeftDays.text = Dict.Get("StrDictionary_String_974");
            }
            else
            {
                string format = Dict.Get("StrDictionary_String_979");
                m_lbLeftDays.text = string.Format(format, m_leftDays);
            }

        }
    }

    void OnCloseSelectState(int card_id)
    {
        if (m_cardId == card_id)
        {
            NGUITools.SetActive(m_selectionState.gameObject, false);
        }
    }

    /// <summary>
    /// Compares this card's cached score with the score received from "dress_fashion_battle_val";
    /// the label always shows the absolute difference. Example: cached 120 and received 100 give
    /// 20, sprite "Up" and green; cached 80 and received 100 give 20, sprite "down" and red; equal
    /// scores give 0 with "Up" and green.
    /// </summary>
    void OnUpdateBattleVal(int battleVal)
    {
        if (null == m_spArrowUp)
        {
            return;
        }

        int valueChange = 0;
        if (m_battleVal >= battleVal)
        {
            valueChange = m_battleVal - battleVal;
        }
        else
        {
            valueChange = battleVal - m_battleVal;
        }
        // The arrow sprite is found by child name under m_CardObject; if it is missing, only the
        // label is updated.
        Transform spArrowTrans = m_CardObject.transform.Find("Sp_arrow");
        if (spArrowTrans != null)
        {
            UISprite spDown = spArrowTrans.GetComponent<UISprite>();
            if (spDown != null)
            {
                if (m_battleVal >= battleVal)
                {
                    spDown.spriteName = "Up";
                }
                else
                {
                    spDown.spriteName = "down";
                }
            }
        }
        
        m_lbValueChange.text = valueChange.ToString();

        if (m_battleVal >= battleVal)
        {
            m_lbValueChange.color = new Color(0x00 / 255f, 0xFB / 255f, 0x4B / 255f);
        }
        
        else
        {
            m_lbValueChange.color = new Color(0xff / 255f, 0x00 / 255f, 0x00 / 255f);
        }
    }

    void CalcMyBattleVal()
    {
        m_battleVal = DFMUtils.Instance.GetFashionFightScore(m_cardId);
    }
    
    public string GetForceValue()
    {
        return m_battleVal.ToString();
    }
}

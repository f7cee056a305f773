/*
 * Drives one weapon-fashion card in the shop UI, showing name, icon, VIP limit or remaining days,
 * bought and dressed markers, a selection highlight and a fight-score difference. Init fills the
 * card from the item config, then the custom shop config, then the current role, and caches this
 * card's fight score. The card talks to other code only through events on the "fashion_weapon"
 * channel. Clicking publishes click_select_fashion with m_cardId, and subscribed handlers react to
 * selection, close and battle-value events. Subscriptions are made in Awake and released on
 * destroy or on a ge_ui_unsubscribe event.
 */
using MitaTec;
using System;
using UnityEngine;

public class UIWeaponCardSlot : UISlot
{
    
    /// <summary>
    /// Card root set by Init; OnUpdateBattleVal searches its children for the arrow sprite.
    /// </summary>
    public GameObject m_CardObject;
    public UILabel m_lbName;                            //名字
    public GameObject m_spDressed;                      //已穿戴spark        
    public GameObject m_spBuyed;                        //已购买spark
    public UILabel m_lbValueChange;                     //战斗力改变的值
    public UISprite m_spArrowUp;                        //上升的箭头
    public UISprite m_selectionState;                   //选中状态
    public UILabel m_lbLeftDays;                        //剩余天数
    public GameObject m_FsIcon;

    /// <summary>
    /// Filled by Init and SetRoleInfo; Clear resets these six but leaves m_battleVal, which Init
    /// recomputes.
    /// </summary>
    public int m_cardId;
    public int m_valueChange;
    public int m_leftDays;
    public bool m_bIsDressed;
    public bool m_bIsBuy;
    public bool m_bUseForever;
    int m_battleVal;




    protected override void StartImpl()
    {
        
    }

    protected override void UpdateImpl()
    {
        
    }

    protected override void AwakeImpl()
    {
        // Exceptions from subscribing are logged so they do not escape AwakeImpl.
        try
        {
            AddSubscribe();
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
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

    void AddSubscribe()
    {
        // A handle is added only when Subscribe returns one, so m_EventList holds only non-null
        // handles for UnSubscribe.
        object handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "fashion_weapon", UnSubscribe);
        if (null != handle)
        {
            this.m_EventList.Add(handle);
        }
        
        handle = LogicForGfxThread.EventForGfx.Subscribe<int>("close_select_fashion", "fashion_weapon", OnCloseSelectState);
        if (null != handle) 
        {
            this.m_EventList.Add(handle);
        }
        
        handle = LogicForGfxThread.EventForGfx.Subscribe<int>("dress_fashion_battle_val", "fashion_weapon", OnUpdateBattleVal);
        if (null != handle)
        {
            m_EventList.Add(handle);
        }

        handle = LogicForGfxThread.EventForGfx.Subscribe<int>("select_one_card", "fashion_weapon", OnSelectOneCard);
        if (null != handle)
        {
            m_EventList.Add(handle);
        }
    }

    /// <summary>
    /// 清空变量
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
        m_cardId = card_id;
        m_CardObject = obj;

        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(card_id);
        if (null == config)
        {
            return false;
        }

        if (null != m_lbName)
        {
            m_lbName.text = Dict.Get(config.m_ItemName);
        }

        // item图标
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1,
            m_FsIcon,
            card_id);
        CustomShopConfig shop_config = CustomShopConfigProvider.Instance.GetCustomShopConfig(m_cardId);
        if (null != shop_config)
        {
            // A VIP limit of 0 hides the days label, and any other value is formatted into it.
            // SetRoleInfo may later overwrite that text when the role owns the item.
            if (shop_config.m_VipLimited == 0)
            {
                if (null != m_lbLeftDays)
                {
                    NGUITools.SetActive(m_lbLeftDays.gameObject, false);
                }
            }
            else
            {
                NGUITools.SetActive(m_lbLeftDays.gameObject, true);
                string strLeftDay = Dict.Get("StrDictionary_String_987");
                m_lbLeftDays.text = string.Format(strLeftDay, shop_config.m_VipLimited);
            }
        }

        // 默认为未购买不穿戴 取数据决定
        if (null != m_spDressed)
        {
            NGUITools.SetActive(m_spDressed.gameObject, false);
        }

        if (null != m_spBuyed)
        {
            NGUITools.SetActive(m_spBuyed.gameObject, false);
        }

        //默认为选中状态为不激活
        if (null != m_selectionState)
        {
            NGUITools.SetActive(m_selectionState.gameObject, false);
        }
        // Markers and highlight were hidden first so a reused slot starts clean; SetRoleInfo then
        // turns on only what the role's data supports. It must run after the VIP text so ownership
        // text wins.
        SetRoleInfo(card_id);

        // This cached score is what OnUpdateBattleVal compares against and GetForceValue returns.
        CalcMyBattleVal();
        return true;
    }
         


    /// <summary>
    /// Highlights this card at once, then publishes its id on the fashion_weapon channel for other
    /// listeners.
    /// </summary>
    private void OnClick()
    {
        try
        {
            if (null != m_selectionState)
            {
                NGUITools.SetActive(m_selectionState.gameObject, true);
            }

            LogicForGfxThread.EventForGfx.Publish("click_select_fashion", "fashion_weapon", m_cardId);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Only the card whose id matches lights its highlight; nothing here turns a highlight off.
    /// </summary>
    void OnSelectOneCard(int card_id)
    {
        if (card_id == m_cardId)
        {
            if (null != m_selectionState)
            {
                NGUITools.SetActive(m_selectionState.gameObject, true);               
            }
        }
    }    

    void SetRoleInfo(int card_id)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return;
        }

        FashionDataInfo info = role.GetBuyedFashion(card_id);
        if (null != info)
        {
            // Ownership is always checked against the weapon slot here, whatever the item's wear
            // part.
            FashionDataInfo dressed_fashion = role.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.FashionIndex_Weapon);
            // When the dressed marker is unassigned, a dressed item falls back to the bought
            // marker and m_bIsDressed stays false.
            if (null != dressed_fashion && dressed_fashion.ItemID == info.ItemID)
            {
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
                // This branch shows the bought marker and sets m_bIsBuy.
                NGUITools.SetActive(m_spBuyed.gameObject, true);
                m_bIsBuy = true;
            }

            m_bUseForever = info.UseForever;
            m_leftDays = info.LeftDays();

            NGUITools.SetActive(m_lbLeftDays.gameObject, true);

            // Permanent items show a fixed dictionary string; others format m_leftDays into a
            // template, so 7 days left fills the template with 7.
            if (m_bUseForever == true)
            {
                m_lbLeftDays.text = Dict.Get("StrDictionary_String_974");
            }
            else
            {
                string strLeftDay = Dict.Get("StrDictionary_String_979");
                m_lbLeftDays.text = string.Format(strLeftDay, m_leftDays);
            }
            
        }
    }

    /// <summary>
    /// Turns the highlight off only for the matching card id.
    /// </summary>
    void OnCloseSelectState(int card_id)
    {
        if (m_cardId == card_id)
        {
            NGUITools.SetActive(m_selectionState.gameObject, false);
        }
    }

    void OnUpdateBattleVal(int battleVal)
    {
        // Returns early when m_spArrowUp is unassigned, although the sprite actually changed is
        // the "Sp_arrow" child found under m_CardObject.
        if (null == this.m_spArrowUp)
        {
            return;
        }
        // value is the absolute difference: this card 120 against a published 150 gives 30 with
        // "down" and red, 150 against 120 gives 30 with "Up" and green, and equal scores give 0
        // with "Up" and green.
        int value = 0;
        if (m_battleVal >= battleVal)
        {
            value = m_battleVal - battleVal;
        }
        else
        {
            value = battleVal - m_battleVal;
        }

        Transform trans = m_CardObject.transform.Find("Sp_arrow");
        if (trans != null)
        {
            UISprite sprite = trans.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = m_battleVal < battleVal? "down" : "Up";
            }
        }
        m_lbValueChange.text = value.ToString(); 
        m_lbValueChange.color = m_battleVal < battleVal? new Color(1f, 0f, 0f):new Color(0f, 0.9843137f, 0.29411766f);
    }

    private void CalcMyBattleVal()
    {
        m_battleVal = DFMUtils.Instance.GetFashionFightScore(m_cardId);
    }

    /// <summary>
    /// Returns the score cached by the last Init as text; it is 0 before Init has run.
    /// </summary>
    public string GetForceValue()
    {
        return m_battleVal.ToString();
    }
}

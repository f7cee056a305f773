/*
 * Large detail panel for one talent card. It shows the name coloured by rank, the level, icon and
 * type background, health and attack, the experience bar and text, and the per-phase attribute
 * descriptions. InitInfo fills everything. In level-up mode the stats show the gain at the next
 * level, and the experience text can show a pending amount pushed through click_Exp_change. Event
 * links are added on enable and removed on disable and destroy, and the buttons publish equip,
 * unequip and combine events.
 */
using System;
using MitaTec;
using UnityEngine;

public class TanlentCardInfoBig : UIBase
{
    public UILabel m_name = null;
    public GameObject m_itemInfo;
    public UILabel m_level = null;
    public UILabel m_hp = null;
    public UILabel m_attack = null;
    public UILabel m_note = null;
    public UILabel m_exp = null;
    public MitaTec.TalentCard m_card = null;
    public UISlider slider;
    public UISprite sliderBar;
    public bool atLevelUp = false;
    public UISprite m_uiSpriteCard;
    public UIScrollView m_view = null;
    public MitaTec.EquipSlot m_slot = EquipSlot.Slot_None;

    protected override void AwakeImpl()
    {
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
    private void AddSubscribe()
    {
        // Each non-null link is kept in m_EventList. ge_ui_unsubscribe is wired to UnSubscribe,
        // the same call made on disable and destroy.
        object link = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (link != null)
        {
            m_EventList.Add(link);
        }
        // click_Exp_change carries a float experience amount into RefreshExp, which switches the
        // text to its three-value form.
        link = LogicForGfxThread.EventForGfx.Subscribe<float>("click_Exp_change", "talentcard", RefreshExp);
        if (link != null)
        {
            m_EventList.Add(link);
        }
    }
    protected override void OnEnableImpl()
    {
        try
        {
            // Subscribing here and unsubscribing in OnDisableImpl means the links exist only while
            // the panel is enabled.
            AddSubscribe();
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

    protected override void StartImpl()
    {        
    }

    protected override void UpdateImpl()
    {
    }
    public void ShowNullCard()
    {
        if (m_uiSpriteCard != null)
        {
            // Only the type background is cleared; labels and the stored card keep their last
            // values.
            m_uiSpriteCard.spriteName = String.Empty;
        }
    }
    public void InitInfo(MitaTec.TalentCard card, MitaTec.EquipSlot slot = EquipSlot.Slot_None, bool islevel = false)
    {
        // A null card leaves the panel, the stored card, the slot and the level-up flag unchanged.
        if (card == null)
        {
            return;
        }
        m_slot = slot;
        m_card = card;
        // atLevelUp is set before IsInLevelUp and InitNote run, because both read it.
        atLevelUp = islevel;

        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (m_name != null)
        {
            m_name.text = Dict.Get(m_card.Item.ItemConfig.m_ItemName);
            m_name.color = DFMItemIconUtils.Instance.SetColorItem(card.Item.ItemConfig.m_PropertyRank);
        }

        if (m_level != null)
        {
            m_level.text = card.Item.Level.ToString();  //等级
        }
        IsInLevelUp(card);//等级关联属性

        if (m_itemInfo != null)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Talent_card, m_itemInfo, card.Item.ItemId, -1);
        }

        if (m_uiSpriteCard != null)
        {
           m_uiSpriteCard.spriteName = GetCardSpName(card);
        }
        if (card != null)
           InitNote();
        if (m_view != null)
        {
            // Resets the scroll view after the note text has been replaced.
            m_view.ResetPosition();
        }
    }

    private String GetCardSpName(MitaTec.TalentCard card)
    {
        return GetTalentCardName(card.GetTalentType());
    }

    public static String GetTalentCardName(TalentType type)
    {
        // Eight talent types map to a sprite name, and any other type returns an empty string.
        string _name = String.Empty;
        switch (type)
        {
            case TalentType.TalentType_Hp: _name = "nvhuo"; break;
            case TalentType.TalentType_Defence: _name = "bati"; break;

            case TalentType.TalentType_Boss: _name = "jinengshu"; break;
            case TalentType.TalentType_Group: _name = "gedang"; break;

            case TalentType.TalentType_God: _name = "zhanshen"; break;
            case TalentType.TalentType_Sub: _name = "shixue"; break;

            case TalentType.TalentType_Max: _name = "lianji"; break;
            case TalentType.TalentType_Free: _name = "wanneng"; break;
            default: break;
        }
        return _name;
    }

    private void IsInLevelUp(MitaTec.TalentCard card)
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        int levelUpMaxExp = 0;
        XSoulLevelConfig xsoulConfig = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(card.Item.ItemId);
        if (xsoulConfig != null)
        {
            // Reads the next level's required experience, or the current level's once the next
            // would reach MaxLevel. With MaxLevel 10, level 8 reads key 9 and level 9 also reads
            // key 9. A missing key leaves levelUpMaxExp at 0.
            xsoulConfig.m_LevelExperience.TryGetValue(((card.Item.Level + 1) >= xsoulConfig.m_MaxLevel) ? card.Item.Level : (card.Item.Level + 1), out levelUpMaxExp);
        }
        if (slider != null)
        {
            // Zero means no config or no entry, so the bar is emptied instead of dividing;
            // otherwise 30 of 120 experience gives 0.25.
            if (levelUpMaxExp == 0)
            {
                slider.value = 0;
            }
            else
            {
                slider.value = (float)card.Item.CurLevelExperience / levelUpMaxExp;
            }
        }

        if (m_hp != null && m_attack != null && m_exp != null)
        {
            if (atLevelUp)
            {
                string hp = string.Empty;
                int hpOld = (int)card.Item.ItemConfig.m_AttrData.GetAddHpMax(0, roleInfo.Level, card.Item.Level);    //生命   
                // The next level is capped at MaxLevel, so at the cap hpnew equals hpOld and only
                // the plain value is shown.
                int hpnew = (int)card.Item.ItemConfig.m_AttrData.GetAddHpMax(0, roleInfo.Level, ((card.Item.Level + 1) <= xsoulConfig.m_MaxLevel) ? (card.Item.Level + 1) : card.Item.Level);
                if (hpOld < hpnew)
                {
                    // The format receives the current value and the gain; 100 now and 130 at the
                    // next level gives 100 and 30.
                    hp = string.Format(Dict.Get("StrDictionary_String_738"), hpOld, (hpnew - hpOld));
                }
                else
                {
                    hp = hpOld.ToString();
                }
                string attack = string.Empty;
                int attackOld = (int)card.Item.ItemConfig.m_AttrData.GetAddAd(0, roleInfo.Level, card.Item.Level);    // 攻击力 
                int attackNew = (int)card.Item.ItemConfig.m_AttrData.GetAddAd(0, roleInfo.Level, ((card.Item.Level + 1) <= xsoulConfig.m_MaxLevel) ? (card.Item.Level + 1) : card.Item.Level);
                if (attackOld < attackNew)
                {
                    attack = string.Format(Dict.Get("StrDictionary_String_738"), attackOld, attackNew-attackOld);
                }
                else
                {
                    attack = attackOld.ToString();
                }
                m_attack.text = attack;
                m_hp.text = hp;

                // In level-up mode the experience text comes from RefreshExp with no pending
                // amount, which gives cur/max.
                RefreshExp(0);
            }
            else
            {
                int Hp = (int)card.Item.ItemConfig.m_AttrData.GetAddHpMax(0, roleInfo.Level, card.Item.Level);    //生命           
                m_hp.text = Hp.ToString();
                // The value is cast to int before being stored as float, so the text shows no
                // fraction.
                float ATK = (int)card.Item.ItemConfig.m_AttrData.GetAddAd(0, roleInfo.Level, card.Item.Level);  //攻击力
                m_attack.text = ATK.ToString();
                m_exp.text = card.Item.CurLevelExperience + "/" + levelUpMaxExp;
            }
        }
    }

    private void RefreshExp(float exp)
    {
        if (m_card == null)
        {
            return;
        }
        int levelUpMaxExp = 0;
        XSoulLevelConfig xsoulConfig = XSoulLevelConfigProvider.Instance.GetXSoulLevelConfig(m_card.Item.ItemId);      
        // Here the current level is used only when the next would exceed MaxLevel. With MaxLevel
        // 10, level 9 reads key 10.
        xsoulConfig.m_LevelExperience.TryGetValue(((m_card.Item.Level + 1) > xsoulConfig.m_MaxLevel) ? m_card.Item.Level : (m_card.Item.Level + 1), out  levelUpMaxExp);
        string strExp = string.Empty;
        // Zero means nothing is pending and gives plain cur/max. Any other amount goes into a
        // three-argument format with current, pending and required experience.
        if (exp == 0)
        {
            strExp = m_card.Item.CurLevelExperience + "/" + levelUpMaxExp;
        }
        else
        {
            strExp = string.Format(Dict.Get("StrDictionary_String_739"), m_card.Item.CurLevelExperience, exp, levelUpMaxExp);
        }
        m_exp.text = strExp;
    }
   
    private void InitNote()
    {
        string result = String.Empty;
        // Cards with show type 5 display their item description instead of the phase texts.
        if (m_card.Item.ItemConfig.m_ShowType == 5)
        {
            m_note.text = Dict.Get(m_card.Item.ItemConfig.m_Description);
            return;
        }
        // Phases 1 to 4 end with a newline and phase 5 does not. A phase with no attribute or
        // config adds nothing, not even the newline.
        result += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.TalentPhase_1, atLevelUp, true);
        result += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.TalentPhase_2, atLevelUp, true);
        result += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.TalentPhase_3, atLevelUp, true);
        result += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.TalentPhase_4, atLevelUp, true);
        result += TalentAttributeUtil.GetTalentAttributeIntroduce(m_card, TalentPhase.TalentPhase_5, atLevelUp, false);
        m_note.text = result;
    }

    public void EquipTheCard()
    {
        // Hides the panel first, then sends the card's ItemGuid to the lobby logic.
        NGUITools.SetActive(this.gameObject, false);
        LogicForGfxThread.PublishLogicEvent("equip_talent", "lobby", m_card.Item.ItemGuid);
    }

    public void UnEquipTheCard()  
    {
        // Sends m_slot, which stays Slot_None unless InitInfo received a slot.
        LogicForGfxThread.PublishLogicEvent("unequip_talent", "lobby", m_slot);
    }

    public void BtnCombin()  
    {
        LogicForGfxThread.EventForGfx.Publish("click_talentcard_combin", "talentcard");
    }

    public void ClosePanel()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}

/*
 * Drives the wing appearance panel. It lists the wings the current hero may see, shows the
 * selected wing's stats and ownership state, and lets the player buy, extend, wear or take off a
 * wing. AwakeImpl subscribes to UI and lobby result events, then builds the card list through
 * InitCardBag. InitCardBag also runs after each buy, compound, award, mount, unmount or expiry
 * result. InitCardBag filters and sorts FashionData entries, rebuilds one grid card per entry in
 * that order, and picks a default wing. ViewCard then sets the flags that decide what the single
 * action button does and republishes the selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWingScript : UIBase
{
    /// <summary>
    /// Resource path of the card prefab that AddItem2ObjList loads and clones once per listed wing.
    /// </summary>
    private const string CardPath = "UI/Appearance/ItemWings";
    public UIFashionCompound scpCompound;

    public UILabel m_FsName;
    public UILabel[] lblPropertyNames;
    public UILabel[] lblPropertyValues;
    public UILabel m_FsLeftDays;
    public GameObject m_FsIcon;
    public UIGrid m_UiGrid;

    public UILabel m_ButtonLabel;
    public GameObject m_AddDayObj;

    /// <summary>
    /// Currently selected wing item id; 0 means nothing has been selected yet, which OnSelectBase
    /// relies on to skip deselecting a previous card.
    /// </summary>
    private int m_wingId;
    /// <summary>
    /// The flags below are reset and then filled in by every ViewCard call that finds the wing's
    /// item config. OnBtnTakeoffClick uses them to choose its action, and OnSelectOneWing passes
    /// the permanent flag on to the compound panel.
    /// </summary>
    private bool m_IsBuy;
    private bool m_IsDressed;
    private bool m_IsUseForever;
    private MitaTec.RoleInfo roleInfo;

    public GameObject SetPayPanel;
    public UILabel m_ForceValue;
    /// <summary>
    /// VIP level required to buy the selected wing, copied from its shop config in ViewCard; 0 when
    /// the wing has no card slot.
    /// </summary>
    private int m_VipLimited;
    private bool m_InitFirst = true;

    /// <summary>
    /// Card GameObjects in the grid, in the same order as m_bagCardList after sorting; ViewCard
    /// searches it by card id.
    /// </summary>
    private List<GameObject> m_rankObjList = new List<GameObject>();
    /// <summary>
    /// Data entries for the wings shown, rebuilt from scratch on every InitCardBag call.
    /// </summary>
    private List<FashionData> m_bagCardList = new List<FashionData>();

    /// <summary>
    /// Passed to ViewCard as bSendMsg by InitCardBag. When false, the rebuild does not republish
    /// the selection or the wearing-model update.
    /// </summary>
    private bool m_bViewDefault = true;

    protected override void StartImpl()
    {

    }

    protected override void UpdateImpl()
    {

    }

    /// <summary>
    /// Subscriptions come first so that no result event is missed. roleInfo must be set before Init
    /// because InitCardBag reads the hero id and the fashion data from it.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
            roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            Init();
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();

            m_bagCardList.Clear();
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    private void AddSubscribe()
    {
        {
            // Each subscription handle is kept in m_EventList only when Subscribe returns one;
            // this first one routes the "ge_ui_unsubscribe" event for this panel to UnSubscribe.
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "fashion_wing", new MitaTec.MyAction(UnSubscribe));
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            // The renew-confirm event carries the wing id and a time slot from 1 to 4, which
            // OnPayWingOK checks.
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int>("click_renew_sure", "fashion_wing", OnPayWingOK);
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("click_select_fashion", "fashion_wing", OnSelectOneWing);
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int, int>("ge_buy_fashion_wing_result", "ui", HandleBuyWingResult);
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            // Compound success reports the id, whether the result is permanent, and the remaining
            // seconds, which HandleCompoundWingResult turns into days.
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, bool, int>(MitaTec.GfxEventTypes.GfxEvent_CompoundFashionMountSuccess, MitaTec.EventChannel.EventChannel_GfxMessage, HandleCompoundWingResult);
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_mount_fashion_wing_result", "ui", HandleMountWingResult);
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_unmount_fashion_wing_result", "ui", HandleUnmountWingResult);
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("ge_update_wing_overdue", "ui", HandleWingOverdue);
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int, bool>("ge_award_one_fashion_wing", "ui", HandleAwardingOneFashionWing);
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
        {
            object handler = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_open_wing_ui", "ui", new MitaTec.MyAction(HandleOpenWingUI));
            if (handler != null)
            {
                m_EventList.Add(handler);
            }
        }
    }
    #region Button Listeners by inspector
    /// <summary>
    /// Opens the pay panel, then asks the shop UI to show the buy options for the selected wing.
    /// The panel is shown first, so it stays open even if publishing throws.
    /// </summary>
    public void OnBtnAddDaysClick()
    {
        if (null != SetPayPanel)
        {
            NGUITools.SetActive(SetPayPanel, true);
        }

        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("open_buy_fashion", "appearance", m_wingId, (int)MitaTec.CustomShopConfig.Myidx.openbuy_fashion);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// One button with three roles, chosen by the flags from the last ViewCard. A worn wing is
    /// taken off, an owned but unworn wing is put on, and an unowned wing opens the purchase flow.
    /// That last case is blocked with a tip when the role's VIP level is below m_VipLimited. The
    /// mount and unmount requests only go to the lobby; the UI refreshes when the matching result
    /// event arrives.
    /// </summary>
    public void OnBtnTakeoffClick()
    {
        if (m_IsDressed)
        {
            try
            {
                MitaTec.LogicForGfxThread.PublishLogicEvent("ge_unmount_fashion", "lobby", m_wingId);
            }
            catch (Exception ex)
            {
                MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        else if (m_IsBuy)
        {
            try
            {
                MitaTec.LogicForGfxThread.PublishLogicEvent("ge_mount_fashion", "lobby", m_wingId);
            }
            catch (Exception ex)
            {
                MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        else
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole.Vip < m_VipLimited)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_988");
                return;
            }
            OnBtnAddDaysClick();
        }
    }

    public void OnClosePayPanel()
    {
        if (null != SetPayPanel)
        {
            NGUITools.SetActive(SetPayPanel, false);
        }
    }

    /// <summary>
    /// Validates a renewal and sends the buy request. The call is dropped if there is no shop
    /// config, the slot is out of range or there is no role. If the role's GoldTotal is below the
    /// price, it shows a tip instead of sending.
    /// </summary>
    public void OnPayWingOK(int wingId, int nTimeSlot)
    {
        MitaTec.CustomShopConfig cusShopCfg = MitaTec.CustomShopConfigProvider.Instance.GetCustomShopConfig(wingId);

        if (cusShopCfg == null)
        {
            return;
        }

        // Slots are 1-based, and only 1 to 4 pass. For example, nTimeSlot = 2 reads m_Price[1]
        // below, and 0 or 5 returns before the array is touched.
        if (nTimeSlot <= 0 || nTimeSlot > 4)
        {
            return;
        }

        int price = cusShopCfg.m_Price[nTimeSlot - 1];
        MitaTec.RoleInfo RoleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
        if (RoleInfo == null)
        {
            return;
        }

        if (RoleInfo.GoldTotal < price)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_107");
            return;
        }
        try
        {
            MitaTec.LogicForGfxThread.PublishLogicEvent("ge_buy_fashion", "lobby", wingId, nTimeSlot);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Updates the main view first, so the flags are current for the wing. Then, only while the
    /// compound panel is active, it hands the wing to that panel, but only if the role has bought
    /// it; otherwise it shows a tip and stops.
    /// </summary>
    public void OnSelectOneWing(int wing_id)
    {
        OnSelectBase(wing_id);
        if (CheckIsShowCompoundUI())
        {
            var roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            if (roleInfo != null)
            {
                var roleFashion = roleInfo.GetBuyedFashion(wing_id);
                if (roleFashion == null)
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_996");
                    return;
                }
            }
            scpCompound.OnSelectOneFashion(UIFacadeDevelop.EnumFashionIndex.E_Fashion_Wing, wing_id, m_IsUseForever);
        }
    }
    #endregion
    /// <summary>
    /// Does nothing when the same wing is picked again. Otherwise it tells the previously selected
    /// card, if any, to drop its highlight, and publishes the hide-close update for the new id. It
    /// then re-renders with messages on, so the new card is highlighted and the character model is
    /// updated.
    /// </summary>
    internal void OnSelectBase(int wing_id)
    {
        if (m_wingId != wing_id)
        {
            if (m_wingId != 0 && m_wingId != wing_id)
            {
                NoticeCardCloseSelectState(m_wingId);
            }
            NoticeFashionHideClose(wing_id);
            m_wingId = wing_id;
            m_bViewDefault = true;
            ViewCard(m_bViewDefault);
        }
    }

    /// <summary>
    /// The compound panel counts as shown only when it is assigned and its own GameObject is
    /// active.
    /// </summary>
    private bool CheckIsShowCompoundUI()
    {
        return scpCompound != null && scpCompound.gameObject.activeSelf;
    }

    private void NoticeCardCloseSelectState(int card_id)
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("close_select_fashion", "fashion_wing", card_id);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Publishes the selected wing id with a flag; the default true is used after a selection, and
    /// HandleUnmountWingResult passes false.
    /// </summary>
    private void NoticeUpdateCharModel(bool isDressOn = true)
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("update_wing_model", "fashion_wing", m_wingId, isDressOn);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void NoticeSelectCard(int card_id)
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("select_one_card", "fashion_wing", card_id);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Publishes the battle value of the wing the role is wearing, or 0 when none is worn or it is
    /// missing from m_bagCardList. The lookup goes through the current list, so a call before
    /// InitCardBag reads the previous build. InitCardBag itself publishes again after rebuilding.
    /// </summary>
    private void NoticeBattleValueChange()
    {
        int battle_val = 0;

        var fsInfo = roleInfo.FashionDressedByEnumIdx(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Wing);
        if (fsInfo != null && fsInfo.ItemID != 0)
        {
            FashionData cardInfo = GetFashionDataById(fsInfo.ItemID);
            if (cardInfo != null)
            {
                battle_val = cardInfo.m_battleVal;
            }
        }

        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("dress_fashion_battle_val", "fashion_wing", battle_val);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void NoticeCommonTitle()
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("update_common_title", "appearance");
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void NoticeFashionHideClose(int wing_id)
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("update_fashion_hide_close", "appearance", (int)MitaTec.CustomShopConfig.Myidx.shopping_fashion, wing_id);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// After a reconnect the list is rebuilt only while the panel is active, using the current
    /// m_bViewDefault.
    /// </summary>
    internal override void RefreshAfterReconnect()
    {
        if (this.gameObject.activeSelf)
        {
            InitCardBag();
        }
    }

    /// <summary>
    /// Re-renders the current wing with messages on, so the selection and model events are sent
    /// again when the panel is opened.
    /// </summary>
    private void HandleOpenWingUI()
    {
        m_bViewDefault = true;
        ViewCard(m_bViewDefault);
    }
    public void Init()
    {
        InitCardBag();
    }

    /// <summary>
    /// Fills the detail area for m_wingId. With no item config it returns before touching anything,
    /// so the flags and labels keep their old values. Otherwise it resets the flags, then looks for
    /// the matching card slot to read its days, permanence and worn state. When bSendMsg is true it
    /// publishes the selection and a wearing-model update at the end.
    /// </summary>
    public void ViewCard(bool bSendMsg = true)
    {
        MitaTec.ItemConfig itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(m_wingId);

        if (itemCfg == null)
        {
            return;
        }

        m_FsName.text = Dict.Get(itemCfg.m_ItemName);
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, this.m_FsIcon, m_wingId, -1);
        SetPropertyLabel(itemCfg);
        NGUITools.SetActive(m_AddDayObj, false);
        m_IsBuy = false;
        m_IsDressed = false;
        m_IsUseForever = false;
        m_VipLimited = 0;

        // The first slot in grid order whose m_cardId matches is used; if none matches, the flags
        // stay false.
        UIWingCardSlot wingSlot = null;

        for (int i = 0; i < this.m_rankObjList.Count; i++)
        {
            UIWingCardSlot wSlot = m_rankObjList[i].GetComponent<UIWingCardSlot>();
            if (wSlot.m_cardId == m_wingId)
            {
                wingSlot = wSlot;
                break;
            }
        }

        if (null != wingSlot)
        {
            m_ForceValue.text = wingSlot.GetForceValue();

            MitaTec.CustomShopConfig cusShopCfg = MitaTec.CustomShopConfigProvider.Instance.GetCustomShopConfig(wingSlot.m_cardId);
            // Missing shop config returns early, so the selection and model messages at the end
            // are not sent in that case.
            if (cusShopCfg == null)
            {
                Debug.Log("shopCfg is null. id:" + wingSlot.m_cardId);
                return;
            }

            m_VipLimited = cusShopCfg.m_VipLimited;
            // A slot counts as owned when it is permanent or has days left. A permanent slot with
            // 0 days still takes the permanent branch.
            if (wingSlot.m_leftDays > 0 || wingSlot.m_bUseForever)
            {
                if (wingSlot.m_bUseForever)
                {
                    m_FsLeftDays.text = Dict.Get("StrDictionary_String_974");
                    m_IsUseForever = true;
                    m_IsBuy = true;
                    if (wingSlot.m_bIsDressed)
                    {
                        m_ButtonLabel.text = Dict.Get("StrDictionary_String_975");
                        m_IsDressed = true;
                    }
                    else
                    {
                        m_ButtonLabel.text = Dict.Get("StrDictionary_String_100");
                        m_IsDressed = false;
                    }
                }
                else
                {
                    string FsLeftDays = Dict.Get("StrDictionary_String_977");
                    m_IsUseForever = false;
                    m_IsBuy = true;
                    m_FsLeftDays.text = string.Format(FsLeftDays, wingSlot.m_leftDays);
                    // The extend-days control is shown only for timed wings, when the role meets
                    // the VIP level and the shop config allows buying.
                    if (MitaTec.LobbyClient.Instance.CurrentRole.Vip >= m_VipLimited &&
                        cusShopCfg.m_IsCanBuy > 0)
                    {
                        NGUITools.SetActive(m_AddDayObj, true);
                    }
                    if (wingSlot.m_bIsDressed)
                    {
                        m_ButtonLabel.text = Dict.Get("StrDictionary_String_975");
                        m_IsDressed = true;
                    }
                    else
                    {
                        m_ButtonLabel.text = Dict.Get("StrDictionary_String_100");
                        m_IsDressed = false;
                    }
                }
            }
            else
            {
                // An unowned wing clears the days text; the button label then switches to the buy
                // wording, which OnBtnTakeoffClick matches by taking the purchase path.
                m_FsLeftDays.text = string.Empty;
                m_ButtonLabel.text = Dict.Get("StrDictionary_String_978");
                m_IsUseForever = false;
                m_IsDressed = false;
                m_IsBuy = false;
            }
        }
        else
        {
            m_IsUseForever = false;
            m_IsDressed = false;
            m_IsBuy = false;
        }

        if (bSendMsg)
        {
            NoticeSelectCard(m_wingId);
            NoticeUpdateCharModel();
        }
    }

    /// <summary>
    /// Fills the 1-based stat label rows, capped below index 9. The first group of stats is written
    /// from row 1 upward. If none of that group applies, the second group starts at row 3, so rows
    /// 1 and 2 stay hidden. If, say, two first-group stats apply, they use rows 1 and 2 and the
    /// second group continues at row 3.
    /// </summary>
    public void SetPropertyLabel(MitaTec.ItemConfig tCfg)
    {
        int nLabelStartPos = 1;
        if (tCfg.m_AttrData == null)
        {
            return;
        }

        // Every name label is hidden first, so only rows written below become visible.
        if (lblPropertyNames != null)
        {
            for (int i = 0; i < lblPropertyNames.Length; i++)
            {
                NGUITools.SetActive(lblPropertyNames[i].gameObject, false);
            }
        }

        bool bHasFightValue = false;

        if (tCfg.m_AttrData.GetAddADefenceStrike(0, 0) > 0 && nLabelStartPos < 9)
        {
            bHasFightValue = true;
            string propertyText = Dict.Get("StrDictionary_String_341");
            // Percent-style stats are multiplied by 100 before display, e.g. 0.5 becomes "+50%".
            SetPropertyLabelText(nLabelStartPos++, propertyText, tCfg.m_AttrData.GetAddADefenceStrike(0, 0) * 100, true);
        }
        if (tCfg.m_AttrData.GetAddMDefenceStrike(0, 0) > 0 && nLabelStartPos < 9)
        {
            bHasFightValue = true;
            string propertyText = Dict.Get("StrDictionary_String_342");
            SetPropertyLabelText(nLabelStartPos++, propertyText, tCfg.m_AttrData.GetAddMDefenceStrike(0, 0) * 100, true);
        }
        if (tCfg.m_AttrData.GetAddADefenceReduce(0, 0) > 0 && nLabelStartPos < 9)
        {
            bHasFightValue = true;
            string propertyText = Dict.Get("StrDictionary_String_343");
            // Flat stats are cast to int, which truncates, e.g. 12.7 shows as "+12".
            SetPropertyLabelText(nLabelStartPos++, propertyText, (int)(tCfg.m_AttrData.GetAddADefenceReduce(0, 0)));
        }
        if (tCfg.m_AttrData.GetAddMDefenceReduce(0, 0) > 0 && nLabelStartPos < 9)
        {
            bHasFightValue = true;
            string propertyText = Dict.Get("StrDictionary_String_344");
            SetPropertyLabelText(nLabelStartPos++, propertyText, (int)(tCfg.m_AttrData.GetAddMDefenceReduce(0, 0)));
        }
        if (tCfg.m_AttrData.GetAddBlockStrike(0, 0) > 0 && nLabelStartPos < 9)
        {
            bHasFightValue = true;
            string propertyText = Dict.Get("StrDictionary_String_345");
            SetPropertyLabelText(nLabelStartPos++, propertyText, tCfg.m_AttrData.GetAddBlockStrike(0, 0) * 100, true);
        }

        if (tCfg.m_AttrData.GetAddPvpDamage(0, 0) > 0 && nLabelStartPos < 9)
        {
            bHasFightValue = true;
            string propertyText = Dict.Get("StrDictionary_String_346");
            SetPropertyLabelText(nLabelStartPos++, propertyText, tCfg.m_AttrData.GetAddPvpDamage(0, 0) * 100, true);
        }
        if (tCfg.m_AttrData.GetAddPvpHp(0, 0) > 0 && nLabelStartPos < 9)
        {
            bHasFightValue = true;
            string propertyText = Dict.Get("StrDictionary_String_347");
            SetPropertyLabelText(nLabelStartPos++, propertyText, tCfg.m_AttrData.GetAddPvpHp(0, 0) * 100, true);
        }

        if (!bHasFightValue)
        {
            nLabelStartPos = 3;
        }

        if (tCfg.m_AttrData.GetAddHpMax(0, 0, 1) > 0 && nLabelStartPos < 9)
        {
            string propertyText = Dict.Get("StrDictionary_String_85");
            SetPropertyLabelText(nLabelStartPos++, propertyText, (int)(tCfg.m_AttrData.GetAddHpMax(0, 0, 1)));
        }
        if (tCfg.m_AttrData.GetAddAd(0, 0, 1) > 0 && nLabelStartPos < 9)
        {
            string propertyText = Dict.Get("StrDictionary_String_86");
            SetPropertyLabelText(nLabelStartPos++, propertyText, (int)(tCfg.m_AttrData.GetAddAd(0, 0, 1)));
        }
        if (tCfg.m_AttrData.GetAddADp(0, 0, 1) > 0 && nLabelStartPos < 9)
        {
            string propertyText = Dict.Get("StrDictionary_String_87");
            SetPropertyLabelText(nLabelStartPos++, propertyText, (int)(tCfg.m_AttrData.GetAddADp(0, 0, 1)));
        }
        if (tCfg.m_AttrData.GetAddMDp(0, 0, 1) > 0 && nLabelStartPos < 9)
        {
            string propertyText = Dict.Get("StrDictionary_String_88");
            SetPropertyLabelText(nLabelStartPos++, propertyText, (int)(tCfg.m_AttrData.GetAddMDp(0, 0, 1)));
        }
    }

    /// <summary>
    /// properyIdx is 1-based and maps to array index properyIdx - 1. The call is ignored unless
    /// both label arrays exist and hold at least properyIdx entries, so a row past the arrays' end
    /// is skipped instead of throwing.
    /// </summary>
    public void SetPropertyLabelText(int properyIdx, string propertyText, float propertyVal, bool isPercent = false)
    {
        if (lblPropertyNames != null && lblPropertyNames.Length >= properyIdx
            && lblPropertyValues != null && lblPropertyValues.Length >= properyIdx)
        {
            NGUITools.SetActive(lblPropertyNames[properyIdx - 1].gameObject, true);
            lblPropertyNames[properyIdx - 1].text = propertyText;
            lblPropertyValues[properyIdx - 1].text = "+" + propertyVal + (isPercent ? "%" : string.Empty);
        }
    }
    private void ClearFashionCardBag()
    {
        m_bagCardList.Clear();
    }

    /// <summary>
    /// Sort order for the list. Cards with the same id compare equal, and a worn card goes first.
    /// Bought cards come before unbought ones. Among bought cards the order is lower m_Rank first,
    /// then timed before permanent, then fewer days left, then lower id. Among unbought cards it is
    /// lower m_Rank, then lower id.
    /// </summary>
    private int CompareCard(FashionData card1, FashionData card2)
    {
        //同样的时装
        if (card1.m_fashionId == card2.m_fashionId)
        {
            return 0;
        }

        //穿上的
        if (card1.m_bIsDressed)
        {
            return -1;
        }
        if (card2.m_bIsDressed)
        {
            return 1;
        }

        //拥有的
        if (card1.m_bIsBuyed && !card2.m_bIsBuyed)
        {
            return -1;
        }
        if (!card1.m_bIsBuyed && card2.m_bIsBuyed)
        {
            return 1;
        }

        if (card1.m_bIsBuyed && card2.m_bIsBuyed)
        {
            //按品质
            if (card1.m_Rank < card2.m_Rank)
            {
                return -1;
            }
            if (card1.m_Rank > card2.m_Rank)
            {
                return 1;
            }
            //永久的
            if (card1.m_bUseforever && !card2.m_bUseforever)
            {
                return 1;
            }
            if (!card1.m_bUseforever && card2.m_bUseforever)
            {
                return -1;
            }

            //剩余时间短的
            if (card1.m_LeftDays > card2.m_LeftDays)
            {
                return 1;
            }
            if (card1.m_LeftDays < card2.m_LeftDays)
            {
                return -1;
            }
            // Reached only for bought cards with distinct ids and equal rank, permanence and days,
            // so ties fall back to ascending id.
            return card1.m_fashionId > card2.m_fashionId ? 1 : -1;
        }

        //按品质
        if (card1.m_Rank < card2.m_Rank)
        {
            return -1;
        }
        if (card1.m_Rank > card2.m_Rank)
        {
            return 1;
        }
        //按id
        if (card1.m_fashionId > card2.m_fashionId)
        {
            return 1;
        }
        return -1;
    }

    /// <summary>
    /// Rebuilds the whole list. It takes the hero's visible wing ids from the player config,
    /// skipping 0 ids and ids with no shop config. It also skips hidden items the role has not
    /// bought. The data entries are then sorted, the grid cards are recreated in that order, and
    /// the grid is flagged for relayout. A missing player config returns right after the data list
    /// is cleared, leaving the old grid cards in place.
    /// </summary>
    private void InitCardBag()
    {
        ClearFashionCardBag();

        MitaTec.PlayerConfig playerCfg = MitaTec.PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);

        if (playerCfg == null)
        {
            return;
        }

        MitaTec.CustomShopConfig cusShopCfg = null;
        int cardId = 0;
        List<int> card = playerCfg.m_WingsCanSeeList;
        for (int i = 0; i < card.Count; i++)
        {
            cardId = card[i];
            if (cardId != 0)
            {
                cusShopCfg = MitaTec.CustomShopConfigProvider.Instance.GetCustomShopConfig(cardId);

                if (cusShopCfg == null)
                {
                    Debug.Log("shopCtf is null. cardId:" + cardId);
                    continue;
                }

                if (cusShopCfg.m_IsHideItem && roleInfo.GetBuyedFashion(cardId) == null)
                {
                    continue;
                }

                AddItem2BagCard(card[i]);
            }
        }

        m_bagCardList.Sort(CompareCard);
        InitGridItem(m_bagCardList);
        // Selection and rendering come after the grid rebuild, because ViewCard searches
        // m_rankObjList for the chosen id.
        GridSortGod();

        //默认选中穿着的时装，否则选中第一个
        var fsInfo = roleInfo.FashionDressedByEnumIdx(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Wing);
        if (fsInfo != null && fsInfo.ItemID != 0)
        {
            // The worn wing wins even if it is not in the filtered list; in that case ViewCard
            // finds no slot and leaves the flags false.
            m_wingId = fsInfo.ItemID;
        }
        else if (m_bagCardList.Count > 0 && m_bagCardList[0] != null)
        {
            m_wingId = m_bagCardList[0].m_fashionId;
        }
        // m_bViewDefault decides whether this render republishes the selection and model events;
        // the unmount handler sets it false for its rebuild.
        ViewCard(m_bViewDefault);
        NoticeBattleValueChange();
    }

    /// <summary>
    /// The cards are created in list order, so grid order follows the sorted m_bagCardList once the
    /// grid repositions.
    /// </summary>
    private void InitGridItem(List<FashionData> bagCardList)
    {
        //清空
        ClearItem();

        for (int i = 0; i < bagCardList.Count; i++)
        {
            if (bagCardList[i] != null)
            {
                AddItem2ObjList(bagCardList[i].m_fashionId);
            }
        }
    }

    /// <summary>
    /// Clones the shared card prefab under the grid, activates it, initialises its slot with the id
    /// and the object, and records it. m_rankObjList gets the object even when it has no
    /// UIWingCardSlot.
    /// </summary>
    private void AddItem2ObjList(int card_id)
    {
        GameObject obj = null;

        obj = MitaTec.ResourceSystem.GetSharedResource(CardPath) as GameObject;

        obj = NGUITools.AddChild(m_UiGrid.gameObject, obj);

        NGUITools.SetActive(obj, true);

        UIWingCardSlot script = obj.GetComponent<UIWingCardSlot>();
        if (script != null)
        {
            script.Init(card_id, obj);
        }
        m_rankObjList.Add(obj);
    }

    /// <summary>
    /// Each entry is built by FashionData.init from the card id alone, so ownership and sort fields
    /// come from that call.
    /// </summary>
    private void AddItem2BagCard(int card_id)
    {
        FashionData tBagCardData = new FashionData();
        tBagCardData.init(card_id);
        m_bagCardList.Add(tBagCardData);
    }

    public void ClearItem()
    {
        if (m_rankObjList != null)
        {
            for (int i = 0; i < m_rankObjList.Count; ++i)
            {
                GameObject obj = m_rankObjList[i];
                UIWingCardSlot script = obj.GetComponent<UIWingCardSlot>();
                if (script != null)
                {
                    script.Clear();
                }
                // Old cards are cleared, hidden and destroyed here, and m_rankObjList is emptied.
                NGUITools.SetActive(obj, false);
                NGUITools.Destroy(obj);
            }
            m_rankObjList.Clear();
        }
    }

    /// <summary>
    /// Setting repositionNow makes NGUI's UIGrid lay out its children again on its next update,
    /// which places the newly added cards.
    /// </summary>
    private void GridSortGod()
    {
        if (m_UiGrid != null)
        {
            UIGrid scripUiGrid = m_UiGrid.GetComponent<UIGrid>();
            if (scripUiGrid != null)
            {
                scripUiGrid.repositionNow = true;
            }
        }
    }
    /// <summary>
    /// Linear search that returns the first entry with the id, or null when the list has no such
    /// wing.
    /// </summary>
    private FashionData GetFashionDataById(int fs_id)
    {
        for (int i = 0; i < m_bagCardList.Count; ++i)
        {
            if (m_bagCardList[i].m_fashionId == fs_id)
            {
                return m_bagCardList[i];
            }
        }
        return null;
    }
    /// <summary>
    /// resultId 0 is success, 1 shows the same tip as the gold check in OnPayWingOK, and other
    /// values show a generic tip. On success a normal-time purchase returns without refreshing. The
    /// other time types show a tip, close the pay panel, rebuild the list and tell the compound
    /// panel whether the result is permanent.
    /// </summary>
    private void HandleBuyWingResult(int fashionId, int resultId, int timeType)
    {
        if (resultId == 0)
        {
            MitaTec.ItemConfig itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(fashionId);

            if (itemCfg == null)
            {
                return;
            }

            MitaTec.CustomShopConfig cusShopCfg = MitaTec.CustomShopConfigProvider.Instance.GetCustomShopConfig(fashionId);

            if (itemCfg == null)
            {
                return;
            }

            if (timeType == (int)MitaTec.CustomShopConfig.TimeType.chooseNormalTime)
            {
                return;
            }

            if (timeType == (int)MitaTec.CustomShopConfig.TimeType.chooseForever)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_973", Dict.Get(itemCfg.m_ItemName));
            }
            else
            {
                // Non-permanent time types are 1-based into m_ItemTerm, so timeType 2 reads
                // m_ItemTerm[1].
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_965", Dict.Get(itemCfg.m_ItemName), cusShopCfg.m_ItemTerm[timeType - 1]);
            }
            NoticeCommonTitle();
            NoticeBattleValueChange();
            if (null != SetPayPanel)
            {
                NGUITools.SetActive(SetPayPanel, false);
            }
            InitCardBag();
            MitaTec.LogicForGfxThread.EventForGfx.Publish("update_compound_msg", "fashion_compound", fashionId, timeType == (int)MitaTec.CustomShopConfig.TimeType.chooseForever);
        }
        else if (resultId == 1)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_107");
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    /// <summary>
    /// Shows the item-gained popup with a duration text, then refreshes the title, battle value and
    /// list.
    /// </summary>
    private void HandleCompoundWingResult(int fashionId, bool isForver, int leftSeconds)
    {
        MitaTec.ItemConfig itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(fashionId);

        if (itemCfg == null)
        {
            return;
        }

        MitaTec.CustomShopConfig cusShopCfg = MitaTec.CustomShopConfigProvider.Instance.GetCustomShopConfig(fashionId);

        if (itemCfg == null)
        {
            return;
        }

        string proDesc = string.Empty;
        if (isForver)
        {
            proDesc = Dict.Get("forever");
        }
        else
        {
            // Seconds round up to whole days. For example, 90000 / 86400 ≈ 1.04 gives 2, while
            // exactly 86400 gives 1.
            int days = Mathf.CeilToInt(leftSeconds / 86400.0f);
            proDesc = Dict.Format("x_days", days);
        }

        DFMUtils.Instance.ShowGetOneItem(fashionId, 1, proDesc);

        NoticeCommonTitle();
        NoticeBattleValueChange();
        InitCardBag();
    }

    /// <summary>
    /// An award shows a permanent or day-count tip, closes the pay panel if it is open, and
    /// rebuilds the list so the new wing appears.
    /// </summary>
    private void HandleAwardingOneFashionWing(int fashionId, int Days, bool IsForever)
    {
        MitaTec.ItemConfig itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(fashionId);

        if (itemCfg == null)
        {
            return;
        }

        if (IsForever)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_990", Dict.Get(itemCfg.m_ItemName));
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_989", Dict.Get(itemCfg.m_ItemName), Days);
        }
        NoticeCommonTitle();
        NoticeBattleValueChange();
        if (null != SetPayPanel)
        {
            NGUITools.SetActive(SetPayPanel, false);
        }
        InitCardBag();
    }

    /// <summary>
    /// On success, m_bViewDefault is set true so the rebuild republishes the selection and the
    /// dressed model. On failure, only a tip is shown.
    /// </summary>
    private void HandleMountWingResult(int fashionId, int resultId)
    {
        if (resultId == 0)
        {
            MitaTec.ItemConfig itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(fashionId);

            if (itemCfg != null)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_971", Dict.Get(itemCfg.m_ItemName));
            }
            NoticeBattleValueChange();
            m_bViewDefault = true;
            InitCardBag();
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    /// <summary>
    /// On success the model update is published with false. m_bViewDefault is then set false so
    /// that InitCardBag's ViewCard does not follow it with a default true update. The flag stays
    /// false until a selection, a mount result or the open-panel event sets it back.
    /// </summary>
    private void HandleUnmountWingResult(int fashionId, int resultId)
    {
        if (resultId == 0)
        {
            MitaTec.ItemConfig itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(fashionId);

            if (itemCfg != null)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_972", Dict.Get(itemCfg.m_ItemName));
            }
            NoticeBattleValueChange();
            NoticeUpdateCharModel(false);
            m_bViewDefault = false;
            InitCardBag();
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    /// <summary>
    /// An expired wing shows a tip and triggers a rebuild, so its card loses its owned state and
    /// the battle value is republished.
    /// </summary>
    private void HandleWingOverdue(int fashionId)
    {
        MitaTec.ItemConfig itemCfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(fashionId);

        if (itemCfg == null)
        {
            return;
        }

        DFMUtils.Instance.ShowSceenTips("StrDictionary_String_969", Dict.Get(itemCfg.m_ItemName));
        NoticeBattleValueChange();
        InitCardBag();
    }
}

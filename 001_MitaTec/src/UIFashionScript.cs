/*
 * Drives a panel that lists the current hero's wearable items as a sorted grid of card slots,
 * shows the selected item's name, icon, attribute rows and ownership state, and turns button
 * clicks into buy, mount and unmount requests published to the lobby logic. AwakeImpl registers
 * the event handlers, caches roleInfo and then runs InitCardBag. InitCardBag rebuilds the data
 * list, sorts it, recreates the slots, picks a selection and calls ViewCard. Server results arrive
 * through the subscribed handlers, and most of them show a tip and run InitCardBag again. ViewCard
 * writes the ownership flags and the VIP limit, and OnBtnTakeoffClick reads them, so a click acts
 * on the state from the last ViewCard.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UIFashionScript : UIBase
{
    /// <summary>
    /// Resource path of the prefab that AddItem2ObjList instantiates under the grid for every card
    /// slot.
    /// </summary>
    const string CardPath = "UI/Appearance/ItemGoods";

    /// <summary>
    /// Used only while its GameObject is active; OnSelectOneFashion then forwards an owned
    /// selection to it.
    /// </summary>
    public UIFashionCompound scpCompound;
    
    public UILabel m_FsName;
    /// <summary>
    /// Parallel to lblPropertyValues: attribute row n is shown by element n-1 of each array, and
    /// SetPropertyLabel fills rows 1 to 8 at most.
    /// </summary>
    public UILabel[] lblPropertyNames;
    public UILabel[] lblPropertyValues;
    public UILabel m_FsLeftDays;
    public GameObject m_FsIcon;
    public UIGrid m_UiGrid;

    public UILabel m_ButtonLabel;
    /// <summary>
    /// Hidden at the start of every ViewCard and shown again only for an owned item that has left
    /// days, is not permanent, meets the VIP limit and is buyable in the shop config.
    /// </summary>
    public GameObject m_AddDayObj;

    /// <summary>
    /// Selected item id. It starts at 0, which OnSelectBase treats as "no previous selection" when
    /// it decides whether to un-highlight an old card.
    /// </summary>
    private int m_fashionId;
    /// <summary>
    /// These three flags are reset and then recomputed by ViewCard from the matching slot.
    /// OnBtnTakeoffClick relies on them to choose between unmount, mount and buy.
    /// </summary>
    private bool m_IsBuy = false;
    private bool m_IsDressed = false;
    private bool m_IsUseForever = false;

    /// <summary>
    /// Cached in AwakeImpl before Init runs; InitCardBag and NoticeBattleValueChange dereference
    /// it.
    /// </summary>
    private RoleInfo roleInfo;

    public GameObject SetPayPanel;
    public UILabel m_ForceValue;

    /// <summary>
    /// Slot GameObjects created by InitGridItem in the sorted order of m_bagCardList. ViewCard and
    /// TakeOffDressAndUpdateCard search it by the slot's card id.
    /// </summary>
    private List<GameObject> m_rankObjList = new List<GameObject>();
    /// <summary>
    /// One FashionData per visible item, rebuilt from the hero config by every InitCardBag.
    /// GetFashionDataById searches it.
    /// </summary>
    private List<FashionData> m_bagCardList = new List<FashionData>();

    /// <summary>
    /// VIP level required by the selected item's shop config. ViewCard resets it to 0 before
    /// looking the config up.
    /// </summary>
    private int m_VipLimited = 0;
    private bool m_InitFirst = true;

    /// <summary>
    /// Passed to ViewCard as bSendMsg. While it is true, a refresh also publishes the selection and
    /// model-update events.
    /// </summary>
    private bool m_bViewDefault = true;//界面点哪里看哪里?

    protected override void StartImpl()
    {
        
    }

    protected override void UpdateImpl()
    {

    }

    protected override void AwakeImpl()
    {
        // Handlers are subscribed before Init, and roleInfo is set before Init because InitCardBag
        // reads it. Any exception is logged rather than allowed to escape from Awake.
        try
        {
            // 事件订阅
            AddSubscribe();

            roleInfo = LobbyClient.Instance.CurrentRole;
            Init();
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
            // 事件解除订阅
            UnSubscribe();

            // Only the data list is emptied here; the slot objects in m_rankObjList are left as
            // they are.
            m_bagCardList.Clear();
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 事件订阅
    /// </summary>
    private void AddSubscribe()
    {
        //卸载当前选项卡的事件
        object tEventSubsriber;
        // Each Subscribe call may return null. Only non-null handles are kept in m_EventList, once
        // per subscription.
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "fashion_cloth", UnSubscribe);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }

        //确认购买时间之后发送购买时装消息
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe<int, int>("click_renew_sure", "fashion_cloth", OnPayFashionOK);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }

        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe<int>("click_select_fashion", "fashion_cloth", OnSelectOneFashion);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }
        //返回购买时装返回消息
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe<int, int, int>("ge_buy_fashion_cloth_result", "ui", HandleBuyFashionResult);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }
        //返回合成时装返回消息
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe<int, bool, int>(MitaTec.GfxEventTypes.GfxEvent_CompoundFashionClothSuccess, MitaTec.EventChannel.EventChannel_GfxMessage, HandleComPoundFashionResult);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }
        //返回装备时装返回消息
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_mount_fashion_cloth_result", "ui", HandleMountFashionResult);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }
        //返回卸载时装返回消息
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_unmount_fashion_cloth_result", "ui", HandleUnmountFashionResult);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }

        //时装过期
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_update_cloth_overdue", "ui", UpdateClothAfterOverdue);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }

        //返回得到时装
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe<int, int, bool>("ge_award_one_fashion_cloth", "ui", HandleAwardingOneFashionCloth);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }

        //打开UI
        tEventSubsriber = LogicForGfxThread.EventForGfx.Subscribe("ge_open_fashion_ui", "ui", HandleOpenFashionUI);
        if (tEventSubsriber != null)
        {
            m_EventList.Add(tEventSubsriber);
        }
    }

    //--------------------------------------------------------------------
    //UIFashionScript

    public void OnBtnAddDaysClick()
    {
        //淡入充值
        if (null != SetPayPanel)
        {
            // The pay panel is activated before the publish, so it still appears even if the
            // publish throws and is logged.
            NGUITools.SetActive(SetPayPanel, true);
        }

        try
        {
            //购买面板显示
            LogicForGfxThread.EventForGfx.Publish("open_buy_fashion", "appearance", m_fashionId, 1);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public void OnBtnTakeoffClick()
    {
        // The order matters: a dressed item sends an unmount request, an owned item sends a mount
        // request, and anything else goes to the buy path. All three flags come from the last
        // ViewCard.
        if (m_IsDressed)
        {
            try
            {
                //发送摘下时装
                LogicForGfxThread.PublishLogicEvent("ge_unmount_fashion", "lobby", m_fashionId);
            }
            catch (System.Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        else if (m_IsBuy)
        {
            try
            {
                //发送装备时装
                LogicForGfxThread.PublishLogicEvent("ge_mount_fashion", "lobby", m_fashionId);
            }
            catch (System.Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        else
        {
            // The VIP check reads the live CurrentRole rather than the cached roleInfo. A hero
            // below m_VipLimited gets a tip and never reaches the pay panel.
            if (LobbyClient.Instance.CurrentRole.Vip < m_VipLimited)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_988");
                return;
            }

            //没买
            OnBtnAddDaysClick();
        }
    }

    /// <summary>
    /// Hides the pay panel. HandleBuyFashionResult and HandleAwardingOneFashionCloth also close it
    /// on their own.
    /// </summary>
    public void OnClosePayPanel()
    {
        if (null != SetPayPanel)
        {
            NGUITools.SetActive(SetPayPanel, false);
        }
    }

    //--------------------------------------------------------------------
    //购买时装
    public void OnPayFashionOK(int fashionId, int nTimeSlot)
    {
        CustomShopConfig customShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(fashionId);
        if (customShopCfg == null)
        {
            return;
        }
        
        // Time slots 1 to 4 map to m_Price indices 0 to 3; for example, slot 2 charges m_Price[1].
        // Any other slot returns silently without a tip.
        if (nTimeSlot <= 0 || nTimeSlot > 4)
        {
            return;
        }
        int price = customShopCfg.m_Price[nTimeSlot - 1];
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo == null)
        {
            return;
        }

        // Insufficient gold is caught on the client with a tip. The server's own answer still
        // arrives later through HandleBuyFashionResult.
        if (roleInfo.GoldTotal < price)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_107");
            return;
        }

        try
        {
            LogicForGfxThread.PublishLogicEvent("ge_buy_fashion", "lobby", fashionId, nTimeSlot);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //选择时装
    public void OnSelectOneFashion(int fashion_id)
    {
        // OnSelectBase runs first, so m_IsUseForever already describes the new selection when it
        // is passed to the compound panel.
        OnSelectBase(fashion_id);

        if (CheckIsShowCompoundUI())
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (roleInfo != null)
            {
                // The compound panel accepts only owned items. An unowned item shows a tip and
                // returns, although the main panel has already switched to it.
                FashionDataInfo outRoleData = roleInfo.GetBuyedFashion(fashion_id);
                if (outRoleData == null)
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_996");
                    return;
                }
            }

            scpCompound.OnSelectOneFashion(UIFacadeDevelop.EnumFashionIndex.E_Fashion_Cloth, fashion_id, m_IsUseForever);
        }
    }

    internal void OnSelectBase(int fashion_id)
    {
        // Selecting the already-selected id does nothing, so repeated clicks publish no duplicate
        // events.
        if (m_fashionId != fashion_id)
        {
            // The old card, if any, is told to drop its selected state before m_fashionId is
            // overwritten, because the event needs the old id.
            if (m_fashionId != 0 && m_fashionId != fashion_id)
            {
                NoticeCardCloseSelectState(m_fashionId);
            }

            NoticeFashionHideClose(fashion_id);

            m_fashionId = fashion_id;
            m_bViewDefault = true;
            // The new selection always publishes its selection and model events, because
            // m_bViewDefault is set true just above.
            ViewCard(m_bViewDefault);
        }
    }
    
    private bool CheckIsShowCompoundUI()
    {
        return scpCompound != null && scpCompound.gameObject.activeSelf;
    }

    private void NoticeCardCloseSelectState(int card_id)
    {
        try
        {
            LogicForGfxThread.EventForGfx.Publish("close_select_fashion", "fashion_cloth", card_id);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void NoticeUpdateCharModel()
    {
        try
        {
            LogicForGfxThread.EventForGfx.Publish("update_fashion_model", "appearance", m_fashionId);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void NoticeSelectCard(int card_id)
    {
        try
        {
            LogicForGfxThread.EventForGfx.Publish("select_one_card", "appearance", card_id);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void NoticeBattleValueChange()
    {
        int curBattleVal = 0;
        // The value reported is that of the dressed cloth item, taken from m_bagCardList. If
        // nothing is dressed, the id is 0 or the item is not in the visible list, 0 is published.
        FashionDataInfo curFashionData = roleInfo.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.Cloth);
        if (curFashionData != null && curFashionData.ItemID != 0)
        {
            FashionData curFashionInfo = GetFashionDataById(curFashionData.ItemID);
            if (curFashionInfo != null)
            {
                curBattleVal = curFashionInfo.m_battleVal;
            }
        }
        
        try
        {
            LogicForGfxThread.EventForGfx.Publish("dress_fashion_battle_val", "fashion_cloth", curBattleVal);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }        
    }

    private void NoticeCommonTitle()
    {
        try
        {
            LogicForGfxThread.EventForGfx.Publish("update_common_title", "appearance");
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void NoticeFashionHideClose(int fashion_id) //切换是否隐去
    {
        try
        {
            LogicForGfxThread.EventForGfx.Publish("update_fashion_hide_close", "appearance", 2, fashion_id);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void NoticeTakeoffFashion()
    {
        try
        {
            LogicForGfxThread.EventForGfx.Publish("ge_takeoff_fashion", "appearance");
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    internal override void RefreshAfterReconnect()
    {
        // The list is rebuilt after a reconnect only while the panel is active; an inactive panel
        // keeps its old list.
        if (gameObject.activeSelf)
        {
            InitCardBag();
        }
    }

    private void  HandleOpenFashionUI()
    {
        // Opening the panel forces a republish of the selection and model, even if an earlier
        // unmount turned m_bViewDefault off.
        m_bViewDefault = true;
        ViewCard(m_bViewDefault);
    }

    private void NoticeTopFashion()
    {
        try
        {
            LogicForGfxThread.EventForGfx.Publish("ge_top_fashion", "fashion_cloth", m_fashionId);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    //--------------------------------------------------------------------
    public void Init()
    {
        InitCardBag();
    }

    //--------------------------------------------------------------------
    //右边属性部分
    public void ViewCard(bool bSendMsg = true)
    {
        // Without an item config the method returns before any label or flag changes, so the
        // previous card's state stays on screen.
        ItemConfig tCfg = ItemConfigProvider.Instance.GetItemConfig(m_fashionId);
        if (tCfg == null)
        {
            return;            
        }
        m_FsName.text = Dict.Get(tCfg.m_ItemName);

        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, m_FsIcon, m_fashionId, -1);

        SetPropertyLabel(tCfg);

        NGUITools.SetActive(m_AddDayObj, false);

        // The flags are cleared up front so that a card with no slot, or one whose shop config is
        // missing, counts as unowned and not dressed.
        m_IsBuy = false;
        m_IsDressed = false;
        m_IsUseForever = false;

        m_VipLimited = 0;

        UIFashionCardSlot curSelCardSlot = null;
        // Linear search through the slots by card id. The first match wins; if nothing matches,
        // curSelCardSlot stays null.
        for (int i = 0; i < m_rankObjList.Count; ++i)
        {
            UIFashionCardSlot tScp = m_rankObjList[i].GetComponent<UIFashionCardSlot>();
            if (tScp.m_cardId == m_fashionId)
            {
                curSelCardSlot = tScp;
                break;
            }
        }

        if (null != curSelCardSlot)
        {
            m_ForceValue.text = curSelCardSlot.GetForceValue();

            CustomShopConfig customShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(curSelCardSlot.m_cardId);
            if (customShopCfg == null)
            {
                // Returning here skips the bSendMsg events, and the flags stay in their cleared
                // state with m_VipLimited at 0.
                Debug.Log("shopCfg is null. id:" + curSelCardSlot.m_cardId);
                return;
            }
            m_VipLimited = customShopCfg.m_VipLimited;

            //有时间
            if (curSelCardSlot.m_leftDays > 0 || curSelCardSlot.m_bUseForever)
            {
                if (curSelCardSlot.m_bUseForever)
                {
                    m_FsLeftDays.text = Dict.Get("StrDictionary_String_974");
                    m_IsUseForever = true;
                    m_IsBuy = true;

                    if (curSelCardSlot.m_bIsDressed)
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
                    string tStr = Dict.Get("StrDictionary_String_977");
                    m_IsUseForever = false;
                    m_IsBuy = true;
                    // The left-days count is formatted into a dictionary string, so a slot with 3
                    // days left passes 3 as the format argument.
                    m_FsLeftDays.text = string.Format(tStr, curSelCardSlot.m_leftDays);

                    if (LobbyClient.Instance.CurrentRole.Vip >= m_VipLimited && customShopCfg.m_IsCanBuy > 0)
                    {
                        NGUITools.SetActive(m_AddDayObj, true);
                    }

                    if (curSelCardSlot.m_bIsDressed)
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
                // An expired or never-bought card clears the days label, and because all flags are
                // false, the action button takes the buy path.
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

        // TakeOffDressAndUpdateCard passes false so the labels refresh without republishing the
        // selection or model.
        if (bSendMsg)
        {
            NoticeSelectCard(m_fashionId);
            NoticeUpdateCharModel();
        }
    }    

    //-----------------------------------------------------------------------
    //以下处理属性显示相关

    public void SetPropertyLabel(ItemConfig tCfg)
    {
        // iIdx is the 1-based attribute row. Every `iIdx < 9` guard caps the output at eight rows.
        int iIdx = 1;
        if (tCfg.m_AttrData == null)
        {
            return;
        }

        //先隐藏所有属性
        if (lblPropertyNames != null)
        {
            // Only the name labels are hidden here; each row that is filled switches its own name
            // label back on.
            for (int i = 0; i < lblPropertyNames.Length; ++i)
            {
                NGUITools.SetActive(lblPropertyNames[i].gameObject, false);
            }
        }
        bool isHavePvpProp = false;
        #region pvp战斗属性
        // Each getter is called once for the test and again for the value. Percent stats are
        // scaled by 100, so a stored 0.05 is shown as "+5%".
        if (tCfg.m_AttrData.GetAddADefenceStrike(0, 0) > 0 && iIdx < 9)
        {
            isHavePvpProp = true;
            string pText = Dict.Get("StrDictionary_String_341");
            SetPropertyLabelText(iIdx++, pText, tCfg.m_AttrData.GetAddADefenceStrike(0, 0) * 100, true);
        }
        if (tCfg.m_AttrData.GetAddMDefenceStrike(0, 0) > 0 && iIdx < 9)
        {
            isHavePvpProp = true;
            string pText = Dict.Get("StrDictionary_String_342");
            SetPropertyLabelText(iIdx++, pText, tCfg.m_AttrData.GetAddMDefenceStrike(0, 0) * 100, true);
        }
        if (tCfg.m_AttrData.GetAddADefenceReduce(0, 0) > 0 && iIdx < 9)
        {
            isHavePvpProp = true;
            string pText = Dict.Get("StrDictionary_String_343");
            // The defence-reduce stats are truncated to int and shown without a percent sign,
            // unlike the other five PvP stats.
            SetPropertyLabelText(iIdx++, pText, (int)tCfg.m_AttrData.GetAddADefenceReduce(0, 0));
        }
        if (tCfg.m_AttrData.GetAddMDefenceReduce(0, 0) > 0 && iIdx < 9)
        {
            isHavePvpProp = true;
            string pText = Dict.Get("StrDictionary_String_344");
            SetPropertyLabelText(iIdx++, pText, (int)tCfg.m_AttrData.GetAddMDefenceReduce(0, 0));
        }
        if (tCfg.m_AttrData.GetAddBlockStrike(0, 0) > 0 && iIdx < 9)
        {
            isHavePvpProp = true;
            string pText = Dict.Get("StrDictionary_String_345");
            SetPropertyLabelText(iIdx++, pText, tCfg.m_AttrData.GetAddBlockStrike(0, 0) * 100, true);
        }
        if (tCfg.m_AttrData.GetAddPvpDamage(0, 0) > 0 && iIdx < 9)
        {
            isHavePvpProp = true;
            string pText = Dict.Get("StrDictionary_String_346");
            SetPropertyLabelText(iIdx++, pText, tCfg.m_AttrData.GetAddPvpDamage(0, 0) * 100, true);
        }
        if (tCfg.m_AttrData.GetAddPvpHp(0, 0) > 0 && iIdx < 9)
        {
            isHavePvpProp = true;
            string pText = Dict.Get("StrDictionary_String_347");
            SetPropertyLabelText(iIdx++, pText, tCfg.m_AttrData.GetAddPvpHp(0, 0) * 100, true);
        }
        //战斗属性只显示三行，没有三行以下，有的话，开始显示位置也必须是第三行
        if (!isHavePvpProp)
        {
            // Without PvP rows, rows 1 and 2 stay hidden and the base stats begin at row 3. With
            // PvP rows, the base stats follow directly; for example, four PvP rows put the first
            // base stat on row 5.
            iIdx = 3;
        }
        #endregion
        #region 基础属性
        // The base stats use three-argument getters and are truncated to int, so 120.9 HP is shown
        // as "+120".
        if (tCfg.m_AttrData.GetAddHpMax(0, 0, 1) > 0 && iIdx < 9)
        {
            string pText = Dict.Get("StrDictionary_String_85");
            SetPropertyLabelText(iIdx++, pText, (int)tCfg.m_AttrData.GetAddHpMax(0, 0, 1));
        }
        if (tCfg.m_AttrData.GetAddAd(0, 0, 1) > 0 && iIdx < 9)
        {
            string pText = Dict.Get("StrDictionary_String_86");
            SetPropertyLabelText(iIdx++, pText, (int)tCfg.m_AttrData.GetAddAd(0, 0, 1));
        }
        if (tCfg.m_AttrData.GetAddADp(0, 0, 1) > 0 && iIdx < 9)
        {
            string pText = Dict.Get("StrDictionary_String_87");
            SetPropertyLabelText(iIdx++, pText, (int)tCfg.m_AttrData.GetAddADp(0, 0, 1));
        }
        if (tCfg.m_AttrData.GetAddMDp(0, 0, 1) > 0 && iIdx < 9)
        {
            string pText = Dict.Get("StrDictionary_String_88");
            SetPropertyLabelText(iIdx++, pText, (int)tCfg.m_AttrData.GetAddMDp(0, 0, 1));
        }
        #endregion
    }

    public void SetPropertyLabelText(int properyIdx, string propertyText, float propertyVal, bool isPercent = false)
    {
        // properyIdx is 1-based. A row beyond either array's length is dropped silently; for
        // example, row 7 with six name labels shows nothing.
        if (lblPropertyNames == null || lblPropertyNames.Length < properyIdx)
        {
            return;
        }
        if (lblPropertyValues == null || lblPropertyValues.Length < properyIdx)
        {
            return;
        }
        NGUITools.SetActive(lblPropertyNames[properyIdx - 1].gameObject, true);
        lblPropertyNames[properyIdx - 1].text = propertyText;
        // The float is concatenated with its default string form, so 5 becomes "+5%" and 12.5
        // becomes "+12.5%".
        lblPropertyValues[properyIdx - 1].text = "+" + propertyVal + ((isPercent) ? "%" : "");
    }

    //清空卡牌缓存
    private void ClearFashionCardBag()
    {
        m_bagCardList.Clear();
    }

    //已穿戴的最靠前，已购买的次之，已过期的排在后面,同是一个状态，则品质优先，其次顺序优先，再次名字优先
    private int CompareCard(FashionData card1, FashionData card2)
    {
        // A dressed card sorts first, owned cards come before unowned ones, and ties fall through
        // to rank and then id. The id tie-break means distinct ids never compare as equal.
        if (card1.m_fashionId == card2.m_fashionId)
        {
            return 0;
        }
        if (card1.m_bIsDressed)
        {
            return -1;
        }
        if (card2.m_bIsDressed)
        {
            return 1;
        }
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
            if (card1.m_Rank < card2.m_Rank)
            {
                return -1;
            }
            else if (card1.m_Rank > card2.m_Rank)
            {
                return 1;
            }
            else
            {
                // Among owned cards of equal rank, timed items come before permanent ones, and
                // fewer left days come first. For example, 2 days sorts before 10 days, which
                // sorts before a permanent item.
                if (card1.m_bUseforever && !card2.m_bUseforever)
                {
                    return 1;
                }
                else if (!card1.m_bUseforever && card2.m_bUseforever)
                {
                    return -1;
                }

                if (card1.m_LeftDays > card2.m_LeftDays)
                {
                    return 1;
                }
                else if (card1.m_LeftDays < card2.m_LeftDays)
                {
                    return -1;
                }
                return card1.m_fashionId > card2.m_fashionId ? 1 : -1;
            }
        }
        else  // 未购买的状况，先按品质排序=>再按顺序排序
        {
            // Unowned cards are ordered by ascending m_Rank, then by ascending id.
            if (card1.m_Rank < card2.m_Rank)
            {
                return -1;
            }
            else if (card1.m_Rank > card2.m_Rank)
            {
                return 1;
            }
            else
            {
                if (card1.m_fashionId > card2.m_fashionId)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
    }

    // 职业等级改变，需要刷新
    private void InitCardBag()
    {
        //加入自己的卡
        ClearFashionCardBag();

        // The visible list comes from the hero's player config. A missing config stops the rebuild
        // before any slots are recreated or a selection is made.
        PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);
        if (config == null)
        {
            return;
        }

        CustomShopConfig customShopCfg = null;
        int cardId = 0;
        List<int> costumeCanSeeList = config.m_CostumeCanSeeList;
        for (int i = 0; i < costumeCanSeeList.Count; i++)
        {
            cardId = costumeCanSeeList[i];
            // Zero ids in the config list are skipped. Ids without a shop config are logged and
            // skipped, so they never get a slot.
            if (cardId == 0)
            {
                continue;
            }
            customShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(cardId);
            if (customShopCfg == null)
            {
                Debug.Log("shopCtf is null. cardId:" + cardId);
                continue;
            }

            // A hidden shop item is listed only if the role owns it.
            if (customShopCfg.m_IsHideItem && roleInfo.GetBuyedFashion(cardId) == null)//不可购买的时装且没买，不显示
            {
                continue;
            }

            AddItem2BagCard(costumeCanSeeList[i]);
        }

        // 先排序
        m_bagCardList.Sort(CompareCard);
        InitGridItem(m_bagCardList);
        GridSortGod();

        FashionDataInfo dressedFashionData = roleInfo.FashionDressedByEnumIdx(FashionInfo.EnumFashionIndex.Cloth);
        // The dressed item takes the selection first, then the first sorted card. With an empty
        // list and nothing dressed, m_fashionId keeps its previous value.
        if (dressedFashionData != null && dressedFashionData.ItemID != 0)
        {
            m_fashionId = dressedFashionData.ItemID;
        }
        else if (m_bagCardList.Count > 0 && m_bagCardList[0] != null)
        {
            m_fashionId = m_bagCardList[0].m_fashionId;
        }

        // m_bViewDefault decides whether this rebuild also republishes the selection and model. An
        // unmount leaves it false until something sets it back.
        ViewCard(m_bViewDefault);
        NoticeBattleValueChange();
        NoticeTopFashion();
    }

    private void InitGridItem(List<FashionData> bagCardList)
    {
        // ClearItem deactivates and destroys the old slots and empties m_rankObjList, so the new
        // slots are the only ones in the list.
        ClearItem();

        for (int i = 0; i < bagCardList.Count; i++)
        {
            if (bagCardList[i] != null)
            {
                AddItem2ObjList(bagCardList[i].m_fashionId);
            }
        }
    }

    private void AddItem2ObjList(int card_id)
    {
        GameObject obj_item = null;
        // The shared prefab is loaded, and AddChild creates a copy under the grid object; the copy
        // is what gets stored.
        obj_item = MitaTec.ResourceSystem.GetSharedResource(CardPath) as GameObject;
        obj_item = NGUITools.AddChild(m_UiGrid.gameObject, obj_item);
        NGUITools.SetActive(obj_item, true);

        UIFashionCardSlot scpCard = obj_item.GetComponent<UIFashionCardSlot>();
        if (scpCard != null)
        {
            scpCard.Init(card_id, obj_item);
        }
        // The slot is stored even if it has no UIFashionCardSlot, while ViewCard and
        // TakeOffDressAndUpdateCard read that component from every entry.
        m_rankObjList.Add(obj_item);
    }

    private void AddItem2BagCard(int card_id)
    {
        FashionData inst = new FashionData();
        // The FashionData is filled from the id alone. Its dressed, owned, rank and days fields
        // are what CompareCard sorts on.
        inst.init(card_id);
        m_bagCardList.Add(inst);
    }

    public void ClearItem()
    {
        if (m_rankObjList != null)
        {
            for (int i = 0; i < m_rankObjList.Count; i++)
            {
                GameObject objItem = m_rankObjList[i];
                UIFashionCardSlot scpCard = objItem.GetComponent<UIFashionCardSlot>();
                if (scpCard != null)
                {
                    scpCard.Clear();
                }
                NGUITools.SetActive(objItem, false);
                // Each slot is cleared, deactivated and then destroyed, and the list is emptied
                // afterwards, so no stale slot remains for ViewCard to match.
                NGUITools.Destroy(objItem);
            }
            m_rankObjList.Clear();
        }
    }

    private void GridSortGod()
    {
        if (m_UiGrid != null)
        {
            UIGrid scpGrid = m_UiGrid.GetComponent<UIGrid>();
            if (scpGrid != null)
            {
                // Setting repositionNow asks UIGrid to lay out the new children again.
                scpGrid.repositionNow = true;
            }
        }
    }

    /// <summary>
    /// Linear search of the visible data list; it returns null for an id that is not listed, for
    /// example a hidden item the role does not own.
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
    //--------------------------------------------------------------------

    /// <summary>
    /// 返回购买时装消息的响应函数
    /// </summary>
    private void HandleBuyFashionResult(int fashionId, int resultId, int timeType)
    {
        // Result 1 shows the same tip key as the client-side gold check in OnPayFashionOK, and any
        // other non-zero code shows the generic failure key.
        if (resultId == 0)
        {
            ItemConfig itemTCfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
            if (itemTCfg == null)
            {
                return;
            }
            CustomShopConfig customShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(fashionId);
            if (itemTCfg == null)
            {
                return;
            }
            // A zero time type returns before any tip or refresh.
            if (timeType == 0)
            {
                return;
            }

            // Time type 4 uses its own tip, and the compound event below receives it as the
            // permanent flag. Any other type reads m_ItemTerm[timeType - 1]; for example, type 3
            // reads m_ItemTerm[2].
            if (timeType == 4)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_973", Dict.Get(itemTCfg.m_ItemName));
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_965", Dict.Get(itemTCfg.m_ItemName), customShopCfg.m_ItemTerm[timeType - 1]);
            }
            //更新基本属性
            NoticeCommonTitle();
            // The title and battle-value notices run before the rebuild, so the battle value is
            // read from the old list.
            NoticeBattleValueChange();
            if (null != SetPayPanel)
            {
                NGUITools.SetActive(SetPayPanel, false);
            }
            //立马刷新列表
            InitCardBag();

            //合成界面用
            LogicForGfxThread.EventForGfx.Publish("update_compound_msg", "fashion_compound", fashionId, timeType == 4);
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

    // 合成时装返回的响应函数
    private void HandleComPoundFashionResult(int fashionId, bool isForver, int leftSeconds)
    {
        ItemConfig itemTCfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
        if (itemTCfg == null)
        {
            return;
        }

        CustomShopConfig customShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(fashionId);
        if (itemTCfg == null)
        {
            return;
        }

        string leftTime = string.Empty;
        if (isForver)
        {
            leftTime = Dict.Get("forever");
        }
        else
        {
            // Seconds are rounded up to whole days: 90000 s is about 1.04 days and shows as 2,
            // exactly 86400 s shows as 1, and 0 s shows as 0.
            int day = Mathf.CeilToInt(leftSeconds / (3600.0f * 24.0f));
            leftTime = Dict.Format("x_days", day);
        }

        DFMUtils.Instance.ShowGetOneItem(fashionId, 1, leftTime);
        //更新基本属性
        NoticeCommonTitle();
        NoticeBattleValueChange();
        InitCardBag();
    }

    /// <summary>
    /// 返回得到一件时装的响应函数
    /// </summary>
    private void HandleAwardingOneFashionCloth(int fashionId, int Days, bool IsForever)
    {
        ItemConfig itemTCfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
        if (itemTCfg == null)
        {
            return;
        }

        // Permanent and timed awards use different tip keys; only the timed one receives the day
        // count.
        if (IsForever)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_990", Dict.Get(itemTCfg.m_ItemName));
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_989", Dict.Get(itemTCfg.m_ItemName), Days);
        }
        //更新基本属性
        NoticeCommonTitle();
        NoticeBattleValueChange();
        if (null != SetPayPanel)
        {
            NGUITools.SetActive(SetPayPanel, false);
        }
        //立马刷新列表
        InitCardBag();
    }

    /// <summary>
    /// 装备时装返回的响应函数
    /// </summary>
    private void HandleMountFashionResult(int fashionId, int resultId)
    {
        if (resultId == 0)
        {
            ItemConfig itemTCfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
            if (itemTCfg != null)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_971", Dict.Get(itemTCfg.m_ItemName));
            }
            //更新
            NoticeBattleValueChange();

            // Setting this true makes the rebuild republish the selection and model after a
            // successful mount.
            m_bViewDefault = true;
            InitCardBag();
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    /// <summary>
    /// 卸下时装返回的响应函数
    /// </summary>
    private void HandleUnmountFashionResult(int fashionId, int resultId)
    {
        if (resultId == 0)
        {
            ItemConfig itemTCfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
            if (itemTCfg != null)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_972", Dict.Get(itemTCfg.m_ItemName));

            }

            //更新属性
            NoticeBattleValueChange();

            // Setting this false keeps later rebuilds from republishing the selection and model
            // until a new selection, a panel open or a mount sets it true again.
            m_bViewDefault = false;
            //脱下 原时装
            TakeOffDressAndUpdateCard(fashionId);
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    /// <summary>
    /// Updates the matching slot in place instead of rebuilding the list, then refreshes the
    /// right-hand panel and announces the take-off.
    /// </summary>
    private void TakeOffDressAndUpdateCard(int card_id)
    {
        UIFashionCardSlot itemScript = null;
        for (int i = 0; i < m_rankObjList.Count; ++i)
        {
            UIFashionCardSlot tScp = m_rankObjList[i].GetComponent<UIFashionCardSlot>();
            if (tScp.m_cardId == m_fashionId)
            {
                itemScript = tScp;
                break;
            }
        }
        if (null != itemScript)
        {
            if (null != itemScript.m_spBuyed)
            {
                NGUITools.SetActive(itemScript.m_spBuyed.gameObject, true);
            }
            if (null != itemScript.m_spDressed)
            {
                NGUITools.SetActive(itemScript.m_spDressed.gameObject, false);
            }

            // This must be cleared before ViewCard runs below, because ViewCard reads m_bIsDressed
            // to set the button label and m_IsDressed.
            itemScript.m_bIsDressed = false;
        }

        //摘下装备
        ViewCard(false);
        NoticeTakeoffFashion();
    }

    private void UpdateClothAfterOverdue(int fs_id)
    {
        ItemConfig itemTCfg = ItemConfigProvider.Instance.GetItemConfig(fs_id);
        if (itemTCfg == null)
        {
            return;
        }

        DFMUtils.Instance.ShowSceenTips("StrDictionary_String_969", Dict.Get(itemTCfg.m_ItemName));
        // An expired item is announced, and then the whole list is rebuilt, so its slot moves into
        // the expired position in the sort order.
        InitCardBag();
    }
}

/*
 * Drives a weapon appearance panel. It builds a sorted grid of weapon cards from the hero's
 * visible weapon list, selects the dressed weapon or else the first card, and shows that item's
 * name, icon, attributes, remaining time and one shared buy/wear/take-off button. Button clicks
 * publish logic events to the lobby, and lobby results come back as subscribed GFX events; these
 * show tips, republish battle value and rebuild the grid through InitCardBag. ViewCard writes
 * m_weaponId and the ownership flags, and the button handlers read them. m_bagCardList and
 * m_rankObjList hold the card data and grid objects in the same sorted order. AwakeImpl must cache
 * roleInfo before Init, because InitCardBag reads that field.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// 武器主界面
/// </summary>
public class UIWeaponScript : UIBase
{
    /// <summary>
    /// AddItem2ObjList loads this prefab as a shared resource and clones it once for each card
    /// under m_UiGrid.
    /// </summary>
    private const string CardPath = "UI/Appearance/ItemWeapons";//武器外形某项卡牌图片

    /// <summary>
    /// Card clicks are forwarded here only while this object exists and its GameObject is
    /// activeSelf (see CheckIsShowCompoundUI).
    /// </summary>
    public UIFashionCompound scpCompound;

    public UILabel m_FsName;//外形名称
    /// <summary>
    /// Labels are addressed by a 1-based slot number minus one in SetPropertyLabelText.
    /// SetPropertyLabel fills at most slots 1 to 8.
    /// </summary>
    public UILabel[] lblPropertyNames;//属性列表:名称列表
    /// <summary>
    /// Paired with lblPropertyNames by the same index. Its active state is never toggled here, only
    /// its text.
    /// </summary>
    public UILabel[] lblPropertyValues;//属性列表:属性值列表
    public UILabel m_FsLeftDays;//外形剩余天数

    public GameObject m_FsIcon;//外形图标
    public UIGrid m_UiGrid;

    public UILabel m_ButtonLabel;//购买按钮显示文字
    public GameObject m_AddDayObj;//续期按钮

    /// <summary>
    /// Id of the selected item. 0 means nothing was selected yet, and OnSelectBase then skips
    /// closing a previous card.
    /// </summary>
    int m_weaponId;//外形id
    /// <summary>
    /// These three flags are reset and then set by ViewCard. OnBtnTakeoffClick checks dressed
    /// first, then bought.
    /// </summary>
    bool m_IsBuy;//外形是否购买
    bool m_IsDressed;//外形是否装备
    bool m_IsUseForever;//外形是否为永久道具

    /// <summary>
    /// Cached once in AwakeImpl. InitCardBag and NoticeBattleValueChange use this reference, while
    /// other methods re-read LobbyClient.Instance.CurrentRole.
    /// </summary>
    MitaTec.RoleInfo roleInfo;

    //时间段选择窗体
    public GameObject SetPayPanel;
    //战力label
    public UILabel m_ForceValue;

    //格子列表
    List<GameObject> m_rankObjList = new List<GameObject>();//当前可选择的格子列表
    /// <summary>
    /// Rebuilt and sorted by InitCardBag. GetFashionDataById searches it, so lookups see only items
    /// that passed the visibility filter.
    /// </summary>
    List<FashionData> m_bagCardList = new List<FashionData>();//缓存的格子信息
    /// <summary>
    /// Taken from the shop config in ViewCard. It stays 0 when no card or shop row matched, so the
    /// VIP check in OnBtnTakeoffClick then passes.
    /// </summary>
    int m_VipLimited;

    /// <summary>
    /// Passed to ViewCard as bSendMsg. Select, mount and open set it true. Unmount sets it false,
    /// and later rebuilds then skip the select and model notices until something sets it true
    /// again.
    /// </summary>
    bool m_bViewDefault = true;

    bool m_InitFirst = true;

    //起始
    protected override void StartImpl()
    {
    }

    //更新
    protected override void UpdateImpl()
    {
    }

    //唤醒
    protected override void AwakeImpl()
    {
        // An exception in any step is only logged and skips the remaining steps. If AddSubscribe
        // throws, roleInfo is never cached and Init never runs.
        try
        {
            AddSubscribe();
            // Must come before Init, because InitCardBag dereferences roleInfo.
            roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;//保存对局色状态信息
            Init();
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //销毁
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

    /// <summary>
    /// Each Subscribe call returns a handle or null, and only non-null handles are kept in
    /// m_EventList. The handlers cover panel clicks (renew confirm, card select) and lobby results
    /// (buy, compound, mount, unmount, overdue, award, open).
    /// </summary>
    void AddSubscribe()
    {
        object obj;
        // Publishing this event on the fashion_weapon channel lets other code run UnSubscribe for
        // this panel.
        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "fashion_weapon", UnSubscribe);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        // The payload is (item id, time slot), which OnPayWeaponOK validates.
        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int>("click_renew_sure", "fashion_weapon", OnPayWeaponOK);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("click_select_fashion", "fashion_weapon", OnSelectOneWeapon);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int, int>("ge_buy_fashion_weapon_result", "ui", HandleBuyWeaponResult);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, bool, int>(MitaTec.GfxEventTypes.GfxEvent_CompoundFashionWeaponSuccess, MitaTec.EventChannel.EventChannel_GfxMessage, HandleCompoundWeaponResult);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_mount_fashion_weapon_result", "ui", HandleMountWeaponResult);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_unmount_fashion_weapon_result", "ui", HandleUnmountWeaponResult);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("ge_update_weapon_overdue", "ui", HandleWeaponOverdue);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int, bool>("ge_award_one_fashion_weapon", "ui", HandleAwardingOneFashionWeapon);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }

        obj = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_open_weapon_ui", "ui", HandleOpenWeaponUI);
        if (null != obj)
        {
            m_EventList.Add(obj);
        }
    }

    #region 武器选择(界面按钮事件)

    //续期按钮
    public void OnBtnAddDaysClick()
    {
        // Shows the time-slot panel before notifying the buy panel. If the publish throws, the
        // panel stays open and the error is only logged.
        if (null != SetPayPanel)
        {
            NGUITools.SetActive(SetPayPanel, true);
        }

        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("open_buy_fashion", "appearance", m_weaponId, 3);//通知购买面板
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //购买、穿戴、脱下（按钮共用）
    public void OnBtnTakeoffClick()
    {
        // Order matters. A dressed item is taken off, an owned one is worn, and only an unowned
        // one goes to the buy path. Example: VIP 2 with m_VipLimited 3 shows a tip and opens no
        // panel.
        if (m_IsDressed)
        {
            //卸载
            try
            {
                MitaTec.LogicForGfxThread.PublishLogicEvent("ge_unmount_fashion", "lobby", m_weaponId);
            }
            catch (Exception ex)
            {
                MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        else if (m_IsBuy)
        {
            //穿戴
            try
            {
                MitaTec.LogicForGfxThread.PublishLogicEvent("ge_mount_fashion", "lobby", m_weaponId);
            }
            catch (Exception ex)
            {
                MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        else 
        { 
            // m_VipLimited is whatever the last ViewCard set for the current m_weaponId.
            if (LobbyClient.Instance.CurrentRole.Vip < m_VipLimited)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_988");
                return;
            }

            //购买
            OnBtnAddDaysClick();
        }
    }

    //关闭时间段选择弹框
    public void OnClosePayPanel()
    {
        if (null != SetPayPanel)
        {
            NGUITools.SetActive(SetPayPanel, false);
        }
    }

    //购买外观
    public void OnPayWeaponOK(int wingId, int nTimeSlot)
    {
        // Only validates the request and publishes ge_buy_fashion. The outcome arrives later in
        // HandleBuyWeaponResult.
        CustomShopConfig config = CustomShopConfigProvider.Instance.GetCustomShopConfig(wingId);
        if (null == config)
        {
            return;
        }

        // 时段范围处理
        if (nTimeSlot <= 0 || nTimeSlot > 4)
        {
            return;
        }

        // 价格
        int BuyPrice = config.m_Price[nTimeSlot - 1];
        // This local shadows the cached field and reads the current role fresh.
        MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == roleInfo)
        {
            return;
        }

        // 价格大于玩家现有金钱
        if (roleInfo.GoldTotal < BuyPrice)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_107"); // 余额不足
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

    //点击外形格子
    public void OnSelectOneWeapon(int weapon_id)
    {
        // The displayed card changes before the compound check. A non-owned item clicked in
        // compound mode is therefore still viewed, and only then is the tip shown.
        OnSelectBase(weapon_id);

        //判断是否为合成状态
        if (true == CheckIsShowCompoundUI())
        {
            MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            // When there is no current role, the ownership check is skipped and the id still goes
            // to the compound panel.
            if (null != roleInfo)
            {
                MitaTec.FashionDataInfo fashionInfo = roleInfo.GetBuyedFashion(weapon_id);
                if (null == fashionInfo)//只有拥有的物品才能合成
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_996");
                    return;
                }
            }

            // m_IsUseForever was set by the ViewCard call for this id, whether that ran just now
            // or on an earlier selection of the same id.
            scpCompound.OnSelectOneFashion(UIFacadeDevelop.EnumFashionIndex.E_Fashion_Weapon, weapon_id, m_IsUseForever);
        }
    }

    internal void OnSelectBase(int weapon_id)
    {
        // Re-clicking the selected card does nothing, so no events are republished.
        if (m_weaponId != weapon_id)
        {
            // The previous card is told to leave its selected state only if a real id (non-zero)
            // was selected.
            if (0 != m_weaponId && m_weaponId != weapon_id)
            {
                NoticeCardCloseSelectState(m_weaponId);
            }
            // Carries the weapon slot index and the newly selected id.
            NoticeFashionHideClose(weapon_id);
            m_weaponId = weapon_id;
            m_bViewDefault = true;
            // With m_bViewDefault forced true, ViewCard also publishes select_one_card and
            // update_weapon_model for the new id.
            ViewCard(m_bViewDefault);//选中新卡,并查看更新界面,通知各个相关的界面元素
        }
    }

    bool CheckIsShowCompoundUI()
    {
        return (null != scpCompound && scpCompound.gameObject.activeSelf);
    }

    #endregion

    #region 事件通知

    void NoticeCardCloseSelectState(int card_id)
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("close_select_fashion", "fashion_weapon", card_id);//卡牌状态关闭
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Always publishes the current m_weaponId. The flag tells listeners whether the model is being
    /// put on or taken off.
    /// </summary>
    void NoticeUpdateCharModel(bool isDressOn = true)
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("update_weapon_model", "fashion_weapon", m_weaponId, isDressOn);//武器模型修改
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void NoticeSelectCard(int card_id)
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("select_one_card", "fashion_weapon", card_id);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// The value is 0 when nothing is dressed, or when the dressed id is not in m_bagCardList (for
    /// example, filtered out or not yet rebuilt).
    /// </summary>
    void NoticeBattleValueChange()
    {
        int battleVal = 0;

        // Uses the cached roleInfo field, not a fresh CurrentRole.
        MitaTec.FashionDataInfo fashionInfo = roleInfo.FashionDressedByEnumIdx(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
        if (null != fashionInfo && 0 != fashionInfo.ItemID)
        {
            FashionData fashionData = GetFashionDataById(fashionInfo.ItemID);
            if (null != fashionData)
            {
                battleVal = fashionData.m_battleVal;
            }
        }

        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("dress_fashion_battle_val", "fashion_weapon", battleVal);//穿戴战力
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void NoticeCommonTitle()
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("update_common_title", "appearance");//外观标题
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    void NoticeFashionHideClose(int weapon_id)
    {
        try
        {
            MitaTec.LogicForGfxThread.EventForGfx.Publish("update_fashion_hide_close", "appearance", (int)UIFacadeDevelop.EnumFashionIndex.E_Fashion_Weapon, weapon_id);
        }
        catch (Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    #endregion

    #region 初始化

    internal override void RefreshAfterReconnect()
    {
        // An inactive panel is not rebuilt after reconnect.
        if (gameObject.activeSelf == false)
            return;

        InitCardBag();
    }

    /// <summary>
    /// Re-views the current card and republishes its notices without rebuilding the grid.
    /// </summary>
    void HandleOpenWeaponUI()
    {
        m_bViewDefault = true;
        ViewCard(m_bViewDefault);
    }

    //界面信息设置
    public void Init()
    {
        InitCardBag();
    }

    #endregion

    #region 视图信息

    //查看外观
    public void ViewCard(bool bSendMsg = true)
    {
        // An unknown id (including 0) returns before the flags are reset, so the flags from the
        // previous view remain.
        ItemConfig cfg = ItemConfigProvider.Instance.GetItemConfig(m_weaponId);
        if (null == cfg)
        {
            return;
        }

        m_FsName.text = Dict.Get(cfg.m_ItemName);//外形名字

        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, m_FsIcon, m_weaponId, -1);
        SetPropertyLabel(cfg);

        // 续期按钮默认不显示
        NGUITools.SetActive(m_AddDayObj, false);
        m_IsBuy = false;
        m_IsDressed = false;
        m_IsUseForever = false;
        m_VipLimited = 0;

        UIWeaponCardSlot weaponCard = null;
        // Linear search over the grid objects, matching each UIWeaponCardSlot's m_cardId to
        // m_weaponId.
        for (int i = 0; i < m_rankObjList.Count; ++i)//根据外形id找到格子
        {
            UIWeaponCardSlot scp = m_rankObjList[i].GetComponent<UIWeaponCardSlot>();
            if (scp.m_cardId == m_weaponId)
            {
                weaponCard = scp;
                break;
            }
        }

        if (null != weaponCard)//点击到相应的格子
        {
            m_ForceValue.text = weaponCard.GetForceValue();//战力

            CustomShopConfig tShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(weaponCard.m_cardId);
            // A missing shop row returns after only the force label was updated. Left days and
            // button text keep their old values, and no notices are sent even when bSendMsg is
            // true.
            if (null == tShopCfg)
            {
                Debug.Log("shopCfg is null. id:" + weaponCard.m_cardId);
                return;
            }
            m_VipLimited = tShopCfg.m_VipLimited;

            // Three states: owned permanently, owned with days left (m_leftDays > 0), or not
            // owned.
            if (weaponCard.m_leftDays > 0 || weaponCard.m_bUseForever)
            {
                if (weaponCard.m_bUseForever)
                {
                    m_FsLeftDays.text = Dict.Get("StrDictionary_String_974");
                    m_IsUseForever = true;
                    m_IsBuy = true; 
                    if (weaponCard.m_bIsDressed)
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
                    string fmt = Dict.Get("StrDictionary_String_977");
                    m_IsUseForever = false;
                    m_IsBuy = true; 
                    m_FsLeftDays.text = string.Format(fmt, weaponCard.m_leftDays); //x天  外形主界面上有对应物品的倒计时

                    //vip等级要符合要求
                    if (LobbyClient.Instance.CurrentRole.Vip >= m_VipLimited && tShopCfg.m_IsCanBuy > 0)
                    {
                        NGUITools.SetActive(m_AddDayObj, true);
                    }

                    if (weaponCard.m_bIsDressed)
                    {
                        m_ButtonLabel.text = Dict.Get("StrDictionary_String_975");  //脱下
                        m_IsDressed = true;
                    }
                    else
                    {
                        m_ButtonLabel.text = Dict.Get("StrDictionary_String_100");  //穿戴
                        m_IsDressed = false;
                    }
                }
            }
            else
            {
                // Not owned: the shared button becomes "buy", and OnBtnTakeoffClick takes the
                // VIP-checked buy path.
                m_FsLeftDays.text = string.Empty;
                m_ButtonLabel.text = Dict.Get("StrDictionary_String_978");//购买
                m_IsUseForever = false;
                m_IsDressed = false;
                m_IsBuy = false;
            }
        }
        else
        {
            // No grid slot matched this id, so the force, days and button labels keep their
            // previous text.
            m_IsUseForever = false;
            m_IsDressed = false;
            m_IsBuy = false;
        }

        // false is passed after an unmount, so a rebuild does not re-dress the model.
        if (true==bSendMsg)
        {
            NoticeSelectCard(m_weaponId);//卡牌状态改变
            NoticeUpdateCharModel(true);//武器模型穿上，随之修改
        }
    }

    //设置属性信息列表
    public void SetPropertyLabel(ItemConfig tCfg)
    {
        // Slots are 1-based. Only name labels are hidden first. Special attributes fill from slot
        // 1. If none is present, base attributes start at slot 3 and slots 1 and 2 stay hidden.
        // Each check stops at slot 8. Example: two special attributes use slots 1 and 2, then max
        // HP takes slot 3.
        int propIndex = 1;
        if (tCfg.m_AttrData == null)
            return;
        if (lblPropertyNames != null)
        {
            for (int i = 0; i < lblPropertyNames.Length; ++i)
            {
                NGUITools.SetActive(lblPropertyNames[i].gameObject, false);
            }
        }
        bool blocked = false;
        // Ratio attributes are multiplied by 100 and shown with "%". A value of 0.05 shows as
        // about "+5%".
        if (tCfg.m_AttrData.GetAddADefenceStrike(0.0f, 0) > 0 && propIndex < 9)
        {
            blocked = true;
            string propertyText = Dict.Get("StrDictionary_String_341"); //物攻防御暴击
            SetPropertyLabelText(propIndex++, propertyText, tCfg.m_AttrData.GetAddADefenceStrike(0.0f, 0) * 100, true);
        }


        if (tCfg.m_AttrData.GetAddMDefenceStrike(0.0f, 0) > 0 && propIndex < 9)
        {
            blocked = true;
            string propertyText = Dict.Get("StrDictionary_String_342"); //法攻防御暴击
            SetPropertyLabelText(propIndex++, propertyText, tCfg.m_AttrData.GetAddMDefenceStrike(0.0f, 0) * 100, true);
        }

        if (tCfg.m_AttrData.GetAddADefenceReduce(0.0f, 0) > 0 && propIndex < 9)
        {
            blocked = true;
            string propertyText = Dict.Get("StrDictionary_String_343"); //暴击物理减伤
            // Reduction values are truncated to int and shown without a percent sign.
            SetPropertyLabelText(propIndex++, propertyText, (int)(tCfg.m_AttrData.GetAddADefenceReduce(0.0f, 0)), false);
        }


        if (tCfg.m_AttrData.GetAddMDefenceReduce(0.0f, 0) > 0 && propIndex < 9)
        {
            blocked = true;
            string propertyText = Dict.Get("StrDictionary_String_344");//暴击法术减伤
            SetPropertyLabelText(propIndex++, propertyText, (int)(tCfg.m_AttrData.GetAddMDefenceReduce(0.0f, 0)), false);
        }

        if (tCfg.m_AttrData.GetAddBlockStrike(0.0f, 0) > 0 && propIndex < 9)
        {
            blocked = true;
            string propertyText = Dict.Get("StrDictionary_String_345");//格挡概率
            SetPropertyLabelText(propIndex++, propertyText, tCfg.m_AttrData.GetAddBlockStrike(0.0f, 0) * 100, true);
        }

        if (tCfg.m_AttrData.GetAddPvpDamage(0.0f, 0) > 0 && propIndex < 9)
        {
            blocked = true;
            string propertyText = Dict.Get("StrDictionary_String_346");//PVP伤害
            SetPropertyLabelText(propIndex++, propertyText, tCfg.m_AttrData.GetAddPvpDamage(0.0f, 0) * 100, true);
        }

        if (tCfg.m_AttrData.GetAddPvpHp(0.0f, 0) > 0 && propIndex < 9)
        {
            blocked = true;
            string propertyText = Dict.Get("StrDictionary_String_347");//PVP生命
            SetPropertyLabelText(propIndex++, propertyText, tCfg.m_AttrData.GetAddPvpHp(0.0f, 0) * 100, true);
        }


        // blocked records whether any special attribute was written, which chooses the starting
        // slot for base attributes.
        if (!blocked)
        {
            propIndex = 3;
        }

        // Base attributes use the three-argument getters and are truncated to int.
        if (tCfg.m_AttrData.GetAddHpMax(0.0f, 0, 1) > 0 && propIndex < 9)
        {
            string propertyText = Dict.Get("StrDictionary_String_85");//生命最大值
            SetPropertyLabelText(propIndex++, propertyText, (int)(tCfg.m_AttrData.GetAddHpMax(0.0f, 0, 1)), false);
        }

        if (tCfg.m_AttrData.GetAddAd(0.0f, 0, 1) > 0 && propIndex < 9)
        {
            string propertyText = Dict.Get("StrDictionary_String_86");//物理攻击力
            SetPropertyLabelText(propIndex++, propertyText, (int)(tCfg.m_AttrData.GetAddAd(0.0f, 0, 1)), false);
        }

        if (tCfg.m_AttrData.GetAddADp(0.0f, 0, 1) > 0 && propIndex < 9)
        {
            string propertyText = Dict.Get("StrDictionary_String_87");//物理防御力
            SetPropertyLabelText(propIndex++, propertyText, (int)(tCfg.m_AttrData.GetAddADp(0.0f, 0, 1)), false);
        }

        if (tCfg.m_AttrData.GetAddMDp(0.0f, 0, 1) > 0 && propIndex < 9)
        {
            string propertyText = Dict.Get("StrDictionary_String_88");//法术防御
            SetPropertyLabelText(propIndex++, propertyText, (int)(tCfg.m_AttrData.GetAddMDp(0.0f, 0, 1)), false);
        }
    }

    //设置属性信息
    public void SetPropertyLabelText(int properyIdx, string propertyText, float propertyVal, bool isPercent = false)
    {
        // Callers pass indices from 1, so properyIdx - 1 is valid whenever Length >= properyIdx.
        // Slots beyond either array are silently skipped.
        if (lblPropertyNames != null && lblPropertyNames.Length >= properyIdx &&
                lblPropertyValues != null && lblPropertyValues.Length >= properyIdx)
        {
            NGUITools.SetActive(lblPropertyNames[properyIdx - 1].gameObject, true);
            lblPropertyNames[properyIdx - 1].text = propertyText;
            lblPropertyValues[properyIdx - 1].text = "+" + propertyVal + (isPercent ? "%" : "");
        }
    }

    #endregion

    #region 排序
    //清空格子数据
    void ClearFashionCardBag()
    {
        // Clears only the data list. The grid objects are removed separately by ClearItem inside
        // InitGridItem.
        m_bagCardList.Clear();
    }

    //卡片外形格子排序规则
    int CompareCard(FashionData card1, FashionData card2)
    {
        // Ordering: dressed first, then bought before unbought. Among bought cards: lower m_Rank,
        // then timed before permanent, then fewer left days, then lower id. Among unbought cards:
        // lower m_Rank, then lower id. Example: two bought cards of rank 5, one permanent and one
        // with 3 days left; the timed one sorts first.
        if (card1.m_fashionId == card2.m_fashionId)
        {
            return 0;
        }

        if (card1.m_bIsDressed)//穿戴的物品在前
        {
            return -1;
        }

        if (card2.m_bIsDressed)
        {
            return 1;
        }

        if (card1.m_bIsBuyed && !card2.m_bIsBuyed)//已购买的物品在前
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
			
            if(card1.m_Rank > card2.m_Rank)
            {
                return 1;
            }

            if (card1.m_bUseforever && !card2.m_bUseforever)
            {
                return 1;
            }

            if (!card1.m_bUseforever && card2.m_bUseforever)
            {
                return -1;
            }

            if (card1.m_LeftDays > card2.m_LeftDays)
            {
                return 1;
            }
            if (card1.m_LeftDays < card2.m_LeftDays)
            {
                return -1;
            }
            // The ids differ here, because equal ids already returned 0.
            return card1.m_fashionId > card2.m_fashionId ? 1 : -1;
        }

        // 购买状态相同，配置表的排序index更小的优先级更大
        if (card1.m_Rank < card2.m_Rank)
        {
            return -1;
        }

        if (card1.m_Rank > card2.m_Rank)
        {
            return 1;
        }

        if (card1.m_fashionId>card2.m_fashionId)
        {
            return 1;
        }

        return -1;
    }

    //格子
    void InitCardBag()
    {
        //清空数据
        ClearFashionCardBag();

        // If the hero has no PlayerConfig, the data list is already empty, but the grid objects,
        // selection and labels are left untouched.
        PlayerConfig playerCfg = PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);
        if (null == playerCfg)
        {
            return;
        }

        CustomShopConfig tShopCfg = null;
        int card_id = 0;
        List<int> card_List = playerCfg.m_WeaponsCanSeeList;
        for (int i = 0; i < card_List.Count; i++)
        {
            card_id = card_List[i];
            // Zero ids are skipped. Ids without a shop row are logged and skipped.
            if (card_id != 0)
            {
                tShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(card_id);
                if (null == tShopCfg)
                {
                    Debug.Log("shopCtf is null. cardId:" + card_id);
                    continue;
                }

                //因卡牌类别问题,不能以是否拥有物品为判断,而以表格IsHideItem判断
                if (false == tShopCfg.m_IsHideItem 
                    || null != roleInfo.GetBuyedFashion(card_id))
                {
                    AddItem2BagCard(card_List[i]);
                }
            }
        }
        // Sorted before the grid is built, so the grid order follows CompareCard.
        m_bagCardList.Sort(CompareCard);

        //根据格子数据初始化外形格子
        InitGridItem(m_bagCardList);

        //格子位置修正
        GridSortGod();

        //选择第一个--通知所有文件当前的武器
        FashionDataInfo fashionData = roleInfo.FashionDressedByEnumIdx(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Weapon);
        // The dressed weapon wins. Otherwise the first sorted card is chosen. If neither exists,
        // m_weaponId keeps its previous value.
        if (null != fashionData && 0 != fashionData.ItemID)
        {
            m_weaponId = fashionData.ItemID;
        }
        else if (m_bagCardList.Count > 0 && null != m_bagCardList[0])
        {
            m_weaponId = m_bagCardList[0].m_fashionId;
        }
        // m_bViewDefault decides whether this rebuild publishes the select and model notices.
        ViewCard(m_bViewDefault);

        //战力修改
        NoticeBattleValueChange();
    }

    //格子
    void InitGridItem(List<FashionData> bagCardList)
    {
        // Existing slots are destroyed first, so m_rankObjList matches the order of bagCardList.
        ClearItem();

        for (int i = 0; i < bagCardList.Count; ++i)
        {
            if(null!=bagCardList[i])
            {
                //创建出各个的格子
                AddItem2ObjList(bagCardList[i].m_fashionId);
            }
        }
    }
    #endregion

    #region 格子数据生成、修改
    //根据数据生成格子
    void AddItem2ObjList(int card_id)
    {
        GameObject pObj = null;
        // The shared prefab is cloned under the grid with AddChild and then activated.
        pObj = ResourceSystem.GetSharedResource(CardPath) as GameObject;

        pObj = NGUITools.AddChild(m_UiGrid.gameObject, pObj);
        NGUITools.SetActive(pObj, true);
        UIWeaponCardSlot pScp = pObj.GetComponent<UIWeaponCardSlot>();
        if (null!=pScp)
        {
            pScp.Init(card_id, pObj);
        }

        m_rankObjList.Add(pObj);
    }

    //修改格子数据（采用重新添加方式）
    void AddItem2BagCard(int card_id)
    {
        // A new entry is created for each id on every rebuild; earlier entries are never reused.
        FashionData lRankData = new FashionData();
        lRankData.init(card_id);
        m_bagCardList.Add(lRankData);
    }

    //按格子数据修正格子显示状况
    public void ClearItem()
    {
        if (null != m_rankObjList)
        {
            for (int i = 0; i < m_rankObjList.Count; ++i)
            {
                GameObject lRankItem = m_rankObjList[i];
                // Each slot is cleared, deactivated and destroyed, then the list is emptied.
                UIWeaponCardSlot pRankItemScript = lRankItem.GetComponent<UIWeaponCardSlot>();
                if (pRankItemScript != null)
                {
                    pRankItemScript.Clear();
                }
                NGUITools.SetActive(lRankItem, false);
                NGUITools.Destroy(lRankItem);
            }
            m_rankObjList.Clear();
        }
    }

    void GridSortGod()
    {
        if (m_UiGrid != null)
        {
            UIGrid scp = m_UiGrid.GetComponent<UIGrid>();
            if (null != scp)
            {
                scp.repositionNow = true;//下一个整理周期必然开始格子整理
            }
        }
    }
	
	FashionData GetFashionDataById(int fs_id)
	{
		// Linear search. Returns null if the id is not in the current list.
		for(int i = 0; i < m_bagCardList.Count; ++i)
		{
			if(m_bagCardList[i].m_fashionId == fs_id)
			{
				return m_bagCardList[i];
			}
		}
		return null;
	}
    #endregion

    #region 网络返回相关信息
    /// <summary>
    /// resultId 0 means success, 1 means insufficient balance, any other value means failure. For
    /// success, timeType 0 returns silently and 4 shows the permanent tip. Other values index
    /// m_ItemTerm[timeType - 1]; for example, 2 reads m_ItemTerm[1].
    /// </summary>
    void HandleBuyWeaponResult(int fashionId, int resultId, int timeType)
    {
        // 购买成功
        if (resultId == 0)
        {
            ItemConfig weapon_Cfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
            if (null == weapon_Cfg)
            {
                return;
            }

            CustomShopConfig tShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(fashionId);
            if (null == tShopCfg)
            {
                return;
            }

            if (timeType == 0)
            {
                return;
            }
            // 根据业务区分展示title
            if (timeType == 4) //永久
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_973", Dict.Get(weapon_Cfg.m_ItemName));
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_965", Dict.Get(weapon_Cfg.m_ItemName), tShopCfg.m_ItemTerm[timeType-1]);
            }

            NoticeCommonTitle();
            // Runs before InitCardBag, so it reads the old list. InitCardBag publishes the value
            // again from the rebuilt list.
            NoticeBattleValueChange();

            if (null != SetPayPanel)
            {
                NGUITools.SetActive(SetPayPanel, false);
            }
            InitCardBag();
            // Tells the compound panel which item was bought and whether it is permanent (timeType
            // 4).
            MitaTec.LogicForGfxThread.EventForGfx.Publish("update_compound_msg", "fashion_compound", fashionId, timeType == 4);
        }
        else if (resultId == 1) // 余额不足
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_107");
        }
        else // 购买失败
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    void HandleCompoundWeaponResult(int fashionId, bool isForver, int leftSeconds)
    {
        ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
        if (null == itemCfg)
        {
            return;
        }

        CustomShopConfig tShopCfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(fashionId);
        if (null == itemCfg)
        {
            return;
        }

        string getTimeType = string.Empty;
        if (isForver)
        {
            getTimeType = Dict.Get("forever");
        }
        else
        {
            // Seconds are converted to days and rounded up. Example: 90000 s is 90000 / 3600 / 24
            // ≈ 1.04, shown as 2 days.
            int getDays = Mathf.CeilToInt(leftSeconds / 3600.0f / 24.0f);
            getTimeType = Dict.Format("x_days",getDays);
        }

        DFMUtils.Instance.ShowGetOneItem(fashionId,1,getTimeType);
        NoticeCommonTitle();
        NoticeBattleValueChange();
        InitCardBag();
    }

    /// <summary>
    /// Shows a permanent or day-count tip, closes the pay panel and rebuilds the grid.
    /// </summary>
    void HandleAwardingOneFashionWeapon(int fashionId, int Days, bool IsForever)
    {
        ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
        if (null == itemCfg)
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
    /// m_bViewDefault is set true so the rebuild republishes the select and model (dressed)
    /// notices.
    /// </summary>
    void HandleMountWeaponResult(int fashionId, int resultId)
    {
        // 穿戴成功
        if (resultId == 0)
        {
            ItemConfig weapon_Cfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
            if (null != weapon_Cfg)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_971", Dict.Get(weapon_Cfg.m_ItemName));
            }

            NoticeBattleValueChange();
            m_bViewDefault = true;
            InitCardBag();       
        }
        // 穿戴失败
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    /// <summary>
    /// The model is updated with isDressOn false for the current m_weaponId, not for fashionId.
    /// Clearing m_bViewDefault then stops the rebuild from re-dressing it.
    /// </summary>
    void HandleUnmountWeaponResult(int fashionId, int resultId)
    {
        // 脱下成功
        if (resultId == 0)
        {
            ItemConfig weapon_Cfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
            if (null != weapon_Cfg)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_972", Dict.Get(weapon_Cfg.m_ItemName));
            }

            NoticeBattleValueChange();
            NoticeUpdateCharModel(false);
            m_bViewDefault = false;
            InitCardBag();
        }
        // 脱下失败
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
        }
    }

    /// <summary>
    /// Shows an expiry tip, republishes battle value and rebuilds, so the expired item re-sorts or
    /// drops out.
    /// </summary>
    void HandleWeaponOverdue(int fashionId)
    {
        ItemConfig weapon_Cfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
        if (null == weapon_Cfg)
        {
            return;
        }

        DFMUtils.Instance.ShowSceenTips("StrDictionary_String_969", Dict.Get(weapon_Cfg.m_ItemName));
        NoticeBattleValueChange();
        InitCardBag();
    }

    /// <summary>
    /// Only shows a tip. It does not refresh the grid or battle value.
    /// </summary>
    void HandleWeaponOverdueSoon(int fashionId)
    {
        ItemConfig weapon_Cfg = ItemConfigProvider.Instance.GetItemConfig(fashionId);
        if (null == weapon_Cfg)
        {
            return;
        }

        DFMUtils.Instance.ShowSceenTips("StrDictionary_String_968", Dict.Get(weapon_Cfg.m_ItemName));
    }
    #endregion
}

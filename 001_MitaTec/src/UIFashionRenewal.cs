/*
 * Drives a fashion item panel that, when an "open_buy_fashion" event arrives with an item id and a
 * tip id, reads that item's shop config and shows one of three sub-panels: buying or renewing over
 * four duration slots, compounding from two material grids, or a text describing how to obtain the
 * item. Subscriptions made in AwakeImpl are kept in m_EventList and released on destroy or on
 * "ge_ui_unsubscribe". The renew button depends on init having run first, because init stores
 * m_FashionID and m_TipID and preselects the first slot. The checkbox handlers change
 * m_selectSlotId, and OnBtnRenewalClick publishes it on a channel chosen by the tip id.
 */
using UnityEngine;
using System;
using MitaTec;
using System.Collections.Generic;

public class UIFashionRenewal : UIBase
{
    /// <summary>
    /// Number of duration slots; m_obj, m_Toggle, cfg.m_Price and cfg.m_ItemTerm are all indexed 0
    /// to 3 in buy mode, so each needs at least four entries.
    /// </summary>
    public const int c_payCount = 4;
    public GameObject goBuy;
    public GameObject goCompound;
    public GameObject goAccess;
	//战力
	public UILabel lblFightScore;
    public UILabel lblFightScore_Access;
    public GameObject prefabItem;
    public UIGrid gridMaterial1;
    public UIGrid gridMaterial2;
    //描述
    public UILabel lblCompoundDes;
    public UILabel lblAccessDes;
    /// <summary>
    /// Pooled material icons, kept across init calls: all are hidden first, then reused or extended
    /// to fit the current material list.
    /// </summary>
    private List<GameObject> listMaterial1 = new List<GameObject>();
    private List<GameObject> listMeterial2 = new List<GameObject>();
    //续费时长
    #region vip时效续费
    public GameObject[] m_obj;             //各时效 slot GameObject
    public UIFacadePaySlot[] m_slot;  //各时效 slot 
    public UIToggle[] m_Toggle;              //各时效 toggle
    /// <summary>
    /// -1 means nothing is selected, and OnBtnRenewalClick publishes nothing while it holds that
    /// value.
    /// </summary>
    public int m_selectSlotId = -1;                                      //选择的时效 id 默认 -1
    private int m_FashionID;
    protected override void StartImpl()
    {
    }
    protected override void UpdateImpl()
    {
    }
    protected override void AwakeImpl()
    {
        try
        {
            // Starts as four null entries, which are filled only by init in buy mode; until then
            // the checkbox handlers return early.
            this.m_slot = new UIFacadePaySlot[c_payCount];
            this.AddSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    protected override void OnDestroyImpl()
    {
        this.UnSubscribe();
    }
    void AddSubscribe()
    {
        object handle = null;
        // Listening for this event lets another component drop every subscription of this panel
        // before it is destroyed.
        handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "fashion_cloth", new MyAction(UnSubscribe));
        if (null != handle)
        {
            this.m_EventList.Add(handle);
        }
        // init receives the facade id and the tip id carried by the event.
        handle = LogicForGfxThread.EventForGfx.Subscribe<int, int>("open_buy_fashion", "appearance", new MyAction<int, int>(this.init));
        if (null != handle)
        {
            this.m_EventList.Add(handle);
        }
    }
    /// <summary>
    /// Selects the renew channel in OnBtnRenewalClick: 1 cloth, 2 wing, 3 weapon; any other value
    /// sends nothing.
    /// </summary>
    int m_TipID=0;
    /// <summary>
    /// 初始化
    /// </summary>
    public void init(int facade_id,int nTipId)
    {
        m_FashionID = facade_id;
        m_TipID = nTipId;
        // With no config the method returns without changing panel visibility, although
        // m_FashionID and m_TipID have already been overwritten.
        CustomShopConfig cfg = CustomShopConfigProvider.Instance.GetCustomShopConfig(facade_id);
        if (null == cfg)
        {
            return;
        }
        // m_IsCanBuy 0 means compound, 1 buy, 2 access; any other value hides all three panels and
        // fills none.
        bool isCompound = cfg.m_IsCanBuy == 0 ? true : false;
        bool isBuy = cfg.m_IsCanBuy == 1 ? true : false;
        bool isAccess = cfg.m_IsCanBuy == 2 ? true : false;
        if (null != goAccess)
        {
            NGUITools.SetActive(goAccess, isAccess);
        }
        if (null != goBuy)
        {
            NGUITools.SetActive(goBuy, isBuy);
        }
        if (null != goCompound)
        {
            NGUITools.SetActive(goCompound, isCompound);
        }        
        if (isBuy)
        {
            // Each present slot object is set up with i + 1 as its slot id and the price and term
            // at the same index.
            for (int i = 0; i < c_payCount; ++i)
            {
                if (null != m_obj[i])
                {
                    m_slot[i] = m_obj[i].GetComponent<UIFacadePaySlot>();
                    if (null != m_slot[i])
                    {
                        m_slot[i].init(i + 1, cfg.m_Price[i], cfg.m_ItemTerm[i]);
                    }
                }
            }
            // All toggles are cleared and the first is switched on, so each opening defaults to
            // the first duration, and the selection is taken directly from slot 0.
            for (int i = 0; i < c_payCount; ++i)
            {
                if (null != m_Toggle[i])
                {
                    m_Toggle[i].value = false;
                }
            }
            if (null != m_Toggle[0])
            {
                m_Toggle[0].value = true;
                m_selectSlotId = m_slot[0].m_slotId;
            }
        }
        else if (isCompound)
        {
            // The compound view is announced first, and then the icon, score, description and
            // grids are filled in.
            LogicForGfxThread.EventForGfx.Publish("show_compound_ui", "fashion_compound", true);
            UpdateMaterials();
        }
        else if (isAccess)
        {
            UpdateAccess();
        }
    }

   

    void UpdateMaterials()
    {
        if (goCompound!=null)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Source, goCompound, m_FashionID,-1);
        }
        if (lblFightScore!=null)
        {
            lblFightScore.text = CalcMyBattleVal().ToString();
        }

        #region 更新描述
        if (lblCompoundDes!=null)
        {
            // Turns literal backslash-n sequences in the dictionary text into real line breaks.
            lblCompoundDes.text = Dict.Get("StrDictionary_String_997").Replace("\\n","\n");
        }
        #endregion
        #region 更新材料

        // The refining entry whose made-item list contains this fashion; when there is none, the
        // whole block is skipped and the grids keep what an earlier call put there.
        ItemRefiningConfig cfg = GetGradesByFashionId(m_FashionID);
        List<int> tempMaterialIds;
        int i = 0;
        GameObject go = null;
        int j = 0;
        GameObject go2 = null;
        if (null != cfg)//兑换
        {
            tempMaterialIds = ItemConfigProvider.Instance.GetItemsByGrade(cfg.m_Grade_1);
            // Hiding every pooled icon first keeps leftovers from a longer previous list out of
            // view; for example, 5 icons before and 3 materials now leaves the last 2 hidden.
            for (i = 0; i < listMaterial1.Count; i++)
            {
                NGUITools.SetActive(listMaterial1[i], false);
            }
            for (i = 0; i < listMeterial2.Count; i++)
            {
                NGUITools.SetActive(listMeterial2[i], false);
            }
            if (null != tempMaterialIds && null != gridMaterial1 && null != prefabItem)
            {
                for (i = 0; i < tempMaterialIds.Count; i++)
                {
                    // The pool grows only past its current size; a new child gets its item info at
                    // once, while a reused one is updated and reactivated.
                    if (i>=listMaterial1.Count)
                    {
                        go = NGUITools.AddChild(gridMaterial1.gameObject, prefabItem);
                        if (null != go)
                        {
                            listMaterial1.Add(go);
                            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Source, go, tempMaterialIds[i], -1);
                        }
                    }
                    else
                    {
                        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Source, listMaterial1[i], tempMaterialIds[i], -1);
                        NGUITools.SetActive(listMaterial1[i], true);
                    }
                }
                // Asks the grid to lay out its children again, because icons were added or shown.
                gridMaterial1.repositionNow = true;
            }

            tempMaterialIds = ItemConfigProvider.Instance.GetItemsByGrade(cfg.m_Grade_2);
            if (null != tempMaterialIds && null != gridMaterial2 && null != prefabItem)
            {
                for (j = 0; j < tempMaterialIds.Count; j++)
                {
                    if (j >=listMeterial2.Count)
                    {
                        go2 = NGUITools.AddChild(gridMaterial2.gameObject, prefabItem);
                        if (null != go2)
                        {
                            listMeterial2.Add(go2);
                            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Source, go2, tempMaterialIds[j], -1);
                        }
                    }
                    else
                    {
                        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Source, listMeterial2[j], tempMaterialIds[j], -1);
                        NGUITools.SetActive(listMeterial2[j], true);
                    }
                }
                gridMaterial2.repositionNow = true;
            }
        }
        #endregion
    }

    void UpdateAccess()
    {
        #region 更新图标       
        if (goAccess != null)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Item_Source, goAccess, m_FashionID, -1);
        }
        if (lblFightScore_Access != null)
        {
            lblFightScore_Access.text = CalcMyBattleVal().ToString();
        }

        #endregion
        if (lblAccessDes!=null)
        {
            ItemConfig cfg= ItemConfigProvider.Instance.GetItemConfig(m_FashionID);
            if (null==cfg)
            {
                return;
            }
            CustomShopConfig cConfig = CustomShopConfigProvider.Instance.GetCustomShopConfig(m_FashionID);
            if (null == cConfig)
            {
                return;
            }
            // The part name is chosen by wear part; values other than 20, 21 and 22 leave it
            // empty.
            int partId = cfg.m_WearParts;
            string strPartName=string.Empty;
            if (partId== 22)
            {
                strPartName = Dict.Get("StrDictionary_String_984");
            }
            else if (partId==20)
            {
                strPartName = Dict.Get("StrDictionary_String_985");
            }
            else if (partId==21)
            {
                strPartName = Dict.Get("StrDictionary_String_986");
            }
            // Defaults to 10 when the item has no compound config, otherwise the config's part
            // count.
            int num = 10;
            ItemCompoundConfig itemCompound=ItemCompoundConfigProvider.Instance.GetItemCompoundConfig(m_FashionID);
            if (null!=itemCompound)
            {
                num = itemCompound.m_PartNum;
            }
            string des = Dict.Get(cConfig.m_AchievePath);
            string itemName = Dict.Get(cfg.m_ItemName);
            string sourcePath = Dict.Get(cConfig.m_CompoundDescription);
            // The template's placeholders are filled in order: {0} part name, {1} access path
            // text, {2} part name again, {3} count, {4} item name.
            lblAccessDes.text = string.Format(sourcePath, 
                new object[]{strPartName, des,strPartName,num,itemName });
        }
    }

    int CalcMyBattleVal()
    {
        return DFMUtils.Instance.GetFashionFightScore(m_FashionID);
    }
    /// <summary>
    /// Linear scan of all refining entries that returns the first whose m_MadeItemID contains
    /// fashionId; entries of another type are skipped, and if several match, the dictionary's
    /// iteration order decides.
    /// </summary>
    ItemRefiningConfig GetGradesByFashionId(int fashionId)
    {
        ItemRefiningConfig cfg = null;
        var dic = ItemRefiningConfigProvider.Instance.ItemRefiningConfigMgr.GetData();
        foreach (var item in dic)
        {
            cfg = item.Value as ItemRefiningConfig;
            if (null != cfg)
            {
                for (int i = 0; i < cfg.m_MadeItemID.Length; i++)
                {
                    if (cfg.m_MadeItemID[i] == fashionId)
                    {
                        return cfg;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Publishes "click_renew_sure" with the fashion id and the selected slot id on the channel
    /// chosen by m_TipID; exceptions are logged rather than rethrown.
    /// </summary>
    public void OnBtnRenewalClick()
    {
        try
        {
            if (this.m_selectSlotId != -1)
            {

                if (m_TipID==1)
                {
                    LogicForGfxThread.EventForGfx.Publish("click_renew_sure", "fashion_cloth", this.m_FashionID, this.m_selectSlotId);
                }
                else if (m_TipID == 2)
                {
                    LogicForGfxThread.EventForGfx.Publish("click_renew_sure", "fashion_wing", this.m_FashionID, this.m_selectSlotId);
                }
                else if (m_TipID == 3)
                {
                    LogicForGfxThread.EventForGfx.Publish("click_renew_sure", "fashion_weapon", this.m_FashionID, this.m_selectSlotId);
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace); 
        }
    }


    /// <summary>
    /// The toggle handlers act only when their toggle is on, so the "off" event from the previously
    /// selected toggle cannot overwrite the new selection.
    /// </summary>
    public void OnClickCheckBox_0()
    {
        if (null == this.m_slot[0])
        {
            return;
        }
        if (!this.m_Toggle[0].value)
        {
            return;
        }
        this.m_selectSlotId = this.m_slot[0].m_slotId;
    }
    public void OnClickCheckBox_1()
    {
        if (null == this.m_slot[1])
        {
            return;
        }
        if (!this.m_Toggle[1].value)
        {
            return;
        }
        this.m_selectSlotId = this.m_slot[1].m_slotId;
    }
    public void OnClickCheckBox_2()
    {
        if (null == this.m_slot[2])
        {
            return;
        }
        if (!this.m_Toggle[2].value)
        {
            return;
        }
        this.m_selectSlotId = this.m_slot[2].m_slotId;
    }
    public void OnClickCheckBox_3()
    {
        if (null == this.m_slot[3])
        {
            return;
        }
        if (!this.m_Toggle[3].value)
        {
            return;
        }
        this.m_selectSlotId = this.m_slot[3].m_slotId;
    }
    #endregion
}

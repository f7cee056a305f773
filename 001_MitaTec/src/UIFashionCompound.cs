/*
 * Runs a two-part fashion compounding panel: the player picks up to PART_NUM pieces of the same
 * type, and the panel looks up what their grades can refine into and shows those results and a
 * diamond cost bar. m_Parts is the shared state. OnSelectOneFashion, OnRemoveOneFashion and
 * OnUpdateCompoundMsg change it and call UpdateResultFrames, which recomputes m_hasResults and
 * m_BestResultId. OnClickCompound reads those two fields to send the compound request to the logic
 * thread, and OnCompoundFashionResult clears the panel on a zero result. Events on the
 * "fashion_compound" channel also drive previewing a result in the fashion, weapon or wing view.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using MitaTec;
public class UIFashionCompound : UIBase
{
    /// <summary>
    /// One selected ingredient: its fashion type, its item id and whether the permanent price
    /// applies when the cost is summed.
    /// </summary>
    private class PartData
    {
        public UIFacadeDevelop.EnumFashionIndex type;
        public int fashionId;
        public bool isForver;
    }

    /// <summary>
    /// Maximum number of ingredients; OnSelectOneFashion refuses more, and OnClickCompound requires
    /// more than one.
    /// </summary>
    const int PART_NUM = 2;

    public UIFashionScript scpFashion;
    public UIWeaponScript scpWeapon;
    public UIWingScript scpWing;
    public UIProgressBar progress;
    public UISprite spProgressFore2;
    public UILabel lblResultName;

    /// <summary>
    /// goIcons and spArrow are indexed in step with ResultFrames; each is checked against its own
    /// length before use.
    /// </summary>
    public GameObject[] goIcons;
    public UISprite[] spArrow;
    public GameObject[] PartFrames;
    public GameObject[] ResultFrames;

    public UILabel m_FsName;
    public UILabel m_FsProperty_1;
    public UILabel m_FsProperty_2;
    public UILabel m_FsPropertyValue1;
    public UILabel m_FsPropertyValue2;
    public GameObject m_FsIcon;
    public GameObject m_AddDayObj;
    public UILabel m_ForceValue;

    List<PartData> m_Parts = new List<PartData>();
    /// <summary>
    /// Last result id passed to OnViewCompoundFashion.
    /// </summary>
    int m_selectResultId = 0;
    /// <summary>
    /// m_hasResults and m_BestResultId are recomputed on each UpdateResultFrames call and read by
    /// OnClickCompound.
    /// </summary>
    bool m_hasResults = false;
    int m_BestResultId = 0;

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    /// <summary>
    /// Subscribes to the panel's events and resets the progress display; every non-null
    /// subscription id is kept in m_EventList, and OnDestroyImpl calls UnSubscribe.
    /// </summary>
    protected override void AwakeImpl()
    {
        object eid = null;

        eid = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("remove_fashion", "fashion_compound", OnRemoveOneFashion);
        if (eid != null)
        {
            m_EventList.Add(eid);
        }

        eid = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("view_compound_fashion", "fashion_compound", OnViewCompoundFashion);
        if (eid != null)
        {
            m_EventList.Add(eid);
        }

        eid = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>(MitaTec.GfxEventTypes.GfxEvent_CompoundFashionResult, MitaTec.EventChannel.EventChannel_GfxMessage, OnCompoundFashionResult);
        if (eid != null)
        {
            m_EventList.Add(eid);
        }

        eid = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, bool>("update_compound_msg", "fashion_compound", OnUpdateCompoundMsg);
        if (eid != null)
        {
            m_EventList.Add(eid);
        }

        ResetProgress();
    }

    /// <summary>
    /// Empty state: the bar at zero, the second fill hidden and "--" as the result name; used on
    /// awake, on clearing and when no result exists.
    /// </summary>
    void ResetProgress()
    {
        if (progress != null)
        {
            progress.value = 0;
        }
        if (spProgressFore2 != null)
        {
            NGUITools.SetActive(spProgressFore2.gameObject, false);
        }
        if (lblResultName != null)
        {
            lblResultName.text = "--";
        }
    }

    /// <summary>
    /// Handles the compound result event subscribed in AwakeImpl: 0 clears the panel and hides the
    /// compound UI, 26 shows one tip, and every other code shows a different tip while the
    /// selection stays in place.
    /// </summary>
    void OnCompoundFashionResult(int result)
    {
        switch (result)
        {
            case 0:
                ClearCompoundUI();
                MitaTec.LogicForGfxThread.EventForGfx.Publish("show_compound_ui", "fashion_compound", false);
                break;

            case 26:
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_992");
                break;
            default:
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_970");
                break;
        }
        
    }

    //重连后，如果处于与合成服通信时状态，需要清除状态
    override internal void RefreshAfterReconnect()
    {
        ClearCompoundUI();
    }
    /// <summary>
    /// Empties m_Parts and returns every result and part slot to default, greying the arrows and
    /// hiding the icons, so a later selection starts from an empty panel.
    /// </summary>
    void ClearCompoundUI()
    {
        m_Parts.Clear();
        if (ResultFrames != null)
        {
            for (int i = 0; i < ResultFrames.Length; i++)
            {
                UICompoundSlot slot = ResultFrames[i].GetComponent<UICompoundSlot>();
                if (slot != null)
                {
                    slot.ResetToDefault();
                }
                if (spArrow != null && i < spArrow.Length)
                {
                    spArrow[i].color = new Color(0x5a / 255f, 0x5a / 255f, 0x5a / 255f);
                }
                if (goIcons != null && i < goIcons.Length)
                {
                    NGUITools.SetActive(goIcons[i], false);
                }
            }
        }

        if (PartFrames != null)
        {
            for (int i = 0; i < PartFrames.Length; i++)
            {
                UICompoundSlot slot = PartFrames[i].GetComponent<UICompoundSlot>();
                if (slot != null)
                {
                    slot.ResetToDefault();
                }
            }
        }

        ResetProgress();
    }

    /// <summary>
    /// Removes only the first part with this id, then recomputes the results from what remains; an
    /// id that is not in m_Parts changes nothing.
    /// </summary>
    void OnRemoveOneFashion(int fashionId)
    {
        for (int i = 0; i < m_Parts.Count; i++)
        {
            if (m_Parts[i].fashionId == fashionId)
            {
                m_Parts.RemoveAt(i);
                UpdateResultFrames();
                break;
            }
        }
    }

    internal void OnSelectOneFashion(UIFacadeDevelop.EnumFashionIndex type, int id, bool isForver)
    {
        // With two parts already chosen, a further pick shows a tip and is ignored.
        if (m_Parts.Count == PART_NUM)
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_993");
            return;
        }

        // A new part must match the type of those already chosen and must not already be chosen; a
        // type mismatch shows one tip, while a duplicate id is dropped silently.
        if (m_Parts.Count > 0)
        {
            bool bSame = true;
            bool bAllReady = false;
            for(int i=0;i<m_Parts.Count;i++)
            {
                if (m_Parts[i].type != type)
                {
                    if (bSame)
                    {
                        bSame = false;
                        DFMUtils.Instance.ShowSceenTips("StrDictionary_String_994");
                    }
                }

                if (m_Parts[i].fashionId == id)
                {
                    bAllReady = true;
                }

            }
            if (bSame && !bAllReady)
            {
                AddToCompoundFrame(type, id, isForver);
            }
        }
        else
        {
            AddToCompoundFrame(type, id, isForver);
        }
    }

    void AddToCompoundFrame(UIFacadeDevelop.EnumFashionIndex type, int id, bool isForver)
    {
        PartData part = new PartData();
        part.type = type;
        part.fashionId = id;
        part.isForver = isForver;
        m_Parts.Add(part);

        AddPartFrame(id);
        // Results need both parts, so a single part only fills its frame.
        if (m_Parts.Count > 1)
        {
            UpdateResultFrames();
        }
    }

    /// <summary>
    /// Updates the permanent flag for every part with this id; the results are redrawn only when
    /// two parts exist and one matched, because the flag changes which price goes into the cost
    /// bar.
    /// </summary>
    void OnUpdateCompoundMsg(int id, bool isForver)
    {
        bool bChanged = false;
        for (int i = 0; i < m_Parts.Count; i++)
        {
            if (m_Parts[i].fashionId == id)
            {
                bChanged = true;
                m_Parts[i].isForver = isForver;
            }
        }

        if (m_Parts.Count > 1)
        {
            if (bChanged)
            {
                UpdateResultFrames();
            }
        }	
    }

    /// <summary>
    /// Puts the item into the first part slot that has no data; if every slot is filled, nothing
    /// happens.
    /// </summary>
    void AddPartFrame(int fashionId)
    {
        for (int i = 0; i < PartFrames.Length; i++)
        {
            UICompoundSlot slot = PartFrames[i].GetComponent<UICompoundSlot>();
            if (slot != null)
            {
                if (!slot.hasData)
                {
                    slot.InitData(fashionId);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Looks up both parts' item grades (0 for a missing part or config), finds the refining entry
    /// for that grade pair and shows its m_MadeItemID list in ResultFrames, index by index. Ids at
    /// or below 0, and slots past the end of the list, are reset and greyed. Entry 0, when
    /// positive, becomes m_BestResultId and names the result label in its rank color.
    /// </summary>
    void UpdateResultFrames()
    {
        int partGrade1 = (m_Parts.Count <= 0) ? 0 : GetFashionFormItemCfg(m_Parts[0].fashionId);
        int partGrade2 = (m_Parts.Count <= 1) ? 0 : GetFashionFormItemCfg(m_Parts[1].fashionId);
        ItemRefiningConfig config = GetRefiningConfig(partGrade1, partGrade2);
        // No refining entry gives an empty list, so every result slot resets and m_hasResults
        // stays false.
        int[] resultsIds = config != null ? config.m_MadeItemID : new int[] { };

        m_hasResults = false;
        m_BestResultId = 0;
        if (ResultFrames != null)
        {
            for (int i = 0; i < ResultFrames.Length; i++)
            {
                UICompoundSlot slot = ResultFrames[i].GetComponent<UICompoundSlot>();
                if (slot != null)
                {
                    if (i < resultsIds.Length && resultsIds[i] > 0)
                    {
                        m_hasResults = true;
                        slot.InitData(resultsIds[i]);
                        if (spArrow != null && i < spArrow.Length)
                        {
                            spArrow[i].color = new Color(1.0f, 1.0f, 1.0f);
                        }
                        if (goIcons != null && i < goIcons.Length)
                        {
                            NGUITools.SetActive(goIcons[i], true);
                        }

                        //展示可以合成的时装字样
                        if (i == 0)
                        {
                            m_BestResultId = resultsIds[0];
                            ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(resultsIds[0]);
                            if (itemCfg != null && lblResultName != null)
                            {
                                lblResultName.text = Dict.Get(itemCfg.m_ItemName);
                                lblResultName.color = DFMItemIconUtils.Instance.SetColorItem(itemCfg.m_PropertyRank);
                            }
                        }
                    }
                    else
                    {
                        slot.ResetToDefault();
                        if (spArrow != null && i < spArrow.Length)
                        {
                            spArrow[i].color = new Color(0x5a / 255f, 0x5a / 255f, 0x5a / 255f);
                        }
                        if (goIcons != null && i < goIcons.Length)
                        {
                            NGUITools.SetActive(goIcons[i], false);
                        }
                    }
                }
            }
        }

        if (m_hasResults)
        {
            //费用进度条更新
            float costCur = 0;
            // costCur is the role's current DiamondFashionCompoundCost; costVal adds each part's
            // shop price, m_Price_4 for a permanent part and m_Price_1 otherwise.
            RoleInfo info = LobbyClient.Instance.CurrentRole;
            if (info != null)
            {
                costCur = info.DiamondFashionCompoundCost;
            }
            float costVal = costCur;
            CustomShopConfig config2 = m_Parts.Count > 0 ? CustomShopConfigProvider.Instance.GetCustomShopConfig(m_Parts[0].fashionId) : null;
            if (config2 != null)
            {
                costVal += m_Parts[0].isForver ? config2.m_Price_4 : config2.m_Price_1;
            }
            config2 = m_Parts.Count > 1 ? CustomShopConfigProvider.Instance.GetCustomShopConfig(m_Parts[1].fashionId) : null;
            if (config2 != null)
            {
                costVal += m_Parts[1].isForver ? config2.m_Price_4 : config2.m_Price_1;
            }

            // m_hasResults is only set when config had results, so config is non-null here.
            // Example: costCur 30, part prices 20 and 10, and m_Max_DiaCost 100 give a bar value
            // of 0.3 and a second fill drawn to 0.6 of the width.
            int costMax = config != null ? config.m_Max_DiaCost : 1;
            if (progress != null)
            {
                progress.value = costCur / costMax;
            }
            if (spProgressFore2 != null)
            {
                NGUITools.SetActive(spProgressFore2.gameObject, true);
                spProgressFore2.drawRegion = new Vector4(0.0f, 0.0f, costVal / costMax, 1.0f);
            }
        }
        else
        {
            ResetProgress();
        }
    }

    /// <summary>
    /// Returns the item's m_Grade, or 0 when the item has no config; the grades, not the item ids,
    /// select the refining entry.
    /// </summary>
    int GetFashionFormItemCfg(int itemId)
    {
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
        if (itemConfig != null)
        {
            return itemConfig.m_Grade;
        }
        return 0;
    }

    ItemRefiningConfig GetRefiningConfig(int fid1, int fid2)
    {
        ItemRefiningConfig itemConfig = ItemRefiningConfigProvider.Instance.GetDataByItemID(fid1, fid2);
        if (itemConfig != null)
        {
            return itemConfig;
        }
        return null;
    }

    /// <summary>
    /// Hides the compound UI and previews the chosen result in the script that matches its
    /// m_WearParts value (22, 21 or 20); any other value, or a missing item config, previews
    /// nothing.
    /// </summary>
    void OnViewCompoundFashion(int id)
    {
        MitaTec.LogicForGfxThread.EventForGfx.Publish("show_compound_ui", "fashion_compound", false);

        m_selectResultId = id;
        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(m_selectResultId);
        if (itemConfig != null)
        {
            switch (itemConfig.m_WearParts)
            {
                case 22:
                    if (scpFashion != null)
                        scpFashion.OnSelectBase(m_selectResultId);
                    break;

                case 21:
                    if (scpWeapon != null)
                        scpWeapon.OnSelectBase(m_selectResultId);
                    break;

                case 20:
                    if (scpWing != null)
                        scpWing.OnSelectBase(m_selectResultId);
                    break;
            }
        }
    }

    /// <summary>
    /// Requires two parts and at least one result. If the current role already owns the best result
    /// with UseForever, a tip naming it is shown and nothing is sent; a missing item config skips
    /// the tip but still stops. Otherwise the compound UI is shown and "ge_compound_fashions" goes
    /// to the logic thread with both part ids in selection order.
    /// </summary>
    public void OnClickCompound()
    {
        if (m_Parts.Count > 1)
        {
            if (m_hasResults)
            {
                //拥有永久时间的合成物无法进行合成操作
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (role != null && m_BestResultId > 0)
                {
                    FashionDataInfo cardInfo = role.GetBuyedFashion(m_BestResultId);
                    if (cardInfo != null && cardInfo.UseForever)
                    {
                        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(m_BestResultId);
                        if (itemConfig != null)
                        {
                            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_999", Dict.Get(itemConfig.m_ItemName));
                        }
                        return;
                    }
                }

                MitaTec.LogicForGfxThread.EventForGfx.Publish("show_compound_ui", "fashion_compound", true);
                MitaTec.LogicForGfxThread.PublishLogicEvent("ge_compound_fashions", "lobby", m_Parts[0].fashionId, m_Parts[1].fashionId);
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_998");
            }
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_995");
        }
    }

    /// <summary>
    /// Only hides the compound UI; m_Parts and the slots keep their contents.
    /// </summary>
    public void OnClickCloseCompound()
    {
        MitaTec.LogicForGfxThread.EventForGfx.Publish("show_compound_ui", "fashion_compound", false);
    }

}

/*
 * Drives the equipment star-upgrade panel. Init reads the item config for the star cap and wear
 * part, then looks up the star config for the next star level. Only if that exists does it fill
 * the base-attribute labels with the current and next enhance rates. It also sets the per-star
 * appended attributes and star sprites from the max-star config, and the cost slots.
 * OnLiftBtnClick uses the stored star level and cap and the active cost slots to decide whether to
 * publish the enhance request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    internal class UIEquipmentStars : UIBase
    {
        public UISlot equipment;
        public UITable costItemTable;
        public UICostItemSlot[] costItemSlots;
        List<GameObject> m_CostSlots = new List<GameObject>();
        public List<UISprite> stars; 
        public UILabel lblEquipName;                     
        public UILabel lblCurLvAttrLift;     
        public UILabel lblNextLvAttrLift;
        public UILabel[] lblAppendAttrs;
        /// <summary>
        /// Sprite name for stars already reached; the next constant is the name for stars not yet
        /// reached.
        /// </summary>
        const string c_BrightStar = "yikaiqi";
        const string c_AshStar = "weikaiqi";       
        const int c_CostItemNumMax = 5;
        /// <summary>
        /// Horizontal shift applied to the cost table for each of the five slot positions left
        /// unused.
        /// </summary>
        const int c_CostItemTransOffset = 45;

        int m_EquipStarLevel = 0;
        int m_EquipId = 0;

        int m_EquipmentWareparts = 0;

        /// <summary>
        /// Default cap until Init replaces it with the config's m_StarLevelMax.
        /// </summary>
        int m_StarsLevelMax = 5;
        /// <summary>
        /// Vector3.zero means the table's base position has not yet been captured.
        /// </summary>
        Vector3 m_CostItemSlotsTablePos = Vector3.zero;
        protected override void StartImpl()
        {           
        }

        protected override void UpdateImpl()
        {         
        }

        internal void Init(ItemDataInfo equipInfo)
        {
            if (equipInfo == null)
                return;
       
            m_EquipId = equipInfo.ItemId;
            if (null != equipment)
            {
                equipment.SetSlotIcon(m_EquipId);
            }

            ItemConfig cfg =  ItemConfigProvider.Instance.GetItemConfig(m_EquipId);
            if (lblEquipName != null && cfg != null)
            {
                lblEquipName.text = Dict.Get(cfg.m_ItemName); 
            }
            if (cfg != null)
            {
                m_EquipmentWareparts = cfg.m_WearParts;
                m_StarsLevelMax = cfg.m_StarLevelMax;
            
                // The stored level is what OnLiftBtnClick compares against the cap.
                m_EquipStarLevel = equipInfo.EnhanceStarLevel;
                int nextStarLevel = equipInfo.EnhanceStarLevel + 1;
                // At the cap the next level is clamped, so the next label shows the same rate as
                // the current one.
                if (equipInfo.EnhanceStarLevel == m_StarsLevelMax)
                {
                    nextStarLevel = m_StarsLevelMax;
                }
                // Lookup key is star level, wear part and the item's m_UpgradeStar; if it returns
                // null, Init updates only the icon and name.
                EquipmentUpgradeStarConfig starCfg = EquipmentUpgradeStarConfigProvider.Instance.GetDataByMultiCondtions(nextStarLevel, cfg.m_WearParts, cfg.m_UpgradeStar);
                if (starCfg != null)
                {
                    EquipmentUpgradeStarConfig curStarCfg = EquipmentUpgradeStarConfigProvider.Instance.GetDataByMultiCondtions(equipInfo.EnhanceStarLevel, cfg.m_WearParts, cfg.m_UpgradeStar);
                    // With no config for the current star level, the current rate shows as 0%.
                    float percent = curStarCfg == null ? 0f : curStarCfg.m_EnhanceRate;
                    // One attribute list is labeled twice, first with the current rate and then
                    // with the next rate.
                    var attrs = UIAppendAttrManager.Instance.GetAddPropertyOfStar(m_EquipId, equipInfo.Level, percent, null);
                    SetBaseAttrLift(attrs, percent, lblCurLvAttrLift);
                    SetBaseAttrLift(attrs, starCfg.m_EnhanceRate, lblNextLvAttrLift);

                    // The config at the maximum star level supplies the extra property ids, one
                    // per star.
                    var ss = GetEquipmentMaxStarLevelCfg(cfg.m_StarLevelMax, cfg.m_WearParts, cfg.m_UpgradeStar);

                    List<List<string>> eas = new List<List<string>>();
                    for (int i = 0; i < ss.m_EnhanceExtraPropArr.Length; i++)
                    {
                        // Zero ids are skipped, so group i in SetAppendAttr is the i-th nonzero
                        // id, not the i-th array entry.
                        if(ss.m_EnhanceExtraPropArr[i] != 0)
                        {
                            var ea = UIAppendAttrManager.Instance.GetFormatAppendProperty(ss.m_EnhanceExtraPropArr[i], "\n+");
                            eas.Add(ea);
                        }
                    }
                    SetAppendAttr(eas, equipInfo.EnhanceStarLevel);
                    // Copies the config arrays into lists; the ids and counts are matched by
                    // index.
                    SetLiftCost(new List<int>(starCfg.m_CostItemIDArr), new List<int>(starCfg.m_CostItemNumArr));
                }
            }
        }
        /// <summary>
        /// Builds one line per non-empty attribute and adds the rate to each line as a yellow
        /// percent in NGUI color markup.
        /// </summary>
        void SetBaseAttrLift(List<string> attrs,float percent,UILabel lbl)
        {
            if (attrs != null)
            {
                string s = string.Empty;
                for (int i = 0; i < attrs.Count; i++)
                {
                    if(!string.IsNullOrEmpty(attrs[i]))
                    {
                        if (i > 0)
                            s += "\n";

                        // For example, percent 0.15 appends "+15%".
                        s += attrs[i]+" [ffee00]   +" + percent * 100f + "%[-]";
                    }                   
                }
                if (lbl != null)
                    lbl.text = s;
            }
        }

        /// <summary>
        /// Lights stars below starLevel and fills the matching appended-attribute labels. It shows
        /// one star per attribute group and hides the stars from the group count up to five.
        /// </summary>
        void SetAppendAttr(List<List<string>> attrs, int starLevel)
        {
            if (attrs == null)
                return;

            UnityEngine.Color c = UnityEngine.Color.white;
            for (int i = 0; i < attrs.Count; i++)
            {
                // For example, with starLevel 2 and four groups, stars 0 and 1 are bright and
                // stars 2 and 3 are ash.
                string s = i >= starLevel ? c_AshStar : c_BrightStar;
                if (stars.Count > i && null != stars[i])
                {
                    stars[i].spriteName = s;
                    if (!NGUITools.GetActive(stars[i].gameObject))
                        NGUITools.SetActive(stars[i].gameObject, true);
                }
                
                if (attrs[i] != null)
                {
                    // Each non-empty entry overwrites the label, so the label ends with the last
                    // non-empty string in its group.
                    for (int j = 0; j < attrs[i].Count; j++)
                    {
                        if(!string.IsNullOrEmpty(attrs[i][j]))
                        {
                            // Reached stars show their attribute in yellow; the rest show it in
                            // white.
                            c = i >= starLevel ? UnityEngine.Color.white : UnityEngine.Color.yellow;
                            if (lblAppendAttrs.Length > i && null != lblAppendAttrs[i])
                            {
                                lblAppendAttrs[i].text = attrs[i][j];
                                lblAppendAttrs[i].color = c;
                            }
                        }                       
                    }
                }    
            }

            // With three groups, stars 3 and 4 are reset to ash and hidden.
            for (int i = attrs.Count; i < 5; ++i)
            {
                if (stars.Count > i && null != stars[i])
                {
                    stars[i].spriteName = c_AshStar;
                    NGUITools.SetActive(stars[i].gameObject, false);                    
                }
            }
        }

        /// <summary>
        /// Fills cost slots in order, one per positive item id, and hides the slots left over. It
        /// then repositions the table and shifts it by how many slots went unused.
        /// </summary>
        void SetLiftCost(List<int> itemIds, List<int> needItemNum) 
        {
            if (itemIds != null)
            {
                int index = 0;
                for (int i = 0; i < itemIds.Count; i++)
                {
                    // Skipped ids do not use up a slot; index counts only the slots filled.
                    if (itemIds[i] <= 0)
                        continue;


                    UICostItemSlot slot = TryGetCostSlot(index++);
                    if (slot != null)
                    {
                        NGUITools.SetActive(slot.gameObject, true);
                        // A missing count becomes int.MaxValue, so that item can never be enough.
                        int num = needItemNum.Count <= i ? int.MaxValue : needItemNum[i];
                        slot.Init(itemIds[i], num);
                    }
                }
                for (int i = index; i < costItemSlots.Length; i++)
                {
                    if (costItemSlots.Length > i && costItemSlots[i] != null)
                        NGUITools.SetActive(costItemSlots[i].gameObject, false);
                }

                if (null != costItemTable)
                {
                    costItemTable.Reposition();
                    // The table's position is captured on the first call, and later shifts are
                    // taken from that base.
                    if (m_CostItemSlotsTablePos == Vector3.zero)
                        m_CostItemSlotsTablePos = costItemTable.transform.localPosition;

                    // For example, three filled slots give index 3 and a shift of 45 × 2 = 90.
                    costItemTable.transform.localPosition = m_CostItemSlotsTablePos + new Vector3(c_CostItemTransOffset * (5 - index), 0, 0);
                }
            }
        }
       
        UICostItemSlot TryGetCostSlot(int index) 
        {
        
            // Past the end of the array it returns null, so extra cost ids get no slot.
            if (costItemSlots.Length > index)
                return costItemSlots[index];

            return null;
        } 
        public void OnLiftBtnClick()
        {          
            // The cap is checked before the cost items, so a maxed item shows the max tip even
            // when items are short.
            if (m_EquipStarLevel >= m_StarsLevelMax)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_815");
                return;
            }
            else if (!CanEnhanceStars())
            { 
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_814");
                return;
            }
            
            LogicForGfxThread.PublishLogicEvent("ge_enhance_equipment", "lobby", m_EquipId, 0);
        }
        /// <summary>
        /// Only active slots are checked, because SetLiftCost hides unused ones; with no active
        /// slot it returns true.
        /// </summary>
        internal bool CanEnhanceStars()
        {
            for (int i = 0; i < costItemSlots.Length; ++i)
            {
                if (costItemSlots[i] != null && NGUITools.GetActive(costItemSlots[i].gameObject) && !costItemSlots[i].IsItemEnough())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The star level passed in is the item's cap, so this returns the config for the top star.
        /// </summary>
        private EquipmentUpgradeStarConfig GetEquipmentMaxStarLevelCfg(int starLevel, int wearParts, int rank)
        {
            return EquipmentUpgradeStarConfigProvider.Instance.GetDataByMultiCondtions(starLevel, wearParts, rank);
        }
    }
}

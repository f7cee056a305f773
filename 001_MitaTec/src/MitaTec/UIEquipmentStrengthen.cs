/*
 * Drives the equipment strengthen panel. Init(ItemDataInfo) stores the item id, sets the icon and
 * name, and calls RefreshEquipmentAttr; the parameterless Init re-reads the same item by stored id
 * to refresh it. RefreshEquipmentAttr looks up the enhance config for the current strength level
 * and wear part, then sets the labels, cost and protection slots, luck bar, layout and toggle, and
 * the max-level and drop-level flags. OnStrengthenBtnClick reads those flags and the toggle to
 * reject the request, ask for confirmation, or publish the strengthen request with the protection
 * choice.
 */
namespace MitaTec
{
    internal class UIEquipmentStrengthen : UIBase
    {
        public UILabel lblEquipmentName;
        public UILabel lblCurrentLevelAttr;
        public UILabel lblNextLevelAttr;
        public UILabel lblStrengthenLevel;
        public UnityEngine.GameObject goFailureNotice;

        public UISlot equipmentSlot;
        public UICostItemSlot costItemSlot;
        public UICostItemSlot protectedItemSlot;
        public UIToggle toggleUse;
        public UILabel lblLuckyValue;
        public UISlider sliderStrengthenLuckyValue;
        public UILabel lblSuccessRate;
        public UnityEngine.GameObject goDropLevelHint;

        public UnityEngine.GameObject goProtectItemParent;
        public UnityEngine.Transform transCostItem;

        /// <summary>
        /// Cost item position used when the protection slot is shown; the next field is its
        /// position when the slot is hidden.
        /// </summary>
        UnityEngine.Vector3 m_NeedProtectItem = new UnityEngine.Vector3(-243f, 35f, 0f);
        UnityEngine.Vector3 m_NoneProtectItem = new UnityEngine.Vector3(-25f, 33f, 0f);

        /// <summary>
        /// Set by RefreshEquipmentAttr when the config's m_NextLevel is 0.
        /// </summary>
        bool m_IsMaxLevel;
        /// <summary>
        /// True when the config's m_DropToLevel differs from its m_QHLv.
        /// </summary>
        bool m_CanDropLevel;

        /// <summary>
        /// Stays -1 until Init(ItemDataInfo) runs; the parameterless Init then has no item to load.
        /// </summary>
        int m_ItemId = -1;
        /// <summary>
        /// At int.MinValue every VIP level passes the &gt;= checks, so the drop-level hint is never
        /// shown.
        /// </summary>
        const int m_ShowProtectedStoneVipLevel = int.MinValue;
        internal void Init()
        {
            ItemDataInfo equipment = DFMUtils.Instance.GetEquipDataInfo(m_ItemId);
            ItemConfig cfg = ItemConfigProvider.Instance.GetItemConfig(m_ItemId);

            RefreshEquipmentAttr(equipment, cfg);
        }
        internal void Init(ItemDataInfo equipmentInfo)
        {
            if (equipmentInfo == null)
                return;
            m_ItemId = equipmentInfo.ItemId;
            int equipId = equipmentInfo.ItemId;
            if (null != equipmentSlot)
            {
                equipmentSlot.SetSlotIcon(equipId);
            }

            ItemConfig cfg = ItemConfigProvider.Instance.GetItemConfig(equipmentInfo.ItemId);

            if (cfg != null && null != lblEquipmentName)
            {
                lblEquipmentName.text = Dict.Get(cfg.m_ItemName);
            }
            RefreshEquipmentAttr(equipmentInfo, cfg);
        }
        void RefreshEquipmentAttr(ItemDataInfo equipment, ItemConfig itemCfg)
        {
            if (equipment == null)
                return;
            // With no config, the panel keeps its old values and only a log line is written.
            if (equipment != null && itemCfg != null)
            {
                if (null != lblStrengthenLevel)
                {
                    lblStrengthenLevel.text = "+" + equipment.StrengthLevel;
                }

                EquipmentGridEnhanceConfig enhanceCfg = EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(equipment.StrengthLevel, itemCfg.m_WearParts);
                if (enhanceCfg != null)
                {
   
                    SetAddProperty(enhanceCfg, lblCurrentLevelAttr);
                    if (enhanceCfg.m_CostItemID.Length > 0 && enhanceCfg.m_CostItemNum.Length > 0 && null != costItemSlot)
                    {
                        costItemSlot.Init(enhanceCfg.m_CostItemID[0], enhanceCfg.m_CostItemNum[0]);
                    }

                    if (null != sliderStrengthenLuckyValue)
                    {
                        // Luck bar is fail count over the needed count; 3 fails of 10 gives 0.3. A
                        // threshold of 0 or less shows a full bar.
                        float ratio = enhanceCfg.m_AccumulativeNumToSuccess <= 0
                                           ? 1
                                           : (float)equipment.StrengthenFailCount / enhanceCfg.m_AccumulativeNumToSuccess;
                        sliderStrengthenLuckyValue.value = ratio;
                        if (null != lblLuckyValue)
                        {             
                            // Truncated, so 0.999 shows "99%".
                            lblLuckyValue.text = ((int)(ratio * 100f)) + "%";
                        }
                    }

                    m_CanDropLevel = enhanceCfg.m_DropToLevel != enhanceCfg.m_QHLv;
                    if (null != goFailureNotice)
                    {
                        NGUITools.SetActive(goFailureNotice, m_CanDropLevel);
                    }
                    if (null != protectedItemSlot)
                    {
                        protectedItemSlot.Init(enhanceCfg.m_ProtectItemID, enhanceCfg.m_ProtectItemNum);
                    }

                    int vipLevel = 0;
                    RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                    vipLevel = roleInfo == null ? 0 : roleInfo.Vip;
                    // When a level can be lost, the protection slot is shown and the cost item
                    // moves aside to make room.
                    SetCostItemPosition(m_CanDropLevel && vipLevel >= m_ShowProtectedStoneVipLevel);

                    if (null != goDropLevelHint)
                    {
                        NGUITools.SetActive(goDropLevelHint, m_CanDropLevel && vipLevel < m_ShowProtectedStoneVipLevel);
                    }

                    // The toggle starts on only when a level can be lost and enough protection
                    // items are owned.
                    if (m_CanDropLevel && null != protectedItemSlot && protectedItemSlot.IsItemEnough())
                    {
                        if (null != toggleUse)
                        {
                            toggleUse.value = true;
                        }
                    }
                    else
                    {
                        if (null != toggleUse)
                        {
                            toggleUse.value = false;
                        }
                    }

                    if (null != lblSuccessRate)
                    {
                        // For example, m_UpgradeRate 0.35 shows "35%".
                        lblSuccessRate.text = enhanceCfg.m_UpgradeRate*100f + "%";
                    }


                    // m_NextLevel 0 marks the top level: the next label repeats the current one,
                    // and the notice and toggle are cleared after the settings above.
                    if (enhanceCfg.m_NextLevel == 0)
                    {
                        SetAddProperty(enhanceCfg, lblNextLevelAttr);

                        if (null != goFailureNotice)
                        {
                            NGUITools.SetActive(goFailureNotice, false);
                        }
                        if (null != toggleUse)
                        {
                            toggleUse.value = false;
                        }
                        m_IsMaxLevel = true;
                    }
                    else
                    {
                        m_IsMaxLevel = false;
                        // The next level's config is keyed by strength level + 1 and the same wear
                        // part.
                        EquipmentGridEnhanceConfig nextCfg = EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(equipment.StrengthLevel + 1, itemCfg.m_WearParts);
                        SetAddProperty(nextCfg, lblNextLevelAttr);
                    }
                }
            }
            else
            {
                UnityEngine.Debug.Log("!!!!equipment.ItemConfig is null.");
            }
        }

        void SetCostItemPosition(bool needProtectItem)
        {
            if (null != goProtectItemParent)
            {
                NGUITools.SetActive(goProtectItemParent, needProtectItem);
            }
            if (null != transCostItem)
            {
                transCostItem.localPosition = needProtectItem ? m_NeedProtectItem : m_NoneProtectItem;
            }
        }

        /// <summary>
        /// Shows the first positive bonus: flat ignore-damage first, then final damage reduction as
        /// a percent (0.05 shows "5%"). If neither is positive it shows a fallback text.
        /// </summary>
        void SetAddProperty(EquipmentGridEnhanceConfig enhanceCfg, UILabel lbl)
        {
   
            if (enhanceCfg.m_IgnoreDamage > 0)
            {
                string s = Dict.Get("StrDictionary_String_816");
                if (lbl != null)
                    lbl.text = s + ": " + enhanceCfg.m_IgnoreDamage;
            }
            else if (enhanceCfg.m_FinalDamageReduceRate > 0)
            {
                string s = Dict.Get("StrDictionary_String_817");
                if (lbl != null)
                    lbl.text = s + ": " + enhanceCfg.m_FinalDamageReduceRate * 100f + "%";
            }
            else
            {
                string s = Dict.Get("StrDictionary_String_824");
                if (lbl != null)
                    lbl.text = s;
            }
        }
    
        public void OnStrengthenBtnClick()
        {
            // The cost is checked before the max level, so a short cost item shows its tip first.
            if (null != costItemSlot && !costItemSlot.IsItemEnough())
            {
          
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_822");
                return;
            }
            if (m_IsMaxLevel)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_815");
                return;
            }
            int vipLevel = 0;
            RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;

            vipLevel = roleInfo == null ? 0 : roleInfo.Vip;
            // A missing toggle counts as no protection.
            bool protectItemUseFlag = null != toggleUse && toggleUse.value;
            // Losing a level without protection needs a confirmation dialog first; otherwise the
            // request goes out at once.
            if (!protectItemUseFlag && m_CanDropLevel && vipLevel >= m_ShowProtectedStoneVipLevel)
            {
                MyAction<int> action = new MyAction<int>(StrengthCallBack); 
                DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, action, "StrDictionary_String_825");
            }
            else
            {
                // The connect hint is published before the request is sent.
                LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
                LogicForGfxThread.PublishLogicEvent("ge_strengthen_equipment", "lobby", m_ItemId, protectItemUseFlag);                
            }
        }
        void StrengthCallBack(int action)
        {
            // Only dialog result 1 goes ahead, and always without protection.
            if (action == 1)
            {
                LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
                LogicForGfxThread.PublishLogicEvent("ge_strengthen_equipment", "lobby", m_ItemId, false);
            }
        }
        public void OnToggleValueChanged()
        {
            // Turning the toggle on without enough protection items turns it back off and shows a
            // tip.
            if (null != toggleUse && toggleUse.value && protectedItemSlot != null && !protectedItemSlot.IsItemEnough())
            {
                toggleUse.value = false;
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_818");
            }
        }
        internal bool HasDropLevel() 
        {
            // True only when a level can be lost and the protection toggle exists and is off.
            if (m_CanDropLevel && null != toggleUse && !toggleUse.value)
                return true;
            return false;
        }
        internal bool IsMaxLevel()
        {
            return m_IsMaxLevel;
        }
    }
}

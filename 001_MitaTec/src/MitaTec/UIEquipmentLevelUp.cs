/*
 * Drives the equipment level-up panel. Init stores the equipment id, level and slot position, then
 * fills the cost, level, current and next property, and name labels from config lookups.
 * OnLevelUpBtnClick reads the stored fields again to check role level and money before it
 * publishes the upgrade request, so Init must run first; until then all three fields are 0.
 */
using System;
namespace MitaTec
{
    internal class UIEquipmentLevelUp : UIBase
    {
        public UILabel lblCurLevelProperty;         
        public UILabel lblNextLevelProperty;        
        public UILabel lblItemLevel;
        public UILabel lblItemName;
        public UILabel lblCost;
        public UISlot equipment;                   

        int m_EquipId = 0;
        int m_EquipLevel = 0;
        /// <summary>
        /// Used as an index into the level config's m_PartsList to find the cost for this slot
        /// position.
        /// </summary>
        int m_EquipPos = 0;      
        protected override void StartImpl()
        {            
        }

        protected override void UpdateImpl()
        {        
        }
        internal void Init(int equipId,int equipLevel,int equipPos)
        {
            if (null != equipment)
                equipment.SetSlotIcon(equipId);
            m_EquipId = equipId;
            m_EquipLevel = equipLevel;
            m_EquipPos = equipPos;
            // Level-up config is keyed by the current equipment level; if it is null, the cost
            // label keeps its old text.
            ItemLevelupConfig itemLevelCfg = ItemLevelupConfigProvider.Instance.GetItemLevelupConfig(equipLevel);
            if (itemLevelCfg != null)
            {
                // A position past the end of m_PartsList costs 0; for example, a list of 3 entries
                // with position 3 gives "0".
                lblCost.text = (itemLevelCfg.m_PartsList.Count <= m_EquipPos ? 0 : itemLevelCfg.m_PartsList[m_EquipPos]).ToString();
            }
            if(lblItemLevel != null)
                lblItemLevel.text = "Lv."+equipLevel;
            if (lblCurLevelProperty != null)
                lblCurLevelProperty.text = UIAppendAttrManager.Instance.GetAddProperty(equipId,equipLevel);
            if (lblNextLevelProperty != null)
                lblNextLevelProperty.text = UIAppendAttrManager.Instance.GetAddProperty(equipId, equipLevel+1);;

            ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(equipId);
            if (itemCfg != null && lblItemName != null)
            {
                lblItemName.text = Dict.Get(itemCfg.m_ItemName);
            }
        }
        public void OnLevelUpBtnClick()
        {           
            ItemLevelupConfig itemLevelCfg = ItemLevelupConfigProvider.Instance.GetItemLevelupConfig(m_EquipLevel);
           
            MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            // If the role or the config is null, both checks are skipped and the request is still
            // published.
            if (roleInfo != null && itemLevelCfg !=null)
            {
                // Equipment may not reach the role's level; role level 10 with equipment level 10
                // shows the tip and stops.
                if (roleInfo.Level <= m_EquipLevel)
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_154");
                    return;
                }

                // Same cost rule as in Init, so the check matches the shown label.
                int costNum = itemLevelCfg.m_PartsList.Count <= m_EquipPos ? 0 : itemLevelCfg.m_PartsList[m_EquipPos];
                if (roleInfo.Money < costNum)
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_106");  
                    return;
                }
            }
            // Sends position, id and false to the lobby logic.
            LogicForGfxThread.PublishLogicEvent("ge_upgrade_item", "lobby", m_EquipPos, m_EquipId, false);
        }
    }
}

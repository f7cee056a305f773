/*
 * Shows one cost item in an equipment upgrade list. Init sets the icon, counts how many the player
 * owns and compares that with the needed amount. It then shows the count label in red or green and
 * the not-enough label. The result is stored for IsEnough. Clicking opens the item source tips
 * window for the stored item id.
 */
using MitaTec;

namespace MitaTec
{
    internal class UIEquipmentLiftCostSlot : UISlot
    {
        public UILabel lblItemNotEnough;   
        public UILabel lblItemNum;         
       
        /// <summary>
        /// Stays -1 until Init runs, and OnClick does nothing while it is -1.
        /// </summary>
        int m_ItemId = -1;
        bool m_IsEnough = false;
       
        protected override void StartImpl()
        {
        }
        protected override void UpdateImpl()
        {
        }
        internal void Init(int itemId, int needNum) 
        {
            SetSlotIcon(itemId);
            m_ItemId = itemId;
            
            ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(itemId);
            int totlaNum = 0;
            if (itemCfg != null)
            {
                // A negative m_WearParts counts the item through GetOwnItemNum; any other value
                // counts it through GetEquimentTotleNum.
                if (itemCfg.m_WearParts < 0)
                    totlaNum = DFMUtils.Instance.GetOwnItemNum(itemId);
                else
                    totlaNum = DFMUtils.Instance.GetEquimentTotleNum(itemId); 
            }
            // With no config the owned total stays 0, so the slot is short unless needNum is 0 or
            // less.
            m_IsEnough = totlaNum >= needNum;

            if (lblItemNum != null)
            {
                // For example, owning 3 of 5 shows "3/5" in red; owning 5 of 5 shows green.
                lblItemNum.text = totlaNum + "/" + needNum;
                UnityEngine.Color c = totlaNum < needNum ? UnityEngine.Color.red : UnityEngine.Color.green;
                lblItemNum.color = c;
            }
            bool isEnough = totlaNum >= needNum ? true : false;
            if (lblItemNotEnough != null)
                NGUITools.SetActive(lblItemNotEnough.gameObject, !isEnough); 
        }
             
        void OnClick()
        {
            if (m_ItemId == -1)
                return;
            UIManager.Instance.ShowWindowByName("ItemSourceTips");          
             // The window is opened first, then the item id is published for it.
             LogicForGfxThread.EventForGfx.Publish("ge_item_come_from", "ui", m_ItemId);
        }
       
        internal int GetItemId()
        {
            return m_ItemId;
        }
        internal bool IsEnough()
        {
            return m_IsEnough;
        }
    }
}

/*
 * Shows one item offered for a partner's equipment slot and sends the request to equip it.
 * SetEquipmentInfo must run first, because it stores the partner ID, item ID and slot index that
 * OnEquipClick later publishes along with the item's GUID. Both click handlers end by hiding the
 * panel.
 */
using UnityEngine;
using MitaTec;


public class UIPartnerPutOnPanel : UISlot {
    public UILabel lblItemName;
    public UILabel lblItemNum;

    public GameObject goEquipLabel;
    public GameObject goEquipedLabel;

    /// <summary>
    /// 装备/物品的ID
    /// </summary>
    int m_ItemId;
    int m_PartnerId;
    int m_Index;

    /// <summary>
    /// 设置物品信息
    /// </summary>
    /// <param name="isEquiped">当前装备是否已经被装备</param>
    internal void SetEquipmentInfo(int partnerId, int equipmentId, int index, bool isEquiped) {
        m_PartnerId = partnerId;
        m_ItemId = equipmentId;
        m_Index = index;

        SetSlotIcon(equipmentId);

        ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(equipmentId);
        if (null != lblItemName && null != itemConfig) {
            lblItemName.text = Dict.Get(itemConfig.m_ItemName);
        }
        int itemNum = 0;
        // The count comes from different sources: an equipment ID reports its total count, and any
        // other item reports the number owned.
        if (DFMUtils.Instance.IsEquipment(equipmentId)) {
            itemNum = DFMUtils.Instance.GetEquimentTotleNum(equipmentId);
        }
        else {
            itemNum = DFMUtils.Instance.GetOwnItemNum(equipmentId);
        }

        if (null != lblItemNum) {
            string format = Dict.Get("StrDictionary_String_149");
            string strText = string.Format(format, itemNum);
            lblItemNum.text = strText;
        }

        // These two labels are toggled in opposite directions, so only one of "equipped" and
        // "equip" shows when both are assigned.
        if (null != goEquipedLabel) {
            NGUITools.SetActive(goEquipedLabel, isEquiped);
        }

        if (null != goEquipLabel) {
            NGUITools.SetActive(goEquipLabel, !isEquiped);
        }
    }

    internal int GetEquipmentIndex() {
        return m_Index;
    }
    public void OnEquipClick()
    {
        // The hint event is published before the item lookup, so it fires even when no item data
        // is found and no equip event follows.
        LogicForGfxThread.PublishLogicEvent("ge_ui_connect_hint", "ui", true);
        ItemDataInfo itemDataInfo = DFMUtils.Instance.GetItemDataInfo(m_ItemId);
        if (null != itemDataInfo)
        {
            LogicForGfxThread.PublishLogicEvent("ge_partner_equip", "partner", m_PartnerId, itemDataInfo.ItemGuid, m_Index);
        }

        // The panel hides whether or not the equip event was sent.
        NGUITools.SetActive(this.gameObject, false);
    }

    public void OnCloseButtonClick() {
        NGUITools.SetActive(this.gameObject, false);
    }
}

using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// Partner detail: the shown partner's portrait and rank frame, its name, and its equipment slots, one a
/// position of the equipment row of its addition level, holding the item for the role's hero. A click on
/// one of the slots opens the put-on panel for that slot.
/// </summary>
public class UIPartnerInfo : UIBase {
    public UIPartnerSlot partnerSlot;
    public UILabel lblPartnerName;
    public UIPartnerEquipSlot[] equipSlots = new UIPartnerEquipSlot[0];
    public UIPartnerPutOnPanel partnerPutOnPanel;

    internal void SetPartnerInfo(PartnerInfo info) {
        if (null == info) {
            return;
        }
        if (null != partnerSlot) {
            partnerSlot.InitPartnerInfo(info);
        }
        NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(info.LinkId);
        if (null != lblPartnerName && null != npcConfig) {
            lblPartnerName.text = Dict.Get(npcConfig.m_Name);
        }
        // A slot past the row's items, or with no row for the level, is hidden.
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        PartnerEquipmentConfig equipConfig = PartnerEquipmentConfigProvider.Instance.GetPartnerEquipmentConfig(info.CurAdditionLevel);
        List<int> itemIds = (null != equipConfig && null != role) ? equipConfig.GetItemIdListByHeroId(role.HeroId) : new List<int>();
        for (int i = 0; i < equipSlots.Length; i++) {
            if (null == equipSlots[i]) {
                continue;
            }
            bool has = i < itemIds.Count && itemIds[i] > 0;
            NGUITools.SetActive(equipSlots[i].gameObject, has);
            if (has) {
                equipSlots[i].SetEquipmentSlot(itemIds[i], info.Id, i);
            }
        }
        if (null != partnerPutOnPanel) {
            NGUITools.SetActive(partnerPutOnPanel.gameObject, false);
        }
    }

    internal void ShowPartnerPutOnPanel(int partnerId, int itemId, int index, bool isEquiped) {
        if (null != partnerPutOnPanel) {
            NGUITools.SetActive(partnerPutOnPanel.gameObject, true);
            partnerPutOnPanel.SetEquipmentInfo(partnerId, itemId, index, isEquiped);
        }
    }
}

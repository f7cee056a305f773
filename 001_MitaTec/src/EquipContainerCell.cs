/*
 * Fills one equipment list cell from an EquipContainerCellData: it sets the icon, an up or down
 * marker with the size of the fight-score change, and the item-type label. It then copies the
 * item's guid, config id, rank and tradeability into the cell's ItemClick. On a click, ItemClick
 * looks the item up again in the role's bag by guid and opens the "EquipProperty" window,
 * comparing it with the piece worn in the same wear part.
 */
using System;
using UnityEngine;
using MitaTec;
	
public class EquipContainerCell : NewViewSlot
{
    public EquipContainerCell()
    {
    }

    public override void InitItem(System.Object data)
    {
        EquipContainerCellData ccData = data as EquipContainerCellData;
        // This runs before the config check below, so the icon, the marker and
        // click.fightScoreChange are set even when that check returns early.
        SetItemInformation(this.gameObject, ccData.itemCell, ccData.fightScore, ccData.item);
        ItemClick click = this.gameObject.GetComponent<ItemClick>();
        if (click != null)
        {
            // With no item config, the click fields keep whatever values they held before, so a
            // click looks up that earlier guid and id.
            if (ccData.item.ItemConfig == null)
                return;
            click.Guid = ccData.item.ItemGuid;
            click.ID = ccData.itemCell;
            click.PropertyId = ccData.item.ItemConfig.m_PropertyRank;
            click.IsTradeable = ccData.item.IsCanTrade;
            ItemSlotInfo slotInfo = this.gameObject.GetComponent<ItemSlotInfo>();
            if (slotInfo != null && ccData.item != null)
                slotInfo.UpdateView(ccData.item.EnhanceStarLevel, 0, 0, click.ID);
        }
    }
	
    //搭载
    private void SetItemInformation(GameObject go, int id, int fsChange, ItemDataInfo item = null)
    {
        // The lookup is by config id, not by guid; if no config is found, none of the cell's
        // children are touched.
        ItemConfig config = LogicForGfxThread.GetItemDataById(id);
        if (null == config)
            return;
        if (go != null)
        {
            //图标	
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Equip_List, go, id);
            Transform trans;
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            ItemDataInfo[] equips = null;
            if (role != null)
                equips = role.Equips;

            //升降调图标
            trans = go.transform.Find("Up");
            if (trans != null)
            {
                UISprite upIcon = trans.GetComponent<UISprite>();
                if (upIcon != null)
                    upIcon.spriteName = fsChange < 0 ? "down" : "Up";
            }

            //升降调图标
            trans = go.transform.Find("Up/value");
            if (trans != null)
            {
                UILabel upIconValue = trans.GetComponent<UILabel>();
                if (upIconValue != null)
                {
                    // Only the magnitude is written here and the sign comes from the sprite and
                    // colour, e.g. -25 shows "25" in red beside "down" and +25 shows "25" in
                    // green.
                    upIconValue.text = Math.Abs(fsChange).ToString();
                    upIconValue.color = fsChange < 0 ? new Color(1, 0, 0) : new Color(0.03529412f, 0.9725490f, 0.3137255f);
                }
            }
            //设置点击时传递的战斗力数据

            ItemClick click = go.GetComponent<ItemClick>();
            if (click != null)
                click.fightScoreChange = fsChange;
            //位置
            trans = go.transform.Find("LabelOccupation");
            if (trans != null)
            {
                UILabel localtion = trans.gameObject.GetComponent<UILabel>();
                if (localtion != null)
                {
                    // The type text comes from the dictionary entry keyed by config.m_ItemType.
                    localtion.text = Dict.Get(config.m_ItemType);
                }
            }
        }
    }
}

/// <summary>
/// Click data of an equipment list cell, filled by EquipContainerCell. A click opens the tip
/// ("EquipProperty") of the bag item, beside the piece worn in the same part when there is one.
/// (Kept beside EquipContainerCell, its only user, so both join the build together.)
/// </summary>
public class ItemClick : MonoBehaviour
{
    public ulong Guid;
    public int ID;
    public int PropertyId;
    public bool IsTradeable;
    public int fightScoreChange;

    /// <summary>
    /// Uses the fields InitItem copied in, so it acts on a click only after a cell has been filled
    /// with a configured item.
    /// </summary>
    void OnClick()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(ID);
        if (null == role || null == config)
            return;
        // Only an item still in role.Items with the stored guid opens the tip; otherwise the click
        // does nothing.
        ItemDataInfo item = role.Items.Find(i => i.ItemGuid == Guid);
        if (null == item)
            return;
        // The wear part comes from the config of ID, so the comparison piece is whatever the role
        // wears in that part.
        ItemDataInfo worn = role.GetEquipByWearParts(config.m_WearParts);
        UIManager.Instance.ShowWindowByName("EquipProperty");
        GameObject go = UIManager.Instance.GetWindowGoByName("EquipProperty");
        if (go != null)
        {
            ItemProperty1 tip = go.GetComponent<ItemProperty1>();
            if (tip != null)
                tip.Compare(worn != null && worn.ItemConfig != null ? worn : null, item);
        }
    }
}

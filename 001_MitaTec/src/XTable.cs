/*
 * Data holders for equipment shown in slots, plus a static lookup that builds an EquipmentInfo
 * from the current role's worn item. EquipmentInfo keeps an item's id, level and property id, and
 * pushes them into its slot object through DFMItemIconUtils or the slot's ItemSlotInfo.
 * ChangeNewEquip carries a candidate item's guid, id, property id, score and required level.
 */
using UnityEngine;

public class EquipmentInfo
{
    public int starLv = 0;
    public int strengthLv = 0;
    public bool hasEquip = false;
    public int id = 0;
    public int level = 0;
    public int propertyid = 0;

    public GameObject equipSlot;
    private UISprite Framesprite;

    //背包装备与快捷装备传入自身orBag,否则传FightInfo
    public void SetEquipmentInfo(int itemid, int itemlevel, int itempro, int type = 0)
    {
        // An id of 0 or below marks the slot empty, but it is still passed on to the icon setup.
        hasEquip = itemid > 0 ? true : false;

        id = itemid;
        level = itemlevel;
        propertyid = itempro;

        // Type 0 and type 1 pick the slot icon style; any other value updates the fields without
        // touching the icon.
        if (type == 0)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Equip_slot, equipSlot, id, -1);
        }
        else if(type == 1)
        {
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.FightInfo_slot, equipSlot, id, -1);
        }
    }


    public void SetFrameAndIcon(string frame)
    {
        // equipSlot must be assigned here; only the frame's sprite name changes.
        UISprite _framesprite = equipSlot.GetComponent<UISprite>();
        if (_framesprite != null)
        {
            _framesprite.spriteName = frame;
        }
    }

    public void UpdateItemSlotInfo(int starLv, int lv, int strengthLv)
    {
        // lv is passed to the view but not stored, and the view also gets this.id, so
        // SetEquipmentInfo should have run first.
        this.starLv = starLv;
        this.strengthLv = strengthLv;

        if (equipSlot != null)
        {
            ItemSlotInfo _slotInfo = equipSlot.GetComponent<ItemSlotInfo>();

            if (_slotInfo != null)
            {
                _slotInfo.UpdateView(starLv, lv, strengthLv, this.id);
            }
        }
    }
}

/// <summary>
/// 更换装备信息
/// </summary>
public class ChangeNewEquip
{
    public ulong guid;
    public int id;
    public int propertyid;
    public float fightscore;
    public int needlevel;

    public ChangeNewEquip(ulong _guid, int itemid, int itempro, float score, int level)
    {
        guid = _guid;
        id = itemid;
        propertyid = itempro;
        fightscore = score;
        needlevel = level;
    }
}

/// <summary>
/// 游戏好友窗口查询身上装备的部分（与 EquipmentInfo 放在一起）。
/// </summary>
public partial class GamePokeyManager
{
    /// <summary>
    /// 身上该部位穿着的装备，没有穿时为 null。
    /// </summary>
    public static EquipmentInfo GetEquipmentInfo(int wearParts)
    {
        MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        // Returns null with no current role, or when the part has no item or an id of 0 or below.
        if (null == role)
        {
            return null;
        }
        MitaTec.ItemDataInfo item = role.GetEquipByWearParts(wearParts);
        if (null == item || item.ItemId <= 0)
        {
            return null;
        }
        // Copies the worn item's fields, with EnhanceStarLevel as the star level; equipSlot is
        // left unset.
        EquipmentInfo info = new EquipmentInfo();
        info.hasEquip = true;
        info.id = item.ItemId;
        info.level = item.Level;
        info.propertyid = item.RandomProperty;
        info.strengthLv = item.StrengthLevel;
        info.starLv = item.EnhanceStarLevel;
        return info;
    }
}

/*
 * Shows the same header details as the equipment panel (name, level, score, VIP level and
 * portrait) and places fashion items into three fixed records. Slots are bound and given click
 * handlers only when all three slot objects are set. Items are then routed by their configured
 * wear part, each shown at level 1 with no extra properties.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPlayerInfoFashion : UIBase
{
    public UILabel lblName;
    public UILabel lblLv;
    public UILabel lblScore;
    public UILabel lblVipLv;

    public UISprite spRole;

    public GameObject goEquip;

    public GameObject goCoat;

    public GameObject goWing;


    /// <summary>
    /// Three records, one per fashion slot, filled by wear part in Init.
    /// </summary>
    EquipmentInfo fsEquip = new EquipmentInfo();
    EquipmentInfo fsCoat = new EquipmentInfo();
    EquipmentInfo fsWing = new EquipmentInfo();


    internal void Init(string nick, int heroId, int level, int score, int corpsId, int vipLv, List<MitaTec.FashionDataInfo> equips)
    {
        if (lblName != null)
        {
            lblName.text = nick;
        }

        if (lblLv != null)
        {
            lblLv.text = "Lv." + level;
        }

        if (lblScore != null)
        {
            lblScore.text = score.ToString();
        }

        if (lblVipLv != null)
        {
            lblVipLv.text = "[i]" + vipLv;
        }
        if (spRole != null)
        {
            MitaTec.PlayerConfig player = MitaTec.PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
            if (player != null)
            {
                spRole.spriteName = player.m_Portrait;
            }
        }
        if (goCoat != null && goEquip != null && goWing != null)
        {
            fsCoat.equipSlot = goCoat;
            fsEquip.equipSlot = goEquip;
            fsWing.equipSlot = goWing;
            
            UIEventListener.Get(goCoat).onClick = SlotButtonClick;
            UIEventListener.Get(goEquip).onClick = SlotButtonClick;
            UIEventListener.Get(goWing).onClick = SlotButtonClick;
        }
        // Items are applied even when the slot objects were not bound above.
        for (int i = 0; i < equips.Count; ++i)
        {
            MitaTec.FashionDataInfo item = equips[i];
            if (item != null)
            {
                MitaTec.ItemConfig itemcfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(item.ItemID);
                if (itemcfg != null)
                {
                    // Wear part 22 fills the coat record, 20 the wing record and 21 the equip
                    // record, and any other part is ignored. A later item with the same part
                    // overwrites an earlier one.
                    if (itemcfg.m_WearParts == 22)
                    {
                        fsCoat.SetEquipmentInfo(item.ItemID, 1, 0, 0);
                    }
                    if (itemcfg.m_WearParts == 20)
                    {
                        fsWing.SetEquipmentInfo(item.ItemID, 1, 0, 0);
                    }
                    if (itemcfg.m_WearParts == 21)
                    {
                        fsEquip.SetEquipmentInfo(item.ItemID, 1, 0, 0);
                    }
                }
            }
        }
    }



    private void SlotButtonClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        int index = 0;
        int.TryParse(go.name, out index);


    }
}

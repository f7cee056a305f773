/*
 * Fills a player-info panel with the player's name, level, score, VIP level, portrait and VIP
 * medal, and lays their equipment onto twelve slot records. Init must run first. It binds each
 * child of the container to a record by parsing the child's name as an index, stores the enchant
 * and refine data, and fills records by each item's configured wear part. SlotButtonClick later
 * uses the same name-to-index rule to open the item property window for a filled slot.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPlayerInfoEquip : UIBase
{
    public UILabel lblName;
    public UILabel lblLv;
    public UILabel lblScore;
    public UILabel lblVipLv;

    public UISprite spRole;
    public UISprite spVipMedal;
    
    public GameObject goEquipContainer;


    private List<MitaTec.ItemDataInfo> m_equips;

    private MitaTec.ItemDataInfo[] m_enchants;
    
    private List<MitaTec.RefineInfo> m_refines;

    /// <summary>
    /// One record per slot, indices 0 to 11, so a child's numeric name and an item's wear part must
    /// use this same numbering to meet in one record.
    /// </summary>
    private EquipmentInfo[] equiparry= new EquipmentInfo[]{
        new EquipmentInfo(),new EquipmentInfo(),new EquipmentInfo(),new EquipmentInfo(),new EquipmentInfo(),new EquipmentInfo(),
       new EquipmentInfo(),new EquipmentInfo(),new EquipmentInfo(),new EquipmentInfo(),new EquipmentInfo(),new EquipmentInfo()
        };

    internal void Init(string nick, int heroId, int level, int score, int corpsId, int vipLv, List<MitaTec.ItemDataInfo> equips, MitaTec.ItemDataInfo[] enchants, List<MitaTec.RefineInfo> refines)
    {
        m_refines = refines;
        m_enchants = enchants;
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
        // The medal id comes from the DynamicFriend window when it is open, and stays -1
        // otherwise. A null config hides the medal sprite rather than leaving an old icon.
        int vipid = -1;
        GameObject managerGO = UIManager.Instance.GetWindowGoByName("DynamicFriend");
        if (null != managerGO)
        {
            DynamicFriend dynamicfriend = managerGO.GetComponent<DynamicFriend>();
            vipid = dynamicfriend.GetVipMedalId();
        }
        MitaTec.VipMedalConfig vipMedal = MitaTec.VipMedalConfigProvider.Instance.GetVipMedalConfig(vipid);
        if (vipMedal != null)
        {
            NGUIUtils.SetSpriteName(spVipMedal, vipMedal.m_Icon);
        }
        else
        {
            NGUIUtils.SetWidgetVisible(spVipMedal, false);
        }

        if (goEquipContainer != null)
        {
            int  ChildCount = goEquipContainer.transform.childCount;
            for (int i = 0; i < ChildCount; ++i)
            {
                GameObject slot = goEquipContainer.transform.GetChild(i).gameObject;
                int index = -1;
                // TryParse writes 0 when the name is not a number, so the check below skips only
                // names that parse to a negative value.
                int.TryParse(slot.name, out index);
                if (index>=0)
                {
                    equiparry[index].equipSlot = slot;
                }
                
                UIEventListener.Get(slot).onClick = SlotButtonClick;
            }
            m_equips = equips;
            // Flags for all twelve records are cleared before items are applied, so no record
            // keeps hasEquip state from an earlier Init call.
            for (int i = 0; i < equiparry.Length; ++i )
            {
                equiparry[i].hasEquip = false;
            }
            for (int i = 0; i < equips.Count; ++i)
            {
                MitaTec.ItemDataInfo item = equips[i];
                if (item != null)
                {
                    MitaTec.ItemConfig itemcfg = MitaTec.ItemConfigProvider.Instance.GetItemConfig(item.ItemId);
                    if (itemcfg != null)
                    {
                        // Wear parts of 12 and above, such as the fashion parts 20 to 22, fall
                        // outside the array and are not shown on this panel.
                        if (itemcfg.m_WearParts < equiparry.Length)
                        {
                            equiparry[itemcfg.m_WearParts].SetEquipmentInfo (item.ItemId,item.Level,item.RandomProperty,0);
                        }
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
        if (!equiparry[index].hasEquip)
        {
            return;
        }
        // The window is shown before it is looked up, then handed the stored enchants and the
        // refine entry at the slot's own index, so m_refines is read in slot order. For example,
        // slot 3 reads m_refines[3].
        UIManager.Instance.ShowWindowByName("EquipProperty");
        GameObject equippro = UIManager.Instance.GetWindowGoByName("EquipProperty");
        if (equippro != null)
        {
            ItemProperty1 prosript = equippro.GetComponent<ItemProperty1>();
            prosript.enchants = m_enchants;
            
            prosript.refine = m_refines[index];
            MitaTec.ItemDataInfo iteminfo = GetItemData(equiparry[index].id);
            prosript.SetItemProperty(iteminfo, equiparry[index].id, index, equiparry[index].level, false, false, true, false);
        }

    }
    /// <summary>
    /// Linear search that returns the first equipped item with that id, or null when none matches
    /// or Init has not stored a list yet.
    /// </summary>
    private MitaTec.ItemDataInfo GetItemData(int id)
    {
        if (m_equips != null)
        {
            for (int i = 0; i < m_equips.Count; ++i)
            {
                if (m_equips[i].ItemId == id)
                {
                    return m_equips[i];
                }
            }
        }
        return null;
    }
}

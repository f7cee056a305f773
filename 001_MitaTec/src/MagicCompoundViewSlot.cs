/*
 * Fills one row of the compound grid by passing entry i of the row's BagVirtualSlotData to the
 * MagicCompoundCell on goItems[i], so the row needs at least goItems.Length entries.
 */
using UnityEngine;

public class MagicCompoundViewSlot : NewViewSlot
{
    private const int numsPerLine = 6;


    public GameObject[] goItems = new GameObject[numsPerLine];

    /// <summary>
    /// 初始化Item
    /// </summary>
    /// <param name="data"></param>
    public override void InitItem(object data)
    {
        BagVirtualSlotData<MitaTec.ItemDataInfo> vsd = data as BagVirtualSlotData<MitaTec.ItemDataInfo>;
        if (vsd == null) return;
        for (int i = 0; i < goItems.Length; ++i)
        {
            MagicCompoundCell mc = goItems[i].GetComponent<MagicCompoundCell>();
            if (mc == null) continue;
            mc.InitItem(vsd.items[i]);
        }
    }
}

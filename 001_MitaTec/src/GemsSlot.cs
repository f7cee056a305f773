/*
 * Fills one grid row by passing each entry of GemsSlotData to the GemsItem on the matching child;
 * null entries hide that cell.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class GemsSlot : NewViewSlot {

    private const int numsPerLine = 4;
    public GameObject[] goItems = new GameObject[numsPerLine];

    public override void InitItem(object data)
    {
        GemsSlotData itemData = data as GemsSlotData;
        if (null == itemData)
        {
            return;
        }
        // Reads itemData.items by child index, so each row must hold at least goItems.Length
        // entries. GemsPanel pads rows to numPerLine with nulls. Every goItems entry must be
        // assigned.
        for (int i = 0; i < goItems.Length; i++) {

            GemsItem item = goItems[i].GetComponent<GemsItem>();
            if (null == item)
            {
                continue;
            }
            item.InitItem(itemData.items[i]);
        }
    }
}

/// <summary>
/// One grid row of gems; null entries stand for empty cells.
/// </summary>
public class GemsSlotData {
    public List<ItemDataInfo> items = new List<ItemDataInfo>();
}

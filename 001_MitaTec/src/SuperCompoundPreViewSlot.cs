/*
 * One row of the preview grid, six cells by default. InitItem gives each cell the row item at the
 * same position, and a null item hides that cell.
 */
using MitaTec;
using UnityEngine;

public class SuperCompoundPreViewSlot : NewViewSlot
{
    const int numsPerLine = 6;

    public GameObject[] goItems = new GameObject[numsPerLine];

    public override void InitItem(object data)
    {
        BagVirtualSlotData<ItemConfig> vsd = data as BagVirtualSlotData<ItemConfig>;
        if (null == vsd)
            return;

        for (int i = 0; i < goItems.Length; ++i)
        {
            SuperCompoundPreViewCell ic = goItems[i].GetComponent<SuperCompoundPreViewCell>();
            if (null == ic)
                continue;
            ic.InitItem(vsd.items[i]);
        }
    }
}

/*
 * One row of the bag grid for combine inputs. InitItem gives each cell the item and the
 * can-compound flag at its own position in the row data.
 */
using MitaTec;
using UnityEngine;

public class SuperCompoundSlot : NewViewSlot
{
    const int numsPerLine = 6;

    public GameObject[] goItems = new GameObject[numsPerLine];

    public override void InitItem(object data)
    {
        BagVirtualSlotData<ItemDataInfo> vsd = data as BagVirtualSlotData<ItemDataInfo>;
        if (null == vsd)
            return;

        for (int i = 0; i < goItems.Length; ++i)
        {
            // Objects without a SuperCompoundCell are skipped, and the rest of the row still
            // loads.
            SuperCompoundCell ic = goItems[i].GetComponent<SuperCompoundCell>();
            if (null == ic)
                continue;
            ic.InitItem(vsd.items[i]);
            ic.IsCanCompound(vsd.m_isCanCompound[i]);
        }
    }

}

/*
 * Fills one inlay-grid row by passing entry i of a GemsSlotData to the MagicCellScp on goItems[i];
 * UIMagicPanel.InitView pads every row to six entries.
 */
using UnityEngine;

public class MagicSlot : NewViewSlot
{
    private const int numsPerLine = 6;


    public GameObject[] goItems = new GameObject[numsPerLine];

    /// <summary>
    /// 初始化Item
    /// </summary>
    /// <param name="data"></param>
    public override void InitItem(object data)
    {
        GemsSlotData vsd = data as GemsSlotData;
        if (vsd == null) return;
        for (int i = 0; i < goItems.Length; ++i)
        {
            MagicCellScp mc = goItems[i].GetComponent<MagicCellScp>();
            if (mc == null) continue;
            mc.InitItem(vsd.items[i]);
        }
    }
}

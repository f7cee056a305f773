/*
 * Shows one preview row by giving each slot one item id in order and hiding the slots past the
 * row's length.
 */
using System.Collections.Generic;
using UnityEngine;

public class UILotteryPreviewItem : NewViewSlot
{
    public List<UILotteryPreviewSlot> previewSlots = new List<UILotteryPreviewSlot>();

    // Use this for initialization
    void Start()
    {
    }

    public override void InitItem(object data)
    {
        if (null == data)
        {
            return;
        }

        LotteryPreviewData condData = data as LotteryPreviewData;
        // Ids beyond the number of slots are not shown, and null slots are skipped.
        for (int i = 0; i < condData.items.Count; i++)
        {
            if (i < previewSlots.Count && null != previewSlots[i])
            {
                previewSlots[i].InitSlot(condData.items[i]);
                if (!NGUITools.GetActive(previewSlots[i]))
                {
                    NGUITools.SetActive(previewSlots[i].gameObject, true);
                }
            }
        }

        // Leftover slots are hidden; for example, a last row with 2 items hides slot 2 onward.
        for (int i = condData.items.Count; i < previewSlots.Count; i++)
        {
            if (null != previewSlots[i])
            {
                NGUITools.SetActive(previewSlots[i].gameObject, false);
            }
        }
    }
}

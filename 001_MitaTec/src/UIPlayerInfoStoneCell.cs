/*
 * Shows one equipment icon and the gems socketed in it.
 */
using UnityEngine;
using MitaTec;

public class UIPlayerInfoStoneCell : UIBase
{
    public GameObject goEquip;
    public GameObject[] goStones;

    internal void Init(ItemDataInfo itemDataInfo, ItemDataInfo[] stones)
    {
        if (goEquip == null || goStones == null)
        {
            return;
        }
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goEquip, itemDataInfo.ItemId, -1);

        // Filled stones are packed into the leading icon objects. For example, with stones whose
        // ItemIds are 0, 5 and 7, gems 5 and 7 go to goStones[0] and goStones[1], and every other
        // icon is hidden below.
        int realCount = 0;
        for (int i = 0; i < stones.Length; i++)
        {
            if (stones[i] != null && stones[i].ItemId > 0)
            {              
                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goStones[realCount], stones[i].ItemId, -1);
                SetLv(goStones[realCount], stones[i].ItemConfig.m_GemLevel);
                realCount++;
            }
        }

        for (int i = 0; i < goStones.Length; i++)
        {
            NGUITools.SetActive(goStones[i], i < realCount);
        }
    }

    /// <summary>
    /// Writes "Lv" plus the gem level into a child named "lv" if that child has a UILabel;
    /// otherwise it does nothing.
    /// </summary>
    private void SetLv(GameObject go, int lv)
    {
        Transform t = go.transform.Find("lv");
        if (t != null)
        {
            UILabel lbl = t.GetComponent<UILabel>();
            if (lbl != null)
            {
                lbl.text = "Lv" + lv;
            }
        }
    }
}

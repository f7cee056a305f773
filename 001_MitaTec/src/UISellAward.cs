/*
 * Shows a sale reward popup that lists items only. The money and diamond parts are hidden, the
 * grid is emptied and refilled with one prefab icon per item id, and the BloodAnimation on this
 * object is played if one is present.
 */
using UnityEngine;

public class UISellAward : UIBase
{
    public GameObject goMoney;
    public GameObject goDiamond;
    public UIGrid gridItems;
    public GameObject prefabItem;

    public UISellAward()
    {
    }

    internal void ShowItems(int[] tempItemIds, int[] tempItemNums)
    {
        if (goMoney != null)
        {
            NGUITools.SetActive(goMoney, false);
        }

        if (goDiamond != null)
        {
            NGUITools.SetActive(goDiamond,false);
        }

        if (gridItems != null && prefabItem != null)
        {
            ClearChildren(gridItems.gameObject);

            NGUITools.SetActive(gridItems.gameObject,true);
            // Ids and counts are read at the same index, so tempItemNums must be at least as long
            // as tempItemIds.
            for (int i = 0; i < tempItemIds.Length; i++)
            {
                GameObject item = NGUITools.AddChild(gridItems.gameObject, prefabItem);
                if (item != null)
                {
                    DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, item, tempItemIds[i], tempItemNums[i]);
                }
            }

            // Asks the grid to lay out the new children.
            gridItems.repositionNow = true;
        }

        BloodAnimation ba = base.gameObject.GetComponent<BloodAnimation>();
        if (ba != null)
        {
            ba.PlayAnimation();
        }
    }

    private void ClearChildren(GameObject go)
    {
        int count = go.transform.childCount;
        // Children are destroyed from the last one to the first.
        for (int i = count - 1; i >= 0; i--)
        {
            NGUITools.Destroy(go.transform.GetChild(i).gameObject);
        }
    }
}

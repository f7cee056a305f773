/*
 * Icon cell for one preview item id; clicking it shows the tip for the id last set by InitSlot.
 */
using UnityEngine;

public class UILotteryPreviewSlot : MonoBehaviour
{
    int m_ItemId = -1;

    // Use this for initialization
    void Start()
    {

    }

    public void InitSlot(int itemId)
    {
        m_ItemId = itemId;
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, this.gameObject, itemId, -1);
    }

    //点击事件
    void OnClick()
    {
        DFMUtils.Instance.ShowItemTip(m_ItemId, 0, 1, false, true, false);
    }
}

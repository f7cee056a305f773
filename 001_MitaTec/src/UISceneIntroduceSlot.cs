using UnityEngine;

/// <summary>
/// An award slot of a scene introduction: keeps the item it shows.
/// </summary>
public class UISceneIntroduceSlot : MonoBehaviour
{
    public void SetId(int itemId)
    {
        m_ItemId = itemId;
    }

    private int m_ItemId = 0;
}

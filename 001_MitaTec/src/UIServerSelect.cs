using UnityEngine;

/// <summary>
/// The server picker: a column of server areas (UIServerContentsItem) and the servers of the chosen
/// area (UIServerItem). Choosing a server slides the picker up out of the way.
/// </summary>
public class UIServerSelect : UIBase
{
    public TweenPosition tweenUpwards;

    /// <summary>
    /// Marks the area item of groupId chosen and every other area item not chosen.
    /// </summary>
    public void SetCurrentServerArea(int groupId)
    {
        m_CurrentServerArea = groupId;
        UIServerContentsItem[] items = GetComponentsInChildren<UIServerContentsItem>();
        for (int i = 0; i < items.Length; i++)
        {
            if (null != items[i])
            {
                items[i].SetState(items[i].GetGroupId() == groupId);
            }
        }
    }

    /// <summary>
    /// Keeps the chosen server and plays the slide up.
    /// </summary>
    public void TweenUpwards(int serverId)
    {
        m_CurrentServerId = serverId;
        if (null != tweenUpwards)
        {
            tweenUpwards.ResetToBeginning();
            tweenUpwards.PlayForward();
        }
    }

    private int m_CurrentServerArea = -1;
    private int m_CurrentServerId = 0;
}

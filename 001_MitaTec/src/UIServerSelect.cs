using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The server picker: a column of server areas (UIServerContentsItem) and the servers of the chosen
/// area (UIServerItem). Choosing a server slides the picker up out of the way.
/// </summary>
public class UIServerSelect : UIBase
{
    public TweenPosition tweenUpwards;
    // The column of server areas and the servers of the chosen area, with a row template for each.
    public UIGrid contentGrid;
    public UIGrid serverGrid;
    public GameObject contentItem;
    public GameObject serverItem;
    // Tells why there is no server to pick (the list could not be had).
    public UILabel lblTip;

    /// <summary>
    /// The chosen server, 0 until one is chosen.
    /// </summary>
    public int CurrentServerId
    {
        get { return m_CurrentServerId; }
    }

    /// <summary>
    /// Fills the picker from the server list (id and name, in list order): the recommended area (0, the last
    /// server) and one area per c_CountPerContent servers; the recommended area is shown first.
    /// </summary>
    public void SetServerList(List<KeyValuePair<int, string>> servers)
    {
        m_Servers = servers;
        m_CurrentServerId = 0;
        ClearRows(contentGrid);
        AddRow<UIServerContentsItem>(contentGrid, contentItem, "0").SetRecommendItem(0);
        for (int groupId = 1; (groupId - 1) * c_CountPerContent < servers.Count; ++groupId)
        {
            int count = Mathf.Min(c_CountPerContent, servers.Count - (groupId - 1) * c_CountPerContent);
            AddRow<UIServerContentsItem>(contentGrid, contentItem, groupId.ToString()).SetContentItem(groupId, count, c_CountPerContent);
        }
        contentGrid.Reposition();
        SetCurrentServerArea(0);
    }

    public void ShowTip(string tip)
    {
        if (null != lblTip)
        {
            lblTip.text = tip;
        }
    }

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
        // The area's servers; the recommended area holds the last one.
        ClearRows(serverGrid);
        int first = groupId > 0 ? (groupId - 1) * c_CountPerContent : m_Servers.Count - 1;
        int end = groupId > 0 ? Mathf.Min(first + c_CountPerContent, m_Servers.Count) : m_Servers.Count;
        for (int i = Mathf.Max(first, 0); i < end; i++)
        {
            AddRow<UIServerItem>(serverGrid, serverItem, m_Servers[i].Key.ToString()).SetServerInfo(m_Servers[i].Key, m_Servers[i].Value, string.Empty);
        }
        serverGrid.Reposition();
    }

    private static void ClearRows(UIGrid grid)
    {
        Transform t = grid.transform;
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            GameObject row = t.GetChild(i).gameObject;
            row.transform.parent = null;
            Destroy(row);
        }
    }

    private static T AddRow<T>(UIGrid grid, GameObject template, string name) where T : Component
    {
        GameObject row = NGUITools.AddChild(grid.gameObject, template);
        row.name = name;
        row.SetActive(true);
        return row.GetComponent<T>();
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

    private const int c_CountPerContent = 10;
    private List<KeyValuePair<int, string>> m_Servers = new List<KeyValuePair<int, string>>();
    private int m_CurrentServerArea = -1;
    private int m_CurrentServerId = 0;
}

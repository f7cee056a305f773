using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The server picker: a column of server areas (UIServerContentsItem) and the servers of the chosen
/// area (UIServerItem). Choosing a server slides the picker up out of the way.
/// </summary>
public class UIServerSelect : UIBase
{
    public TweenPosition tweenUpwards;
    // 分区一列与当前分区的服务器，各自的行模板
    public UIGrid contentGrid;
    public UIGrid serverGrid;
    public GameObject contentItem;
    public GameObject serverItem;
    // 列表取不到时的说明
    public UILabel lblTip;

    /// <summary>
    /// 选中的服务器，没选时为0。
    /// </summary>
    public int CurrentServerId
    {
        get { return m_CurrentServerId; }
    }

    /// <summary>
    /// 填服务器列表（编号、名字，按列表顺序）：推荐分区（0，最后一台）与每c_CountPerContent台一个分区，先显示推荐分区。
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
        // 该分区的服务器；推荐分区是最后一台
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

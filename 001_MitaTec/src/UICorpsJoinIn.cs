/*
 * Lists corps the player can join. Init asks the lobby for the first c_CorpsNumber valid corps.
 * InitAllCorps then fills the inherited item slots with UICorpsJoinItem rows. OnClickSearch either
 * sends a query by name or shows the first list again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using MitaTec;

public class UICorpsJoinIn : UIItemList
{
    const int c_CorpsNumber = 20;
    
    public UILabel lblName;

    private const int c_CorpsStart = 0;

    private List<CorpsInfo> m_CorpsList;    // 军团列表
    private string m_LastQuaryName = string.Empty;
    /// <summary>
    /// The first non-null list given to InitAllCorps is kept in m_CorpsList. Later lists are shown
    /// but not kept, so the kept list is always the first one received.
    /// </summary>
    private bool isFirst = true;

    private string m_DefaultSearchTxt = string.Empty;

    public void Init()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null && role.Corps != null)
        {
            // 查找有效的军团
            LogicForGfxThread.PublishLogicEvent(
                "ge_query_valid_corps_list", 
                "lobby",
                c_CorpsStart,
                c_CorpsNumber);
        }
    }

    protected override void AwakeImpl()
    {
        if (lblName != null)
        {
            // The label text at wake time is kept as the placeholder, so the search can tell
            // untouched text from typed text.
            m_DefaultSearchTxt = lblName.text;
        }
    }

    protected override void UpdateImpl()
    {
    }

    public void InitAllCorps(List<CorpsInfo> corps)
    {
        if (corps != null)
        {
            if (isFirst)
            {
                isFirst = false;
                this.m_CorpsList = corps;
            }
            for (int i = 0; i < corps.Count; i++)
            {
                GameObject go = this.TryGetGameObject(i);
                if (go != null)
                {
                    NGUITools.SetActive(go, true);
                    UICorpsJoinItem UI_item = go.GetComponent<UICorpsJoinItem>();
                    UI_item.Init(corps[i]);       // 初始化军团信息
                    // Each row's GameObject is named from the creation time's year, month, day,
                    // hour, minute and second, appended without separators or padding.
                    DateTime time = corps[i].CreateTime;
                    StringBuilder temp = new StringBuilder();
                    temp.Append(time.Year);
                    temp.Append(time.Month);
                    temp.Append(time.Day);
                    temp.Append(time.Hour);
                    temp.Append(time.Minute);
                    temp.Append(time.Second);
                    UI_item.gameObject.name = temp.ToString();
                }
            }
            
            HideTheOtherItem(corps.Count);
        }

        this.Reposion();
    }
    
    internal bool HasFind = false;

    public void OnClickSearch()
    {
        if (lblName != null)
        {
            string searchName = lblName.text;
            bool isSensitive = SensitiveWordManager.Instance.CheckNickname(searchName);
            if (isSensitive)
            {
                // Sensitive text shows a warning only when it differs from the placeholder. The
                // last query is then cleared, so the next search is always sent, and the kept list
                // is shown again.
                if (m_DefaultSearchTxt != searchName)
                {
                    DFMUtils.Instance.ShowSceenTips("StrDictionary_String_112");
                }
                m_LastQuaryName = string.Empty;
                InitAllCorps(m_CorpsList);
                return;
            }

            // Repeating the last query sends nothing. If HasFind is false, the not-found tip is
            // shown again instead.
            if (m_LastQuaryName != searchName)
            {
                m_LastQuaryName = searchName;
                LogicForGfxThread.PublishLogicEvent("ge_query_corps_by_name", "lobby", searchName);
            }
            else if (!HasFind)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_838");
            }
        }
    }
}

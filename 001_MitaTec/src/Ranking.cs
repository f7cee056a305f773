using System.Collections;
using UnityEngine;
using MitaTec;

/// <summary>
/// The ranking window ("Ranking"): one list shows at a time, chosen by type: views[0] the arena
/// ranking (RankingMasterView), views[1] the gow ranking (RankingGowsView), views[2] the fighting
/// score ranking (RankingFightScoreView), which the main city opens. The shown view is filled from
/// the role's copy of its list; the fighting score list is asked of the lobby and refilled when it
/// arrives (FightingScoreRankRefreshed).
/// </summary>
public class Ranking : UIBase
{
    public const int c_ArenaType = 0;
    public const int c_GowType = 1;
    public const int c_FightScoreType = 2;

    public GameObject[] views;

    protected override void AwakeImpl()
    {
        object handle = LogicForGfxThread.EventForGfx.Subscribe("FightingScoreRankRefreshed", "Rank", OnFightingScoreRankRefreshed);
        if (null != handle)
        {
            m_EventList.Add(handle);
        }
        handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (null != handle)
        {
            m_EventList.Add(handle);
        }
    }

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    public void OpenType(int type)
    {
        m_Type = type;
        if (null == views)
        {
            return;
        }
        for (int i = 0; i < views.Length; ++i)
        {
            NGUIUtils.SetGameObjectVisible(views[i], i == type);
        }
        RefreshView();
        if (c_FightScoreType == type)
        {
            LogicForGfxThread.PublishLogicEvent("ge_query_fighting_score_rank", "lobby");
        }
    }

    private void OnFightingScoreRankRefreshed()
    {
        if (c_FightScoreType == m_Type)
        {
            RefreshView();
        }
    }

    /// <summary>
    /// The shown view gets the role's list of its type.
    /// </summary>
    private void RefreshView()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null == role || null == views || m_Type < 0 || m_Type >= views.Length || null == views[m_Type])
        {
            return;
        }
        NewUIScollView view = views[m_Type].GetComponent<NewUIScollView>();
        if (null == view)
        {
            return;
        }
        IList list = null;
        switch (m_Type)
        {
            case c_ArenaType:
                list = role.ArenaStateInfo.RankList;
                break;
            case c_GowType:
                list = role.Gow.GowTop;
                break;
            case c_FightScoreType:
                list = role.FightingScoreRank;
                break;
            default:
                return;
        }
        view.m_itemDataList.Clear();
        foreach (object data in list)
        {
            // The lobby's null entries keep no row (the views' comparers read every entry).
            if (null != data)
            {
                view.m_itemDataList.Add(data);
            }
        }
        view.InitItemList();
    }

    private int m_Type = c_FightScoreType;
}

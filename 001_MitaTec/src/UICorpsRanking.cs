/*
 * Requests a page of the corps ranking from the lobby and lays the returned corps into pooled list
 * items. Init publishes the query for 20 entries starting at position 0. InitAllRankingCorps,
 * given the result, fills one item per corps, hides the unused ones and repositions the list.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UICorpsRanking : UIItemList
{
    private const int c_RankingStart = 0;
    private const int c_RankingNumber = 20;

    protected override void UpdateImpl()
    {
    }

    public void Init()
    {
        LogicForGfxThread.PublishLogicEvent("ge_query_corps_star", "lobby", c_RankingStart, c_RankingNumber);
    }

    public void InitAllRankingCorps(List<CorpsInfo> corps)
    {
        if (corps != null)
        {
            for (int i = 0; i < corps.Count; i++)
            {
                GameObject go = TryGetGameObject(i);
                if (go != null)
                {
                    UICorpsRankingItem corpsItem = go.GetComponent<UICorpsRankingItem>();
                    corpsItem.InitRankingItem(corps[i]);
                }
            }

            // Pooled items beyond the result count stay alive but hidden.
            HideTheOtherItem(corps.Count);
        }

        Reposion();
    }
}

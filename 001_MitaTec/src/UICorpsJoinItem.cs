/*
 * Row in the joinable-corps list. Init shows a CorpsInfo's member count, rank and name and
 * remembers its Guid. The apply button then sends that Guid to the lobby as "ge_join_corps".
 */
using System;
using UnityEngine;
using MitaTec;

public class UICorpsJoinItem : UICorpsItem
{
    public UILabel lblCorpsRank;

    private ulong m_CorpsId;

    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {
    }

    public void Init(CorpsInfo corpsInfo)
    {
        // A null CorpsInfo leaves the row and the stored id unchanged.
        if (corpsInfo != null)
        {
            m_CorpsId = corpsInfo.Guid;
            SetCorpsMembersNum(corpsInfo.Level, corpsInfo.Members.Count);
            if(lblCorpsRank != null)
            {
                lblCorpsRank.text = corpsInfo.Rank.ToString();
            }
            SetCorpsName(corpsInfo.Name);
        }
    }

    public void OnApplyBtnClick()
    {
        LogicForGfxThread.PublishLogicEvent("ge_join_corps", "lobby", m_CorpsId);
    }
}

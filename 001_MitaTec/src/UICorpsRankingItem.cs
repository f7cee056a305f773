/*
 * Fills one corps ranking row from a CorpsInfo: the rank label with a fixed prefix, plus the name,
 * level with member count and score through the inherited UICorpsItem setters.
 */
using UnityEngine;
using MitaTec;

public class UICorpsRankingItem : UICorpsItem
{
    public UILabel lblRanking;

    protected override void StartImpl()
    { }

    protected override void UpdateImpl()
    { }

    public void InitRankingItem(CorpsInfo corpsInfo)
    {
        string strRanking = "NOD";
        if (corpsInfo != null)
        {
            if (lblRanking != null)
            {
                lblRanking.text = strRanking + corpsInfo.Rank;
            }
        
            SetCorpsName(corpsInfo.Name);
            SetCorpsMembersNum(corpsInfo.Level, corpsInfo.Members.Count);
            SetCorpsFighting(corpsInfo.Score);
            // Renamed to the rank padded to six digits, for example 12 becomes "000012", so any
            // ordering by object name matches rank order.
            gameObject.name = string.Format("{0:d6}", corpsInfo.Rank);
        }
    }
}

/// <summary>
/// Fills one leaderboard row from a GowDataForMsg that InitItem passes through unchanged, using
/// GetCurIndex as the order instead of a rank field. SetMarsCellInfo finds fixed child paths under
/// the row and sets the position badge, background, hero portrait, level, points, rank tier,
/// fighting score, nickname with VIP medal, and position text. It skips any missing child or
/// component. hideScore keeps its default of false here, so points and the rank tier stay visible
/// and fight_paihang is hidden. GetGowRankConfig resolves m_RankId to the tier config that the
/// jifen branch needs.
/// </summary>
public  class RankingGowsCell : NewViewSlot
{
    public RankingGowsCell()
        : base()
    {

    }
    public override void InitItem(object data)
    {
        // If data is not a GowDataForMsg, the cast yields null and SetMarsCellInfo returns at its
        // null check without touching the row.
        MitaTec.GowDataForMsg gowdata = data as MitaTec.GowDataForMsg;
        // Whatever GetCurIndex returns is treated as a zero-based order, so 0 gets the first-place
        // badge, background and letter.
        SetMarsCellInfo(gameObject, gowdata, GetCurIndex());
    }

     /// <summary>
     /// Children are looked up by fixed names on every call; each one missing from the prefab is
     /// simply skipped, and order + 1 is the shown position.
     /// </summary>
     void SetMarsCellInfo(UnityEngine.GameObject go, MitaTec.GowDataForMsg gdfm, int order, bool hideScore = false)
    {
        if (go == null || gdfm == null)
        {
            return;
        }
        UnityEngine.Transform child = go.transform.Find("Label4/Sprite");

        if (child != null)
        {
            UISprite us = child.gameObject.GetComponent<UISprite>();
            if (us != null)
            {
                us.spriteName = "no" + (order + 1);
            }
        }
        UISprite gobg = go.gameObject.GetComponent<UISprite>();
        if (gobg != null)
        {
            // Only positions 1, 2 and 3 get distinct backgrounds; every other position, including
            // a negative order, gets the fourth.
            switch (order + 1)
            {
                case 1:
                    {
                        gobg.spriteName = "bg-paihang01";
                        break;
                    }
                case 2:
                    {
                        gobg.spriteName = "bg-paihang02";
                        break;
                    }
                case 3:
                    {
                        gobg.spriteName = "bg-paihang03";
                        break;
                    }
                default:
                    {
                        gobg.spriteName = "bg-paihang04";
                        break;
                    }
            }
        }
        child = go.transform.Find("Head");
        if (child != null)
        {
            UISprite us1 = child.gameObject.GetComponent<UISprite>();
            if (us1 != null)
            {
                MitaTec.PlayerConfig pc = MitaTec.PlayerConfigProvider.Instance.GetPlayerConfig(gdfm.m_Heroid);
                us1.spriteName = pc.m_PortraitForCell;
            }
        }
        child = go.transform.Find("Label");
        if (child != null)
        {
            // Label, Label1 and jifen are shown when hideScore is false, and fight_paihang is
            // shown only when it is true.
            NGUITools.SetActive(child.gameObject, !hideScore);
        }
        child = go.transform.Find("Label0");
        if (child != null)
        {
            UILabel ul = child.gameObject.GetComponent<UILabel>();
            if (ul != null)
            {
                ul.text ="Lv."+gdfm.m_Level;
            }
        }
        child = go.transform.Find("Label1");
        if (child != null)
        {
            NGUITools.SetActive(child.gameObject, !hideScore);
            UILabel ul1 = child.gameObject.GetComponent<UILabel>();
            if (ul1 != null)
            {
                ul1.text = gdfm.m_Point.ToString();
            }
        }
        child = go.transform.Find("jifen");
        if (child != null)
        {
            NGUITools.SetActive(child.gameObject, !hideScore);
            // The jifen sprite and its Label2 are set only when a tier config exists for m_RankId;
            // otherwise jifen is switched off in the else branch.
            MitaTec.GowRankConfig gowRankConfig = GetGowRankConfig(gdfm.m_RankId);
            if (gowRankConfig != null)
            {
                UISprite us1 = child.gameObject.GetComponent<UISprite>();
                if (us1 != null)
                {
                    // Ids below 10 get a leading zero, so id 3 becomes Lv03 while id 15 becomes
                    // Lv15.
                    if (gdfm.m_RankId < 10)
                    {
                        us1.spriteName = "Lv0" + gdfm.m_RankId;
                    }
                    else
                    {
                        us1.spriteName = "Lv" + gdfm.m_RankId;
                    }
                }
                // Label2 is a child of jifen, so it is found under jifen rather than under the
                // row.
                child = child.transform.Find("Label2");
                if (child != null)
                {
                    UILabel ul1 = child.gameObject.GetComponent<UILabel>();
                    if (ul1 != null)
                    {
                        ul1.text =Dict.Get(gowRankConfig.m_RankName);
                    }
                }
            }
            else
            {
                NGUITools.SetActive(child.gameObject, false);
            }
        }
        child = go.transform.Find("fight_paihang");
        if (child != null)
        {
            NGUITools.SetActive(child.gameObject, hideScore);
            if (child != null)
            {
                UILabel ul = child.gameObject.GetComponent<UILabel>();
                if (ul != null)
                {
                    ul.text = gdfm.m_FightingScore.ToString();
                }
            }
        }
        child = go.transform.Find("Label3");
        if (child != null)
        {
            UILabel ul1 = child.gameObject.GetComponent<UILabel>();
            if (ul1 != null)
            {
                ul1.text = gdfm.m_Nick;
            }
            //VIP
            DFMUtils.Instance.SetVipMedalBeforeNickname(ul1, gdfm.m_VipMedalId);
        }
        child = go.transform.Find("Label4");
        if (child != null)
        {
            UILabel ul = child.gameObject.GetComponent<UILabel>();
            if (ul != null)
            {
                // For the top three, 65 + order picks A, B or C after NOD; from position 4 on, the
                // text is the number plus ETH, for example order 6 gives 7ETH.
                if (order + 1 < 4)
                {
                    ul.text = "NOD" + (char)(65 + (order));
                }
                else
                {
                    ul.text = (order + 1) + "ETH";
                }
                // A negative order clears the position text and shows Label5 in its place;
                // otherwise Label5 is hidden.
                if (order < 0)
                {

                    ul.text = string.Empty;
                    child = go.transform.Find("Label5");
                    if (child != null)
                    {
                        NGUITools.SetActive(child.gameObject, true);
                    }
                }
                else
                {
                    child = go.transform.Find("Label5");
                    if (child != null)
                    {
                        NGUITools.SetActive(child.gameObject, false);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Walks every tier config in provider order and returns the first whose m_RankId equals
    /// rank_id, or null when none does.
    /// </summary>
    MitaTec.GowRankConfig GetGowRankConfig(int rank_id)
    {
        MitaTec.GowRankConfig ret = null;
        foreach (MitaTec.GowRankConfig item in
            MitaTec.GowRankConfigProvider.Instance.GowRankConfigMgr.GetData())
        {
            if (item.m_RankId == rank_id)
            {
                ret = item;
                break;
            }
        }

        return ret;
    }
}

/// <summary>
/// Fills one leaderboard row for a fighting-score entry. InitItem copies the entry's hero id,
/// level, fighting score, nickname and VIP medal into a GowDataForMsg, then passes it to
/// SetMarsCellInfo with the entry's Rank minus one as a zero-based order. SetMarsCellInfo looks up
/// fixed child paths under the row's GameObject and sets each sprite or label it finds. It skips
/// any child or component that is absent. The hideScore flag is passed as true, which hides the
/// Label, Label1 and jifen children and shows fight_paihang with the fighting score.
/// GetGowRankConfig supplies the rank-tier config that the jifen branch reads.
/// </summary>
public  class RankingFightScoreCell : NewViewSlot
{
    public RankingFightScoreCell()
        : base()
    {

    }
    public override void InitItem(object data)
    {
        // The cast gives null if data is not a FightingScoreEntity; only the fields copied below
        // are assigned on the new message object.
        MitaTec.FightingScoreEntity fs = data as MitaTec.FightingScoreEntity;
        MitaTec.GowDataForMsg gowdata = new MitaTec.GowDataForMsg();
        gowdata.m_Heroid = fs.HeroId;
        gowdata.m_Level = fs.Level;
        gowdata.m_FightingScore = fs.FightingScore;
        gowdata.m_Nick = fs.NickName;
        gowdata.m_VipMedalId = fs.VipMedalId;
        // Rank becomes a zero-based order: Rank 1 gives order 0 and the first-place visuals, Rank
        // 5 gives order 4, and a Rank of 0 or below gives a negative order, which blanks the
        // position label further down.
        SetMarsCellInfo(gameObject, gowdata, fs.Rank - 1, true);
    }

     /// <summary>
     /// Each part of the row is written only when its child and component exist, so a prefab
     /// lacking a child keeps that part unchanged; order + 1 is the displayed position throughout.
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
                // Position 1 gives sprite no1 and position 12 gives no12; no upper bound is
                // applied.
                us.spriteName = "no" + (order + 1);
            }
        }
        UISprite gobg = go.gameObject.GetComponent<UISprite>();
        if (gobg != null)
        {
            // Positions 1 to 3 each get their own background; every other value, including zero or
            // a negative order, falls to the default.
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
        child = go.transform.Find("Label0");
        if (child != null)
        {
            UILabel ul = child.gameObject.GetComponent<UILabel>();
            if (ul != null)
            {
                ul.text ="Lv." +gdfm.m_Level;
            }
        }
        child = go.transform.Find("Label");
        if (child != null)
        {
            // With hideScore true, Label, Label1 and jifen are hidden and fight_paihang is shown;
            // with false it is the reverse, and the texts are written either way.
            NGUITools.SetActive(child.gameObject, !hideScore);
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
            // When no config matches m_RankId, the else branch hides jifen even though the line
            // above may have just made it active.
            MitaTec.GowRankConfig gowRankConfig = GetGowRankConfig(gdfm.m_RankId);
            if (gowRankConfig != null)
            {
                UISprite us2 = child.gameObject.GetComponent<UISprite>();
                if (us2 != null)
                {
                    // Single-digit ids are padded to two digits: id 7 gives Lv07, id 12 gives
                    // Lv12.
                    if (gdfm.m_RankId < 10)
                    {
                        us2.spriteName = "Lv0" + gdfm.m_RankId;
                    }
                    else
                    {
                        us2.spriteName = "Lv" + gdfm.m_RankId;
                    }
                }
                // Label2 is searched under jifen, not under the row root, and only when a config
                // was found.
                child = child.transform.Find("Label2");
                if (child != null)
                {
                    UILabel ul2 = child.gameObject.GetComponent<UILabel>();
                    if (ul2 != null)
                    {
                        ul2.text =Dict.Get( gowRankConfig.m_RankName);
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
            UILabel ul2 = child.gameObject.GetComponent<UILabel>();
            if (ul2 != null)
            {
                ul2.text = gdfm.m_Nick;
            }
            //VIP
            DFMUtils.Instance.SetVipMedalBeforeNickname(ul2, gdfm.m_VipMedalId);
        }
        child = go.transform.Find("Label4");
        if (child != null)
        {
            UILabel ul = child.gameObject.GetComponent<UILabel>();
            if (ul != null)
            {
                // Positions 1 to 3 get NOD plus a letter from (char)(65 + order), so order 0 gives
                // A, 1 gives B and 2 gives C; position 4 and up gives the number followed by ETH,
                // for example order 4 gives 5ETH.
                if (order + 1 < 4)
                {
                    ul.text = "NOD" + (char)(65 + (order));
                }
                else
                {
                    ul.text = (order + 1) + "ETH";
                }
                // A negative order overwrites the text chosen above with an empty string and shows
                // Label5; an order of 0 or more hides Label5, so its state always follows the
                // current order.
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
    /// Linear search over every GowRankConfig from the provider, returning the first one with a
    /// matching m_RankId, or null when none matches, which makes the caller hide jifen.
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

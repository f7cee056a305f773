/*
 * Shows the result screen after a ranked match by choosing one of several panel layouts. The
 * choice comes from the before-and-after values in UIDataCache.Instance.marsResultInfo and from
 * the current role's Gow record. InitPanel sets the hero portrait, then walks an ordered chain of
 * rank and point comparisons. Each Init* method switches all four panel objects so that only its
 * own layout is visible, then fills that layout's labels and sprites. The rank name and badge come
 * from the role's current RankId through GetGowRankConfig. The win and loss digits come from
 * either the role's totals or counts cached in UIDataCache.
 */
using UnityEngine;
using System;
using MitaTec;

public class MarsVictory01 : UIBase
{
    /// <summary>
    /// The four GameObjects below are panel roots that the Init* methods switch on and off as a
    /// group. m_winAndLose holds the win and loss digit sprites, and m_winPoint holds the point
    /// label, the change label and the progress bar.
    /// </summary>
    public GameObject m_success;
    public GameObject m_faild;
    public GameObject m_winPoint;
    public GameObject m_winAndLose;
    public UISprite myHero;

    protected override void AwakeImpl()
    {
        try
        {
            InitPanel();
        }
        catch (Exception ex)
        {
            // Any exception from InitPanel, including one from a null current role, is logged
            // here, and the panel stays in whatever state it had reached.
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    private void InitPanel()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        // Returning here, or on a missing hero config, skips all of the result layout, not just
        // the portrait.
        if (myHero == null)
        {
            return;
        }
        PlayerConfig player = PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);
        if (player == null)
        {
            return;
        }
        myHero.spriteName = player.m_Portrait;

        // The branches are checked in order and the first match wins, so a rank drop is shown even
        // when other conditions also hold. For example, oldrankid 3 with rankid 2 goes to
        // InitDropLevel, rankid 0 goes to the contest layout, and rankid 5 with oldrankid 0 goes
        // to the contest promotion layout. If no branch matches, the panel objects keep their
        // prefab state.
        if(UIDataCache.Instance.marsResultInfo.oldrankid > UIDataCache.Instance.marsResultInfo.rankid)
        {
            // 掉段
            InitDropLevel();
        }
        else if (UIDataCache.Instance.marsResultInfo.rankid <= 0)
        {
            // 争夺赛
            InitGrading(true);
        }
        else if (UIDataCache.Instance.marsResultInfo.rankid > 0 && UIDataCache.Instance.marsResultInfo.oldrankid <= 0)
        {
            // 争夺赛晋级
            InitSuccessGrading(m_success, true);
        }
        else if (roleInfo.Gow.CriticalTotalMatches == 0 && UIDataCache.Instance.marsResultInfo.rankid == UIDataCache.Instance.marsResultInfo.oldrankid)
        {
            // 可增加段位积分
            if (UIDataCache.Instance.marsResultInfo.oldpoint == 100 && UIDataCache.Instance.marsResultInfo.point == 0)
            { InitFaildGrading(m_faild, false); }
            else
            {
                InitWinPoint();
            }
        }
        else if (roleInfo.Gow.CriticalTotalMatches == 0 && UIDataCache.Instance.marsResultInfo.rankid > UIDataCache.Instance.marsResultInfo.oldrankid)
        {
            // 晋级
            InitSuccessGrading(m_success, false);
        }
        else if (roleInfo.Gow.CriticalTotalMatches > 0 && UIDataCache.Instance.marsResultInfo.point == 100)
        {
            InitGrading();
        }
        else if (roleInfo.Gow.CriticalTotalMatches > 0 && UIDataCache.Instance.marsResultInfo.point == 0)
        {
            InitWinPoint();
        }
    }

    // 掉段
    private void InitDropLevel()
    {
        NGUITools.SetActive(m_winAndLose, false);
        NGUITools.SetActive(m_winPoint, false);
        NGUITools.SetActive(m_success, false);
        NGUITools.SetActive(m_faild, true);
        // The rank shown on the failed panel is read from roleInfo.Gow.RankId, not from
        // marsResultInfo. The title and ranking labels get fixed dictionary texts.
        SetDropLevelGrading(m_faild);
    }

    private void SetDropLevelGrading(GameObject go)
    {
        Transform transform = null;
        UILabel label = null;
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;

        GowRankConfig rankConfig = GetGowRankConfig(roleInfo.Gow.RankId);
        if (rankConfig == null)
        {
            return;
        }

        transform = go.transform.Find("Sprite/juewei");
        if (transform == null)
        {
            return;
        }
        label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        label.text = Dict.Get(rankConfig.m_RankName);

        transform = go.transform.Find("Sprite");
        if (transform == null)
        {
            return;
        }
        UISprite sprite = transform.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }

        // Ranks below 10 get a leading zero so that badge names stay two digits: RankId 7 gives
        // "Lv07" and RankId 12 gives "Lv12".
        if (roleInfo.Gow.RankId < 10)
        {
            sprite.spriteName = "Lv0" + roleInfo.Gow.RankId;
        }
        else
        {
            sprite.spriteName = "Lv" + roleInfo.Gow.RankId;
        }
        transform = go.transform.Find("title1");
        if (transform == null)
        {
            return;
        }
        label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        label.text = Dict.Get("StrDictionary_String_905");
        transform = go.transform.Find("ranking");
        if (transform == null)
        {
            return;
        }
        label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        label.text = Dict.Get("StrDictionary_String_906");
    }

    /// <summary>
    /// isGrading defaults to false, so the call for critical matches at 100 points gets the
    /// non-contest ranking text, while the contest branch passes true.
    /// </summary>
    private void InitGrading(bool isGrading = false)
    {
        NGUITools.SetActive(m_winAndLose, true);
        NGUITools.SetActive(m_winPoint, false);
        NGUITools.SetActive(m_success, false);
        NGUITools.SetActive(m_faild, false);
        // The digits here come from the role's accumulated totals, unlike the promotion layouts,
        // which use the counts cached in UIDataCache.
        SetWinAndLose(isGrading);
    }

    // 初始化胜利晋级
    private void InitSuccessGrading(GameObject success, bool isGrading)
    {
        NGUITools.SetActive(m_winAndLose, true);
        NGUITools.SetActive(m_winPoint, false);
        NGUITools.SetActive(m_success, true);
        NGUITools.SetActive(m_faild, false);
        SetWinAndLoseResult(isGrading);
        SetGrading(success, isGrading);
    }

    // 初始化失败晋级
    private void InitFaildGrading(GameObject faild, bool isGrading)
    {
        NGUITools.SetActive(m_winAndLose, true);
        NGUITools.SetActive(m_winPoint, false);
        NGUITools.SetActive(m_success, false);
        NGUITools.SetActive(m_faild, true);
        SetWinAndLoseResult(isGrading);
        SetGrading(faild, isGrading);
    }

    // 初始化增加积分
    private void InitWinPoint()
    {
        NGUITools.SetActive(m_winAndLose, false);
        NGUITools.SetActive(m_winPoint, true);
        NGUITools.SetActive(m_success, false);
        NGUITools.SetActive(m_faild, false);
        
        Transform transform = m_winPoint.transform.Find("Label");
        if (transform == null)
        {
            return;
        }
        UILabel label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        // Points are shown against a fixed maximum of 100, so 40 points give "40/100".
        label.text = UIDataCache.Instance.marsResultInfo.point + "/" + 100;

        transform = m_winPoint.transform.Find("Label1");
        if (transform == null)
        {
            return;
        }
        label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }

        // The change is the new point value minus the old one. oldpoint 25 and point 40 give "+15"
        // in green, while a drop from 40 to 25 gives "-15" in red. No change gives "0", also in
        // red.
        int addPoint = UIDataCache.Instance.marsResultInfo.point - UIDataCache.Instance.marsResultInfo.oldpoint;
        if (addPoint > 0)
        {
            label.color = new Color(19.0f / 255.0f, 234.0f / 255.0f, 20.0f / 255.0f);
            label.text = "+" + addPoint;
        }
        else
        {
            label.color = new Color(255.0f / 255.0f, 0.0f / 255.0f, 0.0f / 255.0f);
            label.text = addPoint.ToString();
        }


        transform = m_winPoint.transform.Find("ProgressBar");
        UIProgressBar progressBar = transform.GetComponent<UIProgressBar>();
        if (progressBar == null)
        {
            return;
        }
        // The bar fill is the point value scaled to the range 0–1, so 40 points give 0.4.
        progressBar.value = UIDataCache.Instance.marsResultInfo.point / 100.0f;
    }

    /// <summary>
    /// Scans every rank config in order and returns the first one with a matching id. It returns
    /// null when none matches, and the callers then leave the panel unfilled.
    /// </summary>
    private GowRankConfig GetGowRankConfig(int rank_id)
    {
        GowRankConfig rankConfig = null;
        foreach (GowRankConfig resultrankConfig in GowRankConfigProvider.Instance.GowRankConfigMgr.GetData())
        {
            if (resultrankConfig.m_RankId == rank_id)
            { rankConfig = resultrankConfig; break; }
        }
        return rankConfig;
    }
    
    /// <summary>
    /// Fills the given success or failed panel with the role's current rank name and badge. The
    /// title child is looked up as "tiltle", so the prefab node must carry exactly that name.
    /// isGrading picks between two title texts.
    /// </summary>
    private void SetGrading(GameObject go, bool isGrading)
    {
        Transform transform = null;
        UILabel label = null;
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        GowRankConfig rankConfig = GetGowRankConfig(roleInfo.Gow.RankId);
        if (rankConfig == null)
        {
            return;
        }

        transform = go.transform.Find("Sprite/juewei");
        if (transform == null)
        {
            return;
        }
        label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        label.text = Dict.Get(rankConfig.m_RankName);

        transform = go.transform.Find("Sprite");
        if (transform == null)
        {
            return;
        }
        UISprite sprite = transform.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }
       
        if (roleInfo.Gow.RankId < 10)
        {
            sprite.spriteName = "Lv0" + roleInfo.Gow.RankId;
        }
        else
        {
            sprite.spriteName = "Lv" + roleInfo.Gow.RankId;
        }
        transform = go.transform.Find("tiltle");
        if (transform == null)
        {
            return;
        }
        label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        if (isGrading)
        {
            label.text = Dict.Get("StrDictionary_String_895");
        }
        else
        {
            label.text = Dict.Get("StrDictionary_String_896");
        }
        
    }

    /// <summary>
    /// Sets the loss and win digit sprites by appending the role's accumulated loss and win match
    /// counts to "d", so 3 wins give "d3". The ranking label text depends on isGrading.
    /// </summary>
    private void SetWinAndLose(bool isGrading = false)
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (m_winAndLose == null)
        {
            return;
        }
        Transform transform = null;
        UISprite sprite = null;

        transform = m_winAndLose.transform.Find("sp_lose");
        if (transform == null)
        {
            return;
        }
        sprite = transform.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = "d" + roleInfo.Gow.AmassLossMatches;

        transform = m_winAndLose.transform.Find("sp_win");
        if (transform == null)
        {
            return;
        }
        sprite = transform.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = "d" + roleInfo.Gow.AmassWinMatches;

        transform = m_winAndLose.transform.Find("ranking");
        if (transform == null)
        {
            return;
        }
        UILabel label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        if (isGrading)
        {
            label.text = Dict.Get("StrDictionary_String_50");
        }
        else
        {
            label.text = Dict.Get("StrDictionary_String_51");
        }
    }

    /// <summary>
    /// Same layout as SetWinAndLose, but the digits come from the win and loss counts cached in
    /// UIDataCache instead of from the role record.
    /// </summary>
    private void SetWinAndLoseResult(bool isGrading = false)
    {
        if (m_winAndLose == null)
        {
            return;
        }
        Transform transform = null;
        UISprite sprite = null;

        transform = m_winAndLose.transform.Find("sp_lose");
        if (transform == null)
        {
            return;
        }
        sprite = transform.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = "d" + UIDataCache.Instance.m_gowOtherInfoLoseNums;

        transform = m_winAndLose.transform.Find("sp_win");
        if (transform == null)
        {
            return;
        }
        sprite = transform.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = "d" + UIDataCache.Instance.m_gowOtherInfoWinNums;

        transform = m_winAndLose.transform.Find("ranking");
        if (transform == null)
        {
            return;
        }
        UILabel label = transform.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        if (isGrading)
        {
            label.text = Dict.Get("StrDictionary_String_50");
        }
        else
        {
            label.text = Dict.Get("StrDictionary_String_51");
        }
    }

    public void ClosePanel()
    {
        // This name must match the name under which the panel is registered in UIManager.
        UIManager.Instance.HideWindowByName("MarsVictory01");
    }


}

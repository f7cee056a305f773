/*
 * Shows a chapter's star progress and its star-reward boxes. InitPanel runs on enable, on a
 * chapter-change event and after an award-claim result. It totals the role's stars over the
 * chapter's scenes, fills both labels, then calls InitBoxPosion to set up the boxes, the highlight
 * and the progress bar. Subscriptions are added on enable and removed on disable and destroy, and
 * m_curChapter lets a re-enabled panel redraw the last chapter.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

public class StarAward : UIBase
{
    /// <summary>
    /// Tracks whether the days panel is shown; ClickButton flips it and ClickButtonClose resets it.
    /// </summary>
    private bool isOpen = false;
    public GameObject days;
    public UIProgressBar bar;

    public UILabel numLabel;
    public UILabel tipLabel;

    // 当前章节已获得的星数
    private int m_curStars = 0;

    // 当前章节可领取的星数
    private int m_totalStars = 0;

    /// <summary>
    /// Upper bound on reward boxes; boxes past the config's award count are hidden.
    /// </summary>
    public const int numBox = 4;

    public GameObject m_lightRound;

    public GameObject[] boxs = new GameObject[numBox];

    public int maxStarNum = 3;

    /// <summary>
    /// Stays -1 until InitPanel runs, so OnEnable skips redrawing before any chapter is known.
    /// </summary>
    private int m_curChapter = -1;

    #region event handles
    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (System.Exception e)
        {
            MitaTec.LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnEnableImpl()
    {
        try
        {
            AddSubscribe();

            if (m_curChapter > 0)
            {
                InitPanel(m_curChapter);
            }
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    protected override void OnDisableImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (System.Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    private void AddSubscribe()
    {
        // Only non-null handles are kept in m_EventList.
        object handle = MitaTec.LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (handle != null) m_EventList.Add(handle);

        handle = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int, int, int>("collect_chapter_award_result", "lobby", HandlerChapterAwardResult);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }


        handle = MitaTec.LogicForGfxThread.EventForGfx.Subscribe<int>("receive_chapter_change", "chapter", InitPanel);
        if (handle != null)
        {
            m_EventList.Add(handle);
        }
    }

    private void HandlerChapterAwardResult(int chapter, int order, int result)
    {
        // Result 0, result 28 and any other value each show a different centered tip, and the
        // panel is redrawn for the reported chapter in every case.
        if (result == 0)
        {
            SendScreeTipCenter("StrDictionary_String_915");
        }
        else if (result == 28)
        {
            SendScreeTipCenter("StrDictionary_String_566");
        }
        else
        {
            SendScreeTipCenter("StrDictionary_String_917");
        }

        InitPanel(chapter);
    }

    private void SendScreeTipCenter(string id)
    {
        string content = Dict.Get(id);
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", content, UIScreenTipPosEnum.AlignCenter, new UnityEngine.Vector3(0f, 0f, 0f));
    }
    #endregion
    #region u3d
    /// <summary>
    /// 打开关闭奖励界面
    /// </summary>
    public void ClickButton()
    {
        isOpen = !isOpen;
        NGUITools.SetActive(days, isOpen);
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void ClickButtonClose()
    {
        isOpen = false;
        NGUITools.SetActive(days, false);
    }

    public void InitPanel(int charpId)
    {
        m_curChapter = charpId;
        if (m_lightRound != null)
        {
            // Hidden first, so it shows only if InitBoxPosion finds a reached award that is still
            // unclaimed.
            NGUITools.SetActive(m_lightRound, false);
        }

        int cur = 0;
        int total = 0;

        MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        List<SceneConfig> scenes = MitaTec.SceneConfigProvider.Instance.GetChapterScenes(charpId);
        // A missing role or a scene with no SceneInfo entry adds 0 stars, while every scene adds
        // maxStarNum to the total, so 5 scenes at 3 stars give 15.
        for (int i = 0; i < scenes.Count; i++)
        {
            int star = 0;
            if (role != null && role.SceneInfo != null)
            {
                role.SceneInfo.TryGetValue(scenes[i].m_Id, out star);
            }
            cur += star;
            total += maxStarNum;
        }

        m_curStars = cur;
        m_totalStars = total;

        // The current count is wrapped in an NGUI color tag, so 7 of 15 renders as a colored 7
        // followed by /15.
        numLabel.text = "[8fff00]" + m_curStars + "[-]/" + m_totalStars;
        tipLabel.text = "[8fff00]" + m_curStars + "[-]/" + m_totalStars;
        InitBoxPosion(charpId);
    }
    #endregion

    private void InitBoxPosion(int charpId)
    {
        MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        float index = 0;
        float index2 = 0;
        // rightBox becomes the 1-based position of the first box whose NeedStars is at least the
        // current stars, and leftStar becomes that NeedStars.
        float rightBox = -1;
        int leftStar = m_curStars;

        ChapterStarsAwardConfig conf = ChapterStarsAwardProvider.Instance.GetChapterStarsAwardConfig(charpId);
        for (int i = 0; i < numBox; i++)
        {
            if (conf != null && i < conf.AwardList.Count)
            {
                ChapterStarsAward awardInfo = conf.AwardList[i];
                index++;

                NGUITools.SetActive(boxs[i], true);
                // Spreads boxes evenly with the last one always at x = 80; with 4 awards the x
                // values are -310, -180, -50 and 80.
                boxs[i].transform.localPosition = new Vector3(-440f + 520f * ((i + 1f) / conf.AwardList.Count), -237f, 0f);

                role.ChapterAwards.IsChapterAwardGoted(charpId, i);

                StarAwardBox box = boxs[i].GetComponent<StarAwardBox>();
                if (box != null)
                {
                    // Award orders are 1-based, so box i stands for order i+1 and is told whether
                    // its requirement is met and whether that order was already claimed.
                    box.InitBox(m_curStars >= awardInfo.NeedStars, role.ChapterAwards.IsChapterAwardGoted(charpId, i + 1), charpId, i + 1);
                    if (m_curStars >= awardInfo.NeedStars)
                    {
                        index2++;
                    }

                    // Only set when the box has a StarAwardBox component.
                    if (m_curStars <= awardInfo.NeedStars && rightBox == -1)
                    {
                        rightBox = i + 1;
                        leftStar = awardInfo.NeedStars;
                    }
                }

                bool leftCondition = m_curStars >= awardInfo.NeedStars;
                bool rightCondition = !role.ChapterAwards.IsChapterAwardGoted(charpId, i + 1);
                if (leftCondition && rightCondition && m_lightRound != null)
                {
                    NGUITools.SetActive(m_lightRound, true);
                }
            }
            else
            {
                NGUITools.SetActive(boxs[i], false);
            }
        }

        // Fills fully when no requirement reaches the current stars or there are no awards.
        // Otherwise it scales progress toward the next box by that box's share of all boxes. With
        // requirements 5, 10, 15 and 7 stars, rightBox is 2, leftStar is 10 and index is 3, so the
        // value is 7/10 × 2/3 ≈ 0.47.
        float num = (rightBox == -1 || index == 0) ? 1f : (float)m_curStars / leftStar * (rightBox / index);
        bar.value = num;
    }
}

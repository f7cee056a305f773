/*
 * Shows the result screen at the end of a team dungeon run and lets the player leave once a delay
 * has passed. On awake it subscribes InitPanel to the "ge_mpve_succeed" event. The first call to
 * InitPanel or InitPanelWithDrops sets the win, lose and grade widgets, then hands off to
 * InitCommon. InitCommon fills in the elapsed time and one head entry per teammate, with a damage
 * bar scaled to the highest damage, and then opens the window by name. StartImpl separately
 * schedules ClickControl after closeWaitTime seconds, and OnClickSpace only publishes the
 * quit-battle event after that has run.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

public class UITeamEndingPanel : UIBase
{
    public GameObject goContainer;
    public GameObject goLose;
    public GameObject gowin;
    public GameObject gowinTitle;
    public GameObject goStarWin;
    public GameObject goClickTip;
    public UISprite[] spStars = new UISprite[3];
    public UISprite spScore;
    public UILabel lblTime;
    public UILabel lblGold;
    public UILabel lblExp;
    public UIGrid grid;
    public GameObject goItem;
    /// <summary>
    /// Holds one container position per team size; InitCommon reads entry count-1, so posList[2] is
    /// used for three teammates.
    /// </summary>
    public List<Vector3> posList = new List<Vector3>();
    /// <summary>
    /// Holds head widgets in teammate order; entry i shows list[i], and entries past the team size
    /// are hidden.
    /// </summary>
    public List<GameObject> goHeadList;  

    /// <summary>
    /// Set only by ClickControl; OnClickSpace ignores clicks until then.
    /// </summary>
    private bool canClose = false;
    /// <summary>
    /// Guards both init methods, so only the first result event fills the panel; no shown code
    /// resets it.
    /// </summary>
    private bool hasInit = false;//是否已显示UI
    public float closeWaitTime = 5f; //关闭倒计时时间

    protected override void StartImpl()
    {
        try
        {
            if (goClickTip != null)
            {
                NGUITools.SetActive(goClickTip, false);
			}
            canClose = false;
            // Invoke looks the method up by its string name, so renaming ClickControl silently
            // stops the close prompt from ever appearing.
            Invoke("ClickControl", closeWaitTime);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    protected override void AwakeImpl()
    {
        try
        {
            object o = null;

            #region 团队副本
            // The event carries result, score, time and teammates in that order, matching
            // InitPanel's parameters; the returned handle is kept in m_EventList.
            o = LogicForGfxThread.EventForGfx.Subscribe<int, int, int, List<Teammate>>("ge_mpve_succeed", "ui", InitPanel);
            if (o != null)
                m_EventList.Add(o);
            #endregion

            o = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
            if (o != null)
                m_EventList.Add(o);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    #region 通用副本结算界面

    /// <summary>
    /// 1.0版本的原始发奖配置
    /// </summary>
    private void InitPanelWithDrops(int result, int score, int time, List<Teammate> list, List<int> itemIdList, List<int> itemNumList)
    {
        if (hasInit)
            return;
        hasInit = true;
        // A result of 0 is a win; any other value counts as a loss.
        bool isWin = (result == 0 ? true : false);

        if (gowin != null && goLose != null && spScore != null)
        {
            NGUITools.SetActive(gowin, isWin);
            NGUITools.SetActive(gowinTitle, false);
            NGUITools.SetActive(goLose, !isWin);
            NGUITools.SetActive(spScore.gameObject, false);

            NGUITools.SetActive(goStarWin, isWin);

            for (int i = 0; i < spStars.Length; i++)
            {
                // A score of 0 hides all three stars; for score 2, stars 0 and 1 get the filled
                // sprite and star 2 the empty one.
                NGUITools.SetActive(spStars[i].gameObject, score > 0);

                if (i < score)
                    spStars[i].spriteName = "da-xing-xing1";
                else
                    spStars[i].spriteName = "da-xing-xing2";
            }

            int normalItemCount = 0;

            // Gold and exp are reset to "0" before the loop, so a reward list with no such entry
            // still shows zero rather than stale text.
            if (itemIdList.Count > 0)
            {
                if (lblGold != null)
                    lblGold.text = "0";
                if (lblExp != null)
                    lblExp.text = "0";
            }

            for (int i = 0; i < itemIdList.Count; i++)
            {
                ItemConfig ic = ItemConfigProvider.Instance.GetItemConfig(itemIdList[i]);
                
                if (ic != null)
                {
                    // Item id 101 goes to the gold label and 103 to the exp label instead of the
                    // grid, so neither counts toward normalItemCount.
                    if (ic.m_ItemId == 101 && lblGold != null)
                    {
                        lblGold.text = itemNumList[i].ToString();
                        continue;
                    }
                    if (ic.m_ItemId == 103 && lblExp != null)
                    {
                        lblExp.text = itemNumList[i].ToString();
                        continue;
                    }
                    normalItemCount++;
                    // Every other item is cloned from the goItem template under the grid, and that
                    // template must carry a MailAward component.
                    GameObject go = NGUITools.AddChild(grid.gameObject, goItem);                    
                    DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, go, ic.m_ItemId, itemNumList[i]);
                    MailAward m = go.GetComponent<MailAward>();
                    m.InitInfo(ic.m_ItemId);
                }
            }

            grid.repositionNow = true;

            // This shifts the grid left by half its extra width to centre it. With 3 items and
            // cellWidth 100, delta = 2 * 100 / 2 = 100.
            if (normalItemCount >= 2)
            {
                Vector3 pos = grid.transform.localPosition;
                float delta = (normalItemCount - 1) * grid.cellWidth / 2;             

                grid.transform.localPosition = new Vector3(pos.x - delta, pos.y, pos.z);
            }
        }

        InitCommon(time, list);
    }
    /// <summary>
    /// 新的发奖配置
    /// </summary>
    private void InitPanel(int result, int score, int time, List<Teammate> list)
    {
        if (hasInit)
            return;
        hasInit = true;
        bool isWin = (result == 0 ? true : false);

        if (gowin != null && goLose != null && spScore != null)
        {
            NGUITools.SetActive(goStarWin, false);

            // A score of 0 shows win or lose art. Any other score always shows the win art with a
            // grade sprite, whatever the result.
            if (score == 0)//切磋
            {
                NGUITools.SetActive(gowin, isWin);
                NGUITools.SetActive(gowinTitle, isWin);
                NGUITools.SetActive(goLose, !isWin);
                NGUITools.SetActive(spScore.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(gowin, true);
                NGUITools.SetActive(gowinTitle, false);
                NGUITools.SetActive(goLose, false);
                NGUITools.SetActive(spScore.gameObject, true);
                string scoreStr = string.Empty;
                // Scores 1 to 5 map to the sprite names B, A, S, SS and SSS.
                switch (score)
                {
                    case 1:
                        scoreStr = "B";
                        break;
                    case 2:
                        scoreStr = "A";
                        break;
                    case 3:
                        scoreStr = "S";
                        break;
                    case 4:
                        scoreStr = "SS";
                        break;
                    case 5:
                        scoreStr = "SSS";
                        break;
                    default:
                        break;
                }
                spScore.spriteName = scoreStr;
            }

        }

        InitCommon(time, list);
    }

    /// <summary>
    /// 公共替换数据内容
    /// </summary>
    private void InitCommon(int time, List<Teammate> list)
    {
        if (lblTime != null)
        {
            // Formats the time as zero-padded minutes and seconds, so 125 becomes "02:05". Totals
            // of 100 minutes or more print more than two minute digits.
            int min = time / 60;
            int sec = time % 60;

            string strMin = (min >= 10) ? min.ToString() : "0" + min;
            string strSec = (sec >= 10) ? sec.ToString() : "0" + sec;

            lblTime.text = strMin + ":" + strSec;
        }

        int count = list.Count;

        if (goHeadList != null)
        {
            for (int i = 0; i < goHeadList.Count; i++)
            {
                NGUITools.SetActive(goHeadList[i], i < count);
            }
        }

        // The container only moves when posList has an entry for this team size.
        if (goContainer != null && count > 0 && posList.Count >= count)
        {
            goContainer.transform.localPosition = posList[count - 1];
        }

        //计算最大值
        float maxHurt = 0;
        // Finds the highest damage, which serves as the full-bar reference.
        for (int i = 0; i < count; i++)
        {
            if (list[i].TotalDamage > maxHurt)
                maxHurt = (float)list[i].TotalDamage;
        }

        for (int i = 0; i < count; i++)
        {
            // Indexes goHeadList by teammate position, so it must have at least as many entries as
            // the teammate list.
            UITeamEndingData team = goHeadList[i].GetComponent<UITeamEndingData>();

            Teammate member = list[i];

            if (team != null)
            {
                team.InitData(member.ResId, member.Level, member.Nick, member.TotalDamage, member.ReliveTime, member.HitCount);
            }

            UIProgressBar bar = goHeadList[i].GetComponent<UIProgressBar>();
            // The bar is zeroed before the tween target is set.
            if (bar != null)
                bar.value = 0;
            Transform trans = goHeadList[i].transform.Find("value");
            if (trans != null)
            {
                // Bars show damage relative to the top damage, so 300 and 600 give 0.5 and 1.0. If
                // every teammate dealt 0 damage, all bars get 0 to avoid dividing by zero.
                TweenProgressBar tgr = trans.GetComponent<TweenProgressBar>();
                if (tgr != null)
                    tgr.SetValue(maxHurt > 0 ? (float)member.TotalDamage / maxHurt : 0f, false);
            }
        }
        // The window is opened only after all of its data has been filled in.
        UIManager.Instance.ShowWindowByName("TeamEndingPanel");
    }
    #endregion

    /// <summary>
    /// Runs once, closeWaitTime seconds after StartImpl, to show the click tip and allow closing.
    /// </summary>
    private void ClickControl()
    {
        if (goClickTip != null)
        {
            NGUITools.SetActive(goClickTip, true);
        }
        canClose = true;
    }

    /// <summary>
    /// Before ClickControl has run this does nothing; afterwards it publishes "ge_quit_battle" to
    /// the lobby with false.
    /// </summary>
    public void OnClickSpace()
    {
        if (canClose)
        {
            LogicForGfxThread.PublishLogicEvent("ge_quit_battle", "lobby", false);
        }
    }
}

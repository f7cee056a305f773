/*
 * Shows the end-of-run result window for activity scenes, driven by the logic events subscribed in
 * AwakeImpl. A drops event fills up to three player rows, the score badges, money, experience and
 * an item grid. In the isJinbi case (scene id 4021) it also schedules a count-up of the money
 * label, which UpdateImpl advances each frame. An expedition event switches the same window to a
 * panel with HP and MP bars instead. StartImpl restores normal time scale and schedules
 * ClickControl, and OnClickClose can publish the battle-quit event only after that has run.
 */
using MitaTec;
using System.Collections.Generic;
using System;
using System.Text;
using System.Linq;
using UnityEngine;

public class UICommVictoryActivity : UIBase
{
    public GameObject goPassTime;
    public UISprite spRolePic;
    public GameObject goRenYu;      // 人鱼任务
    public GameObject goMul;        // 战斗结算标题

    public GameObject goJinbiTitle;     // 金币挂机标题 
    public GameObject goDamageTitle;    // 伤害输出挂机标题
    /// <summary>
    /// Needs at least three rows, because the setup loop in InitPanelWithDrops reads entries 0 to 2
    /// every time and the sort loops read one entry per teammate.
    /// </summary>
    public GameObject[] goPlayerItems;
    public UILabel lblMoney;
    public UILabel lblExp;
    public MUIGrid gridDrops;
    public GameObject goItem;
    public GameObject goLvA;
    public GameObject goLvB;
    /// <summary>
    /// UpdateScore turns on the first one, two or three of these for scores 3, 4 and 5, so a score
    /// of 5 needs at least three entries.
    /// </summary>
    public GameObject[] goLvSs;   // from small to big
    public GameObject goClickTip;
    public GameObject goExp;

    // 人鱼任务属性
    public UILabel lblHp;           // 血量数字
    public UILabel lblMp;           // 怒气数字
    public UIProgressBar progressHp;    // 血条
    public UIProgressBar progressMp;    // 怒气条
    /// <summary>
    /// Set on the first InitPanelWithDrops call, so any later drops event returns at once and the
    /// rows and drop grid are built once per window instance; ExpeditionFinish does not read it.
    /// </summary>
    private bool hasInit = false;    // 是否有初始化 以便使用两次
    private bool canClose = false;
    public float closeWaitTime = 3;

    /// <summary>
    /// Raised by StartPlayGoldChange and lowered by UpdateImpl once the count-up reaches
    /// m_MaxValue.
    /// </summary>
    private bool canPlayGoldChange = false;
    public float goldChangeTime = 1.5f;
    /// <summary>
    /// Kept as a float so per-frame steps smaller than one still add up; it is cast to int only for
    /// display and comparison.
    /// </summary>
    private float m_MinValue = 0;
    private int m_MaxValue = 0;

    /// <summary>
    /// Registers the three handlers; a null handle from Subscribe is skipped rather than added to
    /// m_EventList.
    /// </summary>
    protected override void AwakeImpl()
    {
        object handler = null;

        handler = LogicForGfxThread.EventForGfx.Subscribe<int, int, int, List<Teammate>, List<int>, List<int>>("ge_mpve_succeed_withdrops", "ui",
            InitPanelWithDrops);
        if (null != handler)
        {
            m_EventList.Add(handler);
        }

        handler = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (null != handler)
        {
            m_EventList.Add(handler);
        }

        handler = LogicForGfxThread.EventForGfx.Subscribe<int, bool, int, int, int, int, int>(
            "ge_finish_expedition", "expedition", ExpeditionFinish);
        if (null != handler)
        {
            m_EventList.Add(handler);
        }
    }

    /// <summary>
    /// Each frame adds a fixed share of the target, scaled by real frame time, so the count-up
    /// takes about goldChangeTime seconds whatever the target is. Example: m_MaxValue 300,
    /// goldChangeTime 1.5 and a 0.02 s frame add 4 per frame, about 75 frames. Once the truncated
    /// value passes the target, it is clamped and shown one last time, and the animation stops.
    /// </summary>
    protected override void UpdateImpl()
    {
        if (canPlayGoldChange)
        {
            if ((int)m_MinValue <= m_MaxValue)
            {
                UpdateValue((int)m_MinValue);
                m_MinValue += (RealTime.deltaTime / goldChangeTime) * m_MaxValue;
            }
            else
            {
                m_MinValue = m_MaxValue;
                UpdateValue(m_MaxValue);

                canPlayGoldChange = false;
            }
        }
    }

    private void UpdateValue(int value)
    {
        if (lblMoney != null)
        {
            lblMoney.text = value.ToString();
        }
    }

    /// <summary>
    /// The click tip stays hidden until ClickControl runs. Time scale is reset because Invoke
    /// counts scaled time, so a slowed or paused scale would delay or block the closeWaitTime
    /// timer.
    /// </summary>
    protected override void StartImpl()
    {
        if (goClickTip != null)
        {
            NGUITools.SetActive(goClickTip, false);
        }

        if (Time.timeScale != 1f)
        {
            Time.timeScale = 1f;
        }

        Invoke("ClickControl", closeWaitTime);
    }

    /// <summary>
    /// 初始化副本胜利界面
    /// </summary>
    /// <param name="result">1-胜利，0-无效，-1失败，默认0</param>
    /// <param name="score">星数，默认0</param>
    /// <param name="time">时间，默认0</param>
    private void InitPanelWithDrops(int result, int score, int time, List<Teammate> list,
        List<int> itemIdList, List<int> itemNumList)
    {
        // Every step runs inside the try, so an exception such as a missing child transform or a
        // short row array is logged instead of leaving the handler.
        try
        {
            if (hasInit)
            {
                return;
            }
            hasInit = true;

            if (goPassTime != null)
            {
                NGUITools.SetActive(goPassTime, false);
            }

            UIManager.Instance.ShowWindowByName("CommVictoryActivity");

            // Switches to the battle result layout: goMul on and goRenYu off. ExpeditionFinish
            // does the reverse.
            if (goMul != null)
            {
                NGUITools.SetActive(goMul, true);
            }

            if (goRenYu != null)
            {
                NGUITools.SetActive(goRenYu, false);
            }

            UpdateRolePic();
            UpdateScore(score);

            // 通关时间
            if (UIDataCache.Instance.curSceneId == 4032
                && goPassTime != null)
            {
                // The pass time appears only in scene 4032; in other scenes it stays hidden. Its
                // "time" child label shows the seconds formatted by ParseSecondToMinuteStr.
                NGUITools.SetActive(goPassTime, true);
                Transform trsTime = goPassTime.transform.Find("time");
                if (trsTime != null)
                {
                    UILabel lblTime = trsTime.GetComponent<UILabel>();
                    if (lblTime != null)
                    {
                        lblTime.text = DFMUtils.Instance.ParseSecondToMinuteStr(time);
                    }
                }
            }

            // isJinbi picks between the two result layouts, and it also decides below how the
            // money total is formed.
            bool isJinbi = UIDataCache.Instance.curSceneId == 4021;
            // 挂机标题
            if (goJinbiTitle != null)
            {
                NGUITools.SetActive(goJinbiTitle, isJinbi);
            }

            if (goDamageTitle != null)
            {
                NGUITools.SetActive(goDamageTitle, !isJinbi);
            }

            // 降序排序
            Transform necTrs = null;
            Transform parentTrs = null;
            if (isJinbi)
            {
                // SortByMoney orders by TotalDamage, highest first, and the rows are filled in
                // that order, so row 0 holds the highest damage. The diamond label is set to 0 for
                // every row.
                list.Sort(SortByMoney);

                // 金币挂机
                for (int i = 0; i < list.Count; i++)
                {
                    parentTrs = goPlayerItems[i].transform;
                    necTrs = parentTrs.Find("has/moneyValue");
                    UILabel lblMoney = necTrs.GetComponent<UILabel>();
                    lblMoney.text = list[i].Money.ToString();

                    necTrs = parentTrs.Find("has/diamondValue");
                    UILabel lblDiamond = necTrs.GetComponent<UILabel>();
                    lblDiamond.text = "0";
                }
            }
            else
            {
                // SortByDamage orders by Money, highest first. Each row then shows revive count,
                // hit count and total damage under has/dead.
                list.Sort(SortByDamage);

                // 伤害挂机
                for (int k = 0; k < list.Count; k++)
                {
                    parentTrs = goPlayerItems[k].transform;
                    necTrs = parentTrs.Find("has/dead");
                    UILabel lblDead = necTrs.GetComponent<UILabel>();
                    lblDead.text = list[k].ReliveTime.ToString();

                    necTrs = parentTrs.Find("has/dead/beiji");
                    UILabel lblHit = necTrs.GetComponent<UILabel>();
                    lblHit.text = list[k].HitCount.ToString();

                    necTrs = parentTrs.Find("has/dead/shanghai");
                    UILabel lblDamage = necTrs.GetComponent<UILabel>();
                    lblDamage.text = list[k].TotalDamage.ToString();
                }
            }

            // The local player is found in the teammate list by comparing this nickname, both for
            // highlighting and for taking its money and experience.
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            string nickname = roleInfo.Nickname;

            // 公司账户数目
            int companyAccount = 0;

            // 经验值
            int expValue = 0;

            // 初始化item信息
            for (int i = 0; i < 3; i++)
            {
                // The loop always covers three rows: a row with a teammate shows effect and has,
                // and a row without one shows none. In scene 4033 empty rows are hidden
                // altogether. Example: with two teammates, rows 0 and 1 are filled and row 2 shows
                // none, or is hidden in 4033.
                parentTrs = goPlayerItems[i].transform;

                // 特效框隐藏
                necTrs = parentTrs.Find("effect");
                NGUITools.SetActive(necTrs.gameObject, i < list.Count);

                // 人物信息
                necTrs = parentTrs.Find("has");
                NGUITools.SetActive(necTrs.gameObject, i < list.Count);

                // 等位信息
                necTrs = parentTrs.Find("none");
                NGUITools.SetActive(necTrs.gameObject, i >= list.Count);

                // 设置玩家item显示个数
                if (UIDataCache.Instance.curSceneId == 4033)
                {
                    NGUITools.SetActive(parentTrs.gameObject, i < list.Count);
                }

                if (i < list.Count)
                {
                    // item初始化
                    UIJinBiPlayerItem item = parentTrs.GetComponent<UIJinBiPlayerItem>();
                    // The row's optional UIJinBiPlayerItem gets the same teammate;
                    // StartPlayGoldChange later starts its gold animation.
                    if (item != null)
                    {
                        item.InitData(list[i]);
                    }

                    // 是否是自己
                    bool isMe = nickname == list[i].Nick;

                    // 头像
                    necTrs = parentTrs.Find("has/head");
                    UISprite spHead = necTrs.GetComponent<UISprite>();
                    spHead.spriteName = GetHeadById(list[i].ResId);

                    // 等级
                    necTrs = parentTrs.Find("has/level");
                    UILabel lblLevel = necTrs.GetComponent<UILabel>();
                    lblLevel.text = "Lv." + list[i].Level;

                    // 昵称
                    necTrs = parentTrs.Find("has/name");
                    UILabel lblPlayerName = necTrs.GetComponent<UILabel>();
                    lblPlayerName.text = list[i].Nick;

                    // The local player's level and name are tinted yellow (RGB 255, 238, 0) and
                    // everyone else's are set to white, so each row gets an explicit color.
                    if (isMe)
                    {
                        lblLevel.color = new Color(255.0f / 255.0f, 238.0f / 255.0f, 0f);
                        lblPlayerName.color = new Color(255.0f / 255.0f, 238.0f / 255.0f, 0f);
                    }
                    else
                    {
                        lblLevel.color = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
                        lblPlayerName.color = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
                    }

                    // Only one stat group shows per mode: has/dead in the damage layout, and the
                    // money and diamond values in the isJinbi layout.
                    necTrs = parentTrs.Find("has/dead");

                    // 金币模式死亡信息
                    NGUITools.SetActive(necTrs.gameObject, !isJinbi);

                    // 伤害模式人物金币显示隐藏
                    necTrs = parentTrs.Find("has/moneyValue");
                    NGUITools.SetActive(necTrs.gameObject, isJinbi);

                    // 伤害模式人物钻石显示隐藏
                    necTrs = parentTrs.Find("has/diamondValue");
                    NGUITools.SetActive(necTrs.gameObject, isJinbi);

                    // In isJinbi mode companyAccount sums the Money of every listed teammate,
                    // while expValue is the local player's Exp; otherwise both are the local
                    // player's own values. Example: moneys 100, 50 and 30 in isJinbi mode give
                    // 180.
                    if (isJinbi)
                    {
                        companyAccount += list[i].Money;

                        if (nickname == list[i].Nick)
                        {
                            expValue = list[i].Exp;
                        }
                    }
                    else if (nickname == list[i].Nick)
                    {
                        companyAccount = list[i].Money;
                        expValue = list[i].Exp;
                    }
                }
            }

            // 播放金币增长
            m_MaxValue = companyAccount;
            // In isJinbi mode the label starts at 0 and counts up to the total, and the delay
            // grows with row count: 3 teammates give 1.1 + 0.6 = 1.7 s. In the other mode the
            // final value is shown directly and no count-up is scheduled.
            if (isJinbi)
            {
                companyAccount = 0;

                Invoke("StartPlayGoldChange", 1.1f + (0.2f * list.Count));
            }

            lblMoney.text = companyAccount.ToString();
            lblExp.text = expValue.ToString();
            // The experience group is hidden when the player earned zero or less.
            if (goExp != null)
            {
                NGUITools.SetActive(goExp, expValue > 0);
            }

            AddDrops(itemIdList, itemNumList);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }


    /// <summary>
    /// Starts the count-up in UpdateImpl and asks each row's UIJinBiPlayerItem, where present, to
    /// run its own gold animation with the same goldChangeTime.
    /// </summary>
    private void StartPlayGoldChange()
    {
        canPlayGoldChange = true;

        for (int i = 0; i < goPlayerItems.Length; i++)
        {
            UIJinBiPlayerItem item = goPlayerItems[i].GetComponent<UIJinBiPlayerItem>();
            if (item != null)
            {
                item.PlayGoldChange(goldChangeTime);
            }
        }
    }

    /// <summary>
    /// Sets the large portrait from the current role's HeroId; the sprite is left unchanged when
    /// the role, the sprite or the config is missing.
    /// </summary>
    private void UpdateRolePic()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null
            && spRolePic != null)
        {
            PlayerConfig playerConfig =
                PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);
            if (playerConfig != null)
            {
                spRolePic.spriteName = playerConfig.m_Portrait;
            }
        }
    }

    /// <summary>
    /// Adds one grid cell, copied from goItem, for each item id that has a config; ids without a
    /// config are skipped. itemNumList is read at the same index, so it must be at least as long as
    /// itemIdList. The cell's buttons are hidden, and repositionNow is set once after all cells are
    /// added.
    /// </summary>
    private void AddDrops(List<int> itemIdList, List<int> itemNumList)
    {
        for (int i = 0; i < itemIdList.Count; i++)
        {
            ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(itemIdList[i]);
            if (itemCfg != null)
            {
                GameObject itemObj = NGUITools.AddChild(gridDrops.gameObject
                    , goItem);

                if (itemObj != null)
                {
                    DFMItemIconUtils.Instance.SetItemInfo(
                        ItemIconType.Common_t, itemObj, itemCfg.m_ItemId, itemNumList[i]);

                    MailAward itemInfo = itemObj.GetComponent<MailAward>();
                    if (itemInfo != null)
                    {
                        itemInfo.hideEquipBtns = true;
                        itemInfo.hideItemBtns = true;
                        itemInfo.InitInfo(itemCfg.m_ItemId);
                    }
                }
            }
        }
        gridDrops.repositionNow = true;
    }

    /// <summary>
    /// Returns the small cell portrait for a hero id, or an empty string when there is no config.
    /// </summary>
    private string GetHeadById(int heroId)
    {
        string str = string.Empty;
        PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
        if (playerConfig != null)
        {
            str = playerConfig.m_PortraitForCell;
        }

        return str;
    }

    /// <summary>
    /// 更新副本评分
    /// </summary>
    /// <param name="score"></param>
    private void UpdateScore(int score)
    {
        // All badges are cleared first, so a repeated call leaves no old grade visible. Scores 1
        // and 2 show goLvB and goLvA, and 3, 4 and 5 light the first 1, 2 or 3 goLvSs entries; 0
        // and any other value show nothing.
        NGUITools.SetActive(goLvA, false);
        NGUITools.SetActive(goLvB, false);
        for (int i = 0; i < goLvSs.Length; i++)
        {
            NGUITools.SetActive(goLvSs[i], false);
        }
        switch (score)
        {
            case 0:
                break;
            case 1:
                NGUITools.SetActive(goLvB, true);
                break;
            case 2:
                NGUITools.SetActive(goLvA, true);
                break;
            case 3:
                for (int i = 0; i < 1; i++)
                {
                    NGUITools.SetActive(goLvSs[i], true);
                }
                break;
            case 4:
                for (int i = 0; i < 2; i++)
                {
                    NGUITools.SetActive(goLvSs[i], true);
                }
                break;
            case 5:
                for (int i = 0; i < 3; i++)
                {
                    NGUITools.SetActive(goLvSs[i], true);
                }
                break;
        }
    }

    /// <summary>
    /// 金币挂机专用排序 按总伤害 降序排序
    /// </summary>
    private int SortByMoney(Teammate a, Teammate b)
    {
        // Comparison for List.Sort that puts larger TotalDamage first and returns 0 on ties.
        // List.Sort is not stable, so tied teammates may appear in any order.
        if (a.TotalDamage > b.TotalDamage)
        {
            return -1;
        }
        else if (a.TotalDamage < b.TotalDamage)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// 伤害挂机专用排序 按金币
    /// </summary>
    private int SortByDamage(Teammate a, Teammate b)
    {
        // Same pattern on Money: larger Money comes first, and ties return 0.
        if (a.Money > b.Money)
        {
            return -1;
        }
        else if (a.Money < b.Money)
        {
            return 1;
        }

        return 0;
    }


    #region 人鱼任务相关

    /// <summary>
    /// Does nothing when isWinner is false. On a win it shows the window with goRenYu in place of
    /// goMul and fills the HP and MP bars and labels.
    /// </summary>
    public void ExpeditionFinish(
        int tollgateNum, bool isWinner, int hp, int mp, int hpMax, int mpMax, int rage)
    {
        try
        {
            if (isWinner)
            {
                UIManager.Instance.ShowWindowByName("CommVictoryActivity");

                // 人鱼任务结算相关
                UpdateRolePic();

                if (goMul != null)
                {
                    NGUITools.SetActive(goMul, false);
                }

                if (goRenYu != null)
                {
                    NGUITools.SetActive(goRenYu, true);
                }

                // 血量相关
                if (progressHp != null && hpMax != 0)
                {
                    // The bar value is current over max, for example 750 / 1000 = 0.75. A zero max
                    // skips the bar, so no division by zero happens.
                    progressHp.value = (float)hp / hpMax;
                }

                // The label shows current/max as text, e.g. 750/1000; it is written even when max
                // is 0.
                StringBuilder sb = new StringBuilder(hp + "/" + hpMax);
                if (lblHp != null)
                {
                    lblHp.text = sb.ToString();
                }

                if (progressMp != null && mpMax != 0)
                {
                    progressMp.value = (float)mp / mpMax;
                }

                StringBuilder sb1 = new StringBuilder(mp + "/" + mpMax);
                if (lblMp != null)
                {
                    lblMp.text = sb1.ToString();
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    #endregion

    /// <summary>
    /// Runs through Invoke closeWaitTime seconds after StartImpl; it shows the tip and unlocks
    /// OnClickClose.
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
    /// Clicks before ClickControl has run are ignored. After that, each click publishes
    /// ge_quit_battle to the lobby with false.
    /// </summary>
    public void OnClickClose()
    {
        if (canClose)
        {
            LogicForGfxThread.PublishLogicEvent("ge_quit_battle", "lobby", false);
        }
    }
}

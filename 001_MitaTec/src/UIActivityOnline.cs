/*
 * Drives an online-time reward panel in which each box slot in gos unlocks once the role's
 * accumulated online seconds reach a per-weekday threshold from
 * OnlineDurationRewardConfig.TimeList, which is given in minutes. Init works out the elapsed time
 * from DailyOnLineDuration plus the time since OnlineDurationStartTime. It then toggles each box's
 * locked, claimable and claimed child nodes, wires click handlers, sets the progress bar and arms
 * a countdown to the next locked box. UpdateImpl ticks that countdown every frame and calls
 * Init(false) to refresh the boxes once it runs out or a box becomes claimable. OnClick either
 * asks the lobby logic for the reward, shows a tip, or opens a preview window through
 * ShowAwardPreview.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using MitaTec;

/// <summary>
/// 在线礼包
/// </summary>
class UIActivityOnline : UIBase
{
    public UIProgressBar timepb;
    public UILabel timelabel;
    /// <summary>
    /// Box slots, where index i matches TimeList[i]; each slot holds child nodes named 1lock, 2Yse,
    /// 4No and LabelBox, plus a clickable child named by its index.
    /// </summary>
    public GameObject[] gos = new GameObject[6];

    /// <summary>
    /// Milliseconds left until the next locked box unlocks; Init sets it and UpdateImpl decreases
    /// it.
    /// </summary>
    private long countDownTime = 0;
    /// <summary>
    /// Local millisecond timestamp of the previous countdown tick, used to measure the real time
    /// between ticks.
    /// </summary>
    private long lasttime = 0;

    protected override void StartImpl()
    {
        try
        {
            Init();
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// Rebuilds the boxes and re-arms the countdown after a reconnect.
    /// </summary>
    internal override void RefreshAfterReconnect()
    {
        Init();
    }

    protected override void UpdateImpl()
    {
        try
        {
            if (timelabel != null)
            {
                long temptime = TimeUtility.GetLocalMilliseconds();
                // Subtracts the real time elapsed since the last tick rather than a fixed frame
                // delta.
                countDownTime -= (int)(temptime - lasttime);
                lasttime = temptime;
                // Integer division truncates, so with 999 ms left sec is already 0 and the
                // countdown ends. For example, 3725000 ms gives 3725 s, shown as 01:02:05; hours
                // are not wrapped, so 100 hours or more show three digits.
                long sec = countDownTime / 1000;
                string strh = (sec / 3600).ToString();
                if (strh.Length == 1)
                { strh = "0" + strh; }
                string strm = (sec / 60 % 60).ToString();
                if (strm.Length == 1)
                { strm = "0" + strm; }
                string strs = (sec % 60).ToString();
                if (strs.Length == 1)
                { strs = "0" + strs; }
                timelabel.text = strh + ":" + strm + ":" + strs;
                // When time is up, disables this component and rebuilds the boxes with
                // Init(false), so the countdown is not re-armed.
                if (sec <= 0)
                {
                    strh = "00";
                    strm = "00";
                    strs = "00";
                    enabled = false;
                    Init(false);
                    timelabel.text = "00:00:00";
                }
                // Also stops counting as soon as any reached box is still unclaimed.
                if (HasCanGetBox())
                {
                    strh = "00";
                    strm = "00";
                    strs = "00";
                    enabled = false;
                    Init(false);
                    timelabel.text = "00:00:00";
                }
            }
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    internal void Init(bool countdown = true)
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            // The reward config is chosen by the weekday (0 = Sunday) on which online time started
            // counting.
            int day = (int)role.OnlineDurationStartTime.DayOfWeek;
            TimeSpan delta = DateTime.Now - role.OnlineDurationStartTime;
            OnlineDurationRewardConfig oconfig = OnlineDurationRewardConfigProvider.Instance.GetOnlineRewardConfigByDay(day);
            if (oconfig != null)
            {
                #region 初始化宝箱
                int box_count = gos.Length;
                // first means the countdown has not been set yet, and find means a claimable box
                // has been shown, after which later boxes are drawn locked; cur_time_index stays
                // -1 if no box is reached.
                bool first = true;
                bool find = false;
                int cur_time_index = -1;

                for (int i = 0; i < box_count; ++i)
                {
                    GameObject go = gos[i];
                    if (go != null)
                    {
                        // Elapsed seconds are the stored daily duration in milliseconds divided by
                        // 1000, plus whole seconds since the start time, plus a 5-second
                        // allowance. For example, 600000 ms + 295 s + 5 = 900 s, which reaches a
                        // 15-minute box.
                        if (oconfig.TimeList.Count > i && (role.DailyOnLineDuration / 1000.0f + (int)delta.TotalSeconds + 5 >= oconfig.TimeList[i] * 60) && !find)
                        {
                            cur_time_index = i;
                            // A reached box that is already claimed shows 4No and the scan goes
                            // on; the first unclaimed one shows 2Yse and stops later boxes from
                            // counting as reached.
                            if (role.OnLineDurationRewardedIndex.Contains(i))
                            {
                                SetVisible(go.transform, "1lock", false);
                                SetVisible(go.transform, "2Yse", false);
                                SetVisible(go.transform, "4No", true);
                            }
                            else
                            {
                                SetVisible(go.transform, "1lock", false);
                                SetVisible(go.transform, "2Yse", true);
                                SetVisible(go.transform, "4No", false);
                                find = true;
                            }
                        }
                        else
                        {
                            SetVisible(go.transform, "1lock", true);
                            SetVisible(go.transform, "2Yse", false);
                            SetVisible(go.transform, "4No", false);

                            // Only the first locked box with a configured time arms the countdown.
                            if (oconfig.TimeList.Count > i)
                            {
                                if (first)
                                {
                                    first = false;
                                    // Remaining time to that box in milliseconds; for example, 30
                                    // minutes with 600000 ms stored and 300 s since start gives
                                    // (1800 - 600 - 300) * 1000 = 900000.
                                    countDownTime = (int)((oconfig.TimeList[i] * 60 - role.DailyOnLineDuration / 1000.0f - delta.TotalSeconds) * 1000);
                                    // Resets the tick base so the first UpdateImpl does not
                                    // subtract time spent before Init.
                                    lasttime = TimeUtility.GetLocalMilliseconds();
                                    // Called as Init(false) from UpdateImpl, this keeps the
                                    // component disabled.
                                    enabled = countdown;
                                }
                            }
                        }

                        // OnClick parses this child's name back into the slot index.
                        Transform temptran = go.transform.Find(i.ToString());
                        if (temptran != null)
                        {
                            UIEventListener.Get(temptran.gameObject).onClick = OnClick;
                        }
                        temptran = go.transform.Find("LabelBox");
                        if (temptran != null)
                        {
                            UILabel label = temptran.gameObject.GetComponent<UILabel>();

                            if (label != null && oconfig.TimeList.Count > i)
                            {
                                // Shows the threshold minutes followed by a dictionary string.
                                label.text = oconfig.TimeList[i] + " " + Dict.Get("StrDictionary_String_571");
                            }
                        }
                    }
                }
                if (timepb != null)
                {
                    // Places the bar in the middle of the current box's segment: with
                    // cur_time_index 1 and 6 times, (2*2-1)/12 = 0.25; with no box reached the
                    // value is -1/12.
                    float value = ((cur_time_index + 1) * 2 - 1f) / (oconfig.TimeList.Count * 2);

                    timepb.value = value;
                }
                #endregion
            }
        }
    }

    /// <summary>
    /// Toggles the named direct child of tf through NGUITools.SetActive and ignores a null
    /// transform or a missing child.
    /// </summary>
    void SetVisible(Transform tf, string name, bool vis)
    {
        if (tf != null)
        {
            Transform node = tf.Find(name);
            if (node != null)
            {
                NGUITools.SetActive(node.gameObject, vis);
            }
        }
    }

    private void OnClick(GameObject go)
    {
        try
        {
            if (go != null)
            {
                // int.Parse throws on a non-numeric name, and the catch below logs it.
                int index = int.Parse(go.transform.name);
                if (index >= 0 && index < gos.Length)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    if (role != null)
                    {
                        int day = (int)role.OnlineDurationStartTime.DayOfWeek;
                        TimeSpan delta = DateTime.Now - role.OnlineDurationStartTime;
                        OnlineDurationRewardConfig oconfig = OnlineDurationRewardConfigProvider.Instance.GetOnlineRewardConfigByDay(day);
                        if (oconfig != null)
                        {
                            List<int> timelist = oconfig.TimeList;
                            // Unlike Init, no 5-second allowance applies here, and a box not yet
                            // reached opens the reward preview.
                            if (timelist.Count > index && role.DailyOnLineDuration / 1000.0f + (int)delta.TotalSeconds >= timelist[index] * 60)
                            {
                                if (!role.OnLineDurationRewardedIndex.Contains(index))
                                {
                                    // Rewards are claimed in order: a box is requested only if it
                                    // is the first or its predecessor is already claimed, and
                                    // otherwise its reward is previewed.
                                    if (index == 0 || index > 0 && role.OnLineDurationRewardedIndex.Contains(index - 1))
                                    {
                                        // Shows a connecting hint, then asks the lobby logic to
                                        // claim the reward for this index.
                                        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
                                        LogicForGfxThread.PublishLogicEvent("ge_online_getaward", "lobby", index);
                                    }
                                    else
                                    {
                                        ShowAwardPreview(index);
                                    }
                                }
                                else
                                {
                                    // The box is already claimed, so only a screen tip is shown.
                                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_568"), UIScreenTipPosEnum.AlignTop, Vector3.zero);
                                }
                            }
                            else
                            {
                                ShowAwardPreview(index);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// 显示AWARD界面进行奖励内容预览
    /// </summary>
    /// <param name="awardIndex"></param>
    private void ShowAwardPreview(int awardIndex)
    {
        DateTime now = DateTime.Now;
        // Chooses the config by the current local weekday, since the "d" format yields the enum's
        // number (0 for Sunday); the other methods use the weekday of OnlineDurationStartTime
        // instead.
        int day = System.Convert.ToInt16(now.DayOfWeek.ToString("d"));

        OnlineDurationRewardConfig oconfig = OnlineDurationRewardConfigProvider.Instance.GetOnlineRewardConfigByDay(day);

        // Both item lists need an entry at awardIndex, or nothing is shown.
        if (oconfig != null
    && oconfig.ItemIdList.Count > awardIndex
    && oconfig.ItemNumList.Count > awardIndex)
        {
            UIManager.Instance.ShowWindowByName("TaskAward");
            GameObject windowGo = UIManager.Instance.GetWindowGoByName("TaskAward");

            if (windowGo != null)
            {
                TaskAward taskAd = windowGo.GetComponent<TaskAward>();
                if (taskAd != null)
                {
                    // The preview lists only the single item and count configured for this box.
                    List<int> awardIDList = new List<int>();
                    awardIDList.Add(oconfig.ItemIdList[awardIndex]);

                    List<int> itemNumList = new List<int>();
                    itemNumList.Add(oconfig.ItemNumList[awardIndex]);
                    taskAd.SetAwardPreview(0, 0, awardIDList, itemNumList);
                }
            }
        }
    }

    /// <summary>
    /// 获取是否已经有宝箱可以领取
    /// </summary>
    /// <returns></returns>
    bool HasCanGetBox()
    {
        bool result = false;
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            int day = (int)role.OnlineDurationStartTime.DayOfWeek;
            TimeSpan delta = DateTime.Now - role.OnlineDurationStartTime;
            OnlineDurationRewardConfig oconfig = OnlineDurationRewardConfigProvider.Instance.GetOnlineRewardConfigByDay(day);
            if (oconfig != null)
            {
                #region 宝箱
                int box_count = gos.Length;
                for (int i = 0; i < box_count; ++i)
                {
                    GameObject go = gos[i];
                    // Matches a slot that has an object and a configured time, is reached without
                    // Init's 5-second allowance, and is not yet claimed; the loop checks every
                    // slot rather than stopping at the first match.
                    if (go != null && oconfig.TimeList.Count > i && (role.DailyOnLineDuration / 1000.0f + (int)delta.TotalSeconds >= oconfig.TimeList[i] * 60)
                        && !role.OnLineDurationRewardedIndex.Contains(i))
                    {
                        result = true;
                    }
                }
                #endregion
            }
        }
        return result;
    }
}

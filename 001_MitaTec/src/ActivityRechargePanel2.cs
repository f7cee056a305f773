/*
 * Shows one group of daily first-pay configs handed over by ActivityRechargePanel through
 * InitData: title and times from the first config, the rule text, and one reward icon per config.
 * InitData stores the list and the role's EveryDayFirstPayActivity, then UpdateView draws. A later
 * dailyrecharge_update event redraws the stored list. Reward objects are created on demand, reused
 * across redraws, and hidden when surplus.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

public class ActivityRechargePanel2 : UIBase 
{
    public UILabel lblTitle;
    public UILabel lblTime;
    public UILabel lblRule;
    public UILabel lblHasRecharge;
    public GameObject prefabReward;
    public UIGrid gridReward;

    /// <summary>
    /// Last list given to InitData; null until then, so update events arriving earlier are ignored.
    /// </summary>
    private List<EverydayFirstPayConfig> m_ConfigList;
    /// <summary>
    /// Source of today's paid amount and the reward level; while null, UpdateView sets only title,
    /// time and rule.
    /// </summary>
    private EveryDayFirstPayActivity m_Info;
    List<GameObject> goRewards = new List<GameObject>();

    protected override void OnDestroyImpl()
    {
        base.OnDestroyImpl();
        UnSubscribe();
    }
    protected override void AwakeImpl()
    {
        object ret = LogicForGfxThread.EventForGfx.Subscribe("dailyrecharge_update", "recharge", HandleUpdate);
        if (ret != null)
        {
            m_EventList.Add(ret);
        }
    }
    private void HandleUpdate()
    {
        if (m_ConfigList != null)
        {
            UpdateView(m_ConfigList);
        }
    }
    internal void InitData(List<EverydayFirstPayConfig> list)
    {
        m_ConfigList = list;
        RoleInfo info = LobbyClient.Instance.CurrentRole;
        if (info != null)
        {
            m_Info = info.EveryDayFirstPayActivity;
        }
        UpdateView(list);
    }

    /// <summary>
    /// Example: a first call with 3 configs creates 3 rewards; a later call with 2 reuses the first
    /// two and hides the third, since goRewards never shrinks.
    /// </summary>
    internal void UpdateView(List<EverydayFirstPayConfig> list)
    {
        if (list == null || list.Count <= 0)
            return;
        if (lblTitle != null)
            lblTitle.text = list[0].Describe;
        if (lblTime != null)
            lblTime.text = Dict.Format("DailyRecharge_Time", list[0].StartTime.ToString("yyyy/MM/dd HH:mm"), list[0].EndTime.ToString("yyyy/MM/dd HH:mm"));
        if (lblRule != null)
            lblRule.text = Dict.Get("DailyRecharge_Rule");
        if (m_Info != null)
        {
            if (lblHasRecharge != null)
                lblHasRecharge.text = m_Info.GetTodayFirstPayDiamond() > 0 ? Dict.Get("DailyRecharge_HasRecharge") : string.Empty;

            for (int i = 0; i < list.Count; i++)
            {
                if (i >= goRewards.Count)
                    goRewards.Add(AddReward(list[i].ItemIdList[0],list[i].ItemNumList[0]));
                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, goRewards[i], list[i].ItemIdList[0], list[i].ItemNumList[0]);

                //额度
                Transform trans = goRewards[i].transform.Find("LabelRecharge");
                if(trans!=null)
                {
                    UILabel lbl = trans.GetComponent<UILabel>();
                    if (lbl != null)
                        lbl.text = Dict.Format("DailyRecharge_LevelValue", list[i].TotalDiamond);
                }
                trans = goRewards[i].transform.Find("HasGet");
                if (trans != null)
                {
                    // HasGet is shown only on the reward whose position equals GetRewardLevel(),
                    // so level 1 marks the second icon and an out-of-range level marks none.
                    NGUITools.SetActive(trans.gameObject, m_Info.GetRewardLevel() == i);
                }
                MailAward award = goRewards[i].GetComponent<MailAward>();
                if (award != null)
                {
                    award.InitInfo(list[i].ItemIdList[0]);
                }
            }
            for (int i = 0; i < goRewards.Count; i++)
            {
                if (i < list.Count)
                    NGUITools.SetActive(goRewards[i], true);
                else
                    NGUITools.SetActive(goRewards[i], false);
            }
            if (gridReward != null)
                gridReward.repositionNow = true;
        }
    }

    /// <summary>
    /// Returns null when the grid or prefab is unassigned; id and num are not used here because
    /// UpdateView fills the icon afterwards.
    /// </summary>
    private GameObject AddReward(int id,int num)
    {
        GameObject goItem = null;

        if (gridReward != null && prefabReward!=null)
        {
            goItem = NGUITools.AddChild(gridReward.gameObject, prefabReward);
        }

        return goItem;
    }
    public void OnClickRecharge()
    {
        LogicForGfxThread.EventForGfx.Publish("firstpay_to_recharge", "recharge");
    }
}

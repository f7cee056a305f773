/*
 * Hosts the map window of one corps PVE chapter. It shows the remaining challenge count and
 * re-initialises every scene node under its UIChapterEx whenever the chapter update event arrives.
 * The subscription is made in Awake, dropped on disable and made again on the next enable. InitMsg
 * runs once per instance, either from Start when chapterId was already set, or from the chapter
 * card right after the card assigns chapterId. The rank button opens the damage ranking for this
 * chapter.
 */
using UnityEngine;
using MitaTec;
using System;

public class UICorpsPveMap : UIBase
{

    private bool hasInit = false;

    /// <summary>
    /// -100 marks that no chapter has been assigned; Start only calls InitMsg once the value
    /// differs.
    /// </summary>
    public int chapterId = -100;

    public UILabel lblLeftTime;

    /// <summary>
    /// Set on disable, so the first enable after Awake does not subscribe a second time, while
    /// later enables restore the dropped subscription.
    /// </summary>
    private bool needResubscribe = false;

    protected override void OnDisableImpl()
    {
        this.UnSubscribe();
        needResubscribe = true;
    }

    protected override void OnEnableImpl()
    {
        if (needResubscribe)
        {
            needResubscribe = false;
            SubscribeChapterUpdate();
        }
    }

    private void SubscribeChapterUpdate()
    {
        object action = LogicForGfxThread.EventForGfx.Subscribe("ge_update_corpspve_chapter", "corps", UpdateSceneEx);
        if (this.m_EventList != null)
        {
            // Kept in m_EventList alongside the window's other subscriptions.
            this.m_EventList.Add(action);
        }
    }

    protected override void AwakeImpl()
    {
       
        // Subscribed in Awake and unsubscribed on disable; OnEnable subscribes again after a
        // disable, so a re-enabled instance keeps getting updates.
        SubscribeChapterUpdate();
    }


    protected override void StartImpl()
    {
        if (this.chapterId != -100)
        {
            InitMsg();
        }
    }

    internal void InitMsg()
    {
        // Runs once per instance; every later call returns at once, including calls that come
        // after chapterId is changed.
        if (hasInit)
        {
            return;
        }
        hasInit = true;
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null && roleInfo.Corps != null && roleInfo.Corps.Battle != null)
        {
            int leftTime = 0;
            roleInfo.CorpsDareCount.TryGetValue(chapterId, out leftTime);
            CorpsCharpterConfig ccConfig = CorpsCharpterConfigProvider.Instance.GetCorpsCharpterConfig(this.chapterId);
            if (ccConfig != null)
            {
                // The stored value is the count already used, so the remaining count is the
                // maximum minus it. For example, a maximum of 3 with 1 used shows "2/3". Without a
                // config, the label is left unchanged.
                leftTime = ccConfig.MaxDareCount - leftTime;
            }
            if (this.lblLeftTime != null && ccConfig != null)
            {
                this.lblLeftTime.text = Dict.Format("StrDictionary_String_783", leftTime + "/" + ccConfig.MaxDareCount);
            }
        }
    }

    private void UpdateSceneEx()
    {
        // Scene nodes are looked up when the event fires, so nodes added after Awake are included.
        // The bool that Init returns is not used.
        var chapter = this.gameObject.GetComponentInChildren<UIChapterEx>();
        if (chapter != null)
        {
            for (int i = 0; i < chapter.scenes.Count; i++)
            {
                if (null != chapter.scenes[i])
                {
                    bool re = chapter.scenes[i].Init();
                }
            }
        }
    }


    public void OnClickRank()
    {
        // The window is shown before it is looked up, and then filled for this chapter.
        UIManager.Instance.ShowWindowByName("CorpsPveHurtRank");
        var go = UIManager.Instance.GetWindowGoByName("CorpsPveHurtRank");
        {
            if (go != null)
            {
                var hurtRank = go.GetComponent<UICorpsPveHurtRank>();
                if (hurtRank != null)
                {
                    hurtRank.UpdateView(this.chapterId);
                }

            }
        }
    }
}

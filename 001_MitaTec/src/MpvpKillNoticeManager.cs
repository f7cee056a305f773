/*
 * Queues kill notices and shows them one at a time as pooled "KillScreenTip" objects under a
 * panel. Each notice has the screen to itself for its ExclusiveTime before the next one appears.
 * AddKillNotice only enqueues; Tick must be called every frame to show notices. Init or the
 * setters supply the panel and the recycle time passed to the object pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class MpvpKillNoticeManager
{
    public class NoticeInfo
    {
        public string Tip;
        public UIScreenTipPosEnum Pos;
        public float ExclusiveTime;
    }

    private GameObject m_ScreenTipPanel;
    private Queue<NoticeInfo> m_NoticeBuffer = new Queue<NoticeInfo>();
    private float m_TimeRecycle;
    private float m_ExclusiveEndTime;
    /// <summary>
    /// Lets Tick return at once while nothing is queued. AddKillNotice wakes it, and Tick sets it
    /// again once the queue is empty.
    /// </summary>
    private bool m_IsSleep = true;

    public void Init(GameObject panel,float recycletime)
    {
        m_ScreenTipPanel = panel;
        m_TimeRecycle = recycletime;
    }

    public void SetScreenTipPanel(GameObject panel)
    {
        m_ScreenTipPanel = panel;
    }

    public void SetResouceRecycleTime(float recycletime)
    {
        m_TimeRecycle = recycletime;
    }

    public void AddKillNotice(string tip,int pos,float exclusivetime = 2.3f)
    {
        m_IsSleep = false;
        NoticeInfo ni = new NoticeInfo();
        ni.Tip = tip;
        // pos must be a UIScreenTipPosEnum value; the int is cast without checking.
        ni.Pos = (UIScreenTipPosEnum)pos;
        ni.ExclusiveTime = exclusivetime;
        m_NoticeBuffer.Enqueue(ni);
    }

    private void ShowNotice(string tip,UIScreenTipPosEnum pos)
    {
        try
        {
            GameObject obj1 = GameObjectManager.Instance.NewObject("KillScreenTip", m_TimeRecycle);
            if (null != obj1)
            {
                Transform trans = obj1.transform;
                if (null != m_ScreenTipPanel)
                {
                    // Reparents only when needed; with no panel set, the tip keeps the parent it
                    // had.
                    if (trans.parent != m_ScreenTipPanel.transform)
                    {
                        trans.parent = m_ScreenTipPanel.transform;
                    }
                }
                UIScreenTip st = obj1.GetComponent<UIScreenTip>();
                if (null != st)
                {
                    st.ShowScreenTip(tip, pos, Vector3.zero);
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public void Tick()
    {
        if (m_IsSleep)
        {
            return;
        }
        if (m_NoticeBuffer.Count == 0)
        {
            m_IsSleep = true;
            return;
        }
        // A notice shown at Time.time 10 with the default 2.3 s holds back the next one until
        // after 12.3.
        if (Time.time > m_ExclusiveEndTime)
        {
            NoticeInfo ni = m_NoticeBuffer.Dequeue();
            m_ExclusiveEndTime = Time.time + ni.ExclusiveTime;
            ShowNotice(ni.Tip, ni.Pos);
        }
    }
}

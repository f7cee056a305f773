/*
 * Shows a short-lived bubble with the latest team chat message sent by one chosen player. It
 * listens for ge_chat_ui_new_msg and keeps only CMT_TEAM messages whose sender matches the guid
 * given to SetTargetGuid. For such a message it shows the switch object and counts down five
 * seconds in UpdateImpl before hiding it again. The content label is looked up in StartImpl, so
 * messages that arrive before then are ignored.
 */
using UnityEngine;
using MitaTec;
using MitaTec.Network;

public class ChatTipPanel : UIBase
{
    protected override void AwakeImpl()
    {
        try
        {
            m_TargetGuid = 0;

            object ev;
            ev = LogicForGfxThread.EventForGfx.Subscribe<ChatMsgInfo>("ge_chat_ui_new_msg", "chat", OnEventAddChatMsg);
            if (ev != null)
            {
                m_EventList.Add(ev);
            }
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void OnDestroyImpl()
    {
        try
        {
            foreach (object obj in m_EventList)
            {
                if (obj != null)
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(obj);
                }
            }
            m_EventList.Clear();
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void StartImpl()
    {
        try
        {
            Transform switchT = transform.Find("switch");
            if (switchT != null)
            {
                m_SwitchObj = switchT.gameObject;
            }

            Transform contentT = transform.Find("switch/Content");
            if (contentT != null)
            {
                m_ContentLabel = contentT.gameObject.GetComponent<UILabel>();
                m_EmotionContentLabel = contentT.gameObject.GetComponent<UIEmotionLabel>();
            }

            // The bubble starts hidden until a matching message arrives.
            SwitchTipVisible(false);
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void UpdateImpl()
    {
        if (m_SwitchObj != null && m_SwitchObj.activeSelf)
        {
            // The timer runs only while the bubble is visible. Each new match resets it to 5 s, so
            // a second message 3 s after the first keeps the bubble up until 5 s after the second.
            m_ElapsedLeft -= Time.deltaTime;
            if (m_ElapsedLeft <= 0)
            {
                SwitchTipVisible(false);
            }
        }
    }

    public void SwitchTipVisible(bool isVisible)
    {
        if (m_SwitchObj == null)
        {
            return;
        }
        // SetActive is called only when the visibility actually changes.
        if (isVisible && !m_SwitchObj.activeSelf)
        {
            m_SwitchObj.SetActive(isVisible);
        }
        if (!isVisible && m_SwitchObj.activeSelf)
        {
            m_SwitchObj.SetActive(isVisible);
        }
    }

    public void SetTargetGuid(ulong guid)
    {
        m_TargetGuid = guid;
    }

    public void OnClickHyperLinker()
    {
        if (m_ContentLabel != null)
        {
            // Looks up the link under the last UI camera hit on the content label; a click outside
            // any link does nothing.
            string url = m_ContentLabel.GetUrlAtPosition(UICamera.lastHit.point);
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            ChatHelper.ParseHyperLinker(url);
        }
    }

    private void OnEventAddChatMsg(ChatMsgInfo info)
    {
        if (m_ContentLabel == null)
        {
            return;
        }
        // Until SetTargetGuid is called the target is 0, so only team messages with sender guid 0
        // match.
        if (info.Type != ChatMsgType.CMT_TEAM || info.SenderGuid != m_TargetGuid)
        {
            return;
        }
        const float c_SwitchElapseMax = 5.0f;
        SwitchTipVisible(true);
        m_ElapsedLeft = c_SwitchElapseMax;
        string showContent = ChatHelper.FormatChatContent(info, false, false);
        if(!string.IsNullOrEmpty(showContent))
        {
            // The emotion label gets the text when it exists, otherwise the plain label does. An
            // empty formatted result keeps the old text, but the bubble is still shown.
            if (m_EmotionContentLabel != null)
                m_EmotionContentLabel.m_Content = showContent;
            else
                m_ContentLabel.text = showContent;
        }
    }

    private float m_ElapsedLeft = -1;
    private GameObject m_SwitchObj = null;
    private UILabel m_ContentLabel = null;
    private UIEmotionLabel m_EmotionContentLabel = null;
    private ulong m_TargetGuid = 0;
}

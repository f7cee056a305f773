/*
 * Shows or hides the voice panel object so that it follows ChatHelper.IsNeedShowVoicePanel.
 * AwakeImpl starts the panel hidden, and UpdateImpl checks the condition again on each update and
 * passes the answer to SetVoicePanelVisible. Exceptions in either step are logged and not passed
 * on.
 */
using UnityEngine;
using MitaTec;

public class ChatVoiceControl : UIBase
{
    public GameObject m_ChatVoicePanel;

    #region 帧逻辑==============================================================================

    // 初始化
    protected override void AwakeImpl()
    {
        try
        {
            if (m_ChatVoicePanel != null)
            {
                m_ChatVoicePanel.SetActive(false);
            }
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    // 更新
    protected override void UpdateImpl()
    {
        try
        {
            if (m_ChatVoicePanel != null)
            {
                if (ChatHelper.IsNeedShowVoicePanel())
                {
                    SetVoicePanelVisible(true);
                }
                else
                {
                    SetVoicePanelVisible(false);
                }
            }
        }
        catch (System.Exception ex)
        {
            MitaTec.LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    #endregion

    // 核心代码
    public void SetVoicePanelVisible(bool visible)
    {
        if (m_ChatVoicePanel != null)
        {
            // SetActive is called only when the panel's own active flag differs from the request,
            // so repeated calls with the same state do nothing.
            if ((visible && !m_ChatVoicePanel.activeSelf) || (!visible && m_ChatVoicePanel.activeSelf))
            {
                m_ChatVoicePanel.SetActive(visible);
            }
        }
    }
}

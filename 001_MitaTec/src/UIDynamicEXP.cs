/*
 * Shows how much AFK experience the current role can claim and sends the claim request to the
 * lobby. OnEnableImpl caches that amount in m_exp, OnClickGet publishes the request, and
 * HandleGetExpResult, subscribed in AwakeImpl, uses the cached amount in the success tip before
 * closing the window.
 */
using MitaTec;
using UnityEngine;

public class UIDynamicEXP : UIBase
{
    private const int c_ResultSuccess = 0;
    private const int c_ResultExpInCd = 8;

    public UILabel lblExp;
    private int m_exp;
    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    protected override void AwakeImpl()
    {
        object obj = null;

        obj = LogicForGfxThread.EventForGfx.Subscribe<int>("get_afk_exp_result", "ui", HandleGetExpResult);
        if (obj != null)
        {
            m_EventList.Add(obj);
        }

    }

    protected override void OnEnableImpl()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null && roleInfo.AFKRewardInfo != null && lblExp != null)
        {
            lblExp.text = roleInfo.AFKRewardInfo.CanRewardExp.ToString();
            // m_exp changes only when role, reward info and label all exist; otherwise it keeps
            // the value from an earlier enable.
            m_exp = roleInfo.AFKRewardInfo.CanRewardExp;
        }

    }

    private void HandleGetExpResult(int result)
    {
        // Any other result code is ignored, so the window stays open with no tip.
        switch (result)
        {
            case c_ResultSuccess:
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_74", m_exp);
                OnClickClose();
                break;
            case c_ResultExpInCd:
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_566");
                break;
        }
    }
    public void OnClickGet()
    {
        LogicForGfxThread.PublishLogicEvent("ge_get_afk_exp", "lobby");
    }

    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("DynamicEXP");
    }
}

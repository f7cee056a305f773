/*
 * Drives the corps camp panel for the current role, which is cached once in AwakeImpl.
 * Init01CampDetail redraws the daily sign-in state and the stamina reward for the player's corps
 * title. It runs each time the window is enabled and again when HandleSignResult is called after a
 * sign-in. Buttons open and close the detail panel, send the sign-in request as a lobby event, and
 * switch the Store window to the corps store of the current scene.
 */
using System;
using UnityEngine;
using MitaTec;

public class UICorpsCamp : UIBase
{
    public GameObject go01CampDetail;
    public GameObject goSigned;
    public GameObject goRotationEffect;
    public UIButton btnSign;
    public UILabel lblRewardStamina;

    /// <summary>
    /// This is read only in AwakeImpl, so a role change after the window wakes is not seen here.
    /// </summary>
    private RoleInfo m_RoleInfo = null;

    protected override void AwakeImpl()
    {
        m_RoleInfo = LobbyClient.Instance.CurrentRole;
    }

    protected override void UpdateImpl()
    {
    }

    protected override void OnEnableImpl()
    {
        Init01CampDetail();
    }

    public void OnCorpsCampClick()
    {
        if (go01CampDetail != null)
        {
            NGUITools.SetActive(go01CampDetail, true);
        }
    }

    private void Init01CampDetail()
    {
        // 军团签到
        if (m_RoleInfo != null)
        {
            // The rotation effect and the sign button are active only before the prize is taken,
            // and the signed marker only after it, so just one of the two states shows.
            if (goRotationEffect != null)
            {
                NGUITools.SetActive(goRotationEffect, !m_RoleInfo.IsAcquireCorpsSignInPrize);
            }
            if (null != goSigned)
            {
                NGUITools.SetActive(goSigned, m_RoleInfo.IsAcquireCorpsSignInPrize);
            }
            if (btnSign != null)
            {
                btnSign.isEnabled = !m_RoleInfo.IsAcquireCorpsSignInPrize;
            }

            // 获得体力数量
            CorpsMemberInfo completeInfo = m_RoleInfo.Corps.GetMemberInfoById(m_RoleInfo.Guid);
            // Reward amounts come from corps config id 1. The label changes only when both that
            // config and this player's member entry are found.
            CorpsConfig conf = CorpsConfigProvider.Instance.GetCorpsConfig(1);
            if (conf != null && completeInfo != null)
            {
                int num = 0;
                switch (completeInfo.Title)
                {
                    case CorpsTitle.Boss:
                        num = conf.BossSignInEarnPoints;
                        break;
                    case CorpsTitle.Captain:
                        num = conf.CaptainSignInEarnPoints;
                        break;
                    case CorpsTitle.Staff:
                        num = conf.StaffSignInEarnPoints;
                        break;
                    case CorpsTitle.Normal:
                        num = conf.MemberSignInEarnPoints;
                        break;
                    // A title outside the four cases leaves num at 0, which shows as "x0".
                    default:
                        break;
                }
                if (lblRewardStamina != null)
                {
                    lblRewardStamina.text = "x" + num.ToString();
                }
            }
        }
    }

    public void OnSignBtnClick()
    {
        LogicForGfxThread.PublishLogicEvent("ge_corps_signin", "lobby");
    }

    public void HandleSignResult()
    {
        Init01CampDetail();
    }

    public void OnCloseButtonClick()
    {
        if (null != go01CampDetail)
        {
            NGUITools.SetActive(go01CampDetail, false);
        }
    }

    public void OnClickStore()
    {
        int corpsType = 0;
        // corpsType stays 0 when the current scene has no UIMapNpcType entry.
        UIMapNpcType mapNpcType = UIMapNpcTypeProvider.Instance.GetUIMapNpcType(DFMUiRoot.NowSceneID);
        if (mapNpcType != null)
        {
            corpsType = mapNpcType.m_Corps;
        }

        GameObject obj = UIManager.Instance.GetWindowGoByName("Store");
        if (obj != null)
        {
            Store s_store = obj.GetComponent<Store>();
            if (s_store != null)
            {
                s_store.ChangeStore(corpsType);
            }
        }
        else
        {
            // When GetWindowGoByName finds nothing, TryGetWindowGameObject is tried for the same
            // window before giving up.
            obj = UIManager.Instance.TryGetWindowGameObject("Store");
            if (obj != null)
            {
                Store s_store = obj.GetComponent<Store>();
                if (s_store != null)
                {
                    s_store.ChangeStore(corpsType);
                }
            }
        }

    }
}

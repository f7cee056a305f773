/*
 * Shows the remaining revives and remaining opponents during a multiplayer PvP match. AwakeImpl
 * subscribes to the unsubscribe and mpvp_update_info events, keeping the handles in m_EventList.
 * It then fills the labels once from config and the current role. After that, each
 * mpvp_update_info event overwrites both values and labels.
 */
using System;
using UnityEngine;
using MitaTec;

public class UIMpvpInfo : UIBase {
    public GameObject m_InfoObj;
    public GameObject m_SceneStartObj;

    public UILabel m_LeftReviveTimeLabel;
    public UILabel m_LeftUserLabel;

    /// <summary>
    /// Defaults shown when the config entry or the current role is unavailable.
    /// </summary>
    private int m_ReviveTime = 3;
    private int m_LeftUserCount = 8;
    protected override void AwakeImpl() {
        try {
            object handle = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
            if (handle != null) {
                m_EventList.Add(handle);
            }

            handle = LogicForGfxThread.EventForGfx.Subscribe<int, int>("mpvp_update_info", "mpvp", OnUpdateMpvpRoomInfo);
            if (handle != null) {
                m_EventList.Add(handle);
            }

            InitInfo();
        } catch (Exception ex) {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    private void InitInfo() {

        // Only scene 3005 shows the info panel and hides the scene-start object. In any other
        // scene the panel is hidden and m_SceneStartObj is left as it is.
        if (DFMUiRoot.NowSceneID == 3005) {
            MpvpBaseConfig mpvpBaseConfig = MpvpBaseConfigProvider.Instance.GetMpvpBaseConfig(1);
            if (mpvpBaseConfig != null) {
                m_ReviveTime = mpvpBaseConfig.ReviveTimes;
            }
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (roleInfo != null) {
                // The opponent count leaves out the local player: 8 matched users show 7.
                m_LeftUserCount = roleInfo.MpvpManager.MatchUsers.Count - 1;
            }

            if (m_LeftReviveTimeLabel != null) {
                m_LeftReviveTimeLabel.text = string.Format("{0}", m_ReviveTime);
            }

            if (m_LeftUserLabel != null) {
                m_LeftUserLabel.text = string.Format("{0}", m_LeftUserCount);
            }

            NGUITools.SetActive(m_InfoObj, true);
            NGUITools.SetActive(m_SceneStartObj, false);
        } else {
            NGUITools.SetActive(m_InfoObj, false);
        }

    }

    /// <summary>
    /// The publisher sends finished values, and they replace the earlier ones as they are.
    /// </summary>
    private void OnUpdateMpvpRoomInfo(int leftRevive, int leftOpponent) {
        m_ReviveTime = leftRevive;
        m_LeftUserCount = leftOpponent;

        if (m_LeftReviveTimeLabel != null) {
            m_LeftReviveTimeLabel.text = string.Format("{0}", m_ReviveTime);
        }

        if (m_LeftUserLabel != null) {
            m_LeftUserLabel.text = string.Format("{0}", m_LeftUserCount);
        }
    }
 }

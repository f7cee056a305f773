/*
 * Shows a window of chest rewards for one trial scene and its three difficulty slots, and reacts
 * to the result of a chest claim. Init must run first: it stores the scene and title, reads the
 * remaining chest count from the current role, and sets each slot's count and unlocked state.
 * AwakeImpl subscribes OnAwardResult to the claim result event. On success, that handler re-reads
 * the count through UpdateView using the stored scene, then opens the award window with the stored
 * title.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using UnityEngine;

public class TrialReBox : UIBase
{
    public TrialReBoxSlot slotNormal;
    public TrialReBoxSlot slotHard;
    public TrialReBoxSlot slotHell;
    public UILabel lblLeftTime;
    /// <summary>
    /// Remaining chest count for m_Scene; it keeps its last value when the role has no reward info.
    /// </summary>
    int m_LeftTime;
    string m_TitleName;
    MatchSceneEnum m_Scene;

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    protected override void AwakeImpl()
    {
        object tmp = null;
        // A null handle is skipped, so m_EventList holds only subscriptions that were actually
        // returned.
        tmp = LogicForGfxThread.EventForGfx.Subscribe<int, List<int>, List<int>>("Result_GetAFKMpveChest", "Local", OnAwardResult);
        if (tmp != null)
        {
            m_EventList.Add(tmp);
        }
    }

    private void OnAwardResult(int result, List<int> itemIdList, List<int> itemNumList)
    {
        // A result of 0 counts as success; any other value shows an error tip and leaves the view
        // unchanged.
        if (result == 0)
        {
            // Counts are refreshed before the award window opens, so the slots already reflect the
            // claim.
            UpdateView();
            UIManager.Instance.ShowWindowByName("TaskAward");
            GameObject goWindow = UIManager.Instance.GetWindowGoByName("TaskAward");
            if (goWindow != null)
            {
                TaskAward taskAward = goWindow.GetComponent<TaskAward>();
                // The first three arguments are passed as zero; the item lists go through as
                // received, titled with the name chosen in Init.
                taskAward.SetAwardForTrial(0, 0, 0, itemIdList, itemNumList, m_TitleName);
            }
        }
        else
        {
            DFMUtils.Instance.ShowSceenTips("StrDictionary_String_566");
        }
    }

    internal void Init(MatchSceneEnum type)
    {
        m_Scene = type;
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null)
        {
            if (roleInfo.AFKRewardInfo != null)
            {
                m_LeftTime = roleInfo.AFKRewardInfo.GetChest((int)type);
            }

            if (lblLeftTime != null)
            {
                lblLeftTime.text = Dict.Format("StrDictionary_String_400", m_LeftTime);
            }

            // These stay 0 for any scene other than the three below, so Hard and Hell unlock for
            // any level of zero or more, and m_TitleName keeps its previous value.
            int levelLockNormal = 0;
            int levelLockHard = 0;
            if (type == MatchSceneEnum.MSE_THFB)
            {
                levelLockNormal = MitaTec.LevelLockProvider.Instance.GetLevelLock(23).m_Level;
                levelLockHard = MitaTec.LevelLockProvider.Instance.GetLevelLock(24).m_Level;
                m_TitleName = Dict.Get("StrDictionary_String_644");
            }
            else if (type == MatchSceneEnum.MSE_KFFB)
            {
                levelLockNormal = MitaTec.LevelLockProvider.Instance.GetLevelLock(26).m_Level;
                levelLockHard = MitaTec.LevelLockProvider.Instance.GetLevelLock(27).m_Level;
                m_TitleName = Dict.Get("StrDictionary_String_646");
            }
            else if (type == MatchSceneEnum.MSE_XLH)
            {
                levelLockNormal = MitaTec.LevelLockProvider.Instance.GetLevelLock(41).m_Level;
                levelLockHard = MitaTec.LevelLockProvider.Instance.GetLevelLock(42).m_Level;
                m_TitleName = Dict.Get("StrDictionary_String_439");
            }

            // Normal is always unlocked; Hard needs the role level to reach levelLockNormal and
            // Hell needs levelLockHard, so level 30 with locks 25 and 40 unlocks Hard but not
            // Hell.
            if (slotNormal != null)
            {
                slotNormal.Init(type, SceneDifficulty.Normal, m_LeftTime, true);
            }

            if (slotHard != null)
            {
                slotHard.Init(type, SceneDifficulty.Hard, m_LeftTime, roleInfo.Level >= levelLockNormal);
            }

            if (slotHell != null)
            {
                slotHell.Init(type, SceneDifficulty.Hell, m_LeftTime, roleInfo.Level >= levelLockHard);
            }
        }
    }

    private void UpdateView()
    {
        // Unlike Init, only counts are refreshed here; unlock states and the title stay as Init
        // set them.
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null)
        {
            if (roleInfo.AFKRewardInfo != null)
            {
                m_LeftTime = roleInfo.AFKRewardInfo.GetChest((int)m_Scene);
            }

            if (lblLeftTime != null)
            {
                lblLeftTime.text = Dict.Format("StrDictionary_String_400", m_LeftTime);
            }

            if (slotNormal != null)
            {
                slotNormal.UpdateTime(m_LeftTime);
            }

            if (slotHard != null)
            {
                slotHard.UpdateTime(m_LeftTime);
            }

            if (slotHell != null)
            {
                slotHell.UpdateTime(m_LeftTime);
            }
        }
    }

    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("TrialReBox");
    }
}

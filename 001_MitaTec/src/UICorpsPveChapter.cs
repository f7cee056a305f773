/*
 * Shows one corps PVE chapter card with the chapter name, level requirement, progress through
 * finished tollgates and an enter button whose label and state depend on whether the chapter is
 * open and whether the current role holds any title above plain member. UpdateView caches the
 * config and derives m_IsOpen and m_IsCaptain from the role's corps battle data. The click
 * handlers read only those cached values, so UpdateView, or UpdateView2, which replays the cached
 * config, has to run before them. Opening and resetting both go through a two-button dialog, and
 * its callback publishes a lobby logic event carrying the chapter id.
 */
using UnityEngine;
using MitaTec;

public class UICorpsPveChapter : UIBase
{
    /// <summary>
    /// Last config passed to UpdateView; UpdateView2 and every click handler reuse it.
    /// </summary>
    private MitaTec.CorpsCharpterConfig m_Config;

    private bool m_IsOpen;

    /// <summary>
    /// True when the role's corps member entry has any title other than plain member; only
    /// refreshed when the role has corps battle data.
    /// </summary>
    private bool m_IsCaptain;

    public UILabel lblChapterName;
    public UILabel lblLvLimit;
    public UIProgressBar progress;
    public UILabel lblProgress;

    public GameObject goBtnReset;
    public UILabel lblOpenOrChallenge;
    public UIButton btnEnter;

    internal void UpdateView(MitaTec.CorpsCharpterConfig cccfg)
    {
        // Stored even when null, so UpdateView2 replays exactly the last call.
        this.m_Config = cccfg;
        if (cccfg == null)
        {
            return;
        }
        if (lblChapterName != null)
        {
            this.lblChapterName.text = Dict.Get(cccfg.ChapterName);
        }
        if (lblLvLimit != null)
        {
            this.lblLvLimit.text = Dict.Format("StrDictionary_String_788", cccfg.LevelLimit);
        }
        // Without corps battle data the whole block is skipped, and m_IsOpen and m_IsCaptain keep
        // their previous values.
        RoleInfo theRole = LobbyClient.Instance.CurrentRole;
        if (theRole != null && theRole.Corps != null && theRole.Corps.Battle != null)
        {
            CorpsMemberInfo memberInfo = theRole.Corps.GetMemberInfoById(theRole.Guid);

            // A missing member entry counts as not a captain.
            bool isCaptain = false;
            if (memberInfo != null)
            {
                if (memberInfo.Title != CorpsTitle.CorpsTitle_Member)
                {
                    isCaptain = true;
                }
                else
                {
                    isCaptain = false;
                }
            }
            m_IsCaptain = isCaptain;
            CharpterInfo charpterInfo = theRole.Corps.Battle.m_Charpters[cccfg.CharpterId];
            if (charpterInfo != null)
            {
                m_IsOpen = charpterInfo.IsOpen;
                if (lblOpenOrChallenge != null)
                {
                    // A closed chapter shows the opening text only to captains; everyone else sees
                    // the other label.
                    if (!charpterInfo.IsOpen && isCaptain)
                    {
                        lblOpenOrChallenge.text = Dict.Get("StrDictionary_String_779");
                    }
                    else
                    {
                        lblOpenOrChallenge.text = Dict.Get("StrDictionary_String_109");
                    }

                    if (btnEnter != null)
                    {
                        // Equivalent to IsOpen || isCaptain: anyone may enter an open chapter, and
                        // only captains can press it on a closed one, which leads to the open
                        // dialog. It sits inside the lblOpenOrChallenge check, so it is only
                        // updated when that label is assigned.
                        btnEnter.isEnabled = charpterInfo.IsOpen || (!charpterInfo.IsOpen && isCaptain);
                    }
                }

                if (goBtnReset != null)
                {
                    // Reset is offered only to captains on an open chapter, the same conditions
                    // OnClickReset checks again.
                    NGUITools.SetActive(goBtnReset, isCaptain && charpterInfo.IsOpen == true);
                }
                var tollgateEnumerator = charpterInfo.Tollgates.GetEnumerator();
                int passNum = 0;
                int tollgateNum = 0;
                // A closed chapter forces tollgateNum to 1, so percent becomes 0 / 1 = 0 and the
                // bar reads "0%".
                if (charpterInfo.IsOpen)
                {
                    while (tollgateEnumerator.MoveNext())
                    {
                        var item = tollgateEnumerator.Current;
                        tollgateNum++;
                        if (item.Value.IsFinish)
                        {
                            passNum++;
                        }
                    }
                    
                }
                else
                {
                    tollgateNum = 1;
                }
               

                // For example, 3 of 4 tollgates finished gives 0.75, shown as "75%". The int cast
                // truncates, so 2 of 3 shows "66%".
                float percent = (float)passNum / (float)tollgateNum;
                if (progress != null)
                {
                    progress.value = percent;
                }
                if (lblProgress != null)
                {
                    lblProgress.text = (int)(percent * 100f) + "%";
                }
            }
        }
    }

    internal void UpdateView2()
    {
        this.UpdateView(m_Config);
    }

    /// <summary>
    /// For an open chapter, this swaps the centre window for the chapter's own map window and sets
    /// chapterId before InitMsg, because InitMsg reads it. For a closed chapter, only captains get
    /// the open-cost confirmation, and other members get no response.
    /// </summary>
    public void OnClickEnter()
    {
        if (m_IsOpen)
        {
            if (m_Config != null)
            {
                UIManager.Instance.HideWindowByName("CorpsPveCenter");
                UIManager.Instance.ShowWindowByName(m_Config.ChapterUI);
                var go = UIManager.Instance.GetWindowGoByName(m_Config.ChapterUI);
                {
                    if (go != null)
                    {
                        var pveMap = go.GetComponent<UICorpsPveMap>();
                        if (pveMap != null)
                        {
                            pveMap.chapterId = m_Config.CharpterId;
                            pveMap.InitMsg();
                        }
                        
                    }
                }
            }

        }
        else
        {
            if (m_IsCaptain)
            {
                DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, SendOpen, "StrDictionary_String_784", m_Config.OpenCost);
            }
        }
    }

    private void SendOpen(int action)
    {
        // Only action 1 publishes the event; any other dialog result does nothing.
        if (action == 1)
        {
            if (m_Config != null)
            {
                LogicForGfxThread.PublishLogicEvent("open_charpter", "lobby", m_Config.CharpterId);
            }
        }
    }

    public void OnClickReset()
    {
        // Rechecks the conditions under which goBtnReset is shown before the reset-cost dialog
        // appears.
        if (m_IsOpen && m_IsCaptain && m_Config != null)
        {
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, SendReset, "StrDictionary_String_785", m_Config.ResetCost);
        }
    }

    private void SendReset(int action)
    {
        if (action == 1)
        {
            if (m_Config != null)
            {
                 LogicForGfxThread.PublishLogicEvent("reset_charpter", "lobby", m_Config.CharpterId);
            }
        }
    }
}

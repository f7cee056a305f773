/*
 * Shows the step indicators for multi-step skills when "ge_skill_steps" arrives with a one-based
 * step, a skill id and a category name. Step one stamps a start time, shows a black arrow and, for
 * some show types, starts a charge bar and a rotation effect. Each frame, once that skill's
 * lock-input or cast time has passed since step one, the arrow turns white to signal the second
 * step is ready. "ge_current_skill_finish" for the same category turns it red, and a delayed
 * invoke hides everything after delayHideTime plus the skill's NextInputTime. Releasing a skill
 * button stops the charge bar through a static SkillBar hook.
 */
using UnityEngine;
using MitaTec;
using System;
using GfxModule;

public class UISkillSteps : UIBase
{
    /// <summary>
    /// Arrow phases: Start paints it black, CanCastStep2 white and End red; None has no color case
    /// and only replays the scale tween.
    /// </summary>
    private enum UISkillCastState
    {
        Type_None,
        Type_Start,
        Type_CanCastStep2,
        Type_End,
    }

    private const int c_FisrtStep = 0;
    private const int c_SecondStep = 1;
    public GameObject goRotationEffect;
    /// <summary>
    /// Indexed by zero-based step; spSkillSteps holds the icons and goSkillSteps the objects
    /// switched on and off.
    /// </summary>
    public UISprite[] spSkillSteps;
    public GameObject[] goSkillSteps;
    public UIWidget spArrowheads;
    public UISprite spSkillStep2;
    public UISprite spSkillStep1;
    public UIProgressBar progress;
    public float delayHideTime = 2f;

    bool m_NeedPreEnergy;
    float m_PreEnergyStartTime;
    float m_PreEnergyDuration = 1.0f;
    float m_SkillStep1StartTime;
    /// <summary>
    /// Zero-based step currently shown; -1 means none yet. Only step 0 drives the arrow update, and
    /// step 1 blocks the red end state.
    /// </summary>
    int m_CurStep = -1;
    /// <summary>
    /// Set once the arrow has turned white for the current first step, so the per-frame check runs
    /// once per cast.
    /// </summary>
    private bool m_IsExceedLockInputTime;

    private SkillLogicData m_SkillCfg;
    private string m_CurrentCategoryName = string.Empty;

    protected override void AwakeImpl()
    {
        AddEventListner();
        HideAllSteps();
        // StopPreEnergy is attached to a static event, so it is detached again in OnDestroyImpl to
        // stop calls reaching this object after destruction.
        SkillBar.OnButtonPressUpHandler += StopPreEnergy;
    }

    void AddEventListner()
    {
        object tmp = LogicForGfxThread.EventForGfx.Subscribe<int, int, string>("ge_skill_steps", "ui", HandleShowSkillSteps);
        if (null != tmp)
        {
            m_EventList.Add(tmp);
        }
        tmp = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", UnSubscribe);
        if (null != tmp)
        {
            m_EventList.Add(tmp);
        }
        tmp = LogicForGfxThread.EventForGfx.Subscribe("ge_hide_skill_steps", "ui", HideAllSteps);
        if (null != tmp)
        {
            m_EventList.Add(tmp);
        }
        tmp = LogicForGfxThread.EventForGfx.Subscribe<string>("ge_current_skill_finish", "ui", HandleSkillInCd);
        if (null != tmp)
        {
            m_EventList.Add(tmp);
        }
    }

    protected override void UpdateImpl()
    {
        if (m_NeedPreEnergy)
        {
            UpdatePreEnergy();
        }
        if (!m_IsExceedLockInputTime)
        {
            UpdateArrowheadState();
        }
    }
    protected override void OnDestroyImpl()
    {
        SkillBar.OnButtonPressUpHandler -= StopPreEnergy;
    }

    public void HandleShowSkillSteps(int steps, int skillId, string categoryName)
    {
        try
        {
            // Events for the "SkillEX" category are ignored completely.
            if (categoryName.Equals("SkillEX"))
            {
                return;
            }
            m_SkillCfg = SkillLogicDataProvider.Instance.GetSkillLogicData(skillId);
            // A first step whose skill has no follow-up skill (NextSkillId of 0 or less) needs no
            // step UI and is skipped.
            if (steps == 1 && null != m_SkillCfg && m_SkillCfg.NextSkillId <= 0)
            {
                return;
            }
            m_CurrentCategoryName = categoryName;
            if (steps - 1 == 0)
            {
                // Step one records its start time in seconds; UpdateArrowheadState measures lock
                // and cast times from it.
                m_SkillStep1StartTime = TimeUtility.GetLocalMilliseconds() / 1000f;
                m_IsExceedLockInputTime = false;
                PlayArrowheadsTween(UISkillCastState.Type_Start);
            }
            m_CurStep = steps - 1;
            // From here on steps is zero-based, matching the array indexes.
            steps--;
            if (null != m_SkillCfg &&
                steps >= 0 && spSkillSteps.Length > steps &&
                null != spSkillSteps[steps])
            {
                UISprite spSkillStep = spSkillSteps[steps];

                GameObject go = ResourceSystem.GetSharedResource(m_SkillCfg.ShowAtlasPath) as GameObject;
                if (null != go)
                {
                    UIAtlas atlas = go.GetComponent<UIAtlas>();
                    if (null != atlas && null != spSkillStep)
                    {
                        spSkillStep.atlas = atlas;
                        spSkillStep.spriteName = m_SkillCfg.ShowIconName;
                        // On the first step the second-step sprite is shown too, with the same
                        // icon but grayed, as a preview of the follow-up input.
                        if (steps == c_FisrtStep && null != spSkillStep2)
                        {
                            NGUITools.SetActive(spSkillStep2.gameObject, true);
                            spSkillStep2.atlas = atlas;
                            spSkillStep2.spriteName = m_SkillCfg.ShowIconName;
                            spSkillStep2.SetGray(true);
                        }
                        if (steps == c_FisrtStep && null != spSkillStep1)
                        {
                            spSkillStep1.atlas = atlas;
                            spSkillStep1.spriteName = m_SkillCfg.ShowIconName;
                        }
                    }
                }
                else
                {
                    Debug.LogError("!!!Load atlas failed.");
                }
                ShowSteps(steps);
            }

            // Local copy shadowing the field; for example 2 s plus a NextInputTime of 1.5 s hides
            // the UI 3.5 s after this event.
            float delayHideTime = this.delayHideTime;
            if (null != m_SkillCfg)
            {
                delayHideTime += m_SkillCfg.NextInputTime;
            }
            DelayHideSkillStepsUi(delayHideTime);
        }
        catch (Exception e)
        {
            // Any exception in the handler, including a null category name, is logged here instead
            // of leaving the handler.
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", e.Message, e.StackTrace);
        }
    }

    void ShowSteps(int steps)
    {
        // Activates only the current step's object and deactivates every later one; earlier steps
        // keep their current state.
        if (steps >= 0 && steps < goSkillSteps.Length &&
            null != goSkillSteps[steps])
        {
            NGUITools.SetActive(goSkillSteps[steps], true);
        }
        for (int i = steps + 1; i < goSkillSteps.Length; i++)
        {
            if (null != goSkillSteps[i])
            {
                NGUITools.SetActive(goSkillSteps[i], false);
            }
        }

        if (null == m_SkillCfg)
        {
            return;
        }
        MitaTec.ShowSkillTypeEnum skillType = m_SkillCfg.ShowSkillType;
        // Step 0 first clears any earlier effect and charge; only the InputAgainNeedLoading and
        // StayInMagic types restart them, charging over the skill's CastTime.
        if (steps == 0)
        {
            StopEffectRotation();
            StopPreEnergy();
            if (skillType == MitaTec.ShowSkillTypeEnum.Type_InputAgainNeedLoading)
            {
                StartPreEnergy(m_SkillCfg.CastTime);
                PlayEffectRotation();
            }
            if (skillType == MitaTec.ShowSkillTypeEnum.Type_StayInMagic)
            {
                StartPreEnergy(m_SkillCfg.CastTime);
                PlayEffectRotation();
            }
        }
        else if (steps == 1)
        {
            StopEffectRotation();
            StopPreEnergy();
        }
    }

    public void HideAllSteps()
    {
        for (int i = 0; i < goSkillSteps.Length; i++)
        {
            if (null != goSkillSteps[i])
            {
                NGUITools.SetActive(goSkillSteps[i], false);
            }
        }
        if (null != spArrowheads)
        {
            NGUITools.SetActive(spArrowheads.gameObject, false);
        }
        if (null != spSkillStep2)
        {
            NGUITools.SetActive(spSkillStep2.gameObject, false);
        }
        // Hiding also ends any charge bar in progress.
        StopPreEnergy();
    }

    void ShowArrowheadsGray(bool gray)
    {
        if (null != spArrowheads)
        {
            if (!NGUITools.GetActive(spArrowheads))
            {
                NGUITools.SetActive(spArrowheads.gameObject, true);
            }
            spArrowheads.SetGray(gray);
        }
    }

    void DelayHideSkillStepsUi(float delay)
    {
        // Cancelling first means each new step event restarts the hide timer rather than adding a
        // second pending hide.
        if (IsInvoking("HideAllSteps"))
        {
            CancelInvoke("HideAllSteps");
        }
        Invoke("HideAllSteps", delay);
    }

    #region effect rotation

    void PlayEffectRotation()
    {
        if (null != goRotationEffect)
        {
            NGUITools.SetActive(goRotationEffect, true);
        }
    }

    void StopEffectRotation()
    {
        if (null != goRotationEffect)
        {
            NGUITools.SetActive(goRotationEffect, false);
        }
    }

    #endregion

    #region pre energy

    void StartPreEnergy(float duration)
    {
        m_NeedPreEnergy = true;
        m_PreEnergyStartTime = TimeUtility.GetLocalMilliseconds() / 1000f;
        m_PreEnergyDuration = duration;
        // The bar is only switched on here; its value is set frame by frame in UpdatePreEnergy.
        if (null != progress && !NGUITools.GetActive(progress.gameObject))
        {
            NGUITools.SetActive(progress.gameObject, true);
        }
    }

    void StopPreEnergy()
    {
        m_NeedPreEnergy = false;
        if (null != progress && NGUITools.GetActive(progress.gameObject))
        {
            NGUITools.SetActive(progress.gameObject, false);
        }
    }

    void UpdatePreEnergy()
    {
        if (null != progress && m_PreEnergyDuration != 0)
        {
            // Progress is elapsed time over the duration: with a 2 s duration, 0.5 s in gives
            // 0.25.
            progress.value = (TimeUtility.GetLocalMilliseconds() / 1000f - m_PreEnergyStartTime) / m_PreEnergyDuration;
            if (progress.value >= 1)
            {
                // Updating stops at full, but the bar stays visible until StopPreEnergy runs.
                m_NeedPreEnergy = false;
            }
        }
    }
    #endregion

    void UpdateArrowheadState()
    {
        if (null != m_SkillCfg && m_CurStep == 0 && !m_IsExceedLockInputTime)
        {
            MitaTec.ShowSkillTypeEnum skillType = m_SkillCfg.ShowSkillType;

            float lockInputTime = m_SkillCfg.LockInputTime;
            float castTime = m_SkillCfg.CastTime;

            //注释说：技能第一帧就会播放 第二帧时颜色变黑，直到lockInputTime时间后，
            
            if (skillType == MitaTec.ShowSkillTypeEnum.Type_InputAgainNoLocking)
            {
                // InputAgainNoLocking opens the second step after LockInputTime, while the two
                // charging types below wait for CastTime; for example, a 0.8 s LockInputTime turns
                // the arrow white 0.8 s after step one began.
                bool lockInput = TimeUtility.GetLocalMilliseconds() / 1000f >= (m_SkillStep1StartTime + lockInputTime);
                if (lockInput)
                {
                    PlayArrowheadsTween(UISkillCastState.Type_CanCastStep2);
                    m_IsExceedLockInputTime = true;
                }
            }

            if (skillType == MitaTec.ShowSkillTypeEnum.Type_StayInMagic || skillType == MitaTec.ShowSkillTypeEnum.Type_InputAgainNeedLoading)
            {
                bool lockInput = TimeUtility.GetLocalMilliseconds() / 1000f >= (m_SkillStep1StartTime + castTime);
                if (lockInput)
                {
                    PlayArrowheadsTween(UISkillCastState.Type_CanCastStep2);
                    m_IsExceedLockInputTime = true;
                }
            }
        }
    }

    void PlayArrowheadsTween(UISkillCastState state)
    {
        if (null == spArrowheads)
        {
            return;
        }
        UISkillCastState loState = state;
        switch (loState)
        {
            case UISkillCastState.Type_Start:
                NGUITools.SetActive(spArrowheads.gameObject, true);
                spArrowheads.color = Color.black;
                break;
            case UISkillCastState.Type_CanCastStep2:
                spArrowheads.color = Color.white;
                break;
            case UISkillCastState.Type_End:
                spArrowheads.color = Color.red;
                break;
        }
        // Restarting the scale tween from its start makes each phase change pulse the arrow again,
        // even if a previous pulse is still running.
        TweenScale tweenScale = spArrowheads.GetComponent<TweenScale>();
        if (null != tweenScale)
        {
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
        }
    }
    public void HandleSkillInCd(string categoryName)
    {
        // No end state while on the second step, and none for events from a different category.
        if (m_CurStep == 1)
        {
            return;
        }
        if (categoryName != m_CurrentCategoryName)
        {
            return;
        }
        PlayArrowheadsTween(UISkillCastState.Type_End);
        // Clearing the category makes a repeated finish event for the same skill do nothing.
        m_CurrentCategoryName = string.Empty;
    }

    public void OnTest()
    {
    }
}

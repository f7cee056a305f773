/*
 * Runs a scripted tutorial over the fight UI. Guide events arrive through
 * LogicForGfxThread.EventForGfx, and each step shows staged hints (a panel or button, then a
 * dialog, then a hand pointer) while it swaps step-specific skills into the player's five-slot
 * skill list. The hints are timed in two ways: by Unity's string-based Invoke, or by a single-slot
 * delayed call (m_IsInvoking, m_InvokeTime and one void or int delegate) that UpdateImpl polls,
 * where each new schedule overwrites the pending one. The skill-A and defence steps slow the game
 * through LockGameFrame and wait for a skill-bar press, which HandleSkillBarClicked routes by the
 * step flags. A per-step countdown finishes the step by itself once its limit passes, and finished
 * steps report back with story messages such as "skillfinish".
 */
using UnityEngine;
using System.Collections.Generic;
using GfxModule.Skill;
using MitaTec;
using System;

public class NewbieGuide : UIBase
{
    /// <summary>
    /// True while a step's time limit is running. NewbieGuideCoundDown checks it every frame and
    /// clears it before handling the timeout, so each timeout fires once.
    /// </summary>
    private bool m_GuideCountDownStarted = false;
    /// <summary>
    /// The step whose countdown is running. It chooses the branch in
    /// HandleNewbieGuideExceedLimitTime and which dialog and hand the segment-2 delayed calls show.
    /// ClearNewbieGuideCountDown resets it to Type_None.
    /// </summary>
    private NewbieGuideTypeEnum m_CurrentGuideType = NewbieGuideTypeEnum.Type_None;

    /// <summary>
    /// m_SkillSegment1StartTime counts as unset while it is below this, so zero means the first
    /// skill-A press has not happened.
    /// </summary>
    private const float m_Epsilon = 0.00001f;
    /// <summary>
    /// Values held by m_DefenceIndex while a defence step waits for its press. Zero means no
    /// defence step is waiting, and defence presses then cast normally.
    /// </summary>
    private const int c_Defence1 = 1;
    private const int c_Defence2 = 2;

    public Vector3 m_NpcPos;

    //GUIDE MODE 1 的特效
    public GameObject goGuideDlgForDefence;
    public GameObject m_HintEffect;
    /// <summary>
    /// Unlock-effect prefab. PlayEffect loads it on first use and reuses it after that.
    /// </summary>
    public GameObject m_ShowSkillEffect;

    /// <summary>
    /// Local time in seconds when the first skill-A press counted. UpdateSkillLockFrame freezes the
    /// game once GetLockFrameDelay seconds have passed since this stamp.
    /// </summary>
    private float m_SkillSegment1StartTime = 0;
    /// <summary>
    /// Start of the segment-2 wait. For non-gunners it is stamped at the freeze, and for gunners
    /// when the weapon-switch click moves the step to Type_GuideSkillSeg2_CastSkill.
    /// </summary>
    private float m_SkillSegment2StartTime = 0;

    /// <summary>
    /// Set when the segment-2 freeze begins, so UpdateSkillLockFrame freezes only once. The second
    /// skill-A press is accepted only while it is true.
    /// </summary>
    private bool m_HasLockFrame = false;
    /// <summary>
    /// Set after the second skill-A press or after a segment-2 timeout. HandleSkillBarClicked
    /// treats presses as skill-A guide presses only while the step has started and this is still
    /// false.
    /// </summary>
    private bool m_HasSkillATeached = false;
    /// <summary>
    /// Set by the common-attack click during the common-skill step. This is what opens the skill-A
    /// branch of HandleSkillBarClicked.
    /// </summary>
    private bool m_HasSkillATeachStarted = false;
    private bool m_HasDefenceSkillTeached = false;

    /// <summary>
    /// Captured once in StartImpl and read by GetSkills, ShowAllSkills and GetDefenceSkillId.
    /// GetFirstSkill and the timing getters read LobbyClient's current role afresh on each call
    /// instead.
    /// </summary>
    private RoleInfo m_RoleInfo = null;

    //是否为普通攻击的那个步骤
    private bool m_IsCommonSkillGuide = false;

    /// <summary>
    /// Holds the pending delayed call. Every scheduling site sets one of the two handles and nulls
    /// the other, and DelayInvoke runs whichever is non-null once m_InvokeTime has passed.
    /// </summary>
    private VoidDelegate VoidDelayInvokeHandle;
    private IntDelegate IntDelayInvokeHandle;
    /// <summary>
    /// Holds c_Defence1 or c_Defence2 while a defence step waits, and 0 otherwise.
    /// </summary>
    private int m_DefenceIndex;
    /// <summary>
    /// Absolute deadline, in seconds of TimeUtility local time, for the pending delayed call.
    /// </summary>
    private float m_InvokeTime;
    private bool m_IsInvoking;
    /// <summary>
    /// Argument for IntDelayInvokeHandle: 1 in the segment-1 chain and 2 in the segment-2 chain. It
    /// is passed on to UIBeginnerGuide's skill-A dialog.
    /// </summary>
    private int m_DelayInvokeParam;
    /// <summary>
    /// True once the current step's awaited action has happened. A delayed call whose deadline
    /// passes while this is true is consumed without running, so stale dialogs or hands do not
    /// reappear.
    /// </summary>
    private bool m_CurrentGuideEnd;

    /// <summary>
    /// Seconds each guided step may wait before HandleNewbieGuideExceedLimitTime finishes it. The
    /// "ge_set_slowly_data" event overwrites it.
    /// </summary>
    private float m_GuideLimitTime = 30.0f;
    private float m_GuideEndTime;
    /// <summary>
    /// Time.timeScale applied while frozen. At 0.03 the game runs at 3% speed. The
    /// "ge_set_slowly_data" event overwrites it.
    /// </summary>
    private float m_GameFrame = 0.03f;

    //点击A技能后，冻结屏幕前的等待间隔
    private float m_SkillASegment1LockFrameDelay = 1.8f;

    //冻结屏幕后点击A所需要的最长等待
    private float m_SkillASegment2LockInputTime = 1.5f;

    //显示全部技能
    private float m_ShowAllSkillsWaitTime = 1f;

    private float m_DefenceSkillPressMixDuration = 1f; 

    private float m_DelayRefreshAllSkillAfterDefence1Guide = 2f;
    /// <summary>
    /// Delay before HandleResetSkillAfterDefence after the second defence press. Both fields are
    /// set by "ge_delay_refresh_skill_data".
    /// </summary>
    private float m_DelayRefreshAllSkillAfterDefence2Guide = 2f;

    public float m_DetectRange = 2f;
    /// <summary>
    /// Skill-bar category that the skill-A step waits for. Presses of any other category are
    /// ignored while that step is active.
    /// </summary>
    private SkillCategory m_GuideSkillCategory = SkillCategory.SKILL_A;
    public float m_WarriorSkillLockFrameDelay = 1.5f;

    /// <summary>
    /// Compared against RoleInfo.HeroId to pick per-hero skill ids. The ids 1 to 4 are the only
    /// heroes handled, and any other id falls through to defaults.
    /// </summary>
    private enum HeroIdEnum
    {
        WARRIOR = 1,
        ASSASSIN = 2,
        Mages =3,
        Gunner = 4,
    }
    /// <summary>
    /// Per-hero skill ids that NewbieGuidePrepare places in slot 0 through
    /// ResetSkillByType(Type_GuideSkillSeg1).
    /// </summary>
    private int m_WarriorFirstSkill = 160211;
    private int m_AssassinFirstSkill = 120144;
    private int m_MageFirstSkill = 130131;
    private int m_GunnerFirstSkill = 141201;

    /// <summary>
    /// Per-hero defence ids that the defence steps place in slot 4. The Get*Defence helpers return
    /// the first id for index 1 and the second for any other index.
    /// </summary>
    private int m_WarriorDefence1 = 161712;
    private int m_WarriorDefence2 = 161711;

    public int m_AssassinDefence1 = 121343;
    public int m_AssassinDefence2 = 121344;

    public int m_MageDefence1 = 131212;
    public int m_MageDefence2 = 131211;

    private int m_GunnerDefence1 = 141005;
    private int m_GunnerDefence2 = 141005;

    /// <summary>
    /// Five-slot skill lists per hero, in slot order. GetSkills copies them into a new List, so
    /// SetSkill's slot replacements never change these arrays.
    /// </summary>
    private int[] m_WarriorSkills = new int[] { 160201, 161001, 160401, 160101, 161701 };
    private int[] m_AssassinSkills = new int[] { 120141, 120341, 120541, 121041, 121341 };
    private int[] m_Mages = new int[] { 130101, 130901, 130801, 130701, 131201 };
    private int[] m_Gunners = new int[] { 141201, 141301, 141401, 141501, 141005 };


    /// <summary>
    /// Seconds between staged hints, for example between the skill-A dialog and its hand.
    /// </summary>
    public float commonDuration = 1;

    /// <summary>
    /// Seconds after the joystick panel opens before its dialog appears, unless the joystick moves
    /// first.
    /// </summary>
    public float durationOnJoyStickStep1 = 6f;
    [HideInInspector]
    public float durationOnJoyStickStep2 = 1f;

    /// <summary>
    /// Seconds after the common-skill button appears before its dialog appears, unless the button
    /// is clicked first.
    /// </summary>
    public float durationOnCommonSkillStep1 = 6f;
    [HideInInspector]
    public float durationOnCommonSkillStep2 = 2f;

    [HideInInspector]
    public float durationOnSkillAStep1 = 1f;

    public float durationOnSkillAStep2_Dlg = 1f;
    [HideInInspector]
    public float durationOnSkillAStep3 = 1f;

    public float durationOnGuideDefence1_Dlg = 1f;
    /// <summary>
    /// Despite its name, ShowGuideHand_OnDefence uses this value as the delay before the defence
    /// dialog in both defence steps.
    /// </summary>
    public float durationOnGuideDefence2_Dlg = 1f;


    /// <summary>
    /// Subscribes every guide event on the logic-to-graphics bus and keeps each non-null handle in
    /// m_EventList. The generic type arguments must match the payload that the publisher sends, or
    /// the handler's parameters will not line up.
    /// </summary>
    private void AddEventListner()      //ge  guide event
    {
        var sub = LogicForGfxThread.EventForGfx.Subscribe("ge_guide_joystick", "ui", TriggerGuideOnJoystick);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe("ge_guide_common_attack", "ui", TriggerGuideOnCommonSkill);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe("ge_guide_skill_segment1", "ui", TriggerSegment1SkillGuide);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe("ge_guide_skill_segment2", "ui", TriggerSegment2SkillGuide);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe("ge_guide_defence1", "ui", TriggerGuideDefence1);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe("ge_guide_defence2", "ui", TriggerGuideDefence2);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        // These int-payload toggles treat 1 as show or enable; any other value hides or disables.
        sub = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_newbieguide_input_ui", "ui", HandleInputUi);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_show_top_ui", "ui", HandleShowTopUi);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_show_joystick", "ui", HandleJoyStickVisible);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_enable_joystick", "ui", HandleSetJoyStickEnable);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        // These pass a button index and a flag. Both handlers read flag 0 as true, the opposite of
        // the single-int toggles above.
        sub = LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_skill_button_gray", "ui", HandleSetSkillBtnGray);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe<int, int>("ge_skill_button_visible", "ui", HandleSetSkillBtnVisible);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }
        // Tuning events overwrite the field defaults. A value that arrives mid-step takes effect
        // the next time its field is read.
        sub = LogicForGfxThread.EventForGfx.Subscribe<float, float, float, float>("ge_set_base_data", "ui", HandleCatchGuideData);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe<float, float>("ge_set_slowly_data", "ui", HandleCatchLockFrameData);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe<float, float>("ge_delay_refresh_skill_data", "ui", HandleCatchDelayRefreshSkillAfterDefenceGuide);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }

        sub = LogicForGfxThread.EventForGfx.Subscribe<int>("ge_show_nick_name", "newbie", HandleShowNickName);
        if (sub != null)
        {
            m_EventList.Add(sub);
        }
    }

    /// <summary>
    /// Takes the four floats in the order they were published: freeze delay, segment-2 input lock,
    /// show-all-skills wait, and defence minimum press time.
    /// </summary>
    private void HandleCatchGuideData(float skillASegment1LockFrameDelay, float skillASegment2LockInputTime, float showAllSkillsWaitTime, float defenceSkillPressMinDuraiton)
    {
        m_SkillASegment1LockFrameDelay = skillASegment1LockFrameDelay;
        m_SkillASegment2LockInputTime = skillASegment2LockInputTime;
        m_ShowAllSkillsWaitTime = showAllSkillsWaitTime;
        m_DefenceSkillPressMixDuration = defenceSkillPressMinDuraiton;
    }

    /// <summary>
    /// Takes the step time limit and the time scale used while frozen.
    /// </summary>
    private void HandleCatchLockFrameData(float limitTime, float gameFrame)
    {
        m_GuideLimitTime = limitTime;
        m_GameFrame = gameFrame;
    }


    private void HandleCatchDelayRefreshSkillAfterDefenceGuide(float defence1, float defence2)
    {
        m_DelayRefreshAllSkillAfterDefence1Guide = defence1;
        m_DelayRefreshAllSkillAfterDefence2Guide = defence2;
    }

    /// <summary>
    /// Relays the flag as a bool to the "setting" group. Only 1 shows nicknames.
    /// </summary>
    private void HandleShowNickName(int param)
    {
        var isShow = (param == 1) ? true : false;
        LogicForGfxThread.EventForGfx.Publish("ge_setting_show_nick_name", "setting", isShow);

    }

    /// <summary>
    /// Subscribes to guide events, captures the role and hooks the static skill-bar events. These
    /// hooks are static, so OnDestroyImpl must clear them or they would outlive this window.
    /// </summary>
    protected override void StartImpl()
    {
        AddEventListner();
        // Captured once, so a role change after start does not affect GetSkills or
        // GetDefenceSkillId.
        m_RoleInfo = LobbyClient.Instance.CurrentRole;


        SkillBar.OnButtonClickedHandler += HandleSkillBarClicked;
        SkillBar.OnCommomButtonClickHandler += HandlerOnSkillCommonButtonClick;
        SkillBarForGunner.SwitchWeaponHandler += HandleOnSwitchWeaponClick;
        SkillBarForGunner.FinishSwitchWeaponHandler += HandleSwitchWeaponFinish;
        // Logs the EnterGuides event code.
        NormLog.Instance.Record(GameEventCode.EnterGuides);
    }

    /// <summary>
    /// Per-frame order: fire the pending delayed call, then check the step countdown, then check
    /// whether the skill-A freeze is due. All three compare against
    /// TimeUtility.GetLocalMilliseconds divided by 1000, and none of them reads Time.timeScale.
    /// </summary>
    protected override void UpdateImpl()
    {
        if (m_IsInvoking)
        {
            DelayInvoke();
        }

        if (m_GuideCountDownStarted) NewbieGuideCoundDown();

        UpdateSkillLockFrame();
    }

    /// <summary>
    /// Index 1 returns the first defence id; any other index returns the second.
    /// </summary>
    private int GetWarriorDefenceId(int index)
    {
        if (1 == index) return m_WarriorDefence1;

        return m_WarriorDefence2;
    }

    private int GetAssassinDefence(int index)
    {
        if (1 == index) return m_AssassinDefence1;

        return m_AssassinDefence2;
    }

    private int GetMageDefence(int index)
    {
        if (1 == index) return m_MageDefence1;

        return m_MageDefence2;
    }

    private int GetGunnerDefence(int index)
    {
        if (1 == index) return m_GunnerDefence1;

        return m_GunnerDefence2;
    }
    
    protected override void OnDestroyImpl()
    {
        // Publishing this event lets the logic thread restore the player's skills. The static
        // skill-bar hooks are nulled, not just unsubscribed, so no other listener on them survives
        // this window. A step left while frozen is unfrozen, as its own finish does.
        LogicForGfxThread.PublishLogicEvent("ge_reset_skill_after_newbie_scene", "newbie");
        LockGameFrame(false);
        SkillBar.OnButtonClickedHandler = null;
        SkillBar.OnCommomButtonClickHandler = null;
        SkillBar.OnCastSkillCdHandler = null;

        SkillBarForGunner.SwitchWeaponHandler = null;
        SkillBarForGunner.FinishSwitchWeaponHandler = null;

        // The joystick hook is removed with -= because On_JoystickMoveStart is the only handler
        // this class adds to it. If the joystick was moved, the handler has already removed
        // itself.
        NGUIJoyStick.OnJoystickMove -= On_JoystickMoveStart;

        GfxSkillSystem.OnGfxShillStart = null;
        UnSubscribe();
    }

    //A 按下后的抬起
    private void HandleSkillAButtonUp()
    {
        // Mage path: the first press counts at button release, so the freeze delay is measured
        // from the release and not from the click.
        m_SkillSegment1StartTime = TimeUtility.GetLocalMilliseconds() / 1000f;
        m_CurrentGuideEnd = true;

        // Detaches itself so that only the first release after the click sets the timestamp.
        SkillBar.OnButtonPressUpHandler -= HandleSkillAButtonUp;
    }

    private void HideGuideStepIntro()
    {
        UIBeginnerGuide.Instance.HideGuideStepIntro();
    }

    /// <summary>
    /// Skill-bar clicks arrive through the static SkillBar.OnButtonClickedHandler hook, and this
    /// method casts with GfxSkillSystem.PushSkill itself, so a press that no branch casts is
    /// swallowed. The skill-A step is checked first; while it is active, defence presses fall into
    /// it and are ignored.
    /// </summary>
    private void HandleSkillBarClicked(SkillCategory category)
    {
        if (!m_HasSkillATeached && m_HasSkillATeachStarted)
        {
            if (m_GuideSkillCategory == category)
            {
                // First skill-A press: the skill is cast and segment 1 is timed from now.
                // UpdateSkillLockFrame later freezes the game and starts segment 2.
                if (m_SkillSegment1StartTime < m_Epsilon)
                {
                    if (LobbyClient.Instance.CurrentRole != null && LobbyClient.Instance.CurrentRole.HeroId == (int)HeroIdEnum.Mages)
                    {
                        SkillBar.OnButtonPressUpHandler += HandleSkillAButtonUp;
                    }
                    else
                    {
                        m_SkillSegment1StartTime = TimeUtility.GetLocalMilliseconds() / 1000f;
                        m_CurrentGuideEnd = true;
                    }
                    HideAllGuide();
                    // Movement is enabled again so the player can move during the freeze delay.
                    HandleSetJoyStickEnable(true);
                    
                    GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, category, Vector3.zero);

                    // Gunners skip the step intro. For the other heroes it hides after
                    // GetHideGuideStepDelayTime seconds, or sooner if the freeze starts first.
                    if (!DFMUtils.Instance.IsGunner())
                    {
                        UIBeginnerGuide.Instance.ShowGuideStepIntro();
                        Invoke("HideGuideStepIntro", GetHideGuideStepDelayTime());
                    }
                }
                else if(m_SkillSegment2StartTime > 0 && TimeUtility.GetLocalMilliseconds() / 1000f - m_SkillSegment2StartTime > GetSkillSegment2LockInputTime() && m_HasLockFrame)
                {
                    // Second press. It is accepted only while frozen, and only once the input lock
                    // has passed since segment 2 began. With a start at 100.0 and a lock of 1.5, a
                    // press at 101.2 is ignored without casting, and a press at 101.6 casts and
                    // finishes the step.
                    LockGameFrame(false);
                    GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, category, Vector3.zero);
                    m_HasSkillATeached = true;
                    m_CurrentGuideEnd = true;
                    HideAllGuide();
                    LogicForGfxThread.SendStoryMessage("skillfinish");
                    // Invoke runs after the game is unfrozen, so m_ShowAllSkillsWaitTime elapses
                    // at normal speed.
                    Invoke("ShowAllSkills", m_ShowAllSkillsWaitTime);
                    if (!DFMUtils.Instance.IsGunner())
                    {
                        // Puts the first defence skill into slot 4 ahead of the defence step.
                        // Gunners keep their slot 4.
                        ResetSkillByType(NewbieGuideTypeEnum.Type_GuideDefence1);
                    }
                    HandleSetSkillBtnGray(0, 1);
                    HandleSetJoyStickEnable(true);
                    // Clears the countdown so the segment-2 timeout cannot also finish this step.
                    ClearNewbieGuideCountDown();
                    
                    UIBeginnerGuide.Instance.SetCommonSkillBtnActive(true);
                }
            }
        }
        else if (category == SkillCategory.DEFENCE && m_DefenceIndex == c_Defence1)
        {
            // The first defence step accepts any DEFENCE press while m_DefenceIndex is c_Defence1,
            // which TriggerGuideDefence1 sets.
            LockGameFrame(false);
            GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, category, Vector3.zero);
            OnDefence1GuideFinished();

            m_DefenceSkillPressMixDuration = TimeUtility.GetLocalMilliseconds() / 1000f + 1;
            LogicForGfxThread.SendStoryMessage("def1finish");
            if (!DFMUtils.Instance.IsGunner())
            {
                // Full skills are restored after a fixed 2 seconds, and gunners keep their current
                // list. Unfreezing first means this delay is not stretched by the slowed time
                // scale.
                Invoke("HandleResetSkillAfterDefence", 2f);
            }
            m_CurrentGuideEnd = true;
        }  
        else if (category == SkillCategory.DEFENCE && m_DefenceIndex == c_Defence2)
        {
            // Second defence press. The skill is cast and all guide state is cleared. Resetting
            // m_DefenceIndex to 0 makes later defence presses cast through the last branch.
            GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, category, Vector3.zero);
            Invoke("HandleResetSkillAfterDefence", m_DelayRefreshAllSkillAfterDefence2Guide);
            m_DefenceIndex = 0;

            LockGameFrame(false);

            HideAllGuide();

            HandleSetJoyStickEnable(true);

            // The loop runs over indices 0 to 4 with flag 1, which HandleSetSkillBtnGray reads as
            // not gray.
            for (int i = 0; i < 5; i++)
            {
                HandleSetSkillBtnGray(i, 1);
            }

            LogicForGfxThread.SendStoryMessage("def2finish");
            ClearNewbieGuideCountDown();
            
            m_CurrentGuideEnd = true;
        }else if (m_CurrentGuideType != NewbieGuideTypeEnum.Type_GuideSkillSeg2_SwitchWeapon)
        {
            // Outside the guided steps presses cast normally. During the gunner's switch-weapon
            // step they are swallowed, so only the weapon switch moves the step on.
            GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, category, Vector3.zero);
        }
    }

    /// <summary>
    /// Sends the unmodified skill list, which restores every slot, drops the skill-cooldown hook
    /// and puts a gunner back on the main weapon bar.
    /// </summary>
    private void HandleResetSkillAfterDefence()
    {
        ResetSkillByType(NewbieGuideTypeEnum.Type_GuideAllSkill);
        SkillBar.OnCastSkillCdHandler = null;

        SetGunnerWeapon(UISkillGroupType.Skill_Main);
    }

    /// <summary>
    /// Clears the defence-1 state: index, freeze, overlays, joystick lock, gray buttons and
    /// countdown.
    /// </summary>
    private void OnDefence1GuideFinished()
    {
        m_DefenceIndex = 0;
        LockGameFrame(false);
        HideAllGuide();
        HandleSetJoyStickEnable(true);
        for (var i = 0; i < 5; i++)
        {
            HandleSetSkillBtnGray(i, 1);
        }

        ClearNewbieGuideCountDown();
    }

    /// <summary>
    /// Returns -1 when there is no role or the hero id is unknown. SetSkill treats -1 as no
    /// replacement.
    /// </summary>
    private int GetDefenceSkillId(int index)
    {
        if (m_RoleInfo != null)
        {
            switch ((HeroIdEnum)m_RoleInfo.HeroId)
            {
                case HeroIdEnum.WARRIOR:
                    return GetWarriorDefenceId(index);
                case HeroIdEnum.ASSASSIN:
                    return GetAssassinDefence(index);
                case HeroIdEnum.Mages:
                    return GetMageDefence(index);
                case HeroIdEnum.Gunner:
                    return GetGunnerDefence(index);
            }
        }

        return -1;
    }

    /// <summary>
    /// Returns 0 for no role or an unknown hero. SetSkill then writes 0 into slot 0, because only
    /// -1 is treated as no replacement.
    /// </summary>
    private int GetFirstSkill()
    {
        var role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            if (role.HeroId == (int) HeroIdEnum.WARRIOR)
                return m_WarriorFirstSkill;
            if (role.HeroId == (int)HeroIdEnum.ASSASSIN)
            {
                return m_AssassinFirstSkill;
            }
            if (role.HeroId == (int)HeroIdEnum.Mages)
            {
                return m_MageFirstSkill;
            }
            if (role.HeroId == (int)HeroIdEnum.Gunner)
            {
                return m_GunnerFirstSkill;
            }
        }

        return 0;
    }


    /// <summary>
    /// Polled each frame. Once the first press is stamped and GetLockFrameDelay seconds pass, it
    /// freezes once and starts segment 2. With a press at 50.0 and a delay of 1.8, the freeze
    /// happens on the first frame after 51.8.
    /// </summary>
    private void UpdateSkillLockFrame()
    {
        if (m_SkillSegment1StartTime > m_Epsilon && !m_HasLockFrame &&
            TimeUtility.GetLocalMilliseconds() / 1000f - m_SkillSegment1StartTime > GetLockFrameDelay())
        {
            m_HasLockFrame = true;

            LockGameFrame(true);

            TriggerSegment2SkillGuide();

            HideGuideStepIntro();

            if (!DFMUtils.Instance.IsGunner())
            {
                // Gunners get their segment-2 timestamp later, from the weapon-switch click
                // through Type_GuideSkillSeg2_CastSkill.
                m_SkillSegment2StartTime = TimeUtility.GetLocalMilliseconds() / 1000f;
            }
        }
    }

    private float GetLockFrameDelay()
    {
        return m_SkillASegment1LockFrameDelay;
    }

    /// <summary>
    /// Casts HeroId to UIHeroType, a separate enum. The four listed types return 2.5 seconds, and
    /// no role or any other id returns 1.0.
    /// </summary>
    private float GetHideGuideStepDelayTime()
    {
        var role = LobbyClient.Instance.CurrentRole;

        if (role != null)
        {
            switch ((UIHeroType)role.HeroId)
            {
                case UIHeroType.Cike:
                    return 2.5f;
                case UIHeroType.Jianshi:
                    return 2.5f;
                case UIHeroType.Master:
                    return 2.5f;
                case UIHeroType.Gunner:
                    return 2.5f;
            }
        }

        return 1.0f;
    }


    /// <summary>
    /// Every branch, including the no-role case, returns m_SkillASegment2LockInputTime.
    /// </summary>
    private float GetSkillSegment2LockInputTime()
    {
        var role = LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            if (role.HeroId == (int) HeroIdEnum.WARRIOR)
                return m_SkillASegment2LockInputTime;
            if (role.HeroId == (int) HeroIdEnum.ASSASSIN)
            {
                return m_SkillASegment2LockInputTime;
            }
        }

        return m_SkillASegment2LockInputTime;
    }

    private void HandleInputUi(int type)
    {
        var show = type == 1 ? true : false;
        LogicForGfxThread.EventForGfx.Publish("ge_show_input_ui", "ui", show);
    }

    //显示与隐藏技能条
    private void HandleShowTopUi(int type)
    {
        // Finds FightUI and toggles its top UI. Nothing happens if the window or its
        // UIFightUIManager is missing.
        var show = type == 1 ? true : false;
        var fightWindow = UIManager.Instance.GetWindowGoByName("FightUI");
        if (fightWindow != null)
        {
            var skillBar = fightWindow.GetComponent<UIFightUIManager>();
            if (skillBar != null)
            {
                skillBar.ShowTopUi(show);
            }
        }
    }

    private void HandleJoyStickVisible(int type)
    {
        var show = type == 1 ? true : false;
        UIManager.Instance.ShowJoystick(show);
    }

    /// <summary>
    /// Hides every guide overlay. The hand window names come from UIBeginnerGuide, and the dialog
    /// names are literal.
    /// </summary>
    private void HideAllGuide()
    {
        UIManager.Instance.HideWindowByName(UIBeginnerGuide.Instance.ClickHandForNewbie);
        UIManager.Instance.HideWindowByName("GuideDlgRight");
        UIManager.Instance.HideWindowByName("GuideDlg");
        UIManager.Instance.HideWindowByName("NewbieGuideForDefence");
        UIManager.Instance.HideWindowByName(UIBeginnerGuide.Instance.CommonHandForNewbieScene);
        UIManager.Instance.HideWindowByName(UIBeginnerGuide.Instance.PressHandForNewbie);
    }

    /// <summary>
    /// The first joystick movement ends the joystick step. Pending staged hints are cancelled so
    /// they do not pop up afterwards, and the handler removes itself so later moves do nothing
    /// here.
    /// </summary>
    private void On_JoystickMoveStart(Vector2 move)
    {
        HideAllGuide();
        if (IsInvoking("ShowGuideDlg_OnJoystick"))
        {
            CancelInvoke("ShowGuideDlg_OnJoystick");
        }
        if (IsInvoking("ShowGuideHand_OnJoystick"))
        {
            CancelInvoke("ShowGuideHand_OnJoystick");
        }
        NGUIJoyStick.OnJoystickMove -= On_JoystickMoveStart;
    }

    /// <summary>
    /// During the common-skill step, the first common-attack click cancels the pending hints and
    /// opens the skill-A step by setting m_HasSkillATeachStarted.
    /// </summary>
    private void HandlerOnSkillCommonButtonClick()
    {
        if (m_IsCommonSkillGuide)
        {
            m_HasSkillATeachStarted = true;

            HideAllGuide();

            if (IsInvoking("ShowGuideDlg_OnCommonSkill"))
            {
                CancelInvoke("ShowGuideDlg_OnCommonSkill");
            }
            if (IsInvoking("ShowGuideHand_OnCommSkill"))
            {
                CancelInvoke("ShowGuideHand_OnCommSkill");
            }
            m_IsCommonSkillGuide = false;
        }
    }

    /// <summary>
    /// 枪手点击换弹按钮后触发的事件
    /// </summary>
    private void HandleOnSwitchWeaponClick()
    {
        // Gunner path. The weapon-switch click unfreezes the game and moves the step to
        // Type_GuideSkillSeg2_CastSkill, which stamps m_SkillSegment2StartTime and restarts the
        // countdown. The handler is nulled so only the first switch counts.
        LockGameFrame(false);
        HideAllGuide();
        TriggerSegment2SkillGuide(NewbieGuideTypeEnum.Type_GuideSkillSeg2_CastSkill);
        SkillBarForGunner.SwitchWeaponHandler = null;

        LogicForGfxThread.EventForGfx.Publish("ge_hide_skill_steps", "ui");
    }

    /// <summary>
    /// 枪手换弹结束后触发的事件 
    /// </summary>
    private void HandleSwitchWeaponFinish()
    {
        // Refreezes once the switch finishes, so the final skill-A press happens while frozen.
        // m_HasLockFrame is still true from the first freeze, so HandleSkillBarClicked accepts
        // that press.
        LockGameFrame(true);
        SkillBarForGunner.FinishSwitchWeaponHandler -= HandleSwitchWeaponFinish;
        UIBeginnerGuide.Instance.SetCommonSkillBtnActive(false);
    }

    /// <summary>
    /// At the start of the tutorial, slot 0 is replaced with the hero's first skill.
    /// </summary>
    private void NewbieGuidePrepare()
    {
        ResetSkillByType(NewbieGuideTypeEnum.Type_GuideSkillSeg1);
    }

    /// <summary>
    /// Joystick step. The list is prepared, the move hook is attached before the panel shows, and
    /// the dialog is then scheduled by Invoke.
    /// </summary>
    private void TriggerGuideOnJoystick()
    {
        NewbieGuidePrepare();
        NGUIJoyStick.OnJoystickMove += On_JoystickMoveStart;
        m_CurrentGuideEnd = false;
        ShowJoyStickPanel();
    }

    /// <summary>
    /// Hint chain: panel now, dialog after durationOnJoyStickStep1, hand after another
    /// commonDuration. With 6 and 1 the hand appears at 7 seconds, unless a joystick move cancels
    /// the chain.
    /// </summary>
    private void ShowJoyStickPanel()
    {
        UIManager.Instance.ShowWindowByName("JoyStickPanel");
        Invoke("ShowGuideDlg_OnJoystick", durationOnJoyStickStep1);
    }

    private void ShowGuideDlg_OnJoystick()
    {
        UIBeginnerGuide.Instance.ShowGuideDlg_OnJoyStick();
        Invoke("ShowGuideHand_OnJoystick", commonDuration);
    }

    private void ShowGuideHand_OnJoystick()
    {
        UIBeginnerGuide.Instance.ShowGuideHand_OnJoyStick();
    }

    /// <summary>
    /// Common-skill step. Gunner drag on the common button stays off until segment 2 needs it.
    /// </summary>
    private void TriggerGuideOnCommonSkill()
    {
        SetCommonButtonDragEnable(false);

        m_CurrentGuideEnd = false;
        ShowCommonSkill();
    }

    /// <summary>
    /// Arms HandlerOnSkillCommonButtonClick before the button and its dialog appear.
    /// </summary>
    private void ShowCommonSkill()
    {
        m_IsCommonSkillGuide = true;

        UIBeginnerGuide.Instance.ShowCommonSkill();
        Invoke("ShowGuideDlg_OnCommonSkill", durationOnCommonSkillStep1);
    }

    private void ShowGuideDlg_OnCommonSkill()
    {
        UIBeginnerGuide.Instance.ShowGuideDlg_OnCommonSkill(GuideDlgOnCommonSkillType.Dlg_FirstGuide_Commom);
        Invoke("ShowGuideHand_OnCommSkill", commonDuration);
    }

    private void ShowGuideHand_OnCommSkill()
    {
        UIBeginnerGuide.Instance.ShowGuideHand_OnCommonSkill(GuideHandOnCommonSkillType.Hand_FirstGuide_Commom);
    }
    /// <summary>
    /// 显示A技能
    /// </summary>
    private void TriggerSegment1SkillGuide()
    {
        m_CurrentGuideEnd = false;
        ShowSkillA_Segment1();
    }

    /// <summary>
    /// Segment 1 schedules through the single-slot delayed call: the dialog with argument 1 after
    /// commonDuration, then the hand after another commonDuration. A press before then sets
    /// m_CurrentGuideEnd, and the pending stage is dropped.
    /// </summary>
    void ShowSkillA_Segment1()
    {
        UIBeginnerGuide.Instance.ShowSkillA(GetFirstSkill());

        //内部的事件监听
        m_IsInvoking = true;
        m_InvokeTime = commonDuration + TimeUtility.GetLocalMilliseconds() / 1000f;
        var delayParam = 1;
        m_DelayInvokeParam = delayParam;
        VoidDelayInvokeHandle = null;
        IntDelayInvokeHandle = ShowGuideDlg_Segment1;
    }

    private void ShowGuideDlg_Segment1(int index)
    {
        UIBeginnerGuide.Instance.ShowGuideDlg_OnSkillA(index);

        //setting second delegagte
        m_IsInvoking = true;
        m_InvokeTime = commonDuration + TimeUtility.GetLocalMilliseconds() / 1000f;

        VoidDelayInvokeHandle = ShowGuideHand_Segment1;
        IntDelayInvokeHandle = null;
    }

    private void ShowGuideHand_Segment1()
    {
        UIBeginnerGuide.Instance.ShowGuideHand_OnSkillA();
    }

    /// <summary>
    /// Gunners switch weapons instead of pressing skill A first, so the drag on the common button
    /// is enabled and the switch-weapon variant is used.
    /// </summary>
    private void TriggerSegment2SkillGuide()
    {
        var guideType = NewbieGuideTypeEnum.Type_GuideSkillSeg2;
        if (DFMUtils.Instance.IsGunner())
        {
            SetCommonButtonDragEnable(true);
            guideType = NewbieGuideTypeEnum.Type_GuideSkillSeg2_SwitchWeapon;
        }

        TriggerSegment2SkillGuide(guideType);
    }

    /// <summary>
    /// Every type ends with the countdown started, m_CurrentGuideEnd false, and the segment-2
    /// dialog scheduled with argument 2 after commonDuration.
    /// </summary>
    private void TriggerSegment2SkillGuide(NewbieGuideTypeEnum guideType)
    {
        switch (guideType)
        {
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2:
                ShowGuideNotice(guideType);
                break;
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2_SwitchWeapon:
                ShowGuideNotice(guideType);
                break;
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2_CastSkill:
                m_SkillSegment2StartTime = TimeUtility.GetLocalMilliseconds() / 1000f;
                m_CurrentGuideEnd = true;
                break;
        }
        
        // Besides starting the countdown, this records m_CurrentGuideType, which the segment-2
        // dialog and hand switch on. It must therefore run before those delayed calls fire.
        HandleSetNewbieGuideCountDown(guideType);

        m_CurrentGuideEnd = false;

        //setting second delegagte
        m_IsInvoking = true;
        m_InvokeTime = commonDuration + TimeUtility.GetLocalMilliseconds() / 1000f;

        var delayParam = 2;
        m_DelayInvokeParam = delayParam;
        VoidDelayInvokeHandle = null;
        IntDelayInvokeHandle = ShowGuideDlg_Segment2;
    }

    /// <summary>
    /// Shows the dialog for the recorded step type and then schedules the matching hand. For
    /// Type_None no dialog is shown, but the hand is still scheduled.
    /// </summary>
    private void ShowGuideDlg_Segment2(int index)
    {
        switch (m_CurrentGuideType)
        {
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2:
                UIBeginnerGuide.Instance.ShowGuideDlg_OnSkillA(index);
                break;
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2_SwitchWeapon:
                UIBeginnerGuide.Instance.ShowGuideDlg_OnCommonSkill(GuideDlgOnCommonSkillType.Dlg_SecondGuide_ForGunner);
                break;
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2_CastSkill:
                UIBeginnerGuide.Instance.ShowGuideDlg_OnSkillA(index);
                break;
        }
        m_IsInvoking = true;
        m_InvokeTime = commonDuration + TimeUtility.GetLocalMilliseconds() / 1000f;

        VoidDelayInvokeHandle = ShowGuideHand_Segment2;
        IntDelayInvokeHandle = null;
    }

    private void ShowGuideHand_Segment2()
    {
        switch (m_CurrentGuideType)
        {
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2:
                UIBeginnerGuide.Instance.ShowGuideHand_OnSkillA();
                break;
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2_SwitchWeapon:
                UIBeginnerGuide.Instance.ShowGuideHand_OnCommonSkill(GuideHandOnCommonSkillType.Hand_SecondGuide_ForGunner);
                break;
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2_CastSkill:
                UIBeginnerGuide.Instance.ShowGuideHand_OnSkillA();
                break;
        }
    }

    /// <summary>
    /// Unlocks and shows skills at list indices 0 to 3 with a per-button effect. GetSkillCategory
    /// returns SKILL_NONE for index 4, so the fifth slot is skipped here. The gunner weapon bar is
    /// reset even when there is no role.
    /// </summary>
    private void ShowAllSkills()
    {
        if (m_RoleInfo != null)
        {
            var skills = GetSkills();
            if (skills == null)
            {
                return;
            }
            for (var i = 0; i < skills.Count; ++i)
            {
                SkillCategory category = GetSkillCategory(i);
                if (category == SkillCategory.SKILL_NONE)
                {
                    continue;
                }
                var skillLogicData = SkillLogicDataProvider.Instance.GetSkillLogicData(skills [i]);

                GameObject window = UIManager.Instance.GetWindowGoByName("FightUI");
                if (window == null)
                {
                    continue;
                }
                var skillbar = window.GetComponent<SkillBar>();
                var skillBtn = UIBeginnerGuide.Instance.GetSkillBtnByIndex(i);
                PlayEffect(skillBtn);     //解锁技能的特效

                if (skillbar != null)
                {
                    skillbar.UnlockSkill(category, skillLogicData);
                    skillbar.SetSkillButtonVisible(category, true);
                }
            }
        }
        SetGunnerWeapon(UISkillGroupType.Skill_Main);
    }

    /// <summary>
    /// Adds the unlock effect as a child of the button and destroys it after 0.3 seconds. Nothing
    /// happens for a null parent, or if the prefab cannot be loaded.
    /// </summary>
    private void PlayEffect(GameObject parent)
    {
        if (null == parent)
        {
            return;
        }
        if (null == m_ShowSkillEffect)
        {
            m_ShowSkillEffect = ResourceSystem.GetSharedResource("UI_Fx/7_FX_UI_JieSuo_01") as GameObject;
        }

        if (null != m_ShowSkillEffect)
        {
            GameObject newEffect = NGUITools.AddChild(parent, m_ShowSkillEffect);
            UnityEngine.Object.Destroy(newEffect, 0.3f);
        }
    }
    /// <summary>
    /// Always publishes the skill list to the logic thread. Slot skillIndex is replaced only when
    /// the id is not -1 and the index is within the list. With no role the list is null and null is
    /// published.
    /// </summary>
    private void SetSkill(int skillId, int skillIndex)
    {
        var skills = GetSkills();
        if (skills != null && skillId != -1 && skills.Count > skillIndex)
        {
            skills[skillIndex] = skillId;
            LogicForGfxThread.PublishLogicEvent("ge_newbieguide_skill_reset", "newbie", skills);
        }
        else
        {
            LogicForGfxThread.PublishLogicEvent("ge_newbieguide_skill_reset", "newbie", skills);
        }

    }
    /// <summary>
    /// Maps a step type to a slot replacement: the first skill goes to slot 0, and the defence ids
    /// go to slot 4. Type_GuideAllSkill and unlisted types keep -1, which sends the hero's full
    /// default list.
    /// </summary>
    private void ResetSkillByType(NewbieGuideTypeEnum guideType)
    {
        var skillId = -1;
        var skillIndex = -1;
        switch (guideType)
        {
            case NewbieGuideTypeEnum.Type_GuideAllSkill:
                break;
            case NewbieGuideTypeEnum.Type_GuideDefence1:
                skillId = GetDefenceSkillId(c_Defence1);
                skillIndex = 4;
                break;
            case NewbieGuideTypeEnum.Type_GuideDefence2:
                skillId = GetDefenceSkillId(c_Defence2);
                skillIndex = 4;
                break;
            case NewbieGuideTypeEnum.Type_GuideSkillSeg1:
                skillId = GetFirstSkill();
                skillIndex = 0;
                break;
        }
        SetSkill(skillId, skillIndex);
    }

    /// <summary>
    /// Returns a fresh copy of the hero's five-slot list, so callers may change it. An unknown hero
    /// id gives five zeros, and no role gives null.
    /// </summary>
    private List<int> GetSkills()
    {
        if (m_RoleInfo != null)
        {
            var skills = new int[5];
            switch (m_RoleInfo.HeroId)
            {
                case (int) HeroIdEnum.WARRIOR:
                    skills = m_WarriorSkills;
                    break;
                case (int) HeroIdEnum.ASSASSIN:
                    skills = m_AssassinSkills;
                    break;
                case (int)HeroIdEnum.Mages:
                    skills = m_Mages;
                    break;
                case (int)HeroIdEnum.Gunner:
                    skills = m_Gunners;
                    break;
            }
            return new List<int>(skills);
        }
        return null;
    }

    //GUIDE MODE 1 ***********************************
    private void TriggerGuideDefence1()
    {
        // First defence step: skill cooldowns are broken and the countdown is started, then the
        // game is frozen and m_DefenceIndex is armed before the hints show. The defence button is
        // shown here, and the notice's tween later triggers the hand.
        UIBeginnerGuide.Instance.BreakUpAllSkillCd();
        HandleSetNewbieGuideCountDown(NewbieGuideTypeEnum.Type_GuideDefence1);

        LockGameFrame(true);
        m_DefenceIndex = c_Defence1;
        m_CurrentGuideEnd = false;
        ShowGuideDefenceSkill();
        ShowGuideNotice(NewbieGuideTypeEnum.Type_GuideDefence1);
    }

    /// <summary>
    /// Second defence step. It swaps the second defence skill into slot 4 before freezing, and does
    /// not show the defence button again.
    /// </summary>
    private void TriggerGuideDefence2()
    {
        UIBeginnerGuide.Instance.BreakUpAllSkillCd();
        HandleSetNewbieGuideCountDown(NewbieGuideTypeEnum.Type_GuideDefence2);

        ResetSkillByType(NewbieGuideTypeEnum.Type_GuideDefence2);
        LockGameFrame(true);
        m_CurrentGuideEnd = false;
        m_DefenceIndex = c_Defence2;
        ShowGuideNotice(NewbieGuideTypeEnum.Type_GuideDefence2);
    }

    /// <summary>
    /// Loads the notice window on first use, sets its label from a Dict key for the step type, and
    /// points its tween at the relevant button. For defence types the hand is added to the tween's
    /// onFinished, so the hand follows the tween.
    /// </summary>
    private void ShowGuideNotice(NewbieGuideTypeEnum guideType)
    {
        if (goGuideDlgForDefence == null)
        {
            goGuideDlgForDefence = UIManager.Instance.LoadWindowByName("NewbieGuideForDefence", UICamera.mainCamera);
        }

        if (goGuideDlgForDefence != null)
        {
            GameObject skillObj = null;
            var noticeContent = string.Empty;
            switch (guideType)
            {
                case NewbieGuideTypeEnum.Type_GuideSkillSeg2:
                    noticeContent = "StrDictionary_String_796";
                    skillObj = UIBeginnerGuide.Instance.GetSkillABtn();
                    break;
                case NewbieGuideTypeEnum.Type_GuideDefence1:
                    noticeContent = "StrDictionary_String_797";
                    skillObj = UIBeginnerGuide.Instance.GetSkillBtnByIndex(4);
                    break;
                case NewbieGuideTypeEnum.Type_GuideDefence2:
                    noticeContent = "StrDictionary_String_798";
                    skillObj = UIBeginnerGuide.Instance.GetSkillBtnByIndex(4);
                    break;
                case NewbieGuideTypeEnum.Type_GuideSkillSeg2_SwitchWeapon:
                    noticeContent = "UI_Gunner_Guide_02";
                    skillObj = UIBeginnerGuide.Instance.GetCommomSkillBtn();
                    break;
            }
            // The label is looked up at the child path "GameObject/Label"; if it is absent, the
            // text stays unchanged.
            Transform tsLabel = goGuideDlgForDefence.transform.Find("GameObject/Label");
            if (null != tsLabel)
            {
                UILabel label = tsLabel.GetComponent<UILabel>();
                if (null != label)
                {
                    label.text = Dict.Get(noticeContent);
                }
            }
            var tween = goGuideDlgForDefence.GetComponentInChildren<TweenTransform>();
            if (tween != null && null != skillObj)
            {
                tween.to = skillObj.transform;
            }
            if (guideType == NewbieGuideTypeEnum.Type_GuideDefence1 || guideType == NewbieGuideTypeEnum.Type_GuideDefence2)
            {
                EventDelegate.Add(tween.onFinished, ShowGuideHand_OnDefence);
            }
        }
    }

    private void ShowGuideDlg_OnDefenceSkill()
    {
        UIBeginnerGuide.Instance.ShowGuideDlg_DefenceSkill(m_DefenceIndex);
    }

    private void ShowGuideDefenceSkill()
    {
        UIBeginnerGuide.Instance.ShowDefenceSkillBtn();
    }

    /// <summary>
    /// Shows the defence hand, then schedules the defence dialog through the single-slot delayed
    /// call after durationOnGuideDefence2_Dlg seconds.
    /// </summary>
    private void ShowGuideHand_OnDefence()
    {
        UIBeginnerGuide.Instance.ShowGuideHandOnDefenceBtn();
        m_IsInvoking = true;
        m_InvokeTime = durationOnGuideDefence2_Dlg + TimeUtility.GetLocalMilliseconds() / 1000f;
        VoidDelayInvokeHandle = ShowGuideDlg_OnDefenceSkill;
        IntDelayInvokeHandle = null;
    }

    /// <summary>
    /// Only indices 0 to 3 map to SKILL_A to SKILL_D; every other index gives SKILL_NONE.
    /// </summary>
    private SkillCategory GetSkillCategory(int index)
    {
        var category = SkillCategory.SKILL_NONE;
        switch (index)
        {
            case 0:
                category = SkillCategory.SKILL_A;
                break;
            case 1:
                category = SkillCategory.SKILL_B;
                break;
            case 2:
                category = SkillCategory.SKILL_C;
                break;
            case 3:
                category = SkillCategory.SKILL_D;
                break;
        }
        return category;
    }

    /// <summary>
    /// Freezing sets Time.timeScale to m_GameFrame and pauses foreground logic; unfreezing restores
    /// 1. Unity Invoke delays scheduled while frozen run on scaled time, so at 0.03 a 2-second
    /// Invoke would take about 67 real seconds.
    /// </summary>
    private void LockGameFrame(bool isLock)
    {
        var timeScale = isLock ? m_GameFrame : 1f;
        Time.timeScale = timeScale;
        GameControler.PauseLogicForeground(isLock);
    }

    /// <summary>
    /// Flag 0 greys the button and any other value clears the grey, so (0, 1) makes slot 0 active.
    /// </summary>
    private void HandleSetSkillBtnGray(int index, int gray)
    {
        var isGray = gray == 0 ? true : false;
        UIBeginnerGuide.Instance.SetSkillButtonGray(index, isGray);
    }

    /// <summary>
    /// Same polarity as the grey flag: 0 makes the button visible, any other value hides it.
    /// </summary>
    private void HandleSetSkillBtnVisible(int index, int visible)
    {
        var isVisible = visible == 0 ? true : false;
        UIBeginnerGuide.Instance.SetSkillButtonVisible(index, isVisible);
    }

    /// <summary>
    /// Event overload: only 1 enables the joystick.
    /// </summary>
    private void HandleSetJoyStickEnable(int enable)
    {
        var isEnable = enable == 1;
        NGUIJoyStick.SetEnable(isEnable);
    }

    private void HandleSetJoyStickEnable(bool enable)
    {
        NGUIJoyStick.SetEnable(enable);
    }

    /// <summary>
    /// Fires once the deadline passes. m_IsInvoking is cleared before the call so that the called
    /// stage can schedule the next one, such as the dialog scheduling its hand. When
    /// m_CurrentGuideEnd is true the slot is emptied without running anything.
    /// </summary>
    private void DelayInvoke()
    {
        if (TimeUtility.GetLocalMilliseconds() / 1000f > m_InvokeTime && m_IsInvoking)
        {
            m_IsInvoking = false;
            if (VoidDelayInvokeHandle != null && !m_CurrentGuideEnd)
            {
                VoidDelayInvokeHandle.Invoke();
            }
            if (IntDelayInvokeHandle != null && !m_CurrentGuideEnd)
            {
                IntDelayInvokeHandle.Invoke(m_DelayInvokeParam);
            }
        }
    }

    /// <summary>
    /// Schedules a delayed call, replacing any pending one. Either handle may be null, and intParam
    /// reaches only the int handle.
    /// </summary>
    private void SetDelayInvokeParam(VoidDelegate voidDelegateHandle, IntDelegate intDelegateHandle, float delayTime, int intParam)
    {
        m_IsInvoking = true;
        // The deadline is now plus delayTime, as every other scheduling site assigns it.
        m_InvokeTime = TimeUtility.GetLocalMilliseconds() / 1000f + delayTime;
        VoidDelayInvokeHandle = voidDelegateHandle;
        IntDelayInvokeHandle = intDelegateHandle;
        m_DelayInvokeParam = intParam;
    }

    /// <summary>
    /// Called each frame while the countdown runs. The flag is cleared before the timeout handler
    /// runs, so the handler runs once per countdown.
    /// </summary>
    void NewbieGuideCoundDown()
    {
        // m_GuideEndTime is the absolute deadline that HandleSetNewbieGuideCountDown set.
        if (m_GuideCountDownStarted && TimeUtility.GetLocalMilliseconds() / 1000f > m_GuideEndTime)
        {
            m_GuideCountDownStarted = false;
            HandleNewbieGuideExceedLimitTime();
        }
    }

    private void HandleSetNewbieGuideCountDown(NewbieGuideTypeEnum guideType)
    {
        // The deadline is the current time in seconds plus the limit, which stays a duration. For
        // example, 30 at t=100 gives 130; a later call at t=200 gives 230.
        m_GuideEndTime = m_GuideLimitTime + TimeUtility.GetLocalMilliseconds() / 1000f;
        m_GuideCountDownStarted = true;
        m_CurrentGuideType = guideType;
    }

    /// <summary>
    /// Stops the countdown and forgets the step type, so a later timeout does nothing and segment-2
    /// delayed calls show no dialog or hand.
    /// </summary>
    private void ClearNewbieGuideCountDown()
    {
        m_GuideCountDownStarted = false;
        m_CurrentGuideType = NewbieGuideTypeEnum.Type_None;
    }

    /// <summary>
    /// Finishes the timed-out step on the player's behalf. Type_None returns at once.
    /// </summary>
    private void HandleNewbieGuideExceedLimitTime()
    {
        switch (m_CurrentGuideType)
        {
            case NewbieGuideTypeEnum.Type_None:
                return;
            // These two types only hide the overlays.
            case NewbieGuideTypeEnum.Type_GuideJoyStcik:
            case NewbieGuideTypeEnum.Type_GuideCommonSkill:
                HideAllGuide();
                m_CurrentGuideType = NewbieGuideTypeEnum.Type_None;
                break;
            // This mirrors the successful segment-2 press in HandleSkillBarClicked, apart from
            // pushing the skill and clearing the countdown.
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2:
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2_CastSkill:
                LockGameFrame(false);
                m_HasSkillATeached = true;
                HideAllGuide();
                LogicForGfxThread.SendStoryMessage("skillfinish");
                Invoke("ShowAllSkills", m_ShowAllSkillsWaitTime);
                if (!DFMUtils.Instance.IsGunner())
                {
                    ResetSkillByType(NewbieGuideTypeEnum.Type_GuideDefence1);
                }

                HandleSetSkillBtnGray(0, 1);
                HandleSetJoyStickEnable(true);
                UIBeginnerGuide.Instance.SetCommonSkillBtnActive(true);
                break;
            // A first-defence timeout sends "def1finish" and restores the full skill list at once
            // rather than after a delay; gunners keep their list. The joystick is not re-enabled
            // here.
            case NewbieGuideTypeEnum.Type_GuideDefence1:
                m_DefenceIndex = 0;
                LogicForGfxThread.SendStoryMessage("def1finish");
                LockGameFrame(false);
                HideAllGuide();
                for (int i = 0; i < 5; i++)
                {
                    HandleSetSkillBtnGray(i, 1);
                }
                if (!DFMUtils.Instance.IsGunner())
                {
                    ResetSkillByType(NewbieGuideTypeEnum.Type_GuideAllSkill);
                }
                SkillBar.OnCastSkillCdHandler = null;
                break;
            // A second-defence timeout clears the defence state, re-enables the joystick and
            // restores the full list for every hero.
            case NewbieGuideTypeEnum.Type_GuideDefence2:
                LogicForGfxThread.SendStoryMessage("def2finish");
                m_DefenceIndex = 0;
                LockGameFrame(false);
                HideAllGuide();
                for (int i = 0; i < 5; i++)
                {
                    HandleSetSkillBtnGray(i, 1);
                }
                HandleSetJoyStickEnable(true);
                ResetSkillByType(NewbieGuideTypeEnum.Type_GuideAllSkill);
                SkillBar.OnCastSkillCdHandler = null;
                break;
            // A gunner who times out on the switch-weapon step gets a simulated drag instead,
            // which leads to the same switch callbacks as a real one.
            case NewbieGuideTypeEnum.Type_GuideSkillSeg2_SwitchWeapon:
                SimulationSwitchWeapon();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 如果引导超时，自动执行该英雄的换弹方法
    /// </summary>
    private void SimulationSwitchWeapon()
    {
        // Tweens the common button by (80, -80) in local position over 0.4 seconds, then calls the
        // skill bar's SimulateDragOffCommonBtn when the tween finishes. Nothing happens if FightUI
        // has no SkillBarForGunner.
        var skillBarForGunner = TryGetSkillBarForGunner();
        if (null == skillBarForGunner)
        {
            return;
        }

        var commonBtn = UIBeginnerGuide.Instance.GetCommomSkillBtn();
        var tp = UITweener.Begin<TweenPosition>(commonBtn, 0.4f);
        if (null != tp)
        {
            tp.to = commonBtn.transform.localPosition + new Vector3(80, -80, 0);
            tp.AddOnFinished(skillBarForGunner.SimulateDragOffCommonBtn);
        }
    }

    private void SetCommonButtonDragEnable(bool enable)
    {
        // Does nothing when FightUI or its SkillBarForGunner is absent, as for non-gunners.
        var skillBarForGunner = TryGetSkillBarForGunner();
        if (null == skillBarForGunner)
        {
            return;
        }

        skillBarForGunner.SetDragEnable(enable);
    }

    /// <summary>
    /// Returns null when the FightUI window is missing or has no SkillBarForGunner component.
    /// </summary>
    private SkillBarForGunner TryGetSkillBarForGunner()
    {
        GameObject window = UIManager.Instance.GetWindowGoByName("FightUI");
        if (null == window)
        {
            return null;
        }

        return window.GetComponent<SkillBarForGunner>();
    }

    /// <summary>
    /// Only gunners switch the skill-bar group; for any other hero this returns at once.
    /// </summary>
    private void SetGunnerWeapon(UISkillGroupType group)
    {
        if (!DFMUtils.Instance.IsGunner())
        {
            return;
        }

        var skillBar = TryGetSkillBarForGunner();
        if (null != skillBar)
        {
            skillBar.SetGunnerSkillBar(group);
        }
    }

    /// <summary>
    /// Signatures for the two handles of the single-slot delayed call.
    /// </summary>
    private delegate void IntDelegate(int param);

    private delegate void VoidDelegate();

    /// <summary>
    /// Identifies a guide step. It is used both to pick the timeout behaviour and, through
    /// ResetSkillByType, to pick a skill-slot replacement.
    /// </summary>
    public enum NewbieGuideTypeEnum
    {
        Type_None = 0,
        Type_GuideJoyStcik = 1,
        Type_GuideCommonSkill = 2,
        Type_GuideSkillSeg1 = 3,
        Type_GuideSkillSeg2 = 4,
        Type_GuideAllSkill = 5,
        Type_GuideDefence1 = 6,
        Type_GuideDefence2 = 7,
        Type_GuideSkillSeg2_SwitchWeapon = 8,
        Type_GuideSkillSeg2_CastSkill = 9,
    }

    private enum StoryEndEvent
    {
        CREATE_NPC = 1,
        ATTACK_NPC = 2,
        SKILL_NPC = 3,
        RETURN_CITY = 4,
    }
}

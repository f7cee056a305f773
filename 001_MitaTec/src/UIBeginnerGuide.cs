/*
 * Drives the beginner guide through one shared instance that keeps no state of its own. Every
 * skill button is looked up afresh through the SkillBar component on the FightUI window, and every
 * dialog, hand or intro is shown by window name through UIManager. When FightUI or its SkillBar is
 * missing, the button methods do nothing and return null, and the guide windows still open but
 * stay where they are.
 */
using UnityEngine;
using MitaTec;

/// <summary>
/// The fight scene's beginner guide on the skill bar of the window "FightUI": which skill buttons
/// are shown, grayed or unlocked, and the guide's dialogs ("GuideDlg" at the joystick,
/// "GuideDlgRight" at the skill buttons), hands and step intro, each a window put over the button
/// it points at. Skill buttons by index: 0..3 are SKILL_A..SKILL_D, 4 is DEFENCE.
/// </summary>
public class UIBeginnerGuide
{
    public static UIBeginnerGuide Instance
    {
        // Never null, because s_Instance is built by its static initializer before first use.
        get { return s_Instance; }
    }

    // 引导手势窗口：点击、普攻（拖动换弹）、按住摇杆
    public string ClickHandForNewbie
    {
        get { return "ClickHandForNewbie"; }
    }
    public string CommonHandForNewbieScene
    {
        get { return "CommonHandForNewbieScene"; }
    }
    public string PressHandForNewbie
    {
        get { return "PressHandForNewbie"; }
    }

    /// <summary>
    /// Maps the index with GetCategory, so 4 asks the bar for the DEFENCE button; returns null
    /// while FightUI has no SkillBar.
    /// </summary>
    public GameObject GetSkillBtnByIndex(int index)
    {
        SkillBar bar = GetSkillBar();
        return null != bar ? bar.GetSkillButton(GetCategory(index)) : null;
    }

    public GameObject GetSkillABtn()
    {
        return GetSkillBtnByIndex(0);
    }

    public GameObject GetCommomSkillBtn()
    {
        SkillBar bar = GetSkillBar();
        return null != bar ? bar.CommonSkillGo : null;
    }

    /// <summary>
    /// Graying also disables the UIButton, so a grayed button takes no clicks. isGray false
    /// reverses both, and a button lacking either component just skips that part.
    /// </summary>
    public void SetSkillButtonGray(int index, bool isGray)
    {
        GameObject btn = GetSkillBtnByIndex(index);
        if (null == btn)
        {
            return;
        }
        UIButton button = btn.GetComponent<UIButton>();
        if (null != button)
        {
            button.isEnabled = !isGray;
        }
        UISprite sprite = btn.GetComponent<UISprite>();
        if (null != sprite)
        {
            sprite.SetGray(isGray);
        }
    }

    public void SetSkillButtonVisible(int index, bool isVisible)
    {
        NGUIUtils.SetGameObjectVisible(GetSkillBtnByIndex(index), isVisible);
    }

    public void SetCommonSkillBtnActive(bool active)
    {
        NGUIUtils.SetGameObjectVisible(GetCommomSkillBtn(), active);
    }

    /// <summary>
    /// The guide's first skill: only its button (SKILL_A) shows, with the skill's icon.
    /// </summary>
    public void ShowSkillA(int skillId)
    {
        SkillBar bar = GetSkillBar();
        if (null == bar)
        {
            return;
        }
        // Index 0 is shown and 1 to 4 are hidden, so the defence button stays hidden until
        // ShowDefenceSkillBtn turns it back on.
        for (int i = 0; i < c_SkillButtonCount; ++i)
        {
            SetSkillButtonVisible(i, i == 0);
        }
        bar.UnlockSkill(SkillCategory.SKILL_A, SkillLogicDataProvider.Instance.GetSkillLogicData(skillId));
    }

    public void ShowCommonSkill()
    {
        SetCommonSkillBtnActive(true);
    }

    public void ShowDefenceSkillBtn()
    {
        SetSkillButtonVisible(4, true);
    }

    /// <summary>
    /// The guide needs every skill ready: the cooldown masks are cleared.
    /// </summary>
    public void BreakUpAllSkillCd()
    {
        SkillBar bar = GetSkillBar();
        if (null != bar)
        {
            bar.JustStopSkillSpriteCd();
        }
    }

    public void ShowGuideDlg_OnJoyStick()
    {
        // There is no target, so ShowAt opens the dialog but leaves it at its own position.
        ShowAt("GuideDlg", null);
    }

    public void ShowGuideHand_OnJoyStick()
    {
        ShowAt(PressHandForNewbie, null);
    }

    internal void ShowGuideDlg_OnCommonSkill(GuideDlgOnCommonSkillType type)
    {
        ShowAt("GuideDlgRight", GetCommomSkillBtn());
    }

    internal void ShowGuideHand_OnCommonSkill(GuideHandOnCommonSkillType type)
    {
        ShowAt(CommonHandForNewbieScene, GetCommomSkillBtn());
    }

    public void ShowGuideDlg_OnSkillA(int index)
    {
        ShowAt("GuideDlgRight", GetSkillABtn());
    }

    public void ShowGuideHand_OnSkillA()
    {
        ShowAt(ClickHandForNewbie, GetSkillABtn());
    }

    public void ShowGuideDlg_DefenceSkill(int defenceIndex)
    {
        ShowAt("GuideDlgRight", GetSkillBtnByIndex(4));
    }

    public void ShowGuideHandOnDefenceBtn()
    {
        ShowAt(ClickHandForNewbie, GetSkillBtnByIndex(4));
    }

    public void ShowGuideStepIntro()
    {
        UIManager.Instance.ShowWindowByName(c_GuideStepIntro);
    }

    public void HideGuideStepIntro()
    {
        UIManager.Instance.HideWindowByName(c_GuideStepIntro);
    }

    private void ShowAt(string windowName, GameObject target)
    {
        // The window is opened even when target is null; it is moved only when both the window
        // object and the target exist.
        UIManager.Instance.ShowWindowByName(windowName);
        GameObject window = UIManager.Instance.GetWindowGoByName(windowName);
        if (null != window && null != target)
        {
            // The world position is copied, so the window lands on the button whatever their
            // parents are.
            window.transform.position = target.transform.position;
        }
    }

    private SkillBar GetSkillBar()
    {
        // No reference is kept: each call looks FightUI up again.
        GameObject window = UIManager.Instance.GetWindowGoByName("FightUI");
        return null != window ? window.GetComponent<SkillBar>() : null;
    }

    private static SkillCategory GetCategory(int index)
    {
        // For example, 2 gives SKILL_C; any index outside 0 to 4, such as 5 or -1, falls through
        // to SKILL_NONE.
        switch (index)
        {
            case 0: return SkillCategory.SKILL_A;
            case 1: return SkillCategory.SKILL_B;
            case 2: return SkillCategory.SKILL_C;
            case 3: return SkillCategory.SKILL_D;
            case 4: return SkillCategory.DEFENCE;
        }
        return SkillCategory.SKILL_NONE;
    }

    /// <summary>
    /// Covers indexes 0 to 4, the five that GetCategory maps to a real button.
    /// </summary>
    private const int c_SkillButtonCount = 5;
    private const string c_GuideStepIntro = "GuideStepIntro";
    private static UIBeginnerGuide s_Instance = new UIBeginnerGuide();
}

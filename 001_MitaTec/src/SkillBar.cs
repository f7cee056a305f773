using UnityEngine;
using MitaTec;
using GfxModule.Skill;

/// <summary>
/// The battle skill bar. Screens that follow a skill press (the combo-step display, the beginner
/// guide) hook the static handlers; a skill button's press listener reports its release here.
/// A click on a skill button is handed to OnButtonClickedHandler when a screen holds it (the guide
/// then pushes the skill itself), otherwise the skill is pushed on the player. The common button
/// pushes the attack and tells OnCommomButtonClickHandler.
/// Buttons: skillButtons[0..4] are SKILL_A..SKILL_D and DEFENCE, gunnerButtons[0..3] the gunner's
/// mecha-form move, rush, guard and shotgun; each button's cooldown mask is its child "CD".
/// </summary>
public class SkillBar : UIBase
{
    /// <summary>
    /// Raised when a skill button is let go, so a charge shown for a held skill stops.
    /// </summary>
    public static MyAction OnButtonPressUpHandler;
    public static MyAction<SkillCategory> OnButtonClickedHandler;
    public static MyAction OnCommomButtonClickHandler;
    /// <summary>
    /// Raised when a button's cooldown starts after its skill was cast.
    /// </summary>
    public static MyAction<SkillCategory> OnCastSkillCdHandler;

    public GameObject CommonSkillGo;
    public GameObject[] skillButtons = new GameObject[5];
    public GameObject[] gunnerButtons = new GameObject[4];
    public GameObject mechaSwitchGo;

    protected override void AwakeImpl()
    {
        if (null != CommonSkillGo)
        {
            UIEventListener.Get(CommonSkillGo).onClick += OnCommonButtonClick;
        }
        foreach (SkillCategory category in c_Categories)
        {
            GameObject btn = GetSkillButton(category);
            if (null != btn)
            {
                UIEventListener listener = UIEventListener.Get(btn);
                listener.onClick += OnSkillButtonClick;
                listener.onPress += OnSkillButtonPress;
            }
        }
    }

    /// <summary>
    /// Press listener of a skill button: only the release (press == false) is reported.
    /// </summary>
    public void OnSkillButtonPress(GameObject go, bool press)
    {
        if (press)
        {
            return;
        }
        if (null != OnButtonPressUpHandler)
        {
            OnButtonPressUpHandler();
        }
    }

    private void OnSkillButtonClick(GameObject go)
    {
        SkillCategory category = GetCategory(go);
        if (category == SkillCategory.SKILL_NONE)
        {
            return;
        }
        if (null != OnButtonClickedHandler)
        {
            OnButtonClickedHandler(category);
        }
        else
        {
            GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, category, Vector3.zero);
        }
        StartSkillCd(category);
    }

    private void OnCommonButtonClick(GameObject go)
    {
        GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, SkillCategory.kAttack, Vector3.zero);
        if (null != OnCommomButtonClickHandler)
        {
            OnCommomButtonClickHandler();
        }
    }

    /// <summary>
    /// Called when the fight is over; the bar keeps no attack state of its own.
    /// </summary>
    public void StopAttack()
    {
    }

    /// <summary>
    /// The category's button shows the skill's icon and can be pressed.
    /// </summary>
    public void UnlockSkill(SkillCategory category, SkillLogicData data)
    {
        GameObject btn = GetSkillButton(category);
        if (null == btn || null == data)
        {
            return;
        }
        NGUIUtils.ChangeButtonSprite(btn, data.ShowIconName);
        UIButton button = btn.GetComponent<UIButton>();
        if (null != button)
        {
            button.isEnabled = true;
        }
    }

    public void SetSkillButtonVisible(SkillCategory category, bool visible)
    {
        NGUIUtils.SetGameObjectVisible(GetSkillButton(category), visible);
    }

    /// <summary>
    /// Every cooldown mask is cleared at once, without the cooldown's end.
    /// </summary>
    public void JustStopSkillSpriteCd()
    {
        foreach (SkillCategory category in c_Categories)
        {
            UISprite cd = GetCdSprite(category);
            if (null != cd)
            {
                cd.fillAmount = 0;
            }
        }
    }

    /// <summary>
    /// The gunner's weapon group: the mecha form (Skill_Ex) shows its own four buttons in place of
    /// SKILL_A..SKILL_D.
    /// </summary>
    internal void SetGunnerSkillGroup(UISkillGroupType group)
    {
        bool isEx = group == UISkillGroupType.Skill_Ex;
        for (int i = 0; i < skillButtons.Length && i < 4; ++i)
        {
            NGUIUtils.SetGameObjectVisible(skillButtons[i], !isEx);
        }
        for (int i = 0; i < gunnerButtons.Length; ++i)
        {
            NGUIUtils.SetGameObjectVisible(gunnerButtons[i], isEx);
        }
    }

    /// <summary>
    /// Switching the weapon group clears the cooldown masks of the group left.
    /// </summary>
    internal void SwitchGunnerSkills(UISkillGroupType group)
    {
        SetGunnerSkillGroup(group);
        JustStopSkillSpriteCd();
    }

    private void StartSkillCd(SkillCategory category)
    {
        UISprite cd = GetCdSprite(category);
        if (null != cd)
        {
            cd.fillAmount = 1;
        }
        if (null != OnCastSkillCdHandler)
        {
            OnCastSkillCdHandler(category);
        }
    }

    private UISprite GetCdSprite(SkillCategory category)
    {
        GameObject btn = GetSkillButton(category);
        if (null == btn)
        {
            return null;
        }
        Transform cd = btn.transform.Find("CD");
        return null != cd ? cd.GetComponent<UISprite>() : null;
    }

    private SkillCategory GetCategory(GameObject go)
    {
        foreach (SkillCategory category in c_Categories)
        {
            if (null != go && GetSkillButton(category) == go)
            {
                return category;
            }
        }
        return SkillCategory.SKILL_NONE;
    }

    internal GameObject GetSkillButton(SkillCategory category)
    {
        int index = -1;
        GameObject[] buttons = skillButtons;
        switch (category)
        {
            case SkillCategory.SKILL_A: index = 0; break;
            case SkillCategory.SKILL_B: index = 1; break;
            case SkillCategory.SKILL_C: index = 2; break;
            case SkillCategory.SKILL_D: index = 3; break;
            case SkillCategory.DEFENCE: index = 4; break;
            case SkillCategory.gunner_move: index = 0; buttons = gunnerButtons; break;
            case SkillCategory.gunner_rush: index = 1; buttons = gunnerButtons; break;
            case SkillCategory.gunner_guard: index = 2; buttons = gunnerButtons; break;
            case SkillCategory.gunner_shotgunb: index = 3; buttons = gunnerButtons; break;
            case SkillCategory.mecha_switch: return mechaSwitchGo;
        }
        if (index < 0 || null == buttons || index >= buttons.Length)
        {
            return null;
        }
        return buttons[index];
    }

    private static readonly SkillCategory[] c_Categories = new SkillCategory[] {
        SkillCategory.SKILL_A, SkillCategory.SKILL_B, SkillCategory.SKILL_C, SkillCategory.SKILL_D, SkillCategory.DEFENCE,
        SkillCategory.gunner_move, SkillCategory.gunner_rush, SkillCategory.gunner_guard, SkillCategory.gunner_shotgunb,
        SkillCategory.mecha_switch,
    };
}

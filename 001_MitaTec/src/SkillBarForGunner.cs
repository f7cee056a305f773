/*
 * Drives the gunner's common skill button as a small drag stick that switches between the main and
 * branch skill groups, and follows mecha form changes. After a non-gunner check, Awake caches the
 * button's rest position, subscribes to "user_change_form" and hooks the button's drag and press
 * events. Drags move the button only down and to the right, along a diagonal capped at
 * maxShowAreaRadius. On release, a button farther than minRestrictRadius from rest pushes a
 * gunner_switch skill, flips the group and fires SwitchWeaponHandler. Entering a mecha form locks
 * the bar into the Ex group until the player leaves that form.
 */
using UnityEngine;
using MitaTec;
using GfxModule.Skill;
public class SkillBarForGunner : UIBase
{
    public SkillBar m_MainSkillBar;
    public delegate void DelegateSwitchWeapon();
    /// <summary>
    /// Static hooks for other listeners: SwitchWeaponHandler fires only after a drag-triggered
    /// switch, and FinishSwitchWeaponHandler after every form-change event.
    /// </summary>
    public static DelegateSwitchWeapon SwitchWeaponHandler;
    public static DelegateSwitchWeapon FinishSwitchWeaponHandler;
    public GameObject goDragCommonSkillArrow;
    /// <summary>
    /// maxShowAreaRadius caps how far the button is drawn from rest; minRestrictRadius is the
    /// release distance beyond which the group switches.
    /// </summary>
    public float maxShowAreaRadius = 100f;
    public float minRestrictRadius = 10f;

    private GameObject m_CommonSkillBtn;
    private Transform m_TransCommonSkill;
    private UIRoot m_Root;

    /// <summary>
    /// Sum of all raw drag deltas since the last reset, including moves that were rejected; it is
    /// reset to the rest position on release and on enable.
    /// </summary>
    private Vector2 m_TempCommonBtnPos = Vector2.zero;
    private Vector2 m_OriginalPos = Vector2.zero;
    private Vector2 m_DeltaPos = Vector2.zero;
    private string c_MainSkillSpriteName = "Gun";
    private string c_BranchSkillSpriteName = "Cannon";

    private UISkillGroupType m_GroupType = UISkillGroupType.Skill_Main;
    /// <summary>
    /// Group in use before the last change, kept so the Ex group can hand back to it.
    /// </summary>
    private UISkillGroupType m_PreGroupType = UISkillGroupType.Skill_Main;

    private bool m_CanDrag = true;

    private bool IsGunner()
    {
        return DFMUtils.Instance.IsGunner();
    }

    void AddEventListner()
    {
        object tmp = LogicForGfxThread.EventForGfx.Subscribe<int, int>("user_change_form", "ui", HandleChangeFormResult);
        if (null != tmp)
        {
            m_EventList.Add(tmp);
        }
    }

    protected override void AwakeImpl()
    {
        // Non-gunners get the arrow hidden and the component disabled before any event is
        // subscribed or drag handler hooked.
        NGUIUtils.SetGameObjectVisible(goDragCommonSkillArrow, IsGunner());
        if (!IsGunner())
        {
            this.enabled = false;
            return;
        }
        if (null != m_MainSkillBar)
        {
            m_CommonSkillBtn = m_MainSkillBar.CommonSkillGo;
            m_TransCommonSkill = m_CommonSkillBtn.transform;
            // Rest position that every drag offset and reset is measured from.
            m_OriginalPos = m_TransCommonSkill.localPosition;
        }
        AddEventListner();
        InitCommonDragListner();
        SetCommonSkillBtn(UISkillGroupType.Skill_Main);
    }

    protected override void StartImpl()
    {
        // Needed to scale drag deltas; the drag handler reads it without a null check, so it must
        // be set before the first drag.
        m_Root = NGUITools.FindInParents<UIRoot>(gameObject);
    }

    protected override void OnEnableImpl()
    {
        ResetCommonSkillBtn();
    }

    protected override void UpdateImpl()
    {
    }

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    void InitCommonDragListner()
    {
        if (null != m_CommonSkillBtn)
        {
            UIEventListener button = m_CommonSkillBtn.GetComponent<UIEventListener>();
            if (null != button)
            {
                button.onDrag += OnCommonSkillBtnDrag;
                // onPress reports both press and release; the handler ignores press-down and acts
                // only on release.
                button.onPress += OnCommonSKillBtnDragEnd;
            }
        }
    }

    void OnCommonSkillBtnDrag(GameObject dragedObj, Vector2 delta)
    {
        if (m_GroupType == UISkillGroupType.Skill_Ex || !m_CanDrag)
        {
            return;
        }
        // pixelSizeAdjustment converts the screen-pixel delta into UIRoot units, so the radii are
        // compared in the button's own local space.
        Vector2 deltaPos = delta * m_Root.pixelSizeAdjustment;
        OnDragDropMove(deltaPos);

    }

    void OnCommonSKillBtnDragEnd(GameObject go, bool press)
    {
        // Release handling is skipped on press-down, while in the Ex group, or while dragging is
        // disabled.
        if (press || m_GroupType == UISkillGroupType.Skill_Ex || !m_CanDrag)
        {
            return;
        }
        Vector3 curPos = m_TransCommonSkill.localPosition;
        float deltaDis = Vector3.Distance(curPos, m_OriginalPos);
        // With minRestrictRadius 10, a button drawn 8 units from rest snaps back without
        // switching, while one 30 units away switches the group first.
        if (deltaDis > minRestrictRadius)
        {
            SwitchSkillGroup();
            if (SwitchWeaponHandler != null)
            {
                SwitchWeaponHandler();
            }
        }
        // Runs whether or not a switch happened, so the button always returns to rest after
        // release.
        ResetCommonSkillBtn();
    }

    void ResetCommonSkillBtn()
    {
        m_TransCommonSkill.localPosition = m_OriginalPos;
        m_TempCommonBtnPos = m_OriginalPos;
    }

    void SwitchSkillGroup()
    {
        // The gunner_switch skill is pushed first, then the previous group is recorded before the
        // new one is applied to the bar and the button sprite.
        GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, SkillCategory.gunner_switch, Vector3.zero);
        m_PreGroupType = m_GroupType;
        m_GroupType = GetNextSkillGroup(m_GroupType);
        m_MainSkillBar.SwitchGunnerSkills(m_GroupType);
        SetCommonSkillBtn(m_GroupType);
    }

    UISkillGroupType GetNextSkillGroup(UISkillGroupType current)
    {
        UISkillGroupType next;
        switch (current)
        {
            case UISkillGroupType.Skill_Branch:
                next = UISkillGroupType.Skill_Main;
                break;
            case UISkillGroupType.Skill_Main:
                next = UISkillGroupType.Skill_Branch;
                break;
            case UISkillGroupType.Skill_Ex:
                next = m_PreGroupType;
                break;
            default:
                next = UISkillGroupType.None;
                break;
        }
        return next;
    }

    protected virtual void OnDragDropMove(Vector2 delta)
    {
        m_TempCommonBtnPos += delta;
        // Offset of the accumulated drag from the rest position; only its sign and length are used
        // below.
        m_DeltaPos.x = (m_TempCommonBtnPos - m_OriginalPos).x;
        m_DeltaPos.y = (m_TempCommonBtnPos - m_OriginalPos).y;
        // Only drags that are right of and below the rest point move the button; any other offset
        // leaves it where it is, though the sum keeps growing.
        if (m_DeltaPos.x < 0f || m_DeltaPos.y > 0f)
        {
            return;
        }
        float distance = Vector3.Distance(m_TempCommonBtnPos, m_OriginalPos);
        if (distance <= maxShowAreaRadius)
        {
            // Both axes use the same factor, so the button slides along the down-right diagonal by
            // an amount that grows with drag length, whatever the drag's real direction.
            m_TransCommonSkill.localPosition = m_OriginalPos + new Vector2((distance) * Mathf.Sin((45f)), -(distance) * Mathf.Sin((45f)));
        }
        else//绝对值距离＞ LimitRadiu
        {
            // Past the cap the button stays at the diagonal point for maxShowAreaRadius; with the
            // default 100, a drag of 150 draws it exactly where a drag of 100 would.
            m_TransCommonSkill.localPosition = CalRealStickPos(distance, m_DeltaPos);
        }
    }

    Vector3 CalRealStickPos(float distance, Vector3 mDeltaPos)
    {
        Vector3 pos = new Vector3();
        float distanceMultiple = 0;
        if (distance > maxShowAreaRadius)
        {
            distanceMultiple = maxShowAreaRadius / distance;
            pos.x = m_OriginalPos.x + (maxShowAreaRadius) * Mathf.Sin((45f));
            pos.y = m_OriginalPos.y - (maxShowAreaRadius) * Mathf.Sin((45f));
            pos.z = 0f;

            return pos;
        }
        return m_OriginalPos;
    }

    void SetCommonSkillBtn(UISkillGroupType group)
    {
        if (DFMUtils.Instance.IsGunner())
        {
            // Main shows the "Gun" sprite; branch, Ex and any other group show "Cannon".
            string skillName = group == UISkillGroupType.Skill_Main ? c_MainSkillSpriteName : c_BranchSkillSpriteName;
            if (null != m_MainSkillBar)
            {
                NGUIUtils.ChangeButtonSprite(m_MainSkillBar.CommonSkillGo, skillName);
            }
        }
    }

    void SetExSkillBars()
    {
        // Requires a current role, then unlocks only the gunner_move, gunner_rush, gunner_guard
        // and gunner_shotgunb skills from player config 6, stopping each one's cooldown sprite.
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        if (null != role)
        {
            PlayerConfig config = PlayerConfigProvider.Instance.GetPlayerConfig(6);
            if (null != config)
            {
                for (int i = 0; i < config.m_FixedSkillList.Count; ++i)
                {
                    SkillLogicData skill = SkillLogicDataProvider.Instance.GetSkillLogicData(config.m_FixedSkillList[i]);
                    if (null != skill)
                    {
                        if (skill.Category == MitaTec.SkillCategory.gunner_move || skill.Category == MitaTec.SkillCategory.gunner_rush ||
                            skill.Category == MitaTec.SkillCategory.gunner_guard || skill.Category == MitaTec.SkillCategory.gunner_shotgunb)
                        {
                            m_MainSkillBar.UnlockSkill(skill.Category, skill);
                            m_MainSkillBar.JustStopSkillSpriteCd();
                        }
                    }
                }
            }
        }
    }

    void ResetSkillBars()
    {
        m_MainSkillBar.SwitchGunnerSkills(m_GroupType);
    }

    void HandleChangeFormResult(int fromFormId, int toFormId)
    {
        // Entering mecha saves the current group, locks the bar into Ex, hides the mecha_switch
        // button and unlocks the Ex skills.
        if (IsMecha(toFormId))
        {
            m_PreGroupType = m_GroupType;
            m_GroupType = UISkillGroupType.Skill_Ex;
            m_MainSkillBar.SetGunnerSkillGroup(m_GroupType);
            m_MainSkillBar.SetSkillButtonVisible(SkillCategory.mecha_switch, false);
            SetExSkillBars();
        }
        else if (IsMecha(fromFormId))
        {
            // Leaving mecha always returns to the main group, with Ex as the previous group, and
            // shows mecha_switch again.
            m_GroupType = UISkillGroupType.Skill_Main;
            m_PreGroupType = UISkillGroupType.Skill_Ex;
            SetCommonSkillBtn(m_GroupType);
            m_MainSkillBar.SetSkillButtonVisible(SkillCategory.mecha_switch, true);
            ResetSkillBars();
        }
        // Fires for every form change, including ones where neither form is a mecha.
        if (FinishSwitchWeaponHandler != null)
        {
            FinishSwitchWeaponHandler();
        }
    }

    bool IsMecha(int formId)
    {
        // Only the last two digits matter: 106 and 6 count as mecha, 116 does not.
        return formId % 100 == 6;
    }

    internal void SimulateDragOffCommonBtn()
    {
        // Acts as a finger release at the button's current position: it switches only if the
        // button is already beyond minRestrictRadius, and otherwise just snaps it back.
        OnCommonSKillBtnDragEnd(null, false);
    }

    internal void SetDragEnable(bool enable)
    {
        m_CanDrag = enable;
    }

    internal void SetGunnerSkillBar(UISkillGroupType group)
    {
        // Forces a given group from outside; asking for the current group does nothing, and unlike
        // a drag switch it does not fire SwitchWeaponHandler.
        if (group == m_GroupType)
        {
            return;
        }
        GfxSkillSystem.Instance.PushSkill(LogicForGfxThread.PlayerSelf, SkillCategory.gunner_switch, Vector3.zero);
        m_PreGroupType = m_GroupType;
        m_GroupType = group;
        m_MainSkillBar.SwitchGunnerSkills(m_GroupType);
        SetCommonSkillBtn(m_GroupType);
    }
}

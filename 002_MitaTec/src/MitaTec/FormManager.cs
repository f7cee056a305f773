/*
 * Switches a user between transformation forms and keeps each form's skills. FormInfo captures a
 * form's model, action list and combat/idle settings from player config, plus a snapshot of
 * skills, and UserInfo caches one FormInfo per form id. UserChangeForm first saves the current
 * form's skills. It then restores a cached target form, or on first entry builds the target's
 * skills: it maps each slot's head skill to the form's related skill, follows NextSkillId chains
 * and adds configured fixed skills. Last, it applies the target's model, action list and settings,
 * and sets CurFormId.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class HpLossByTimeInfo
    {
        public long m_StartTime;
        public long m_Interval;
        public float m_HpLossPercent;
        public long m_LastHpLossTime;

        public long m_CurTime;
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class FormInfo
    {
        private int m_FormId;
        private string m_Model;
        private List<int> m_ActionList;
        private int m_Combat2IdleSkill;
        private string m_Idle2CombatWeaponMoves;


        private bool m_IsShowFashion=true;
        private bool m_IsShowXSoul = true;

        /// <summary>
        /// Holds the same SkillInfo objects that GetAllSkill returned, not copies, so RestoreSkills
        /// puts back those very objects with their levels.
        /// </summary>
        private List<SkillInfo> m_SkillList;//保存切换变身后需要进化的技能

        public FormInfo(int formid)
        {
            m_SkillList = new List<SkillInfo>();

            m_FormId = formid;
            // If no config exists, the model and action list stay null and Combat2IdleSkill stays
            // 0.
            PlayerConfig playerconfig = PlayerConfigProvider.Instance.GetPlayerConfig(formid);

            if(null!=playerconfig)
            {
                m_Model = playerconfig.m_Model;
                m_ActionList = playerconfig.m_ActionList;
                m_Combat2IdleSkill = playerconfig.m_Combat2IdleSkill;
                m_Idle2CombatWeaponMoves = playerconfig.m_Idle2CombatWeaponMoves;
            }
        }

        public void SaveCurSkills(UserInfo user)
        {
            // Cleared first, so saving the same form again replaces the snapshot instead of
            // appending to it.
            m_SkillList.Clear();

            List<SkillInfo> skills = user.GetSkillStateInfo().GetAllSkill();
            m_SkillList.AddRange(skills);

            //复制以后，原始的技能激活状态需要标记为false，以便在下次激活时会发出相应的event信息
            foreach(var skill in m_SkillList)
            {
                skill.IsSkillActivated = false;
            }            
        }

        /// <summary>
        /// Removing first keeps the other form's skills out, and ResetSkill runs only after the
        /// saved list is back in place.
        /// </summary>
        public void RestoreSkills(UserInfo user)
        {
            user.GetSkillStateInfo().RemoveAllSkill();

            foreach(var skill in m_SkillList)
            {
                user.GetSkillStateInfo().AddSkill(skill);
            }

            user.ResetSkill();
        }

        public int FormId
        {
            get
            {
                return m_FormId;
            }

            set
            {
                m_FormId = value;
            }
        }

        public string FormModel
        {
            get
            {
                return m_Model;
            }

            set
            {
                m_Model = value;
            }
        }

        public List<int> FormActionList
        {
            get
            {
                return m_ActionList;
            }

            set
            {
                m_ActionList = value;
            }
        }

        public bool IsShowFashion
        {
            get
            {
                return m_IsShowFashion;
            }

            set
            {
                m_IsShowFashion = value;
            }
        }

        public bool IsShowXSoul
        {
            get
            {
                return m_IsShowXSoul;
            }

            set
            {
                m_IsShowXSoul = value;
            }
        }

        public string Idle2CombatWeaponMoves
        {
            get
            {
                return m_Idle2CombatWeaponMoves;
            }

            set
            {
                m_Idle2CombatWeaponMoves = value;
            }
        }

        public int Combat2IdleSkill
        {
            get
            {
                return m_Combat2IdleSkill;
            }

            set
            {
                m_Combat2IdleSkill = value;
            }
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class FormManager
    {
        /// <summary>
        /// Returns false and changes nothing when the resolved target is already the current form.
        /// A negative formid means going back to LastFormId: with LastFormId 0 and CurFormId 2,
        /// passing -1 switches to form 0.
        /// </summary>
        public static bool UserChangeForm(UserInfo user,int formid, bool is_pure_mode, bool is_playerself)
        {
            if(formid < 0)
            {
                formid = user.LastFormId;
            }

            if(formid == user.CurFormId)
            {
                return false;
            }

            FormInfo curForm = user.GetForm(user.CurFormId);

            if(null == curForm)
            {
                //如果取不到的话说明这是自动变身，需要先保存一些数据
                curForm = new FormInfo(user.CurFormId);
                // Records the model from before the switch, so a later switch back to this form
                // sets that model again.
                curForm.FormModel = user.GetModel();
                user.SetForm(user.CurFormId, curForm);
            }
            
            // Must run before the target's skills are built or restored, since both of those paths
            // call RemoveAllSkill on the same list.
            curForm.SaveCurSkills(user);

            // 检查目标变身信息是否存在:如果不存在，取base形式信息
            FormInfo targetForm = user.GetForm(formid);
            if(null==targetForm)
            {
                targetForm = new FormInfo(formid);
                
                // With fashion clothing on and not in pure mode, the form keeps the user's current
                // model instead of the config model. GetModel still returns the model from before
                // the switch here, because SetModel runs later.
                string cloth = user.GetDressedFashionModel(FashionInfo.EnumFashionIndex.E_Fashion_Cloth,is_playerself);
                if (false == is_pure_mode && false == string.IsNullOrEmpty(cloth))
                {
                    targetForm.FormModel = user.GetModel();
                }

                // Cached before CheckSkill, so later entries take the RestoreSkills branch; the
                // skill rebuild happens only on a form's first entry.
                user.SetForm(formid, targetForm);

                CheckSkill(user, formid);
            }
            else
            {
                targetForm.RestoreSkills(user);
            }

            if(is_pure_mode)
            {
                // Set on the cached FormInfo, so the flags stay cleared on later visits to this
                // form.
                targetForm.IsShowFashion = false;
                targetForm.IsShowXSoul = false;
            }
            
            user.Combat2IdleSkill = targetForm.Combat2IdleSkill;
            user.Idle2CombatWeaponMoves = targetForm.Idle2CombatWeaponMoves;

            user.SetModel(targetForm.FormModel);

            // Updated only after the current form has been saved under the old CurFormId above.
            user.CurFormId = formid;
            user.SetActionList(targetForm.FormActionList);
            return true;
        }

        /// <summary>
        /// Walks the NextSkillId chain, adding each follow-up skill with the given level and
        /// category and recursing on it. Example: a chain 100 → 101 → 0 adds 101 only, and the
        /// starting skill itself is not added. Returns false only for a null user.
        /// </summary>
        public static bool AddSubSkill(UserInfo user,int skill_id, SkillCategory pos, int level)
        {
            if(null == user)
            {
                return false;
            }

            SkillLogicData skill_logic_data = SkillLogicDataProvider.Instance.GetSkillLogicData(skill_id);
            if(null != skill_logic_data)
            {
                if (skill_logic_data.NextSkillId > 0)
                {
                    SkillInfo cur_skill = new SkillInfo(skill_logic_data.NextSkillId, 0);
                    cur_skill.SkillLevel = level;
                    cur_skill.Category = pos;
                    user.GetSkillStateInfo().AddSkill(cur_skill);

                    AddSubSkill(user, cur_skill.SkillId, pos, level);
                }
            }

            return true;
        }

        static void CheckSkill(UserInfo user, int formid)
        {
            // The head infos are looked up before RemoveAllSkill clears the list, and those
            // captured objects then supply the id, level and category for each slot's replacement.
            // Skills other than the five heads are not re-added unless the form's fixed list
            // includes them.
            SkillNode head_a = user.SkillController.GetHead(SkillCategory.kSkillA);
            SkillNode head_b = user.SkillController.GetHead(SkillCategory.kSkillB);
            SkillNode head_c = user.SkillController.GetHead(SkillCategory.kSkillC);
            SkillNode head_d = user.SkillController.GetHead(SkillCategory.kSkillD);
            SkillNode head_block = user.SkillController.GetHead(SkillCategory.kBlock);

            SkillInfo info_a = (null != head_a) ? user.GetSkillStateInfo().GetSkillInfoById(head_a.SkillId):null;
            SkillInfo info_b = (null != head_b) ? user.GetSkillStateInfo().GetSkillInfoById(head_b.SkillId):null;
            SkillInfo info_c = (null != head_c) ? user.GetSkillStateInfo().GetSkillInfoById(head_c.SkillId):null;
            SkillInfo info_d = (null != head_d) ? user.GetSkillStateInfo().GetSkillInfoById(head_d.SkillId):null;
            SkillInfo info_block = (null != head_block) ? user.GetSkillStateInfo().GetSkillInfoById(head_block.SkillId) : null;

            user.GetSkillStateInfo().RemoveAllSkill();

            InitSkill(user, formid, info_a);
            InitSkill(user, formid, info_b);
            InitSkill(user, formid, info_c);
            InitSkill(user, formid, info_d);
            InitSkill(user, formid, info_block);

            // Runs after the slot skills, so the category check sees the slots that are already
            // filled.
            DealFixedSkill(user, formid);

            user.ResetSkill();
        }

        /// <summary>
        /// Adds, at level 1, each configured fixed skill that is not already present. A skill other
        /// than kAttack or kExtraAttack whose category is already used by a skill in the list is
        /// added with kNone instead.
        /// </summary>
        static void DealFixedSkill(UserInfo user, int formid)
        {
            PlayerConfig cfg = PlayerConfigProvider.Instance.GetPlayerConfig(formid);
            List<SkillInfo> skills = user.GetSkillStateInfo().GetAllSkill();
            if (null != cfg && null != cfg.m_FixedSkillList)
            {
                foreach (int skill_id in cfg.m_FixedSkillList)
                {
                    if (null == user.GetSkillStateInfo().GetSkillInfoById(skill_id))
                    {
                        SkillInfo skill_info = new SkillInfo(skill_id, 1);
                        if (skill_info.Category != SkillCategory.kAttack && skill_info.Category != SkillCategory.kExtraAttack && null != skills.Find(s => s.Category == skill_info.Category))
                        {
                            skill_info.Category = SkillCategory.kNone;
                        }
                        user.GetSkillStateInfo().AddSkill(skill_info);
                    }
                }
            }
        }

        /// <summary>
        /// Adds nothing when the skill is null, has no logic data or has no related skill for this
        /// form, or when the related skill has no data. Otherwise it adds the related skill with
        /// the old level and category, then follows its NextSkillId chain.
        /// </summary>
        static void InitSkill(UserInfo user, int formid, SkillInfo skill)
        {
            if(null == skill)
            {
                return;
            }

            SkillLogicData skill_logic_data = SkillLogicDataProvider.Instance.GetSkillLogicData(skill.SkillId);
            if (null == skill_logic_data)
            {
                return;
            }

            int new_skill_id = GetRelativeSkillForForm(skill_logic_data, formid);
            if (new_skill_id > 0)
            {
                SkillLogicData new_skill_logic_data = SkillLogicDataProvider.Instance.GetSkillLogicData(new_skill_id);
                if (null != new_skill_logic_data)
                {
                    SkillInfo new_skill = new SkillInfo(new_skill_id, skill.SkillLevel);
                    new_skill.Category = skill.Category;
                    user.GetSkillStateInfo().AddSkill(new_skill);

                    AddSubSkill(user, new_skill_id, skill.Category, skill.SkillLevel);
                }
            }
        }

        /// <summary>
        /// FormRelativeSkills is read as flat pairs of a form id followed by a skill id. Example:
        /// [2, 305, 3, 410] with formid 3 returns 410. An odd trailing entry is skipped by the i +
        /// 1 bound, and -1 means no match.
        /// </summary>
        static int GetRelativeSkillForForm(SkillLogicData skill_logic_data, int formid)
        {
            if (null == skill_logic_data)
            {
                return -1;
            }

            for (int i = 0; i + 1 < skill_logic_data.FormRelativeSkills.Count; i += 2)
            {
                if (skill_logic_data.FormRelativeSkills[i] == formid)
                {
                    return skill_logic_data.FormRelativeSkills[i + 1];
                }
            }

            return -1;
        }
    }

    public partial class UserInfo
    {
        // 各变身形态保存的信息
        public FormInfo GetForm(int formId)
        {
            // TryGetValue leaves info null when the form was never stored.
            FormInfo info;
            m_Forms.TryGetValue(formId, out info);
            return info;
        }

        public void SetForm(int formId, FormInfo info)
        {
            m_Forms[formId] = info;
        }

        /// <summary>
        /// One FormInfo per form id for this user; SetForm overwrites any earlier entry.
        /// </summary>
        private Dictionary<int, FormInfo> m_Forms = new Dictionary<int, FormInfo>();
    }
}

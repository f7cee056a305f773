using System.Collections.Generic;
using GfxModule.Skill;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// The skills of one character: a chain of skill nodes per category (its head skill and the
    /// table's NextSkillId that follow it), a buffer of skills waiting to be cast, and the skill being
    /// cast, which runs on the character's object through the engine side (GfxSkillSystem) and
    /// ends after its CastTime.
    /// </summary>
    public class SkillController
    {
        public SkillController(CharacterInfo owner, GfxSkillSystem gfxSkillSystem)
        {
            m_Owner = owner;
            m_GfxSkillSystem = gfxSkillSystem;
            if (null != gfxSkillSystem && null != owner)
            {
                gfxSkillSystem.SetSkillController(owner.GetId(), this);
            }
        }

        /// <summary>
        /// Builds the skill chains from the owner's skills, one per category.
        /// </summary>
        public virtual void Init()
        {
            m_Heads.Clear();
            m_WaiteSkillBuffer.Clear();
            SkillStateInfo skillState = m_Owner.GetSkillStateInfo();
            foreach (SkillInfo skill in skillState.GetAllSkill())
            {
                if (skill.Category == SkillCategory.kNone || m_Heads.ContainsKey(skill.Category))
                {
                    continue;
                }
                SkillNode head = new SkillNode(skill.SkillId);
                head.Category = skill.Category;
                SkillNode node = head;
                HashSet<int> inChain = new HashSet<int>();
                inChain.Add(skill.SkillId);
                int nextId = skill.NextSkillId;
                while (nextId > 0 && inChain.Add(nextId))
                {
                    node.NextSkillNode = new SkillNode(nextId);
                    node.NextSkillNode.Category = skill.Category;
                    node = node.NextSkillNode;
                    SkillLogicData next = SkillLogicDataProvider.Instance.GetSkillLogicData(nextId);
                    nextId = null != next ? next.NextSkillId : 0;
                }
                m_Heads[skill.Category] = head;
            }
        }

        public SkillNode GetHead(SkillCategory category)
        {
            SkillNode head;
            m_Heads.TryGetValue(category, out head);
            return head;
        }

        public List<SkillNode> GetWaiteSkillBuffer()
        {
            return m_WaiteSkillBuffer;
        }

        public void ClearCache()
        {
            m_WaiteSkillBuffer.Clear();
        }

        /// <summary>
        /// The category's head skill waits in the buffer, aimed at targetPos, until the next tick
        /// can cast it.
        /// </summary>
        public void PushSkill(SkillCategory category, Vector3 targetPos)
        {
            SkillNode head = GetHead(category);
            if (null != head)
            {
                m_TargetPos = targetPos;
                m_WaiteSkillBuffer.Add(head);
            }
        }

        /// <summary>
        /// Auto-fight may push a category that has a chain and is out of its auto-fight cooldown.
        /// </summary>
        public bool AutoFightCanPushSkill(SkillCategory category)
        {
            SkillNode head = GetHead(category);
            if (null == head)
            {
                return false;
            }
            SkillInfo skill = m_Owner.GetSkillStateInfo().GetSkillInfoById(head.SkillId);
            return null != skill && !skill.IsInAutoFightCd(TimeUtility.GetLocalMilliseconds() / 1000.0f);
        }

        /// <summary>
        /// The current skill is interrupted and this one starts at once.
        /// </summary>
        public void ForceStartSkill(int skillId)
        {
            ForceInterruptCurSkill();
            StartSkill(skillId);
        }

        public void ForceInterruptCurSkill()
        {
            SkillInfo cur = m_Owner.GetSkillStateInfo().GetCurSkillInfo();
            if (null != cur && cur.IsSkillActivated)
            {
                cur.IsInterrupted = true;
                StopSkill(cur);
            }
        }

        /// <summary>
        /// On the next tick a moving player breaks the skill being cast.
        /// </summary>
        //技能的操作方式；树里没有切换操作方式的调用者，技能由触摸手势驱动
        public SkillControlMode GetSkillControlMode()
        {
            return m_SkillControlMode;
        }
        public void AddBreakSkillTask()
        {
            m_IsBreakSkillTask = true;
        }

        public void CancelBreakSkillTask()
        {
            m_IsBreakSkillTask = false;
        }

        public void SetChangeFormTimingSkillTime()
        {
            m_ChangeFormTimingSkillTime = TimeUtility.GetLocalMilliseconds();
        }

        public long ChangeFormTimingSkillTime
        {
            get { return m_ChangeFormTimingSkillTime; }
        }

        public Vector3 TargetPos
        {
            get { return m_TargetPos; }
        }

        /// <summary>
        /// Ends the skill whose CastTime is over (or breaks it on a break task), then casts the
        /// first skill waiting in the buffer.
        /// </summary>
        public virtual void OnTick()
        {
            float now = TimeUtility.GetLocalMilliseconds() / 1000.0f;
            SkillInfo cur = m_Owner.GetSkillStateInfo().GetCurSkillInfo();
            if (null != cur && cur.IsSkillActivated)
            {
                if (m_IsBreakSkillTask)
                {
                    m_IsBreakSkillTask = false;
                    cur.IsInterrupted = true;
                    StopSkill(cur);
                }
                else if (null == cur.ConfigData || now - cur.StartTime >= cur.ConfigData.CastTime)
                {
                    StopSkill(cur);
                }
                else
                {
                    return;
                }
            }
            m_IsBreakSkillTask = false;
            if (m_WaiteSkillBuffer.Count > 0)
            {
                SkillNode node = m_WaiteSkillBuffer[0];
                m_WaiteSkillBuffer.RemoveAt(0);
                StartSkill(node.SkillId);
            }
        }

        protected void StartSkill(int skillId)
        {
            SkillInfo skill = m_Owner.GetSkillStateInfo().GetSkillInfoById(skillId);
            if (null == skill)
            {
                return;
            }
            m_Owner.GetSkillStateInfo().SetCurSkillInfo(skill);
            skill.IsSkillActivated = true;
            skill.IsInterrupted = false;
            skill.StartTime = TimeUtility.GetLocalMilliseconds() / 1000.0f;
            if (null != m_GfxSkillSystem)
            {
                m_GfxSkillSystem.StartSkill(m_Owner.GetId(), skillId);
            }
        }

        protected void StopSkill(SkillInfo skill)
        {
            skill.IsSkillActivated = false;
            if (null != m_GfxSkillSystem)
            {
                m_GfxSkillSystem.StopSkill(m_Owner.GetId(), skill.SkillId);
            }
        }

        protected CharacterInfo m_Owner;
        protected GfxSkillSystem m_GfxSkillSystem;
        private Dictionary<SkillCategory, SkillNode> m_Heads = new Dictionary<SkillCategory, SkillNode>();
        private List<SkillNode> m_WaiteSkillBuffer = new List<SkillNode>();
        private Vector3 m_TargetPos;
        private bool m_IsBreakSkillTask;
        private long m_ChangeFormTimingSkillTime;
        private SkillControlMode m_SkillControlMode = SkillControlMode.kTouch;
    }
}

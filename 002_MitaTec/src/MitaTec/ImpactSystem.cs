using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// Impacts sent to characters: an impact is added to its target's skill state, its logic
    /// (by the row's ImpactLogicId) is started, ticked while it lasts and stopped when its
    /// duration is over. A duration of 0 or less keeps the impact until it is stopped otherwise.
    /// The same impact sent again replaces the one the target has.
    /// </summary>
    public sealed class ImpactSystem
    {
        public static ImpactSystem Instance
        {
            get { return s_Instance; }
        }

        public ImpactInfo SendImpactToCharacter(CharacterInfo sender, int impactId, int targetId, int skillId, int duration, Vector3 senderPos, float senderDir)
        {
            if (null == sender)
            {
                return null;
            }
            CharacterInfo target = sender;
            if (targetId != sender.GetId())
            {
                target = null != sender.SceneContext ? sender.SceneContext.GetCharacterInfoById(targetId) : null;
            }
            if (null == target)
            {
                return null;
            }
            ImpactInfo impactInfo = new ImpactInfo(impactId);
            if (null == impactInfo.ConfigData)
            {
                return null;
            }
            StopImpact(target, impactId);
            impactInfo.m_SkillId = skillId;
            impactInfo.m_ImpactSenderId = sender.GetId();
            impactInfo.m_StartTime = TimeUtility.GetLocalMilliseconds();
            impactInfo.m_ImpactDuration = duration;
            target.GetSkillStateInfo().AddImpact(impactInfo);
            IImpactLogic logic = ImpactLogicManager.Instance.GetImpactLogic(impactInfo.ConfigData.ImpactLogicId);
            if (null != logic)
            {
                logic.StartImpact(target, impactId);
            }
            return impactInfo;
        }

        /// <summary>
        /// Runs the character's impacts one tick; those whose time is over are stopped and removed.
        /// </summary>
        public void Tick(CharacterInfo obj)
        {
            if (null == obj)
            {
                return;
            }
            long now = TimeUtility.GetLocalMilliseconds();
            List<ImpactInfo> impacts = new List<ImpactInfo>(obj.GetSkillStateInfo().GetAllImpact());
            for (int i = 0; i < impacts.Count; ++i)
            {
                ImpactInfo impactInfo = impacts[i];
                if (impactInfo.m_ImpactDuration > 0 && now - impactInfo.m_StartTime >= impactInfo.m_ImpactDuration)
                {
                    StopImpact(obj, impactInfo.m_ImpactId);
                }
                else if (null != impactInfo.ConfigData)
                {
                    IImpactLogic logic = ImpactLogicManager.Instance.GetImpactLogic(impactInfo.ConfigData.ImpactLogicId);
                    if (null != logic)
                    {
                        logic.Tick(obj, impactInfo.m_ImpactId);
                    }
                }
            }
        }

        /// <summary>
        /// Stops the impact's logic while it is still on the character, then removes it.
        /// </summary>
        public void StopImpact(CharacterInfo obj, int impactId)
        {
            ImpactInfo impactInfo = obj.GetSkillStateInfo().GetImpactInfoById(impactId);
            if (null == impactInfo)
            {
                return;
            }
            if (null != impactInfo.ConfigData)
            {
                IImpactLogic logic = ImpactLogicManager.Instance.GetImpactLogic(impactInfo.ConfigData.ImpactLogicId);
                if (null != logic)
                {
                    logic.StopImpact(obj, impactId);
                }
            }
            obj.GetSkillStateInfo().RemoveImpact(impactId);
        }

        private static ImpactSystem s_Instance = new ImpactSystem();
    }
}

/*
 * Tracks one holder's missions in two id-keyed sets, uncompleted and completed, each entry a
 * MissionInfo built from the id. Missions enter the uncompleted set through UnlockMission or
 * AddMission, and UpdateMissionState writes their progress values. They move to the completed set,
 * keeping the same entry, through CompletedMission or through UpdateMissionState with isCompleted
 * set. RemoveCompletedMission drops a completed entry, and ResetDailyMissions asks the mission
 * config singleton for the daily ids and puts each back as a fresh uncompleted mission.
 */
using System.Collections.Generic;

namespace MitaTec
{
    public class MissionStateInfo
    {
        #region vars

        /// <summary>
        /// 未完成任务集
        /// Key:任务Id，Value:任务信息
        /// </summary>
        private Dictionary<int, MissionInfo> m_UnCompletedMissions;

        /// <summary>
        /// 已完成任务集
        /// Key:任务Id，Value:任务信息
        /// </summary>
        private Dictionary<int, MissionInfo> m_CompletedMissions;

        #endregion

        public MissionStateInfo()
        {
            m_UnCompletedMissions = new Dictionary<int, MissionInfo>();
            m_CompletedMissions = new Dictionary<int, MissionInfo>();
        }

        /// <summary>
        /// Returns true for either known state even when the helper found the id already present
        /// and added nothing; only an unrecognised state value returns false.
        /// </summary>
        public bool AddMission(int id, MissionStateType type)
        {
            switch (type)
            {
                case MissionStateType.UNCOMPLETED:
                    m_AddUncompletedMission(id);
                    return true;
                case MissionStateType.COMPLETED:
                    m_AddcompletedMission(id);
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Adds a fresh MissionInfo only when the id is absent, so a duplicate keeps its existing
        /// progress; the completed set is not consulted.
        /// </summary>
        private bool m_AddUncompletedMission(int id)
        {
            bool ret = false;
            if (!this.m_UnCompletedMissions.ContainsKey(id))
            {
                this.m_UnCompletedMissions.Add(id, new MissionInfo(id));
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Same duplicate guard as the uncompleted helper, applied to the completed set only.
        /// </summary>
        private bool m_AddcompletedMission(int id)
        {
            bool ret = false;
            if (!this.m_CompletedMissions.ContainsKey(id))
            {
                this.m_CompletedMissions.Add(id, new MissionInfo(id));
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 更新任务数据
        /// 并加入完成任务集
        /// </summary>
        /// <param name="id"></param>
        /// <param name="param0"></param>
        /// <param name="param1"></param>
        /// <param name="isCompleted"></param>
        public void UpdateMissionState(int id, int param0, int param1, bool isCompleted)
        {
            MissionInfo info;
            // Ids not in the uncompleted set are ignored, so nothing is written for completed or
            // unknown missions.
            if (this.m_UnCompletedMissions.TryGetValue(id, out info))
            {
                info.Param0 = param0;
                info.Param1 = param1;

                // The entry is added to the completed set under the same id and then removed from
                // the uncompleted set, so the mission ends up in the completed set alone; if the
                // id is already completed, the entry stays in the uncompleted set.
                if (isCompleted && !this.m_CompletedMissions.ContainsKey(id))
                {
                    this.m_CompletedMissions.Add(id, this.m_UnCompletedMissions[id]);
                    this.m_UnCompletedMissions.Remove(id);
                }
            }
        }

        /// <summary>
        /// 解锁任务
        /// </summary>
        /// <param name="id">任务Id</param>
        /// <returns></returns>
        public bool UnlockMission(int id)
        {
            bool ret = false;
            //只有未完成任务集, 没有这个ID.才能加入
            if (!this.m_UnCompletedMissions.ContainsKey(id))
            {
                this.m_UnCompletedMissions.Add(id, new MissionInfo(id));
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 完成任务 前提条件：1、当前期未完成任务集中存在
        ///                    2、已完成任务集中不能存在
        /// </summary>
        /// <param name="id">任务Id</param>
        /// <returns></returns>
        public bool CompletedMission(int id)
        {
            MissionInfo info;
            // Both conditions must hold: id 7 present in both sets returns false and changes
            // nothing, while id 7 only in the uncompleted set is moved with its progress values
            // intact.
            if (this.m_UnCompletedMissions.TryGetValue(id, out info) && !this.m_CompletedMissions.ContainsKey(id))
            {
                this.m_CompletedMissions.Add(id, info);
                this.m_UnCompletedMissions.Remove(id);

                return true;
            }

            return false;
        }

        /// <summary>
        /// 完成并领取(删除已经领奖的已完成任务)
        /// </summary>
        /// <param name="id"></param>
        public void RemoveCompletedMission(int id)
        {
            // An id missing from the completed set is a no-op, and the uncompleted set is never
            // touched.
            if (this.m_CompletedMissions.ContainsKey(id))
            {
                this.m_CompletedMissions.Remove(id);
            }
        }

        /// <summary>
        /// 重置玩家每日任务
        /// </summary>
        public void ResetDailyMissions()
        {
            //清除玩家身上
            MissionConfigProvider missionProvider = MissionConfigProvider.Instance;
            // The first pass strips every daily id from both sets, so a daily mission completed
            // earlier loses its completed entry too.
            foreach (var item in missionProvider.GetDailyMissionId())
            {
                //remove from uncompleted
                if (this.m_UnCompletedMissions.ContainsKey(item))
                {
                    this.m_UnCompletedMissions.Remove(item);
                }
                if (this.m_CompletedMissions.ContainsKey(item))
                {
                    //remove from completed
                    this.m_CompletedMissions.Remove(item);
                }
            }

            // The second pass re-adds each daily id as a new entry, so daily id 5 that had
            // progress values ends up uncompleted with a freshly constructed MissionInfo.
            foreach (var item in missionProvider.GetDailyMissionId())
            {
                this.AddMission(item, MissionStateType.UNCOMPLETED);
            }
        }

        /// <summary>
        /// 获得经验奖励
        /// </summary>
        /// <param name="missionId"></param>
        /// <param name="userLevel"></param>
        /// <returns></returns>
        public int GetMissionsExpReward(int missionId, int userLevel)
        {
            // Stays 0 when either the mission config or its drop entry is missing, so the caller
            // gets no experience rather than an error.
            int ret = 0;
            MissionConfig missionConfig = MissionConfigProvider.Instance.GetMissionConfig(missionId);
            if (missionConfig != null)
            {
                SceneDropOut dropOut = SceneDropOutProvider.Instance.GetSceneDropOut(missionConfig.DropId);
                if (dropOut != null)
                {
                    ret = dropOut.m_Exp;
                }
            }

            return ret;
        }

        /// <summary>
        /// 清空任务数据
        /// </summary>
        public void Clear()
        {
            m_UnCompletedMissions.Clear();
            m_CompletedMissions.Clear();
        }


        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made by callers bypass the duplicate
        /// checks above.
        /// </summary>
        public Dictionary<int, MissionInfo> UnCompletedMissions
        {
            get { return m_UnCompletedMissions; }
        }

        public Dictionary<int, MissionInfo> CompletedMissions
        {
            get { return m_CompletedMissions; }
        }
    }

}

/*
 * Loads the sign-in reward table into a DataDictionaryMgr2 keyed by row id and answers lookups
 * from it through one shared instance. Callers pick the client or server table file, and loading
 * has to happen before lookups can return rows. GetDataByDate treats the month as the row id and
 * the day as a position in that row's item lists.
 */
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 获取签到奖励配置
    /// </summary>
    public sealed class SignInRewardConfigProvider
    {
        /// <summary>
        /// 签到奖励配置表
        /// </summary>
        private DataDictionaryMgr2<SignInRewardConfig> m_signInRewardConfigMgr;
        /// <summary>
        /// Client and server read different table files through the same Load path.
        /// </summary>
        public void LoadForClient()
        {
            this.Load("Table/SignInReward_dcc");
        }
        public void LoadForServer()
        {
            this.Load("Table/SignInReward_dcs");
        }

        public void Load(string file)
        {
            // Uses the binary loader when the file, resolved against HomePath, validates as a
            // binary table. Otherwise it parses the same relative path as DBC.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_signInRewardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_signInRewardConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {

        }
        public void Clear()
        {
            this.m_signInRewardConfigMgr.Clear();
        }
        public DataDictionaryMgr2<SignInRewardConfig> SignInRewardConfigMgr
        {
            get
            {
                return this.m_signInRewardConfigMgr;
            }
        }
        public int GetSignInRewardConfigCount()
        {
            return this.m_signInRewardConfigMgr.GetDataCount();
        }

        public SignInRewardConfig GetSignInRewardConfig(int id)
        {
            return this.m_signInRewardConfigMgr.GetDataById(id);
        }
        /// <summary>
        /// 单件
        /// </summary>
        public static SignInRewardConfigProvider Instance
        {
            get
            {
                return s_instance;
            }
        }

        public SignInRewardConfig GetDataById(int id)
        {
            return this.m_signInRewardConfigMgr.GetDataById(id);
        }

        public bool GetDataByDate(int month, int day, out int itemId, out int itemCount)
        {
            itemId = 0;
            itemCount = 0;
            // The month is used directly as the row id, so March reads row 3.
            var data = this.GetDataById(month);
            // Day is 1-based and capped at c_MaxItemNum; month 3, day 5 reads index 4 of both
            // lists. If the row is missing or the day is out of range, the outputs stay 0 and
            // false is returned.
            if (data != null && day > 0 && day <= data.c_MaxItemNum)
            {
                itemId = data.ItemIdList[day - 1];
                itemCount = data.ItemNumList[day - 1];
                return true;
            }
            return false;
        }

        #region 私有部分
        public SignInRewardConfigProvider()
        {
            this.m_signInRewardConfigMgr = new DataDictionaryMgr2<SignInRewardConfig>();
        }

        /// <summary>
        /// Created when the type is initialized, so Instance is never null.
        /// </summary>
        private static SignInRewardConfigProvider s_instance = new SignInRewardConfigProvider();
        #endregion
    }
}

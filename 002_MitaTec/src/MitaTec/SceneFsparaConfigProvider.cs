/*
 * Loads the scene fight-score table into an ordered DataListMgr2 of SceneFsparaConfig rows and
 * picks a row for a player's fight score relative to a recommended score. Client and server load
 * the same relative path through Load, which prefers a binary table and otherwise reads the DBC
 * text. All methods share the one manager behind the static Instance.
 */
using System.Collections.Generic;
using UnityEngine;
namespace MitaTec
{
    /// <summary>
    /// 场景战力属性提供器
    /// </summary>
    public sealed class SceneFsparaConfigProvider
    {
        #region Method

        /// <summary>
        /// for客户端的加载函数
        /// </summary>
        public void LoadForClient()
        {

            Load("Config/SceneConfig/SceneFsparaConfig");
        }

        /// <summary>
        /// for服务器的加载函数
        /// </summary>
        public void LoadForServer()
        {

            Load("Config/SceneConfig/SceneFsparaConfig");
        }


        /// <summary>
        /// 加载配置
        /// </summary>
        /// <param name="file"></param>
        public void Load(string file)
        {
            // Only the validity check uses the absolute path; the manager is given the relative
            // path in both branches.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_Mgr.CollectDataFromBinary(file);
            }
            else
            {
                m_Mgr.CollectDataFromDBC(file);
            }
        }




        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="file"></param>
        public void Save(string file)
        {

        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            m_Mgr.Clear();
        }

        #endregion

        #region Property

        /// <summary>
        /// 提供数据管理器已ID作为Key
        /// </summary>
        public DataListMgr2<SceneFsparaConfig> SceneFsparaConfigMgr
        {
            get { return m_Mgr; }
        }

        /// <summary>
        /// 获取战力属性个数
        /// </summary>
        /// <returns></returns>
        public int GetSceneFsparaConfigCount()
        {
            return m_Mgr.GetDataCount();
        }


        #endregion

        #region Fields

        /// <summary>
        /// 数据
        /// </summary>
        private DataListMgr2<SceneFsparaConfig> m_Mgr = new DataListMgr2<SceneFsparaConfig>();



        /// <summary>
        /// 获取景色的加成参数
        /// </summary>
        /// <param name="userFight"></param>
        /// <param name="recommendScore">要求的战斗力</param>
        /// <returns></returns>
        public SceneFsparaConfig GetConfigByFightScore(float userFight,float recommendScore)
        {
            // uScore is the player's surplus over the recommended score as a fraction of it.
            // Example: userFight 1200 and recommendScore 1000 give 0.2. A recommendScore of 0
            // would divide by zero, so uScore becomes float.MinValue instead; that exceeds no
            // finite Rate, so the result is null.
            float uScore = 0;
            if (recommendScore == 0)
            {
                uScore =float.MinValue;
            }
            else

            {
                 uScore =(userFight - recommendScore) / recommendScore;
            }
                List < SceneFsparaConfig > cSceneFsparaConfigs= m_Mgr.GetData();
                SceneFsparaConfig result = null;
            // Returns the first row in list order whose Rate is below uScore, so the row order in
            // the table decides which row wins. Returns null when no row qualifies.
            for (int i = 0; i < cSceneFsparaConfigs.Count; i++)
            {
                if (uScore > cSceneFsparaConfigs[i].Rate)
                {
                    result = cSceneFsparaConfigs[i];
                    break;
                }
            }
            return result;
        }

        #endregion

        #region Instance

        /// <summary>
        /// 获得实例
        /// </summary>
        public static SceneFsparaConfigProvider Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// 静态声明类SceneFsparaConfigProvider的实例
        /// </summary>
        static SceneFsparaConfigProvider s_Instance = new SceneFsparaConfigProvider();

        #endregion
    }
}

/*
 * Owns one DataDictionaryMgr2 of SetsConfig rows and fills it from the set table. It uses the
 * binary form when a valid one exists and the text form otherwise. Lookups by id and the row count
 * go straight to that manager.
 */
using UnityEngine;

namespace MitaTec
{
    public sealed class SetsConfigProvider
    {
        public void LoadForClient()
        {
            Load("Table/SetsConfig");
        }

        /// <summary>
        /// Client and server read the same table path.
        /// </summary>
        public void LoadForServer()
        {
            Load("Table/SetsConfig");
        }

        #region 通用部分
        public void Load(string file)
        {
            // The check uses the path resolved by HomePath, while the manager is given the
            // original relative name. The text table is read only when this check fails.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SetsConfigMgr.CollectDataFromBinary(file);
                return;
            }
            m_SetsConfigMgr.CollectDataFromDBC(file);
        }
        /// <summary>
        /// Empty: nothing is written.
        /// </summary>
        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_SetsConfigMgr.Clear();
        }
        #endregion

        public DataDictionaryMgr2<SetsConfig> SetsConfigMgr
        {
            get { return m_SetsConfigMgr; }
        }

        public int GetSetsConfigCount() 
        { 
            return m_SetsConfigMgr.GetDataCount();
        }

        public SetsConfig GetSetsConfig(int id)
        {
            return m_SetsConfigMgr.GetDataById(id);
        }

        public static SetsConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }
        public SetsConfigProvider()
        {
            m_SetsConfigMgr = new DataDictionaryMgr2<SetsConfig>();
        }

        DataDictionaryMgr2<SetsConfig> m_SetsConfigMgr;
        
        /// <summary>
        /// Created during static initialisation. The public constructor still allows separate
        /// instances, each with its own manager.
        /// </summary>
        static SetsConfigProvider s_Instance = new SetsConfigProvider();
    }
}

/*
 * Single shared instance, reached through Instance, that owns a
 * DataDictionaryMgr2<DropPoolConfig>. LoadForClient and LoadForServer both load the same
 * DropRule.bin path. Load picks binary or text reading by checking the file with
 * BinaryTable.IsValid. GetDropPoolConfigByRuleID makes a weighted random pick among entries that
 * share one DropPoolId.
 */
using System;


namespace MitaTec
{
    /// <summary>
    /// DropPoolConfigProvider 的摘要说明。
    /// </summary>
    public sealed class DropPoolConfigProvider
    {
        DataDictionaryMgr2<DropPoolConfig> m_Mgr = new DataDictionaryMgr2<DropPoolConfig>();
        static DropPoolConfigProvider gs_Instance = new DropPoolConfigProvider();

        public void LoadForClient()
        {
            Load("table/DropRule.bin");
        }

        public void LoadForServer()
        {
            Load("table/DropRule.bin");
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid( HomePath.GetAbsolutePath(file) ))
            {
                m_Mgr.CollectDataFromBinary(file);
            }
            else
            {
                m_Mgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_Mgr.Clear();
        }

        public DataDictionaryMgr2<DropPoolConfig> DropPoolConfigMgr
        {
            get { return m_Mgr; }
        }

        public int GetDropPoolConfigCount()
        {
            return m_Mgr.GetDataCount();
        }

        public DropPoolConfig GetDropPoolConfig(int id)
        {
            return m_Mgr.GetDataById(id);
        }

        public static DropPoolConfigProvider Instance
        {
            get { return gs_Instance; }
        }

        /// <summary>
        /// Runs in two passes. First it sums the Weight of every entry whose DropPoolId equals
        /// ruleid, then draws rand from Helper.Random.Next(0, totalWeight). The second pass returns
        /// the first matching entry whose running weight sum exceeds rand. For example, with
        /// weights 2, 3 and 5, the total is 10; rand 4 gives running sums 2 then 5, so the second
        /// entry is returned. It reads ids 1 through the count, so entries must be numbered from 1
        /// without gaps. It returns null when the second pass finds no entry.
        /// </summary>
        public DropPoolConfig GetDropPoolConfigByRuleID(int ruleid)
        {
            int totalWeight = 0;
            int count = m_Mgr.GetDataCount();
            for(int i = 1 ;i <= count;++i)
            {
                DropPoolConfig config = m_Mgr.GetDataById(i);
                if (config.DropPoolId == ruleid)
                {
                    totalWeight += config.Weight;
                }
            }

            int rand = Helper.Random.Next(0, totalWeight);

            int curTotal = 0;
            for (int i = 1; i <= count; ++i)
            {
                DropPoolConfig config = m_Mgr.GetDataById(i);
                if (config.DropPoolId == ruleid)
                {
                    curTotal += config.Weight;
                    if (curTotal > rand)
                    {
                        return config;
                    }  
                }
            }

            return null;

        }
	}
}

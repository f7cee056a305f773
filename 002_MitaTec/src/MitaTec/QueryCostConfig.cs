/*
 * Maps a query count to the money it costs, one row per count, and provides a singleton that loads
 * these rows from the same table for both client and server. A row comes from a text DBC row or a
 * packed two-int binary record, and AddToBinary writes the inverse record. The type has no Id
 * column: GetId reports QueryCount, so query counts act as row ids.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 查询消费配置
    /// </summary>
    public sealed class QueryCostConfig : IData2
    {
        // 查询次数
        public int QueryCount;
        // 查询开销
        public int CostMoney;

        //--------------------------

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // The table column is named Cost, while the field is CostMoney. A missing column gives
            // 0 for either value.
            this.QueryCount = DBCUtil.ExtractNumeric<int>(node, "QueryCount", 0);
            this.CostMoney = DBCUtil.ExtractNumeric<int>(node, "Cost", 0);
            // No time strings here, so there is no Init step, and the method returns true after
            // the two reads.
            return true;
        }

        //--------------------------

        public bool CollectDataFromBinary(BinaryTable table, Int32 index)
        {
            // Copies the 8-byte record at index. Its members are handles DBCUtil resolves against
            // the same table.
            Data_Define data = GetData(table, index);
            this.QueryCount = DBCUtil.ExtractInt(table, data.QueryCount, 0);
            this.CostMoney = DBCUtil.ExtractInt(table, data.Cost, 0);
            return true;
        }

        //--------------------------

        public void AddToBinary(BinaryTable table)
        {
            Data_Define data = new Data_Define();
            data.QueryCount = DBCUtil.SetValue(table, this.QueryCount, 0);
            // Writes CostMoney into the record member named Cost, matching the member the binary
            // reader takes it from.
            data.Cost = DBCUtil.SetValue(table, this.CostMoney, 0);
            byte[] bytes = SetData(data);
            table.Records.Add(bytes);
        }

        //--------------------------

        public int GetId() { return this.QueryCount; }

        //--------------------------
        // 二进制数据定义
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        struct Data_Define
        {
            /// <summary>
            /// Two ints make an 8-byte record. QueryCount comes first, and swapping the two members
            /// would swap the values on reading.
            /// </summary>
            public int QueryCount;
            public int Cost;
        };

        //--------------------------

        private unsafe Data_Define GetData(BinaryTable table, Int32 index)
        {
            // The record must be at least 8 bytes, because the cast below reads without checking
            // the length.
            byte[] bytes = table.Records[index];
            fixed (byte* pBytes = bytes)
            {
                Data_Define* pDBCMD = (Data_Define*)pBytes;
                return *pDBCMD;
            }
        }

        private static unsafe byte[] SetData(Data_Define data)
        {
            // Exactly one struct's size, 8 bytes.
            byte[] bytes = new byte[sizeof(Data_Define)];
            fixed (byte* pBytes = bytes)
            {
                Data_Define* pDBCMD = (Data_Define*)pBytes;
                *pDBCMD = data;
            }
            return bytes;
        }
    }

    public sealed class QueryCostConfigProvider
    {
        #region members
        //-----------------------
        DataDictionaryMgr2<QueryCostConfig> m_QueryCostConfigMgr;    // QueryCost配置
        #endregion

        //--------------------------

        public void LoadForClient()
        {
            // Client and server read the same file, so both sides see the same counts and costs.
            this.Load("Database/C_QueryCost");
        }

        public void LoadForServer()
        {
            this.Load("Database/C_QueryCost");
        }

        //--------------------

        public void Load(string file)
        {
            // The binary check uses the absolute path, and the manager gets the relative one. A
            // non-binary file is read as a text DBC.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
                this.m_QueryCostConfigMgr.CollectDataFromBinary(file);
            else
                this.m_QueryCostConfigMgr.CollectDataFromDBC(file);
            return;
        }

        //--------------------------

        public void Save(string file)
        {
        }

        //--------------------------

        public void Clear()
        {
            m_QueryCostConfigMgr.Clear();
            return;
        }

        //--------------------------

        public DataDictionaryMgr2<QueryCostConfig> QueryCostConfigMgr
        {
            get
            {
                return this.m_QueryCostConfigMgr;
            }
        }

        //--------------------------

        public int GetQueryCostConfigCount()
        {
            return this.m_QueryCostConfigMgr.GetDataCount();
        }

        //-------------------------

        public QueryCostConfig GetQueryCostConfig(int id)
        {
            // The id here is compared against the values rows report through GetId, which for this
            // type is QueryCount.
            return this.m_QueryCostConfigMgr.GetDataById(id);
        }

        //-----------------------

        public static QueryCostConfigProvider Instance
        {
            get
            {
                return QueryCostConfigProvider.sm_Instance;
            }
        }
        #region singletone_construct
        //----------------------
        public QueryCostConfigProvider()
        {
            this.m_QueryCostConfigMgr = new DataDictionaryMgr2<QueryCostConfig>();
        }

        //----------------------
        static QueryCostConfigProvider()
        {
            // Sets up the shared instance once, before Instance is first read.
            QueryCostConfigProvider.sm_Instance = new QueryCostConfigProvider();
        }
        #endregion
        //------------------------
        #region static_members
        static QueryCostConfigProvider sm_Instance;		// QueryCost定义集合单例
        #endregion
    }
}

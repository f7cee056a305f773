/*
 * Each LootBaseConfig instance holds one row of loot settings. The row can be filled from a
 * text-table row by CollectDataFromDBC or from a fixed-size binary record by
 * CollectDataFromBinary, and AddToBinary writes it back as a record. In the binary form every
 * column is a single int slot in BinData: DBCUtil.SetValue produces the slot from a value, and the
 * matching DBCUtil.Extract* call turns it back into a value using the same table. Both load paths
 * end in UpdateTime, which turns the raw start and end strings into SimpleTime values.
 * LootBaseConfigProvider owns one shared DataDictionaryMgr2 of these rows and decides which loader
 * to run.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public  sealed class  LootBaseConfig : IData2
    {
        public int Id;
        public int CostVitality;
        public int CostMatch;
        public float Rate;
        public int RefreshTime;
        public int PoolLimit;
        public int PartnerLimit;
        public int ReadyFightMS;
        public long MaxFightTime;
        public int MaxHistoryCount;
        public int LootRobotTime;
        public long InfoRefreshTime;
        public long PoolRefreshTime;
        /// <summary>
        /// Raw text of the start time. StartTime is derived from it only inside UpdateTime, so
        /// assigning this field directly leaves StartTime unchanged.
        /// </summary>
        public string m_StartTime;
        public string m_EndTime;
        public int KeyPool;
        public int MatchDim;
        /// <summary>
        /// The fallback passed for this array is null, so code reading it must allow for a null
        /// value.
        /// </summary>
        public int[] MaxParterLimit;
        
        /// <summary>
        /// StartTime and EndTime are filled only by UpdateTime, never by a column of their own.
        /// </summary>
        public SimpleTime StartTime;
        public SimpleTime EndTime;

        /// <summary>
        /// Reads each field by column name, and the third argument is the fallback handed to
        /// DBCUtil. These fallbacks are repeated in CollectDataFromBinary and AddToBinary, so a
        /// default changed here must be changed in all three places to keep text and binary loads
        /// in agreement.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            CostVitality = DBCUtil.ExtractNumeric<int>(node, "costVitality", 0);
            CostMatch = DBCUtil.ExtractNumeric<int>(node, "costMatch", 0);
            // Rate is the only float column; its fallback is 0.1f.
            Rate = DBCUtil.ExtractNumeric<float>(node, "rate", 0.1f);
            RefreshTime = DBCUtil.ExtractNumeric<int>(node, "refreshTime", 5);
            PoolLimit = DBCUtil.ExtractNumeric<int>(node, "poolLimit", 3000);
            PartnerLimit = DBCUtil.ExtractNumeric<int>(node, "partnerLimit", 3);
            ReadyFightMS = DBCUtil.ExtractNumeric<int>(node, "readyFight", 10000);
            MaxFightTime = DBCUtil.ExtractNumeric<long>(node, "maxFightTime", 0);
            MaxHistoryCount = DBCUtil.ExtractNumeric<int>(node, "maxHistoryCount", 0);
            LootRobotTime = DBCUtil.ExtractNumeric<int>(node, "robotTime", 2400);
            InfoRefreshTime = DBCUtil.ExtractNumeric<long>(node, "infoRefreshTime", 0);
            PoolRefreshTime = DBCUtil.ExtractNumeric<long>(node, "poolRefreshTime", 0);
            m_StartTime = DBCUtil.ExtractString(node, "startTime", "");
            m_EndTime = DBCUtil.ExtractString(node, "endTime", "");
            KeyPool  = DBCUtil.ExtractNumeric<int>(node, "keyPool", 50000);
            MatchDim = DBCUtil.ExtractNumeric<int>(node, "matchDim", 1000);
            // Feeds the column "maxLimit" into MaxParterLimit.
            MaxParterLimit = DBCUtil.ExtractNumericArray<int>(node, "maxLimit", null);

            // Must come after m_StartTime and m_EndTime are assigned, because it parses those two
            // strings.
            UpdateTime();
            return true;
        }

        /// <summary>
        /// Reinterprets record number index as BinData, then resolves each int slot through the
        /// table into the field's value, using the same fallbacks as the text path.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinData data = ConvertTo(table, index);
            Id = DBCUtil.ExtractInt(table, data.id, 0);
            CostVitality = DBCUtil.ExtractInt(table, data.costVitality, 0);
            CostMatch = DBCUtil.ExtractInt(table, data.costMatch, 0);
            Rate = DBCUtil.ExtractFloat(table, data.rate, 0.1f);
            RefreshTime = DBCUtil.ExtractInt(table, data.refreshTime, 5);
            PoolLimit = DBCUtil.ExtractInt(table, data.poolLimit, 3000);
            PartnerLimit = DBCUtil.ExtractInt(table, data.partnerLimit, 3);
            ReadyFightMS = DBCUtil.ExtractInt(table, data.readyFight, 10000);
            // Although MaxFightTime is a long, its BinData slot is an int, and ExtractLong
            // resolves the slot through the table. The same holds for InfoRefreshTime and
            // PoolRefreshTime.
            MaxFightTime = DBCUtil.ExtractLong(table, data.maxFightTime, 0);
            MaxHistoryCount = DBCUtil.ExtractInt(table, data.maxHistoryCount, 0);
            LootRobotTime = DBCUtil.ExtractInt(table, data.robotTime, 2400);
            InfoRefreshTime = DBCUtil.ExtractLong(table, data.infoRefreshTime, 0L);
            PoolRefreshTime =DBCUtil.ExtractLong(table, data.poolRefreshTime, 0L);
            m_StartTime = DBCUtil.ExtractString(table, data.startTime, "");
            m_EndTime = DBCUtil.ExtractString(table, data.endTime, "");
            KeyPool =  DBCUtil.ExtractInt(table, data.keyPool, 50000);
            MatchDim = DBCUtil.ExtractInt(table, data.matchDim, 1000);
            MaxParterLimit = DBCUtil.ExtractIntArray(table, data.maxLimit, null);

            UpdateTime();

            return true;
        }

        /// <summary>
        /// Turns every field into an int slot through SetValue, packs the slots into one BinData,
        /// and adds the resulting bytes to table.Records. CollectDataFromBinary later reads the row
        /// back by its index in that list.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            BinData data = new BinData
            {
                id = DBCUtil.SetValue(table, Id, 0),
                costVitality = DBCUtil.SetValue(table, CostVitality, 0),
                costMatch = DBCUtil.SetValue(table, CostMatch, 0),
                rate = DBCUtil.SetValue(table, Rate, 0.1f),
                refreshTime = DBCUtil.SetValue(table, RefreshTime, 5),
                poolLimit = DBCUtil.SetValue(table, PoolLimit, 3000),
                partnerLimit = DBCUtil.SetValue(table, PartnerLimit, 3),
                readyFight = DBCUtil.SetValue(table, ReadyFightMS, 10000),
                maxFightTime = DBCUtil.SetValue(table, MaxFightTime, 0L),
                maxHistoryCount = DBCUtil.SetValue(table, MaxHistoryCount, 0),
                robotTime = DBCUtil.SetValue(table, LootRobotTime, 2400),
                infoRefreshTime = DBCUtil.SetValue(table, InfoRefreshTime, 0L),
                poolRefreshTime = DBCUtil.SetValue(table, PoolRefreshTime, 0L),
                startTime = DBCUtil.SetValue(table, m_StartTime, ""),
                endTime = DBCUtil.SetValue(table, m_EndTime, ""),
                keyPool = DBCUtil.SetValue(table, KeyPool, 50000),
                matchDim = DBCUtil.SetValue(table, MatchDim, 1000),
                maxLimit = DBCUtil.SetValue(table, MaxParterLimit, (int[])null),
            };
            // Gives a byte array of exactly sizeof(BinData) bytes, which is 18 four-byte fields,
            // or 72 bytes.
            byte[] record = TransTo(data);
            table.Records.Add(record);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// LayoutKind.Sequential keeps the declared field order, so these records read the same on
        /// every runtime. Adding, removing or reordering fields makes existing binary files
        /// unreadable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct BinData
        {
            internal int id;
            internal int costVitality;
            internal int costMatch;
            internal float rate;
            internal int refreshTime;
            internal int poolLimit;
            internal int partnerLimit;
            internal int readyFight;
            /// <summary>
            /// Only a slot is stored here, so the long value itself does not have to fit in an int.
            /// </summary>
            internal int maxFightTime;
            internal int maxHistoryCount;
            internal int robotTime;
            internal int infoRefreshTime;
            internal int poolRefreshTime;
            internal int startTime;
            internal int endTime;
            internal int keyPool;
            internal int matchDim;
            internal int maxLimit;
        }
        /// <summary>
        /// Copies the first sizeof(BinData) bytes of record i into a BinData. Each record must
        /// therefore hold at least 72 bytes. The array is pinned so the pointer stays valid while
        /// the copy is made.
        /// </summary>
        unsafe BinData ConvertTo(BinaryTable table, int i)
        {
            byte[] record = table.Records[i];
            fixed (byte* p = record)
                return *(BinData*)p;
        }
        /// <summary>
        /// The inverse of ConvertTo: it writes the struct's bytes into a fresh array of the same
        /// size.
        /// </summary>
        static unsafe byte[] TransTo(BinData x)
        {
            byte[] arr = new byte[sizeof(BinData)];
            fixed (byte* p = arr)
                *(BinData*)p = x;
            return arr;
        }

        /// <summary>
        /// Shared by both load paths so that StartTime and EndTime always match the strings that
        /// were just read.
        /// </summary>
        void UpdateTime()
        {

            StartTime = ArenaBaseConfig.ConvertToSimpleTime(m_StartTime);
            EndTime = ArenaBaseConfig.ConvertToSimpleTime(m_EndTime);

           
        }
    }

  
    /// <summary>
    /// The binary file is preferred over the text table whenever a valid one exists at the resolved
    /// path.
    /// </summary>
    public sealed class LootBaseConfigProvider
    {
        private DataDictionaryMgr2<LootBaseConfig> m_LootBaseConfigMgr;
        /// <summary>
        /// Built when the type is initialised. The constructor is public, so other instances with
        /// their own managers can also be created.
        /// </summary>
        static LootBaseConfigProvider s_Instance = new LootBaseConfigProvider();

        /// <summary>
        /// Client and server load the same table name.
        /// </summary>
        public void LoadForClient()
        {
            Load("combat/lootbaseconfig");
        }

        public void LoadForServer()
        {
            Load("combat/lootbaseconfig");
        }

        /// <summary>
        /// Only the validity check uses the absolute path from HomePath. Both manager calls receive
        /// the relative name exactly as given.
        /// </summary>
        public void Load(string file)
        {
            string path = HomePath.GetAbsolutePath(file);

            if (BinaryTable.IsValid(path))
            {
                m_LootBaseConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_LootBaseConfigMgr.CollectDataFromDBC(file);
            }

        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_LootBaseConfigMgr.Clear();
        }

        public DataDictionaryMgr2<LootBaseConfig> LootBaseConfigMgr
        {
            get { return m_LootBaseConfigMgr; }
        }

        public int GetLootBaseConfigCount()
        {
            return m_LootBaseConfigMgr.GetDataCount();
        }

        public LootBaseConfig GetLootBaseConfig(int id)
        {
            return m_LootBaseConfigMgr.GetDataById(id);
        }

        public static LootBaseConfigProvider Instance
        {
            get { return s_Instance; }
        }

        public LootBaseConfigProvider()
        {
            // The manager is created here, so it already exists by the time s_Instance can be
            // reached.
            m_LootBaseConfigMgr = new DataDictionaryMgr2<LootBaseConfig>();
        }
    }
}

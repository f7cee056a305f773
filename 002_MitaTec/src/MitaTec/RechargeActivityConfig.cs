/*
 * Describes the cumulative recharge activity: a start and end time, a scaling factor of type float
 * and the mail settings, with a singleton provider that loads the rows. Rows come from a text DBC
 * row or a packed binary record, and both paths finish with Init, which turns the raw time strings
 * into DateTime values. IsActivityActive then tests the current local time against that window.
 * Callers get the activity through RechargeActivityConfigProvider.Instance.GetData, which fetches
 * id 1, the fallback id of a row with no Id column.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 累计充值活动
    /// </summary>
    public sealed class RechargeActivityConfig : IData2
    {
        /// <summary>
        /// Falls back to 1 when the column is absent, which is the id GetData asks for.
        /// </summary>
        public int Id;

        /// <summary>
        /// Raw yyyyMMddHHmmss strings. These are written back by AddToBinary, while StartTime and
        /// EndTime are derived from them by Init.
        /// </summary>
        public string m_StartTime;
        public string m_EndTime;
        /// <summary>
        /// 比例系数
        /// </summary>
        public float Factor;
        /// <summary>
        /// 邮件主题
        /// </summary>
        public string MailTitle;
        /// <summary>
        /// 邮件正文
        /// </summary>
        public string MailText;
        /// <summary>
        /// Read and written like the other mail strings, with an empty string as its fallback.
        /// </summary>
        public string Mail;
        /// <summary>
        /// 邮件有效期
        /// </summary>
        public int MailLifeTime;
        /// <summary>
        /// Only set by Init. Before a load, both times hold default(DateTime).
        /// </summary>
        public DateTime StartTime;
        public DateTime EndTime;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.Id = DBCUtil.ExtractNumeric<int>(node, "Id", 1);
            this.m_StartTime = DBCUtil.ExtractString(node, "StartTime", "");
            this.m_EndTime = DBCUtil.ExtractString(node, "EndTime", "");
            // Read as a float with 0 as the fallback, so a missing factor gives 0.
            this.Factor = DBCUtil.ExtractNumeric<float>(node, "Factor", 0);
            this.MailTitle = DBCUtil.ExtractString(node, "MailTitle", "");
            this.MailText = DBCUtil.ExtractString(node, "MailText", "");
            this.Mail = DBCUtil.ExtractString(node, "Mail", "");
            this.MailLifeTime = DBCUtil.ExtractNumeric<int>(node, "MailLifeTime", 0);

            // Runs after both raw strings are set. ParseExact throws FormatException on an empty
            // or malformed string, so the row fails to load without a valid window.
            Init();
            return true;
        }

        //--------------------------

        public bool CollectDataFromBinary(BinaryTable table, Int32 index)
        {
            Data_Define data = GetData(table, index);
            this.Id = DBCUtil.ExtractInt(table, data.Id, 1);
            this.m_StartTime = DBCUtil.ExtractString(table, data.StartTime, "");
            this.m_EndTime = DBCUtil.ExtractString(table, data.EndTime, "");
            // The record stores Factor as a float handle, so it goes through ExtractFloat rather
            // than ExtractInt.
            this.Factor = DBCUtil.ExtractFloat(table, data.Factor, 0);
            this.MailTitle = DBCUtil.ExtractString(table, data.MailTitle, "");
            this.MailText = DBCUtil.ExtractString(table, data.MailText, "");
            this.Mail = DBCUtil.ExtractString(table, data.Mail, "");
            this.MailLifeTime = DBCUtil.ExtractInt(table, data.MailLifeTime, 0);

            Init();
            return true;
        }
        public void AddToBinary(BinaryTable table)
        {
            Data_Define data = new Data_Define();
            data.Id = DBCUtil.SetValue(table, this.Id, 1);
            data.StartTime = DBCUtil.SetValue(table, m_StartTime, "");
            data.EndTime = DBCUtil.SetValue(table, m_EndTime, "");
            // Calls the SetValue overload for a float value. Its result goes into the float member
            // of the record.
            data.Factor = DBCUtil.SetValue(table, Factor, 0);
            data.MailTitle = DBCUtil.SetValue(table, MailTitle, "");
            data.MailText = DBCUtil.SetValue(table, MailText, "");
            data.Mail = DBCUtil.SetValue(table, Mail, "");
            data.MailLifeTime = DBCUtil.SetValue(table, MailLifeTime, 0);

            byte[] bytes = SetData(data);
            table.Records.Add(bytes);
        }

        //--------------------------

        public int GetId() { return this.Id; }

        //--------------------------
        // 二进制数据定义
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        struct Data_Define
        {
            /// <summary>
            /// Seven ints and one float, each 4 bytes, make a 32-byte record. Factor must stay
            /// fourth, or every later member is read from the wrong offset.
            /// </summary>
            public int Id;
            public int StartTime;
            public int EndTime;
            public float Factor;
            public int MailTitle;
            public int MailText;
            public int Mail;
            public int MailLifeTime;
        };

        //--------------------------

        private unsafe Data_Define GetData(BinaryTable table, Int32 index)
        {
            // A record shorter than 32 bytes is read past its end, because the cast does no length
            // check. An index past the end of Records throws first.
            byte[] bytes = table.Records[index];
            fixed (byte* pBytes = bytes)
            {
                Data_Define* pDBCMD = (Data_Define*)pBytes;
                return *pDBCMD;
            }
        }

        private static unsafe byte[] SetData(Data_Define data)
        {
            byte[] bytes = new byte[sizeof(Data_Define)];
            fixed (byte* pBytes = bytes)
            {
                Data_Define* pDBCMD = (Data_Define*)pBytes;
                *pDBCMD = data;
            }
            return bytes;
        }

        void Init()
        {
            // Both strings need all 14 digits from year to second. Parsing uses the current
            // culture because the provider is null.
            StartTime = DateTime.ParseExact(this.m_StartTime, "yyyyMMddHHmmss", null);
            EndTime = DateTime.ParseExact(this.m_EndTime, "yyyyMMddHHmmss", null);
        }

        /// <summary>
        /// Compares local time with both bounds inclusive. For example, a now equal to StartTime or
        /// EndTime counts as active, one second before StartTime does not.
        /// </summary>
        public bool IsActivityActive()
        {
            DateTime nowTime = System.DateTime.Now;
            // Before Init has run, both bounds are default(DateTime), so any current time is after
            // EndTime and the result is false.
            if (nowTime < this.StartTime || nowTime > this.EndTime)
                return false;
            return true;
        }
    }

    public sealed class RechargeActivityConfigProvider
    {
        #region members
        //-----------------------
        DataDictionaryMgr2<RechargeActivityConfig> m_RechargeActivityConfigMgr;    // 累计充值活动
        #endregion

        //--------------------------

        public void LoadForServer()
        {
            this.Load("Database/C_RechargeActivity");
        }

        //--------------------

        public void Load(string file)
        {
            // A valid binary file at the absolute path is read as binary, anything else as a text
            // DBC, and the manager gets the relative path either way.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
                this.m_RechargeActivityConfigMgr.CollectDataFromBinary(file);
            else
                this.m_RechargeActivityConfigMgr.CollectDataFromDBC(file);
            return;
        }
        //--------------------------

        public void Save(string file)
        {
        }

        //--------------------------

        public void Clear()
        {
            m_RechargeActivityConfigMgr.Clear();
            return;
        }

        //--------------------------

        public DataDictionaryMgr2<RechargeActivityConfig> RechargeActivityConfigMgr
        {
            get
            {
                return this.m_RechargeActivityConfigMgr;
            }
        }

        //--------------------------

        public int GetRechargeActivityConfigCount()
        {
            return this.m_RechargeActivityConfigMgr.GetDataCount();
        }

        //-------------------------

        public RechargeActivityConfig GetRechargeActivityConfig(int id)
        {
            return this.m_RechargeActivityConfigMgr.GetDataById(id);
        }

        //-----------------------

        public static RechargeActivityConfigProvider Instance
        {
            get
            {
                return RechargeActivityConfigProvider.sm_Instance;
            }
        }

        //-----------------------

        public RechargeActivityConfig GetData()
        {
            // Fetches id 1, the fallback id of rows loaded without an Id column. A missing row
            // comes back as whatever GetDataById returns for it.
            return m_RechargeActivityConfigMgr.GetDataById(1);
        }

        #region singletone_construct
        //----------------------
        public RechargeActivityConfigProvider()
        {
            this.m_RechargeActivityConfigMgr = new DataDictionaryMgr2<RechargeActivityConfig>();
        }

        //----------------------
        static RechargeActivityConfigProvider()
        {
            // Sets up the shared instance once, before the first read of Instance.
            RechargeActivityConfigProvider.sm_Instance = new RechargeActivityConfigProvider();
        }
        #endregion
        //------------------------
        #region static_members
        static RechargeActivityConfigProvider sm_Instance;		// 累计充值活动定义集合单例
        #endregion
    }
}

/*
 * Describes the login lottery settings row and a singleton provider that turns an accumulated
 * login day count into a number of draws. The row type reads its eight fields from DBC columns or
 * from a binary record of eight ints, and AddToBinary writes that record back through
 * DBCUtil.SetValue. The provider loads the table the same way for client and server. Its lottery
 * logic reads the row whose id is 1 through GetConfig and counts how many entries of
 * GainCountCondition the given day count has reached.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 宝箱公告配置
    /// </summary>
    public sealed class LoginLotteryConfig : IData2
    {
        /// <summary>
        /// Row id from the ID column, 0 when absent; GetConfig looks for the row with id 1.
        /// </summary>
        public int Id;
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsActive;
        /// <summary>
        /// 抽奖条件
        /// </summary>
        public System.Collections.Generic.List<int> GainCountCondition;
        /// <summary>
        /// 每次可抽取的个数
        /// </summary>
        public int GainCount;

        /// <summary>
        /// 登录弹窗公告
        /// </summary>
        public string ScrollMessage;
        /// <summary>
        /// 邮件标题
        /// </summary>
        public string MailTitle;
        /// <summary>
        /// 邮件内容
        /// </summary>
        public string MailMessage;

        /// <summary>
        /// 有效期版本号
        /// </summary>
        public int Version;

        /// <summary>
        /// 从DBC数据表行采集数据
        /// </summary>
        /// <param name="node">数据表行</param>
        /// <returns>成功标志</returns>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric(node, "ID", 0);
            IsActive = DBCUtil.ExtractBool(node, "IsActive", false);
            // With no value the list stays null rather than empty. The (int[])null cast gives the
            // null default a type, so the call can resolve.
            GainCountCondition = DBCUtil.ExtractNumericList(node, "GainCountCondition", (int[])null);
            // GainCount defaults to 1 rather than 0, in the DBC read, the binary read and the
            // binary write alike.
            GainCount = DBCUtil.ExtractNumeric(node, "GainCount", 1);
            ScrollMessage = DBCUtil.ExtractString(node, "ScrollMessage", "");
            MailTitle = DBCUtil.ExtractString(node, "MailTitle", "");
            MailMessage = DBCUtil.ExtractString(node, "MailMessage", "");
            Version = DBCUtil.ExtractNumeric(node, "Version", 0);

            return true;
        }

        /// <summary>
        /// 从二进制数据行采集数据
        /// </summary>
        /// <param name="table">二进制数据表格</param>
        /// <param name="index">数据行索引</param>
        /// <returns>成功标志</returns>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var r = GetRecord(table, index);

            Id = DBCUtil.ExtractInt(table, r.nID, 0);            
            // Booleans are stored in the record as ints too, and ExtractBool turns them back with
            // false as the default.
            IsActive = DBCUtil.ExtractBool(table, r.nIsActive, false);
            GainCountCondition = DBCUtil.ExtractIntList(table, r.nGainCountCondition, (int[])null);
            GainCount = DBCUtil.ExtractInt(table, r.nGainCount, 1);
            ScrollMessage = DBCUtil.ExtractString(table, r.nScrollMessage, "");
            MailTitle = DBCUtil.ExtractString(table, r.nMailTitle, "");
            MailMessage = DBCUtil.ExtractString(table, r.nMailMessage, "");
            Version = DBCUtil.ExtractInt(table, r.nVersion, 0);
            return true;
        }

        /// <summary>
        /// 添加到二进制数据表格
        /// </summary>
        /// <param name="table">二进制数据表格</param>
        public void AddToBinary(BinaryTable table)
        {
            // The defaults passed to SetValue mirror those in both collect methods; keep all three
            // equal when a default changes.
            var r = new StoredData
            {
                nID = DBCUtil.SetValue(table, Id, 0),
                nIsActive = DBCUtil.SetValue(table, IsActive, false),
                nGainCountCondition = DBCUtil.SetValue(table, GainCountCondition, (int[])null),
                nGainCount = DBCUtil.SetValue(table, GainCount, 1),
                nScrollMessage = DBCUtil.SetValue(table, ScrollMessage, ""),
                nMailTitle = DBCUtil.SetValue(table, MailTitle, ""),
                nMailMessage = DBCUtil.SetValue(table, MailMessage, ""),
                nVersion = DBCUtil.SetValue(table, Version, 0)
            };
            var data = r.ToBytes();
            // The record's position in Records is the index GetRecord reads it from.
            table.Records.Add(data);
        }

        /// <summary>
        /// 获取对象Id
        /// </summary>
        /// <returns>Id</returns>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Copies the record's bytes into StoredData under a fixed pin; the record must hold at
        /// least the 32 bytes of eight ints.
        /// </summary>
        private unsafe StoredData GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            StoredData record;
            fixed (byte* p = bytes)
            {
                record = *(StoredData*)p;
            }
            return record;
        }

        /// <summary>
        /// Eight ints in declaration order. This order, not the initializer order in AddToBinary,
        /// fixes the byte layout, so reordering fields changes how every existing binary record is
        /// read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct StoredData
        {
            internal int nID;
            internal int nIsActive;
            internal int nGainCountCondition;
            internal int nGainCount;
            internal int nScrollMessage;
            internal int nMailTitle;
            internal int nMailMessage;
            internal int nVersion;

            public unsafe byte[] ToBytes()
            {
                byte[] bytes = new byte[sizeof(StoredData)];
                fixed (byte* p = bytes)
                {
                    *(StoredData*)p = this;
                }
                return bytes;
            }
        }
    }

    /// <summary>
    /// 宝箱奖励提供者
    /// </summary>
    public sealed class LoginLotteryConfigProvider
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static LoginLotteryConfigProvider s_Instance = new LoginLotteryConfigProvider();

        /// <summary>
        /// 宝箱奖励数据管理器
        /// </summary>
        private DataDictionaryMgr2<LoginLotteryConfig> m_LoginLotteryConfigMgr = new DataDictionaryMgr2<LoginLotteryConfig>();

        /// <summary>
        /// 客户端加载
        /// </summary>
        public void LoadForClient()
        {
            Load(TableResources.LoginLotteryConfig);
        }

        /// <summary>
        /// 服务器加载
        /// </summary>
        public void LoadForServer()
        {
            // Same resource as the client load, so both sides see the same settings.
            Load(TableResources.LoginLotteryConfig);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="file">配置表格文件</param>
        public void Load(string file)
        {
            var absoluteFile = HomePath.GetAbsolutePath(file);
            if (BinaryTable.IsValid(absoluteFile))
            {
                m_LoginLotteryConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_LoginLotteryConfigMgr.CollectDataFromDBC(file);
            }
        }

        /// <summary>
        /// 存储数据
        /// </summary>
        /// <param name="file">文件路径</param>
        public void Save(string file)
        {
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            m_LoginLotteryConfigMgr.Clear();
        }

        /// <summary>
        /// 获取数据管理器
        /// </summary>
        public DataDictionaryMgr2<LoginLotteryConfig> LoginLotteryConfigMgr
        {
            get
            {
                return m_LoginLotteryConfigMgr;
            }
        }

        /// <summary>
        /// 获得配置项数量
        /// </summary>
        /// <returns>配置项数量</returns>
        public int GetLoginLotteryConfigCount()
        {
            return m_LoginLotteryConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 根据编号获取宝箱奖励数据
        /// </summary>
        /// <param name="id">配置编号</param>
        /// <returns>宝箱奖励数据</returns>
        public LoginLotteryConfig GetLoginLotteryConfig(int id)
        {
            return m_LoginLotteryConfigMgr.GetDataById(id);
        }
        /// <summary>
        /// 获得数据提供者单例
        /// </summary>
        public static LoginLotteryConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }

        /// <summary>
        /// 获取可抽取的次数
        /// </summary>
        /// <param name="totalLoginDay"></param>
        /// <returns></returns>
        public int GetTotalDrawLoginLotteryCount(int totalLoginDay)
        {
            // Counts how many thresholds in GainCountCondition the login day total has reached. It
            // stops at the first threshold the total falls short of, so the list is read as
            // ascending. For example, thresholds [1, 3, 7] with totalLoginDay 5 give count 1 after
            // 5 ≥ 1 and count 2 after 5 ≥ 3, then stop at 5 < 7, returning 2. With no row 1, the
            // result is 0.
            int count = 0;
            var config = GetConfig();
            if (config != null)
            {
                // The loop reads GainCountCondition.Count directly, so it relies on row 1 having
                // the list filled in. Both collect methods leave it null when the column is empty.
                for (int i = 0; i < config.GainCountCondition.Count; i++)
                {
                    if (totalLoginDay < config.GainCountCondition[i])
                    { break; }
                    // count is assigned i + 1 rather than incremented, so it equals the number of
                    // leading thresholds met. An unsorted list such as [5, 1] with day 3 stops at
                    // 5 and returns 0.
                    count = i + 1;
                }
            }

            return count;
        }

        public LoginLotteryConfig GetConfig()
        {
            // Only the row with id 1 is read; this method and GetTotalDrawLoginLotteryCount ignore
            // any other row.
            return m_LoginLotteryConfigMgr.GetDataById(1);
        }
    }
}

/*
 * Holds the logic server's own id as a one-column table row, plus a singleton provider that is
 * loaded only on the server. The single LogicId field doubles as the row id returned by GetId, so
 * rows are looked up by the logic id itself. Reading and writing use the same DBCUtil helpers as
 * the other tables. DBC columns come in through CollectDataFromDBC, and binary records use a
 * one-int StoredData struct that AddToBinary appends and GetRecord reads back.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class LogicServerConfig : IData2
    {
        /// <summary>
        /// 自己逻辑服务器的唯一ID，手动编辑时，为了突出此ID，可以在前面加以前缀，后期程序统一处理成整形
        /// </summary>
        public int LogicId;

        /// <summary>
        /// 从DBC数据表行采集数据
        /// </summary>
        /// <param name="node">数据表行</param>
        /// <returns>成功标志</returns>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // A missing LogicId falls back to -1, which then also becomes this row's id. The
            // binary read and write paths use the same -1 default.
            LogicId = DBCUtil.ExtractNumeric(node, "LogicId", -1);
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
            // The record holds only the int that SetValue produced for LogicId; ExtractInt turns
            // it back into the value through the table.
            LogicId = DBCUtil.ExtractInt(table, r.nLogicId, -1);
            return true;
        }

        /// <summary>
        /// 添加到二进制数据表格
        /// </summary>
        /// <param name="table">二进制数据表格</param>
        public void AddToBinary(BinaryTable table)
        {
            var r = new StoredData
            {
                nLogicId = DBCUtil.SetValue(table, LogicId, -1)
            };
            var data = r.ToBytes();
            // The appended record's position in Records is the index that GetRecord later reads.
            table.Records.Add(data);
        }

        /// <summary>
        /// 获取对象Id
        /// </summary>
        /// <returns>Id</returns>
        public int GetId()
        {
            return LogicId;
        }

        /// <summary>
        /// Reinterprets the record's bytes as StoredData while fixed pins the array; the record
        /// needs at least four bytes.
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

        [StructLayout(LayoutKind.Sequential)]
        private struct StoredData
        {
            /// <summary>
            /// The only field, so sizeof(StoredData) is 4 and each record is four bytes long.
            /// </summary>
            internal int nLogicId;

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
    /// 逻辑服务器配置提供者
    /// </summary>
    public sealed class LogicServerConfigProvider
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static LogicServerConfigProvider s_Instance = new LogicServerConfigProvider();

        /// <summary>
        /// 逻辑服务器配置数据管理器
        /// </summary>
        private DataDictionaryMgr2<LogicServerConfig> m_LogicServerConfigMgr = new DataDictionaryMgr2<LogicServerConfig>();

        /// <summary>
        /// 服务器加载
        /// </summary>
        public void LoadForServer()
        {
            // The server entry point is the only loader here, and it reads the LogicServerConfig
            // table resource.
            Load(TableResources.LogicServerConfig);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="file">配置表格文件</param>
        public void Load(string file)
        {
            var absoluteFile = HomePath.GetAbsolutePath(file);
            // Binary input is used when the absolute path holds a valid binary table; otherwise
            // the DBC reader gets file as passed.
            if (BinaryTable.IsValid(absoluteFile))
            {
                m_LogicServerConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_LogicServerConfigMgr.CollectDataFromDBC(file);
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
            m_LogicServerConfigMgr.Clear();
        }

        /// <summary>
        /// 获取数据管理器
        /// </summary>
        public DataDictionaryMgr2<LogicServerConfig> LogicServerConfigMgr
        {
            get
            {
                return m_LogicServerConfigMgr;
            }
        }

        /// <summary>
        /// 获得配置项数量
        /// </summary>
        /// <returns>配置项数量</returns>
        public int GetLogicServerConfigCount()
        {
            return m_LogicServerConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 根据编号获取逻辑服务器配置数据
        /// </summary>
        /// <param name="id">配置编号</param>
        /// <returns>逻辑服务器配置数据</returns>
        public LogicServerConfig GetLogicServerConfig(int id)
        {
            // Takes the logic id, since GetId returns LogicId.
            return m_LogicServerConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// 获得数据提供者单例
        /// </summary>
        public static LogicServerConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }
    }
}

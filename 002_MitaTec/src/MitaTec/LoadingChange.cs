/*
 * Defines one row of the loading switch table and a singleton provider that holds all of its rows.
 * LoadingChangeProvider.Load chooses binary or DBC input, and its manager fills LoadingChange
 * objects through CollectDataFromBinary or CollectDataFromDBC, with GetId reporting m_Id as each
 * row's id. AddToBinary runs the binary path in reverse. Every field goes through DBCUtil.SetValue
 * to become an int, the ints are packed into a StoredData struct, and the struct's raw bytes are
 * appended as one record that GetRecord later reinterprets in place.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 加载切换配置表
    /// </summary>
    public sealed class LoadingChange : IData2
    {
        /// <summary>
        /// Row id taken from the ID column; GetId returns it, and a row without a value gets 0.
        /// </summary>
        public int m_Id;

        public string m_Name;
        public string m_Path;

        public string m_Note;

        public string m_strID;


        /// <summary>
        /// 从DBC数据表行采集数据
        /// </summary>
        /// <param name="node">数据表行</param>
        /// <returns>成功标志</returns>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // The last argument of each extract call is the default for an empty column. The same
            // defaults appear in CollectDataFromBinary and AddToBinary, so a row reads the same
            // from either format.
            m_Id = DBCUtil.ExtractNumeric(node, "ID", 0);
            m_Name = DBCUtil.ExtractString(node, "Name", "");
            m_Path = DBCUtil.ExtractString(node, "Path", "");
            m_Note = DBCUtil.ExtractString(node, "Note", "");
            m_strID = DBCUtil.ExtractString(node, "strID", "");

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

            // Each record field is an int that DBCUtil resolves against the table, which is how a
            // string fits in a fixed four-byte slot.
            m_Id = DBCUtil.ExtractInt(table, r.nID, 0);
            m_Name = DBCUtil.ExtractString(table, r.sName, "");
            m_Path = DBCUtil.ExtractString(table, r.sPath, "");
            m_Note = DBCUtil.ExtractString(table, r.sNote, "");
            m_strID = DBCUtil.ExtractString(table, r.sstrID, "");

            return true;
        }

        /// <summary>
        /// 添加到二进制数据表格
        /// </summary>
        /// <param name="table">二进制数据表格</param>
        public void AddToBinary(BinaryTable table)
        {
            // Each SetValue result must land in the StoredData field that CollectDataFromBinary
            // reads for the same member, or the values come back swapped.
            var r = new StoredData
            {
                nID = DBCUtil.SetValue(table, m_Id, 0),
                sName = DBCUtil.SetValue(table, m_Name, ""),
                sPath = DBCUtil.SetValue(table, m_Path, ""),
                sNote = DBCUtil.SetValue(table, m_Note, ""),
                sstrID = DBCUtil.SetValue(table, m_strID, "")
            };
            var data = r.ToBytes();
            // Records are appended, so a record's position in Records is the index GetRecord later
            // reads it from.
            table.Records.Add(data);
        }

        /// <summary>
        /// 获取对象Id
        /// </summary>
        /// <returns>Id</returns>
        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Copies the first sizeof(StoredData) bytes of the record into a struct. fixed pins the
        /// array while the pointer is read, and the record must be at least that long.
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
        /// With sequential layout the fields keep their declared order in memory, so the files only match
        /// between builds that use the same fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct StoredData
        {
            /// <summary>
            /// Five ints and nothing else, so the struct has no padding and occupies 20 bytes.
            /// </summary>
            internal int nID;
            internal int sName;
            internal int sPath;
            internal int sNote;
            internal int sstrID;

            public unsafe byte[] ToBytes()
            {
                // Writing the struct through a pinned pointer into an array of its exact size
                // yields the bytes GetRecord copies back out.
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
    /// 加载切换配置提供者
    /// </summary>
    public sealed class LoadingChangeProvider
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static LoadingChangeProvider s_Instance = new LoadingChangeProvider();

        /// <summary>
        /// 加载切换数据管理器
        /// </summary>
        private DataDictionaryMgr2<LoadingChange> m_LoadingChangeMgr = new DataDictionaryMgr2<LoadingChange>();

        /// <summary>
        /// 客户端加载
        /// </summary>
        public void LoadForClient()
        {
            // Only a client entry point is given for this table.
            Load(TableResources.LoadingChange);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="file">配置表格文件</param>
        public void Load(string file)
        {
            var absoluteFile = HomePath.GetAbsolutePath(file);
            // A file that passes the binary validity check is read as a binary table; any other
            // file goes to the DBC reader.
            if (BinaryTable.IsValid(absoluteFile))
            {
                m_LoadingChangeMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_LoadingChangeMgr.CollectDataFromDBC(file);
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
            m_LoadingChangeMgr.Clear();
        }

        /// <summary>
        /// 获取数据管理器
        /// </summary>
        public DataDictionaryMgr2<LoadingChange> LoadingChangeMgr
        {
            get
            {
                return m_LoadingChangeMgr;
            }
        }

        /// <summary>
        /// 获得配置项数量
        /// </summary>
        /// <returns>配置项数量</returns>
        public int GetLoadingChangeCount()
        {
            return m_LoadingChangeMgr.GetDataCount();
        }

        /// <summary>
        /// 根据编号获取加载切换数据
        /// </summary>
        /// <param name="id">配置编号</param>
        /// <returns>加载切换数据</returns>
        public LoadingChange GetLoadingChange(int id)
        {
            return m_LoadingChangeMgr.GetDataById(id);
        }

        /// <summary>
        /// 获得数据提供者单例
        /// </summary>
        public static LoadingChangeProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }
    }
}

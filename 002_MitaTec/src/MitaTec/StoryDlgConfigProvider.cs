/*
 * Loads the story dialogue table, where each StoryDlgConfig row holds an ID, a name, a dialogue
 * type and an interval time. A row is read either from a text DBC row by column name or from a
 * fixed-size binary record, and AddToBinary writes it back. StoryDlgConfigProvider owns the one
 * shared DataDictionaryMgr2 for these rows, picks the binary or text reader in Load, and serves
 * lookups by ID.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class StoryDlgConfig : IData2
    {
        public int m_Id;  // 故事对话ID
        public string m_StoryName;  // 故事对话名称
        public int m_DlgType;  // 对话框类型
        public float m_IntervalTime;  // 两段对话的间隔时间

        /// <summary>
        /// Binary layout is three ints followed by a float, 16 bytes. Id and DlgType go through
        /// SetValue like the string does, and IntervalTime keeps the float that SetValue returns.
        /// Field order and types here define the record format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        struct StoryDlgRecord
        {
            internal int Id;
            internal int StoryName;
            internal int DlgType;
            internal float IntervalTime;
        }

        /// <summary>
        /// Reads columns ID, StoryName, DlgType and IntervalTime with defaults 0, empty, 0 and
        /// 0.0f, and returns true in every case.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            m_StoryName = DBCUtil.ExtractString(node, "StoryName", "");
            m_DlgType = DBCUtil.ExtractNumeric<int>(node, "DlgType", 0);
            m_IntervalTime = DBCUtil.ExtractNumeric<float>(node, "IntervalTime", 0.0f);
            return true;
        }

        /// <summary>
        /// Decodes record index through the struct and the table. ExtractFloat is given the stored
        /// float, not an int handle.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            StoryDlgRecord info = GetData(table, index);
            m_Id = DBCUtil.ExtractInt(table, info.Id, 0);
            m_StoryName = DBCUtil.ExtractString(table, info.StoryName, "");
            m_DlgType = DBCUtil.ExtractInt(table, info.DlgType, 0);
            m_IntervalTime = DBCUtil.ExtractFloat(table, info.IntervalTime, 0.0f);
            return true;
        }

        /// <summary>
        /// Appends one new record, whose position is the record count before the call.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            StoryDlgRecord data;
            data.Id = DBCUtil.SetValue(table, m_Id, 0);
            data.StoryName = DBCUtil.SetValue(table, m_StoryName, "");
            data.DlgType = DBCUtil.SetValue(table, m_DlgType, 0);
            data.IntervalTime = DBCUtil.SetValue(table, m_IntervalTime, 0.0f);
            byte[] bin = ToBytes(data);
            table.Records.Add(bin);
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Copies the record bytes into a StoryDlgRecord through a pinned pointer, so the record
        /// must be at least 16 bytes long.
        /// </summary>
        unsafe StoryDlgRecord GetData(BinaryTable tab, int index)
        {
            byte[] buf = tab.Records[index];
            fixed (byte* ptr = buf)
            {
                return *(StoryDlgRecord*)ptr;
            }
        }

        /// <summary>
        /// Writes the struct into a new 16-byte array in the format GetData reads back.
        /// </summary>
        unsafe static byte[] ToBytes(StoryDlgRecord data)
        {
            byte[] buf = new byte[sizeof(StoryDlgRecord)];
            fixed (byte* ptr = buf)
            {
                StoryDlgRecord* d = (StoryDlgRecord*)ptr;
                *d = data;
            }
            return buf;
        }
    }

    public sealed class StoryDlgConfigProvider
    {
        DataDictionaryMgr2<StoryDlgConfig> m_StoryDlgConfig = new DataDictionaryMgr2<StoryDlgConfig>();

        #region 静态
        /// <summary>
        /// 静态单例
        /// </summary>
        private static StoryDlgConfigProvider s_Instance = new StoryDlgConfigProvider();

        public static StoryDlgConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }

        #endregion

        public void LoadForClient()
        {
            Load("ClientTable/data/StoryDlgConfig.bytes");
        }

        /// <summary>
        /// Same binary-or-DBC choice as the other providers: IsValid is checked on the absolute
        /// path, then the data is loaded by the relative path.
        /// </summary>
        public void Load(string file)
        {
            bool bBin = BinaryTable.IsValid(HomePath.GetAbsolutePath(file));
            if (bBin)
            {
                m_StoryDlgConfig.CollectDataFromBinary(file);
            }
            else
            {
                m_StoryDlgConfig.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_StoryDlgConfig.Clear();
        }

        public DataDictionaryMgr2<StoryDlgConfig> StoryDlgConfigMgr
        {
            get { return m_StoryDlgConfig; }
        }

        public int GetStoryDlgConfigCount()
        {
            return m_StoryDlgConfig.GetDataCount();
        }

        public StoryDlgConfig GetStoryDlgConfig(int id)
        {
            return m_StoryDlgConfig.GetDataById(id);
        }

    }
}

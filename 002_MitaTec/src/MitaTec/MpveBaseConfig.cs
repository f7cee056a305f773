/*
 * Holds one row of base settings per scene: a description, start and end times split into hour,
 * minute and second fields, and two ceilings. Rows come from a text table row through
 * CollectDataFromDBC or from a packed binary record through CollectDataFromBinary. AddToBinary
 * writes the same struct back, so the three methods and the record struct must list the fields in
 * one order. MpveBaseConfigProvider keeps the shared manager of these rows and picks the binary or
 * text loader depending on whether a valid binary table sits at the resolved path.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class MpveBaseConfig : IData2
    {
        /// <summary>
        /// Returned by GetId as the row's id.
        /// </summary>
        public int m_SceneId;
        /// <summary>
        /// Text column, read with an empty string as the fallback value.
        /// </summary>
        public string m_Desc;
        public int m_StartHour;
        public int m_StartMinute;
        public int m_StartSecond;
        public int m_EndHour;
        public int m_EndMinute;
        public int m_EndSecond;
        public int m_DareCeiling;
        public int m_AwardCeiling;

        /// <summary>
        /// Reads each column by name, passing 0 or an empty string as the fallback, and always
        /// returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_SceneId = DBCUtil.ExtractNumeric<int>(node, "SceneId", 0);
            m_Desc = DBCUtil.ExtractString(node, "Desc", "");
            m_StartHour = DBCUtil.ExtractNumeric<int>(node, "StartHour", 0);
            m_StartMinute = DBCUtil.ExtractNumeric<int>(node, "StartMinute", 0);
            m_StartSecond = DBCUtil.ExtractNumeric<int>(node, "StartSecond", 0);
            m_EndHour = DBCUtil.ExtractNumeric<int>(node, "EndHour", 0);
            m_EndMinute = DBCUtil.ExtractNumeric<int>(node, "EndMinute", 0);
            m_EndSecond = DBCUtil.ExtractNumeric<int>(node, "EndSecond", 0);
            m_DareCeiling = DBCUtil.ExtractNumeric<int>(node, "DareCeiling", 0);
            m_AwardCeiling = DBCUtil.ExtractNumeric<int>(node, "AwardCeiling", 0);
            return true;
        }

        /// <summary>
        /// Decodes the record at index, then resolves each int field against the same table. Desc
        /// is stored as an int in the struct and is turned back into text by ExtractString.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BaseConfigRecord dbc = GetBinaryData(table, index);

            m_SceneId = DBCUtil.ExtractInt(table, dbc.SceneId, 0);
            m_Desc = DBCUtil.ExtractString(table, dbc.Desc, "");
            m_StartHour = DBCUtil.ExtractInt(table, dbc.StartHour, 0);
            m_StartMinute = DBCUtil.ExtractInt(table, dbc.StartMinute, 0);
            m_StartSecond = DBCUtil.ExtractInt(table, dbc.StartSecond, 0);
            m_EndHour = DBCUtil.ExtractInt(table, dbc.EndHour, 0);
            m_EndMinute = DBCUtil.ExtractInt(table, dbc.EndMinute, 0);
            m_EndSecond = DBCUtil.ExtractInt(table, dbc.EndSecond, 0);
            m_DareCeiling = DBCUtil.ExtractInt(table, dbc.DareCeiling, 0);
            m_AwardCeiling = DBCUtil.ExtractInt(table, dbc.AwardCeiling, 0);
            return true;
        }

        /// <summary>
        /// Appends one packed record to table.Records. SetValue turns the string into an int
        /// against this table, so the reader must resolve it with the same table.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            BaseConfigRecord dbc = new BaseConfigRecord();

            dbc.SceneId = DBCUtil.SetValue(table, m_SceneId, 0);
            dbc.Desc = DBCUtil.SetValue(table, m_Desc, "");
            dbc.StartHour = DBCUtil.SetValue(table, m_StartHour, 0);
            dbc.StartMinute = DBCUtil.SetValue(table, m_StartMinute, 0);
            dbc.StartSecond = DBCUtil.SetValue(table, m_StartSecond, 0);
            dbc.EndHour = DBCUtil.SetValue(table, m_EndHour, 0);
            dbc.EndMinute = DBCUtil.SetValue(table, m_EndMinute, 0);
            dbc.EndSecond = DBCUtil.SetValue(table, m_EndSecond, 0);
            dbc.DareCeiling = DBCUtil.SetValue(table, m_DareCeiling, 0);
            dbc.AwardCeiling = DBCUtil.SetValue(table, m_AwardCeiling, 0);

            byte[] result = SetBinaryData(dbc);
            table.Records.Add(result);
        }

        public int GetId()
        {
            return m_SceneId;
        }

        /// <summary>
        /// Sequential layout keeps these fields in declared order, so the reader and the writer must
        /// share the same struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct BaseConfigRecord
        {
            internal int SceneId;
            internal int Desc;
            internal int StartHour;
            internal int StartMinute;
            internal int StartSecond;
            internal int EndHour;
            internal int EndMinute;
            internal int EndSecond;
            internal int DareCeiling;
            internal int AwardCeiling;
        };

        /// <summary>
        /// Copies the record bytes into the struct through a pointer cast. The record must be at
        /// least sizeof(BaseConfigRecord) bytes, which is ten 4-byte ints or 40 bytes.
        /// </summary>
        private unsafe BaseConfigRecord GetBinaryData(BinaryTable table, int index)
        {
            byte[] record = table.Records[index];
            BaseConfigRecord retValue;
            fixed (byte* ptr = record)
            {
                retValue = *(BaseConfigRecord*)ptr;
            }
            return retValue;
        }

        private static unsafe byte[] SetBinaryData(BaseConfigRecord data)
        {
            byte[] retValue = new byte[sizeof(BaseConfigRecord)];
            fixed (byte* ptr = retValue)
            {
                BaseConfigRecord* node = (BaseConfigRecord*)ptr;
                *node = data;
            }
            return retValue;
        }
    };

    /// <summary>
    /// Shared holder for the base config rows, which are loaded from Config/MpveBaseConfig for both
    /// client and server.
    /// </summary>
    public sealed class MpveBaseConfigProvider
    {
        public void LoadForClient()
        {
            Load("Config/MpveBaseConfig");
        }

        public void LoadForServer()
        {
            Load("Config/MpveBaseConfig");
        }

        /// <summary>
        /// Tests the absolute path for a valid binary table but hands the relative name to the
        /// manager, which loads the binary form if valid and the text form otherwise.
        /// </summary>
        public void Load(string file)
        {
            string path = HomePath.GetAbsolutePath(file);
            if (BinaryTable.IsValid(path))
            {
                m_MpveBaseConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_MpveBaseConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_MpveBaseConfigMgr.Clear();
        }

        public DataDictionaryMgr2<MpveBaseConfig> MpveBaseConfigMgr
        {
            get
            {
                return m_MpveBaseConfigMgr;
            }
        }

        /// <summary>
        /// 获取 MpveBaseConfig 的数量
        /// </summary>
        public int GetMpveBaseConfigCount()
        {
            return m_MpveBaseConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 查询 MpveBaseConfig
        /// </summary>
        public MpveBaseConfig GetMpveBaseConfig(int id)
        {
            return m_MpveBaseConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Built once by the static field initializer; a provider constructed separately has its
        /// own independent manager.
        /// </summary>
        public static MpveBaseConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }

        public MpveBaseConfigProvider()
        {
            m_MpveBaseConfigMgr = new DataDictionaryMgr2<MpveBaseConfig>();
        }

        private DataDictionaryMgr2<MpveBaseConfig> m_MpveBaseConfigMgr;
        private static MpveBaseConfigProvider s_Instance = new MpveBaseConfigProvider();
    }; // MpveBaseConfigProvider
};

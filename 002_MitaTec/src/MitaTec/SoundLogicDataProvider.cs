/*
 * Loads a sound table, one row per sound ID, from either a packed binary table or a text DBC
 * table, and answers lookups by ID. Each SoundLogicData row is filled by CollectDataFromDBC or
 * CollectDataFromBinary. Both end in Init, which gathers the six sound columns into m_SoundList
 * and passes the six parameter columns, with ParamNum as the count, into ExtraParams. AddToBinary
 * goes the other way and writes a row as a fixed-size block of ints. SoundLogicDataProvider holds
 * one shared DataDictionaryMgr2 and, in Load, picks the reader by whether the file passes
 * BinaryTable.IsValid.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// One table row. The single string fields hold the raw columns, and Init builds the two lists
    /// from them, so the lists are current only after one of the Collect methods has run.
    /// </summary>
    public sealed class SoundLogicData: IData2
    {
        public int SoundId;                                 // 音乐(音效的ID)
        public string SoundDescription;                     // 音乐(音效的描述)
        public string m_Sound0;                             // 播放的音效0 空""表示不播放
        public string m_Sound1;                             // 播放的音效1 空""表示不播放
        public string m_Sound2;                             // 播放的音效2 空""表示不播放
        public string m_Sound3;                             // 播放的音效3 空""表示不播放
        public string m_Sound4;                             // 播放的音效4 空""表示不播放
        public string m_Sound5;                             // 播放的音效5 空""表示不播放
        public List<string> m_SoundList = new List<string>();  // 播放的音效列表
        public int ParamNum;                                // 额外参数数量
        public string m_Param0;                             // 额外参数0
        public string m_Param1;                             // 额外参数1
        public string m_Param2;                             // 额外参数2
        public string m_Param3;                             // 额外参数3
        public string m_Param4;                             // 额外参数4
        public string m_Param5;                             // 额外参数5
        public List<string> ExtraParams = new List<string>();   // 额外参数表

        /// <summary>
        /// Binary layout of a row is fifteen 4-byte ints in declaration order, 60 bytes in all.
        /// Each string column is stored as the int that DBCUtil.SetValue returned for it, not as
        /// text. GetData and ToBytes copy this struct straight to and from a record, so reordering
        /// or adding fields changes the file format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        struct SoundRecord
        {
            internal int Id;
            internal int Description;
            internal int Sound0;
            internal int Sound1;
            internal int Sound2;
            internal int Sound3;
            internal int Sound4;
            internal int Sound5;
            internal int ParamNum2;
            internal int Param0;
            internal int Param1;
            internal int Param2;
            internal int Param3;
            internal int Param4;
            internal int Param5;
        }

        /// <summary>
        /// Reads a text row by column name, passing 0 or an empty string as the default for each
        /// column, and returns true in every case.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            SoundId = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            SoundDescription = DBCUtil.ExtractString(node, "SoundDescription", "");
            m_Sound0 = DBCUtil.ExtractString(node, "Sound0", "");
            m_Sound1 = DBCUtil.ExtractString(node, "Sound1", "");
            m_Sound2 = DBCUtil.ExtractString(node, "Sound2", "");
            m_Sound3 = DBCUtil.ExtractString(node, "Sound3", "");
            m_Sound4 = DBCUtil.ExtractString(node, "Sound4", "");
            m_Sound5 = DBCUtil.ExtractString(node, "Sound5", "");
            ParamNum = DBCUtil.ExtractNumeric<int>(node, "ParamNum", 0);
            m_Param0 = DBCUtil.ExtractString(node, "Param0", "");
            m_Param1 = DBCUtil.ExtractString(node, "Param1", "");
            m_Param2 = DBCUtil.ExtractString(node, "Param2", "");
            m_Param3 = DBCUtil.ExtractString(node, "Param3", "");
            m_Param4 = DBCUtil.ExtractString(node, "Param4", "");
            m_Param5 = DBCUtil.ExtractString(node, "Param5", "");
            // Init must run last, after every column field is set, because it builds both lists
            // from those fields.
            Init();
            return true;
        }

        /// <summary>
        /// Reads record index from the binary table as a SoundRecord, then resolves each of its
        /// ints back into a value through the same table.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            SoundRecord info = GetData(table, index);
            SoundId = DBCUtil.ExtractInt(table, info.Id, 0);
            SoundDescription = DBCUtil.ExtractString(table, info.Description, "");
            m_Sound0 = DBCUtil.ExtractString(table, info.Sound0, "");
            m_Sound1 = DBCUtil.ExtractString(table, info.Sound1, "");
            m_Sound2 = DBCUtil.ExtractString(table, info.Sound2, "");
            m_Sound3 = DBCUtil.ExtractString(table, info.Sound3, "");
            m_Sound4 = DBCUtil.ExtractString(table, info.Sound4, "");
            m_Sound5 = DBCUtil.ExtractString(table, info.Sound5, "");
            ParamNum = DBCUtil.ExtractInt(table, info.ParamNum2, 0);
            m_Param0 = DBCUtil.ExtractString(table, info.Param0, "");
            m_Param1 = DBCUtil.ExtractString(table, info.Param1, "");
            m_Param2 = DBCUtil.ExtractString(table, info.Param2, "");
            m_Param3 = DBCUtil.ExtractString(table, info.Param3, "");
            m_Param4 = DBCUtil.ExtractString(table, info.Param4, "");
            m_Param5 = DBCUtil.ExtractString(table, info.Param5, "");
            Init();
            return true;
        }

        /// <summary>
        /// Mirrors CollectDataFromBinary. Each field is registered with the table through SetValue,
        /// and the resulting ints become one new record appended to table.Records, so the row's
        /// index equals the record count before the call.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            SoundRecord data;
            data.Id = DBCUtil.SetValue(table, SoundId, 0);
            data.Description = DBCUtil.SetValue(table, SoundDescription, "");
            data.Sound0 = DBCUtil.SetValue(table, m_Sound0, "");
            data.Sound1 = DBCUtil.SetValue(table, m_Sound1, "");
            data.Sound2 = DBCUtil.SetValue(table, m_Sound2, "");
            data.Sound3 = DBCUtil.SetValue(table, m_Sound3, "");
            data.Sound4 = DBCUtil.SetValue(table, m_Sound4, "");
            data.Sound5 = DBCUtil.SetValue(table, m_Sound5, "");
            data.ParamNum2 = DBCUtil.SetValue(table, ParamNum, 0);
            data.Param0 = DBCUtil.SetValue(table, m_Param0, "");
            data.Param1 = DBCUtil.SetValue(table, m_Param1, "");
            data.Param2 = DBCUtil.SetValue(table, m_Param2, "");
            data.Param3 = DBCUtil.SetValue(table, m_Param3, "");
            data.Param4 = DBCUtil.SetValue(table, m_Param4, "");
            data.Param5 = DBCUtil.SetValue(table, m_Param5, "");
            byte[] bin = ToBytes(data);
            table.Records.Add(bin);
        }

        public int GetId()
        {
            return SoundId;
        }

        /// <summary>
        /// Reinterprets the record's bytes in place as a SoundRecord. fixed pins the array so the
        /// pointer stays valid during the copy, and the record must hold at least
        /// sizeof(SoundRecord) bytes.
        /// </summary>
        unsafe SoundRecord GetData(BinaryTable tab, int index)
        {
            byte[] buf = tab.Records[index];
            fixed (byte* ptr = buf)
            {
                return *(SoundRecord*)ptr;
            }
        }

        /// <summary>
        /// Allocates exactly sizeof(SoundRecord) bytes and writes the struct into them through a
        /// pinned pointer, which gives the record format GetData expects.
        /// </summary>
        unsafe static byte[] ToBytes(SoundRecord data)
        {
            byte[] buf = new byte[sizeof(SoundRecord)];
            fixed (byte* ptr = buf)
            {
                SoundRecord* d = (SoundRecord*)ptr;
                *d = data;
            }
            return buf;
        }

        /// <summary>
        /// Builds the list views from the column fields. The sound list always uses the fixed count
        /// skillSoundCount (6), and the extra params use ParamNum.
        /// </summary>
        private void Init()
        {
            // 初始化音效列表
            DBCUtil.ExtractValues(m_SoundList, skillSoundCount, m_Sound0, m_Sound1, m_Sound2, m_Sound3, m_Sound4,
                                  m_Sound5);

            // 初始化额外参数
            ExtraParams.Clear();
            // With ParamNum at 0 or below, ExtraParams stays empty. The list is emptied before
            // this point, so a row that is read again does not keep its earlier parameters.
            if (ParamNum > 0)
                DBCUtil.ExtractValues(ExtraParams, ParamNum, m_Param0, m_Param1, m_Param2, m_Param3, m_Param4, m_Param5);
        }

        /// <summary>
        /// Number of sound columns, Sound0 through Sound5, handed to ExtractValues as the sound
        /// count.
        /// </summary>
        public const int skillSoundCount = 6;
    }

    /// <summary>
    /// Owns one DataDictionaryMgr2 of SoundLogicData keyed by row ID, shared through the static
    /// Instance.
    /// </summary>
    public sealed class SoundLogicDataProvider
    {
        DataDictionaryMgr2<SoundLogicData> m_SoundLogicData = new DataDictionaryMgr2<SoundLogicData>();

        #region 静态
        /// <summary>
        /// 静态单例
        /// </summary>
        private static SoundLogicDataProvider s_Instance = new SoundLogicDataProvider();

        public static SoundLogicDataProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }

        #endregion

        /// <summary>
        /// Client and server read from different relative paths through the same Load.
        /// </summary>
        public void LoadForClient()
        {
            Load("ClientTable/data/SoundLogicData.bytes");
        }

        public void LoadForServer()
        {
            Load("ServerTable/data/SoundLogicData.bytes");
        }

        /// <summary>
        /// Only the validity check uses the absolute path from HomePath, and the relative path is
        /// what reaches the manager. If IsValid rejects the file, the same path is parsed as a DBC
        /// text table instead.
        /// </summary>
        public void Load(string file)
        {
            bool bBin = BinaryTable.IsValid(HomePath.GetAbsolutePath(file));
            if (bBin)
            {
                m_SoundLogicData.CollectDataFromBinary(file);
            }
            else
            {
                m_SoundLogicData.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_SoundLogicData.Clear();
        }

        public DataDictionaryMgr2<SoundLogicData> SoundLogicDataMgr
        {
            get { return m_SoundLogicData; }
        }

        public int GetSoundLogicDataCount()
        {
            return m_SoundLogicData.GetDataCount();
        }

        /// <summary>
        /// Delegates to the manager, which decides what an unknown id returns.
        /// </summary>
        public SoundLogicData GetSoundLogicData(int id)
        {
            return m_SoundLogicData.GetDataById(id);
        }

    }
}

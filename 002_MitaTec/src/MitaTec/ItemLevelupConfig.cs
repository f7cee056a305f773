/*
 * Loads per-level wear-part rows from ItemAddupCfg.dba into a shared table keyed by m_Id, and
 * defines each row along with its fixed binary record. Both load paths, DBC row and binary record,
 * end in AfterLoad, which gathers the twelve wear-part fields into m_PartsList so they can be read
 * by index. AddToBinary writes the scalar fields back through LevelupRecord; m_PartsList is not
 * stored and is rebuilt on each load. The provider follows the same pattern as the item drop
 * provider: a singleton, a binary-or-DBC choice per file, and no index built after loading.
 */
using System.Collections.Generic;

namespace MitaTec
{
    #region Provider

    public sealed class ItemLevelupConfigProvider
    {
        /// <summary>
        /// Rows keyed by m_Id, as returned by GetId.
        /// </summary>
        private DataDictionaryMgr2<ItemLevelupConfig> m_ItemLevelupConfig = new DataDictionaryMgr2<ItemLevelupConfig>();

        public void LoadForClient()
        {
            Load(ResourcePath.GetServerConfigResource() + "\\ItemAddupCfg.dba");
        }

        public void LoadForServer()
        {
            Load(ResourcePath.GetServerConfigResource() + "\\ItemAddupCfg.dba");
        }

        ///从文件加载
        public void Load(string file)
        {
            // Files that pass the binary check are read as records; others are parsed as DBC text.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_ItemLevelupConfig.CollectDataFromBinary(file);
            }
            else
            {
                m_ItemLevelupConfig.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        ///清空
        public void Clear()
        {
            m_ItemLevelupConfig.Clear();
        }

        public DataDictionaryMgr2<ItemLevelupConfig> ItemLevelupConfigMgr
        {
            get { return m_ItemLevelupConfig; }
        }

        public int GetItemLevelupConfigCount()
        {
            return m_ItemLevelupConfig.GetDataCount();
        }

        public ItemLevelupConfig GetItemLevelupConfig(int id)
        {
            return m_ItemLevelupConfig.GetDataById(id);
        }

        private static ItemLevelupConfigProvider _Inst = new ItemLevelupConfigProvider();

        public static ItemLevelupConfigProvider Instance
        {
            get { return _Inst; }
        }
    }

    #endregion

    #region ItemLevelupConfig

    public sealed class ItemLevelupConfig : IData2 
    {
        /// <summary>
        /// Number of wear-part fields, m_WearPart_0 to m_WearPart_11. It must match those fields,
        /// the array built in AfterLoad and the WearPart fields of LevelupRecord.
        /// </summary>
        public const int PartsNum = 12;
        public int m_Id;
        public int m_Level;
        public int m_WearPart_0;
        public int m_WearPart_1;
        public int m_WearPart_2;
        public int m_WearPart_3;
        public int m_WearPart_4;
        public int m_WearPart_5;
        public int m_WearPart_6;
        public int m_WearPart_7;
        public int m_WearPart_8;
        public int m_WearPart_9;
        public int m_WearPart_10;
        public int m_WearPart_11;
        public int m_ChangeEquipCost;
        public float m_Rate;
        /// <summary>
        /// Built from the twelve wear-part fields by AfterLoad; created once for each row object.
        /// </summary>
        public List<int> m_PartsList = new List<int>();

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Columns are read by the field names themselves, and a missing int column gives 0.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "m_Id", 0);
            m_Level = DBCUtil.ExtractNumeric<int>(node, "m_Level", 0);
            m_WearPart_0 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_0", 0);
            m_WearPart_1 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_1", 0);
            m_WearPart_2 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_2", 0);
            m_WearPart_3 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_3", 0);
            m_WearPart_4 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_4", 0);
            m_WearPart_5 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_5", 0);
            m_WearPart_6 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_6", 0);
            m_WearPart_7 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_7", 0);
            m_WearPart_8 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_8", 0);
            m_WearPart_9 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_9", 0);
            m_WearPart_10 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_10", 0);
            m_WearPart_11 = DBCUtil.ExtractNumeric<int>(node, "m_WearPart_11", 0);
            m_ChangeEquipCost = DBCUtil.ExtractNumeric<int>(node, "m_ChangeEquipCost", 0);
            // A missing rate defaults to 1.0, the same default used by the binary path and by
            // AddToBinary.
            m_Rate = DBCUtil.ExtractNumeric<float>(node, "m_Rate", 1.0f);
            // Runs last so that m_PartsList sees the wear parts just read.
            AfterLoad();
            return true;
        }

        //数据载入
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Stored values go back through DBCUtil with this table, since SetValue wrote them for
            // it.
            LevelupRecord record = ReadRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.Id);
            m_Level = DBCUtil.ExtractInt(table, record.Level);
            m_WearPart_0 = DBCUtil.ExtractInt(table, record.WearPart0);
            m_WearPart_1 = DBCUtil.ExtractInt(table, record.WearPart1);
            m_WearPart_2 = DBCUtil.ExtractInt(table, record.WearPart2);
            m_WearPart_3 = DBCUtil.ExtractInt(table, record.WearPart3);
            m_WearPart_4 = DBCUtil.ExtractInt(table, record.WearPart4);
            m_WearPart_5 = DBCUtil.ExtractInt(table, record.WearPart5);
            m_WearPart_6 = DBCUtil.ExtractInt(table, record.WearPart6);
            m_WearPart_7 = DBCUtil.ExtractInt(table, record.WearPart7);
            m_WearPart_8 = DBCUtil.ExtractInt(table, record.WearPart8);
            m_WearPart_9 = DBCUtil.ExtractInt(table, record.WearPart9);
            m_WearPart_10 = DBCUtil.ExtractInt(table, record.WearPart10);
            m_WearPart_11 = DBCUtil.ExtractInt(table, record.WearPart11);
            m_ChangeEquipCost = DBCUtil.ExtractInt(table, record.ChangeEquipCost);
            // ExtractFloat is given 1.0 as its default, which matches the DBC path.
            m_Rate = DBCUtil.ExtractFloat(table, record.Rate, 1.0f);
            AfterLoad();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Field-by-field counterpart of CollectDataFromBinary. Adding a column means changing
            // this method, both Collect methods and LevelupRecord together.
            byte[] bytes = WriteRecord(new LevelupRecord
            {
                Id = DBCUtil.SetValue(table, m_Id),
                Level = DBCUtil.SetValue(table, m_Level),
                WearPart0 = DBCUtil.SetValue(table, m_WearPart_0),
                WearPart1 = DBCUtil.SetValue(table, m_WearPart_1),
                WearPart2 = DBCUtil.SetValue(table, m_WearPart_2),
                WearPart3 = DBCUtil.SetValue(table, m_WearPart_3),
                WearPart4 = DBCUtil.SetValue(table, m_WearPart_4),
                WearPart5 = DBCUtil.SetValue(table, m_WearPart_5),
                WearPart6 = DBCUtil.SetValue(table, m_WearPart_6),
                WearPart7 = DBCUtil.SetValue(table, m_WearPart_7),
                WearPart8 = DBCUtil.SetValue(table, m_WearPart_8),
                WearPart9 = DBCUtil.SetValue(table, m_WearPart_9),
                WearPart10 = DBCUtil.SetValue(table, m_WearPart_10),
                WearPart11 = DBCUtil.SetValue(table, m_WearPart_11),
                ChangeEquipCost = DBCUtil.SetValue(table, m_ChangeEquipCost),
                Rate = DBCUtil.SetValue(table, m_Rate, 1.0f)
            });
            // Each call appends one 64-byte record to the end of the table.
            table.Records.Add(bytes);
        }

        public int GetId()
        {
            return m_Id;
        }

        private void AfterLoad()
        {
            // The array order sets what is handed to ExtractValues: index 0 is m_WearPart_0 and
            // index 11 is m_WearPart_11.
            DBCUtil.ExtractValues<int>(m_PartsList, PartsNum, new int[] { m_WearPart_0, m_WearPart_1, m_WearPart_2, m_WearPart_3, m_WearPart_4, m_WearPart_5, m_WearPart_6, m_WearPart_7, m_WearPart_8, m_WearPart_9, m_WearPart_10, m_WearPart_11 });
        }

         /// <summary>
         /// Sequential layout fixes the fields in declaration order: 15 ints and one float, 16
         /// four-byte fields = 64 bytes. Reordering them breaks files written with the old layout.
         /// </summary>
         [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct LevelupRecord
        {
            internal int Id;
            internal int Level;
            internal int WearPart0;
            internal int WearPart1;
            internal int WearPart2;
            internal int WearPart3;
            internal int WearPart4;
            internal int WearPart5;
            internal int WearPart6;
            internal int WearPart7;
            internal int WearPart8;
            internal int WearPart9;
            internal int WearPart10;
            internal int WearPart11;
            internal int ChangeEquipCost;
            internal float Rate;
        }
        private unsafe ItemLevelupConfig.LevelupRecord ReadRecord(BinaryTable table, int index)
{
byte[] data = table.Records[index];
fixed (byte* ptr = data)
{
// Reads the struct from the start of the record bytes, so the record must be at least 64 bytes
// long.
return *(LevelupRecord*)ptr;
}
}
        private static unsafe byte[] WriteRecord(ItemLevelupConfig.LevelupRecord record)
{
// sizeof keeps the buffer in step with the fields of LevelupRecord.
byte[] data = new byte[sizeof(ItemLevelupConfig.LevelupRecord)];
fixed (byte* ptr = data)
{
*(LevelupRecord*)ptr = record;
}
return data;
}
    }

    #endregion
}

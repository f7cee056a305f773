/*
 * Loads item drop rows from ItemDropCfg.dba into a shared table keyed by Id, and defines each row
 * along with its fixed 16-byte binary record. The provider picks binary or DBC parsing per file
 * and builds no index afterwards. Each ItemDropConfig fills itself from a DBC row or a binary
 * record, and can append itself to a binary table, with ReadRecord and WriteRecord mapping
 * DropRecord to and from raw bytes.
 */
namespace MitaTec
{
    #region Provider

    public sealed class ItemDropConfigProvider
    {
        private DataDictionaryMgr2<ItemDropConfig> m_ItemDropConfig = new DataDictionaryMgr2<ItemDropConfig>();

        public void LoadForClient()
        {
            Load(ResourcePath.GetServerConfigResource() + "\\ItemDropCfg.dba");
        }

        public void LoadForServer()
        {
            Load(ResourcePath.GetServerConfigResource() + "\\ItemDropCfg.dba");
        }

        ///从文件加载
        public void Load(string file)
        {
            // The binary check uses the absolute path, and either branch fills m_ItemDropConfig.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_ItemDropConfig.CollectDataFromBinary(file);
            }
            else
            {
                m_ItemDropConfig.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        ///清空
        public void Clear()
        {
            m_ItemDropConfig.Clear();
        }

        public DataDictionaryMgr2<ItemDropConfig> ItemDropConfigMgr
        {
            get { return m_ItemDropConfig; }
        }

        public int GetItemDropConfigCount()
        {
            return m_ItemDropConfig.GetDataCount();
        }

        public ItemDropConfig GetItemDropConfig(int id)
        {
            return m_ItemDropConfig.GetDataById(id);
        }

        private static ItemDropConfigProvider _Inst = new ItemDropConfigProvider();

        public static ItemDropConfigProvider Instance
        {
            get { return _Inst; }
        }
    }

    #endregion

    #region Data

    public sealed class ItemDropConfig : IData2 
    {
        public int Id;
        public int DropPhase;
        public int ItemId;
        public int ItemNum;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // A missing column gives 0; note that the id column is named ID, not Id.
            Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            DropPhase = DBCUtil.ExtractNumeric<int>(node, "DropPhase", 0);
            ItemId = DBCUtil.ExtractNumeric<int>(node, "ItemId", 0);
            ItemNum = DBCUtil.ExtractNumeric<int>(node, "ItemNum", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            DropRecord record = ReadRecord(table, index);
            // Record fields hold values written by DBCUtil.SetValue for this table, so each one
            // goes back through ExtractInt with the same table instead of being used directly.
            Id = DBCUtil.ExtractInt(table, record.Id);
            DropPhase = DBCUtil.ExtractInt(table, record.DropPhase);
            ItemId = DBCUtil.ExtractInt(table, record.ItemId);
            ItemNum = DBCUtil.ExtractInt(table, record.ItemNum);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            byte[] bytes = WriteRecord(new DropRecord
            {
                Id = DBCUtil.SetValue(table, Id),
                DropPhase = DBCUtil.SetValue(table, DropPhase),
                ItemId = DBCUtil.SetValue(table, ItemId),
                ItemNum = DBCUtil.SetValue(table, ItemNum)
            });
            // Each call appends one record, so the order of calls sets the record order.
            table.Records.Add(bytes);
        }

        public int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Sequential layout keeps the bytes in field order, 4 ints = 16 bytes; ReadRecord and
        /// WriteRecord rely on this, so reordering fields breaks binary files already written.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct DropRecord
        {
            internal int Id;
            internal int DropPhase;
            internal int ItemId;
            internal int ItemNum;
        }
        private unsafe ItemDropConfig.DropRecord ReadRecord(BinaryTable table, int index)
{
byte[] data = table.Records[index];
fixed (byte* ptr = data)
{
// Copies the struct out of the first 16 bytes, so the stored record must be at least that long.
return *(DropRecord*)ptr;
}
}
        private static unsafe byte[] WriteRecord(ItemDropConfig.DropRecord record)
{
// Sized from the struct, so the buffer keeps in step with the fields of DropRecord.
byte[] data = new byte[sizeof(ItemDropConfig.DropRecord)];
fixed (byte* ptr = data)
{
*(DropRecord*)ptr = record;
}
return data;
}
    }

    #endregion
}

/*
 * Loads rank-prize configuration rows into a keyed manager from either a text table or a packed
 * binary table, and can pack rows back into the binary form. MpvpRankPrizeConfig turns one row
 * into flat fields: six header values, then six item slots of seven fields each.
 * MpvpRankPrizeConfigProvider decides which source to read, then hands the file to its
 * DataDictionaryMgr2, which builds the MpvpRankPrizeConfig objects. Binary rows are raw copies of
 * the private Record struct. So CollectDataFromBinary, AddToBinary and Record must keep the same
 * field order.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// One prize row, reachable through the IData2 interface. It is filled by exactly one of the
    /// two Collect methods and can be appended to a binary table with AddToBinary.
    /// </summary>
    public sealed class MpvpRankPrizeConfig : IData2
    {
        /// <summary>
        /// Row identity, returned by GetId.
        /// </summary>
        public int m_Id;
        public int m_Phase;
        public int m_FightReward;
        public int m_Money;
        public int m_Gold;
        /// <summary>
        /// The six item slots below repeat one pattern with suffixes 0 to 5. Each slot has four
        /// per-class item ids (Warrior, Rogue, Mage, Gunner), a count, a weight and a temp string.
        /// </summary>
        public int m_ItemCount;
        public int m_WarriorItem0;
        public int m_RogueItem0;
        public int m_MageItem0;
        public int m_GunnerItem0;
        public int m_Count0;
        public int m_Weight0;
        /// <summary>
        /// The per-slot strings are the only non-integer fields. In the binary Record each one
        /// becomes an int produced by DBCUtil.SetValue, which is resolved back to text through the
        /// same table.
        /// </summary>
        public string m_temp0;
        public int m_WarriorItem1;
        public int m_RogueItem1;
        public int m_MageItem1;
        public int m_GunnerItem1;
        public int m_Count1;
        public int m_Weight1;
        public string m_temp1;
        public int m_WarriorItem2;
        public int m_RogueItem2;
        public int m_MageItem2;
        public int m_GunnerItem2;
        public int m_Count2;
        public int m_Weight2;
        public string m_temp2;
        public int m_WarriorItem3;
        public int m_RogueItem3;
        public int m_MageItem3;
        public int m_GunnerItem3;
        public int m_Count3;
        public int m_Weight3;
        public string m_temp3;
        public int m_WarriorItem4;
        public int m_RogueItem4;
        public int m_MageItem4;
        public int m_GunnerItem4;
        public int m_Count4;
        public int m_Weight4;
        public string m_temp4;
        public int m_WarriorItem5;
        public int m_RogueItem5;
        public int m_MageItem5;
        public int m_GunnerItem5;
        public int m_Count5;
        public int m_Weight5;
        public string m_temp5;

        /// <summary>
        /// Fills every field from a text-table row by looking up each column by its key. Each call
        /// passes 0 or an empty string as the fallback value. It always returns true, so a row with
        /// absent columns still loads with those defaults.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // The quoted escaped strings are column keys in the source table. They must match the
            // table headers exactly, or the field silently takes its fallback.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "\u5e8f\u53f7", 0);
            m_Phase = DBCUtil.ExtractNumeric<int>(node, "\u6240\u5c5e\u94f6\u7ea7", 0);
            m_FightReward = DBCUtil.ExtractNumeric<int>(node, "\u795e\u754c\u4e4b\u529b", 0);
            m_Money = DBCUtil.ExtractNumeric<int>(node, "\u91d1\u94b1", 0);
            m_Gold = DBCUtil.ExtractNumeric<int>(node, "\u75f1\u5e01", 0);
            m_ItemCount = DBCUtil.ExtractNumeric<int>(node, "\u9053\u5177\u4e2a\u6570", 0);
            // The slot 0 keys follow the same per-slot pattern as slots 1 to 5 further down. A new
            // slot needs its own set of column keys here.
            m_WarriorItem0 = DBCUtil.ExtractNumeric<int>(node, "\u6218\u58eb1\u9053\u5177", 0);
            m_RogueItem0 = DBCUtil.ExtractNumeric<int>(node, "\u5211\u59061\u9053\u5177", 0);
            m_MageItem0 = DBCUtil.ExtractNumeric<int>(node, "\u672f\u58eb1\u9053\u5177", 0);
            m_GunnerItem0 = DBCUtil.ExtractNumeric<int>(node, "\u67aa\u624b1\u9053\u5177", 0);
            m_Count0 = DBCUtil.ExtractNumeric<int>(node, "\u9053\u5177\u64cd\u4f5c", 0);
            m_Weight0 = DBCUtil.ExtractNumeric<int>(node, "\u6743\u91cd1", 0);
            m_temp0 = DBCUtil.ExtractString(node, "\u5907\u7528", "");
            m_WarriorItem1 = DBCUtil.ExtractNumeric<int>(node, "\u6218\u58eb2\u9053\u5177", 0);
            m_RogueItem1 = DBCUtil.ExtractNumeric<int>(node, "\u5211\u59062\u9053\u5177", 0);
            m_MageItem1 = DBCUtil.ExtractNumeric<int>(node, "\u672f\u58eb2\u9053\u5177", 0);
            m_GunnerItem1 = DBCUtil.ExtractNumeric<int>(node, "\u67aa\u624b2\u9053\u5177", 0);
            m_Count1 = DBCUtil.ExtractNumeric<int>(node, "\u9053\u5177\u64cd\u4f5c2", 0);
            m_Weight1 = DBCUtil.ExtractNumeric<int>(node, "\u6743\u91cd2", 0);
            m_temp1 = DBCUtil.ExtractString(node, "\u5907\u75282", "");
            m_WarriorItem2 = DBCUtil.ExtractNumeric<int>(node, "\u6218\u58eb3\u9053\u5177", 0);
            m_RogueItem2 = DBCUtil.ExtractNumeric<int>(node, "\u5211\u59063\u9053\u5177", 0);
            m_MageItem2 = DBCUtil.ExtractNumeric<int>(node, "\u672f\u58eb3\u9053\u5177", 0);
            m_GunnerItem2 = DBCUtil.ExtractNumeric<int>(node, "\u67aa\u624b3\u9053\u5177", 0);
            m_Count2 = DBCUtil.ExtractNumeric<int>(node, "\u9053\u5177\u64cd\u4f5c3", 0);
            m_Weight2 = DBCUtil.ExtractNumeric<int>(node, "\u6743\u91cd3", 0);
            m_temp2 = DBCUtil.ExtractString(node, "\u5907\u75283", "");
            m_WarriorItem3 = DBCUtil.ExtractNumeric<int>(node, "\u6218\u58eb4\u9053\u5177", 0);
            m_RogueItem3 = DBCUtil.ExtractNumeric<int>(node, "\u5211\u59064\u9053\u5177", 0);
            m_MageItem3 = DBCUtil.ExtractNumeric<int>(node, "\u672f\u58eb4\u9053\u5177", 0);
            m_GunnerItem3 = DBCUtil.ExtractNumeric<int>(node, "\u67aa\u624b4\u9053\u5177", 0);
            m_Count3 = DBCUtil.ExtractNumeric<int>(node, "\u9053\u5177\u64cd\u4f5c4", 0);
            m_Weight3 = DBCUtil.ExtractNumeric<int>(node, "\u6743\u91cd4", 0);
            m_temp3 = DBCUtil.ExtractString(node, "\u5907\u75284", "");
            m_WarriorItem4 = DBCUtil.ExtractNumeric<int>(node, "\u6218\u58eb5\u9053\u5177", 0);
            m_RogueItem4 = DBCUtil.ExtractNumeric<int>(node, "\u5211\u59065\u9053\u5177", 0);
            m_MageItem4 = DBCUtil.ExtractNumeric<int>(node, "\u672f\u58eb5\u9053\u5177", 0);
            m_GunnerItem4 = DBCUtil.ExtractNumeric<int>(node, "\u67aa\u624b5\u9053\u5177", 0);
            m_Count4 = DBCUtil.ExtractNumeric<int>(node, "\u9053\u5177\u64cd\u4f5c5", 0);
            m_Weight4 = DBCUtil.ExtractNumeric<int>(node, "\u6743\u91cd5", 0);
            m_temp4 = DBCUtil.ExtractString(node, "\u5907\u75285", "");
            m_WarriorItem5 = DBCUtil.ExtractNumeric<int>(node, "\u6218\u58eb6\u9053\u5177", 0);
            m_RogueItem5 = DBCUtil.ExtractNumeric<int>(node, "\u5211\u59066\u9053\u5177", 0);
            m_MageItem5 = DBCUtil.ExtractNumeric<int>(node, "\u672f\u58eb6\u9053\u5177", 0);
            m_GunnerItem5 = DBCUtil.ExtractNumeric<int>(node, "\u67aa\u624b6\u9053\u5177", 0);
            m_Count5 = DBCUtil.ExtractNumeric<int>(node, "\u9053\u5177\u64cd\u4f5c6", 0);
            m_Weight5 = DBCUtil.ExtractNumeric<int>(node, "\u6743\u91cd6", 0);
            m_temp5 = DBCUtil.ExtractString(node, "\u5907\u75286", "");

            // No validation is done, so the caller always sees success.
            return true;
        }

        /// <summary>
        /// Fills the same fields from a packed binary row. First it reinterprets the stored bytes
        /// as a Record. Then it resolves each Record field through DBCUtil.ExtractInt or
        /// ExtractString against the same table, with the same fallbacks as the text path.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The index selects an entry of table.Records. That entry must be a byte array in the
            // layout RecordToBytes writes.
            Record record = TableRecordAccessor(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.m_Id, 0);
            m_Phase = DBCUtil.ExtractInt(table, record.m_Phase, 0);
            m_FightReward = DBCUtil.ExtractInt(table, record.m_FightReward, 0);
            m_Money = DBCUtil.ExtractInt(table, record.m_Money, 0);
            m_Gold = DBCUtil.ExtractInt(table, record.m_Gold, 0);
            m_ItemCount = DBCUtil.ExtractInt(table, record.m_ItemCount, 0);
            m_WarriorItem0 = DBCUtil.ExtractInt(table, record.m_WarriorItem0, 0);
            m_RogueItem0 = DBCUtil.ExtractInt(table, record.m_RogueItem0, 0);
            m_MageItem0 = DBCUtil.ExtractInt(table, record.m_MageItem0, 0);
            m_GunnerItem0 = DBCUtil.ExtractInt(table, record.m_GunnerItem0, 0);
            m_Count0 = DBCUtil.ExtractInt(table, record.m_Count0, 0);
            m_Weight0 = DBCUtil.ExtractInt(table, record.m_Weight0, 0);
            // Record holds an int for this string, and ExtractString turns it back into text using
            // the table passed in.
            m_temp0 = DBCUtil.ExtractString(table, record.m_temp0, "");
            m_WarriorItem1 = DBCUtil.ExtractInt(table, record.m_WarriorItem1, 0);
            m_RogueItem1 = DBCUtil.ExtractInt(table, record.m_RogueItem1, 0);
            m_MageItem1 = DBCUtil.ExtractInt(table, record.m_MageItem1, 0);
            m_GunnerItem1 = DBCUtil.ExtractInt(table, record.m_GunnerItem1, 0);
            m_Count1 = DBCUtil.ExtractInt(table, record.m_Count1, 0);
            m_Weight1 = DBCUtil.ExtractInt(table, record.m_Weight1, 0);
            m_temp1 = DBCUtil.ExtractString(table, record.m_temp1, "");
            m_WarriorItem2 = DBCUtil.ExtractInt(table, record.m_WarriorItem2, 0);
            m_RogueItem2 = DBCUtil.ExtractInt(table, record.m_RogueItem2, 0);
            m_MageItem2 = DBCUtil.ExtractInt(table, record.m_MageItem2, 0);
            m_GunnerItem2 = DBCUtil.ExtractInt(table, record.m_GunnerItem2, 0);
            m_Count2 = DBCUtil.ExtractInt(table, record.m_Count2, 0);
            m_Weight2 = DBCUtil.ExtractInt(table, record.m_Weight2, 0);
            m_temp2 = DBCUtil.ExtractString(table, record.m_temp2, "");
            m_WarriorItem3 = DBCUtil.ExtractInt(table, record.m_WarriorItem3, 0);
            m_RogueItem3 = DBCUtil.ExtractInt(table, record.m_RogueItem3, 0);
            m_MageItem3 = DBCUtil.ExtractInt(table, record.m_MageItem3, 0);
            m_GunnerItem3 = DBCUtil.ExtractInt(table, record.m_GunnerItem3, 0);
            m_Count3 = DBCUtil.ExtractInt(table, record.m_Count3, 0);
            m_Weight3 = DBCUtil.ExtractInt(table, record.m_Weight3, 0);
            m_temp3 = DBCUtil.ExtractString(table, record.m_temp3, "");
            m_WarriorItem4 = DBCUtil.ExtractInt(table, record.m_WarriorItem4, 0);
            m_RogueItem4 = DBCUtil.ExtractInt(table, record.m_RogueItem4, 0);
            m_MageItem4 = DBCUtil.ExtractInt(table, record.m_MageItem4, 0);
            m_GunnerItem4 = DBCUtil.ExtractInt(table, record.m_GunnerItem4, 0);
            m_Count4 = DBCUtil.ExtractInt(table, record.m_Count4, 0);
            m_Weight4 = DBCUtil.ExtractInt(table, record.m_Weight4, 0);
            m_temp4 = DBCUtil.ExtractString(table, record.m_temp4, "");
            m_WarriorItem5 = DBCUtil.ExtractInt(table, record.m_WarriorItem5, 0);
            m_RogueItem5 = DBCUtil.ExtractInt(table, record.m_RogueItem5, 0);
            m_MageItem5 = DBCUtil.ExtractInt(table, record.m_MageItem5, 0);
            m_GunnerItem5 = DBCUtil.ExtractInt(table, record.m_GunnerItem5, 0);
            m_Count5 = DBCUtil.ExtractInt(table, record.m_Count5, 0);
            m_Weight5 = DBCUtil.ExtractInt(table, record.m_Weight5, 0);
            m_temp5 = DBCUtil.ExtractString(table, record.m_temp5, "");

            return true;
        }

        /// <summary>
        /// The reverse of CollectDataFromBinary. Each field goes through DBCUtil.SetValue against
        /// this table, the resulting ints are packed into a Record, and its raw bytes are appended
        /// as a new row.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            // The initializer order does not affect layout; only the struct's declaration order
            // does. Each value here must still go to the Record field that CollectDataFromBinary
            // reads it back from.
            Record record = new Record
            {
                m_Id = DBCUtil.SetValue(table, m_Id, 0),
                m_Phase = DBCUtil.SetValue(table, m_Phase, 0),
                m_FightReward = DBCUtil.SetValue(table, m_FightReward, 0),
                m_Money = DBCUtil.SetValue(table, m_Money, 0),
                m_Gold = DBCUtil.SetValue(table, m_Gold, 0),
                m_ItemCount = DBCUtil.SetValue(table, m_ItemCount, 0),
                m_WarriorItem0 = DBCUtil.SetValue(table, m_WarriorItem0, 0),
                m_RogueItem0 = DBCUtil.SetValue(table, m_RogueItem0, 0),
                m_MageItem0 = DBCUtil.SetValue(table, m_MageItem0, 0),
                m_GunnerItem0 = DBCUtil.SetValue(table, m_GunnerItem0, 0),
                m_Count0 = DBCUtil.SetValue(table, m_Count0, 0),
                m_Weight0 = DBCUtil.SetValue(table, m_Weight0, 0),
                m_temp0 = DBCUtil.SetValue(table, m_temp0, ""),
                m_WarriorItem1 = DBCUtil.SetValue(table, m_WarriorItem1, 0),
                m_RogueItem1 = DBCUtil.SetValue(table, m_RogueItem1, 0),
                m_MageItem1 = DBCUtil.SetValue(table, m_MageItem1, 0),
                m_GunnerItem1 = DBCUtil.SetValue(table, m_GunnerItem1, 0),
                m_Count1 = DBCUtil.SetValue(table, m_Count1, 0),
                m_Weight1 = DBCUtil.SetValue(table, m_Weight1, 0),
                m_temp1 = DBCUtil.SetValue(table, m_temp1, ""),
                m_WarriorItem2 = DBCUtil.SetValue(table, m_WarriorItem2, 0),
                m_RogueItem2 = DBCUtil.SetValue(table, m_RogueItem2, 0),
                m_MageItem2 = DBCUtil.SetValue(table, m_MageItem2, 0),
                m_GunnerItem2 = DBCUtil.SetValue(table, m_GunnerItem2, 0),
                m_Count2 = DBCUtil.SetValue(table, m_Count2, 0),
                m_Weight2 = DBCUtil.SetValue(table, m_Weight2, 0),
                m_temp2 = DBCUtil.SetValue(table, m_temp2, ""),
                m_WarriorItem3 = DBCUtil.SetValue(table, m_WarriorItem3, 0),
                m_RogueItem3 = DBCUtil.SetValue(table, m_RogueItem3, 0),
                m_MageItem3 = DBCUtil.SetValue(table, m_MageItem3, 0),
                m_GunnerItem3 = DBCUtil.SetValue(table, m_GunnerItem3, 0),
                m_Count3 = DBCUtil.SetValue(table, m_Count3, 0),
                m_Weight3 = DBCUtil.SetValue(table, m_Weight3, 0),
                m_temp3 = DBCUtil.SetValue(table, m_temp3, ""),
                m_WarriorItem4 = DBCUtil.SetValue(table, m_WarriorItem4, 0),
                m_RogueItem4 = DBCUtil.SetValue(table, m_RogueItem4, 0),
                m_MageItem4 = DBCUtil.SetValue(table, m_MageItem4, 0),
                m_GunnerItem4 = DBCUtil.SetValue(table, m_GunnerItem4, 0),
                m_Count4 = DBCUtil.SetValue(table, m_Count4, 0),
                m_Weight4 = DBCUtil.SetValue(table, m_Weight4, 0),
                m_temp4 = DBCUtil.SetValue(table, m_temp4, ""),
                m_WarriorItem5 = DBCUtil.SetValue(table, m_WarriorItem5, 0),
                m_RogueItem5 = DBCUtil.SetValue(table, m_RogueItem5, 0),
                m_MageItem5 = DBCUtil.SetValue(table, m_MageItem5, 0),
                m_GunnerItem5 = DBCUtil.SetValue(table, m_GunnerItem5, 0),
                m_Count5 = DBCUtil.SetValue(table, m_Count5, 0),
                m_Weight5 = DBCUtil.SetValue(table, m_Weight5, 0),
                m_temp5 = DBCUtil.SetValue(table, m_temp5, "")
            };

            // With 48 int fields the packed row is 48 × 4 = 192 bytes.
            byte[] bytes = RecordToBytes(record);
            // Appending means the new row's index is the previous Records count. That index is
            // what a later CollectDataFromBinary call must pass.
            table.Records.Add(bytes);
        }

        /// <summary>
        /// Exposes m_Id as this row's identity through IData2.
        /// </summary>
        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Copies one stored byte row into a Record value by pinning the array and dereferencing it
        /// as a Record pointer. The result is a copy, so later changes to the array do not affect
        /// it.
        /// </summary>
        private unsafe Record TableRecordAccessor(BinaryTable table, int index)
        {
            // The row is taken as stored, with no length check here. It must hold at least
            // sizeof(Record) bytes.
            byte[] bytes = table.Records[index];
            Record record;
            fixed (byte* ptr = bytes)
            {
                // A plain struct copy of the bytes, which works only because Record is all ints in
                // sequential layout.
                record = *(Record*)ptr;
            }
            return record;
        }

        /// <summary>
        /// The inverse of TableRecordAccessor. It allocates exactly sizeof(Record) bytes and writes
        /// the struct into them through a pinned pointer.
        /// </summary>
        private static unsafe byte[] RecordToBytes(Record record)
        {
            // sizeof on a struct requires the unsafe context; here it is 192 bytes.
            byte[] bytes = new byte[sizeof(Record)];
            fixed (byte* ptr = bytes)
            {
                // Pinning keeps the array from moving while the pointer write happens.
                Record* target = (Record*)ptr;
                *target = record;
            }
            return bytes;
        }

        /// <summary>
        /// The on-disk binary row format. Sequential layout fixes field offsets to declaration
        /// order: m_Id at byte 0, m_Phase at byte 4, and so on. Reordering, adding or removing a
        /// field changes every offset after it, and binary tables written earlier would then read
        /// wrong.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Record
        {
            /// <summary>
            /// Every field is an int, including the m_temp ones, so the struct has no references
            /// and can be copied as raw bytes.
            /// </summary>
            internal int m_Id;
            internal int m_Phase;
            internal int m_FightReward;
            internal int m_Money;
            internal int m_Gold;
            internal int m_ItemCount;
            internal int m_WarriorItem0;
            internal int m_RogueItem0;
            internal int m_MageItem0;
            internal int m_GunnerItem0;
            internal int m_Count0;
            internal int m_Weight0;
            /// <summary>
            /// Holds the int that SetValue returned for the string, not the text itself.
            /// </summary>
            internal int m_temp0;
            internal int m_WarriorItem1;
            internal int m_RogueItem1;
            internal int m_MageItem1;
            internal int m_GunnerItem1;
            internal int m_Count1;
            internal int m_Weight1;
            internal int m_temp1;
            internal int m_WarriorItem2;
            internal int m_RogueItem2;
            internal int m_MageItem2;
            internal int m_GunnerItem2;
            internal int m_Count2;
            internal int m_Weight2;
            internal int m_temp2;
            internal int m_WarriorItem3;
            internal int m_RogueItem3;
            internal int m_MageItem3;
            internal int m_GunnerItem3;
            internal int m_Count3;
            internal int m_Weight3;
            internal int m_temp3;
            internal int m_WarriorItem4;
            internal int m_RogueItem4;
            internal int m_MageItem4;
            internal int m_GunnerItem4;
            internal int m_Count4;
            internal int m_Weight4;
            internal int m_temp4;
            internal int m_WarriorItem5;
            internal int m_RogueItem5;
            internal int m_MageItem5;
            internal int m_GunnerItem5;
            internal int m_Count5;
            internal int m_Weight5;
            internal int m_temp5;
        }
    }

    /// <summary>
    /// Shared entry point to the loaded prize rows. It picks binary or text loading per file and
    /// forwards queries to one DataDictionaryMgr2 instance.
    /// </summary>
    public sealed class MpvpRankPrizeConfigProvider
    {
        /// <summary>
        /// The client and server variants differ only in the file passed to Load.
        /// </summary>
        public void LoadForClient()
        {
            Load("<MpvpRankPrizeConfig client file>");
        }

        public void LoadForServer()
        {
            Load("<MpvpRankPrizeConfig server file>");
        }

        /// <summary>
        /// Chooses the source format by testing the file on disk. It passes the original relative
        /// name on to the manager.
        /// </summary>
        public void Load(string file)
        {
            // The validity check is done on the absolute path built by HomePath, while the manager
            // receives the unresolved name.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // Taken when the file passes BinaryTable's check; rows are then built through
                // MpvpRankPrizeConfig.CollectDataFromBinary.
                m_MpvpRankPrizeConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                // Fallback for any file that fails the binary check, including a missing one. Rows
                // are then built through CollectDataFromDBC.
                m_MpvpRankPrizeConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        /// <summary>
        /// Empties the manager, so a later Load starts from no rows.
        /// </summary>
        public void Clear()
        {
            m_MpvpRankPrizeConfigMgr.Clear();
        }

        /// <summary>
        /// Gives direct access to the manager for callers that need more than the count and id
        /// lookup below.
        /// </summary>
        public DataDictionaryMgr2<MpvpRankPrizeConfig> MpvpRankPrizeConfigMgr
        {
            get
            {
                return m_MpvpRankPrizeConfigMgr;
            }
        }

        /// <summary>
        /// Forwards to the manager; the result reflects whatever the last Load or Clear left.
        /// </summary>
        public int GetMpvpRankPrizeConfigCount()
        {
            return m_MpvpRankPrizeConfigMgr.GetDataCount();
        }

        /// <summary>
        /// Looks up by the id each row exposes through GetId. What is returned for an unknown id is
        /// up to GetDataById.
        /// </summary>
        public MpvpRankPrizeConfig GetMpvpRankPrizeConfig(int id)
        {
            return m_MpvpRankPrizeConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Returns the single instance created when the class is first used.
        /// </summary>
        public static MpvpRankPrizeConfigProvider Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Created with the provider and never replaced, so Clear and Load always act on this same
        /// manager.
        /// </summary>
        private DataDictionaryMgr2<MpvpRankPrizeConfig> m_MpvpRankPrizeConfigMgr = new DataDictionaryMgr2<MpvpRankPrizeConfig>();
        /// <summary>
        /// Static initializer, so the instance exists before any caller reads Instance.
        /// </summary>
        private static MpvpRankPrizeConfigProvider m_Instance = new MpvpRankPrizeConfigProvider();
    }
}

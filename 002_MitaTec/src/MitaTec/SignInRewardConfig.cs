/*
 * Holds one reward row: a month key plus 32 pairs of item id and item count. The row can be filled
 * in two ways. CollectDataFromDBC reads named columns from a DBC_Row. CollectDataFromBinary copies
 * one raw record out of a BinaryTable into the private ALLFIELDS struct and resolves each of its
 * ints through DBCUtil.ExtractInt. AddToBinary is the reverse of the binary path: it turns each
 * field into an int with DBCUtil.SetValue, packs the 65 ints into ALLFIELDS and appends the
 * struct's bytes as a new record. Both load paths end by rebuilding ItemIdList and ItemNumList
 * from the scalar fields, so the lists always reflect the most recent load.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// One instance is one row, and GetId keys it by Month. The 65 public scalar fields are the
    /// row's data. The two lists and the two limit fields are derived or fixed values that are not
    /// stored in a record.
    /// </summary>
    public sealed class SignInRewardConfig : IData2
    {
        /// <summary>
        /// Comes from the "MonthIndex" column or from the first int of a binary record. GetId
        /// returns it, so it doubles as the row's id, and rows sharing a month share an id.
        /// </summary>
        public int Month;
        /// <summary>
        /// Pair k, with k from 0 to 31, comes from the columns "reward{k}SlotIndex" and
        /// "reward{k}NumIndex". For example, m_ItemId3 comes from "reward3SlotIndex" and m_ItemNum3
        /// from "reward3NumIndex". Id k and count k belong together as one reward, and that pairing
        /// is kept in the struct and in both lists.
        /// </summary>
        public int m_ItemId0;
        public int m_ItemNum0;
        public int m_ItemId1;
        public int m_ItemNum1;
        public int m_ItemId2;
        public int m_ItemNum2;
        public int m_ItemId3;
        public int m_ItemNum3;
        public int m_ItemId4;
        public int m_ItemNum4;
        public int m_ItemId5;
        public int m_ItemNum5;
        public int m_ItemId6;
        public int m_ItemNum6;
        public int m_ItemId7;
        public int m_ItemNum7;
        public int m_ItemId8;
        public int m_ItemNum8;
        public int m_ItemId9;
        public int m_ItemNum9;
        public int m_ItemId10;
        public int m_ItemNum10;
        public int m_ItemId11;
        public int m_ItemNum11;
        public int m_ItemId12;
        public int m_ItemNum12;
        public int m_ItemId13;
        public int m_ItemNum13;
        public int m_ItemId14;
        public int m_ItemNum14;
        public int m_ItemId15;
        public int m_ItemNum15;
        public int m_ItemId16;
        public int m_ItemNum16;
        public int m_ItemId17;
        public int m_ItemNum17;
        public int m_ItemId18;
        public int m_ItemNum18;
        public int m_ItemId19;
        public int m_ItemNum19;
        public int m_ItemId20;
        public int m_ItemNum20;
        public int m_ItemId21;
        public int m_ItemNum21;
        public int m_ItemId22;
        public int m_ItemNum22;
        public int m_ItemId23;
        public int m_ItemNum23;
        public int m_ItemId24;
        public int m_ItemNum24;
        public int m_ItemId25;
        public int m_ItemNum25;
        public int m_ItemId26;
        public int m_ItemNum26;
        public int m_ItemId27;
        public int m_ItemNum27;
        public int m_ItemId28;
        public int m_ItemNum28;
        public int m_ItemId29;
        public int m_ItemNum29;
        public int m_ItemId30;
        public int m_ItemNum30;
        public int m_ItemId31;
        public int m_ItemNum31;

        /// <summary>
        /// Rebuilt by m_InitItemExtraValues after every load from the 32 m_ItemId fields, in index
        /// order. It is not written by AddToBinary, so it only reflects the record after a
        /// CollectData call.
        /// </summary>
        public List<int> ItemIdList;
        /// <summary>
        /// The counts built alongside ItemIdList, from the m_ItemNum fields in the same index
        /// order. A caller should read both lists at the same position to get one reward's id and
        /// count.
        /// </summary>
        public List<int> ItemNumList;
        /// <summary>
        /// The limit that m_InitItemExtraValues passes to both DBCUtil.ExtractValues calls. It is a
        /// public mutable field, so a value assigned before a load changes what both list builds
        /// receive.
        /// </summary>
        public int c_MaxItemNum;
        public int C_MaxMonth;

        public SignInRewardConfig()
        {
            // The constructor must set these before any load. m_InitItemExtraValues reads
            // c_MaxItemNum, and an unset int field would pass 0 to ExtractValues.
            c_MaxItemNum = 31;
            C_MaxMonth = 12;
        }

        /// <summary>
        /// Binary layout of one record: 65 int fields, each holding what DBCUtil.SetValue returned
        /// for one column. Records are raw copies of this struct, and LayoutKind.Sequential keeps
        /// the declared field order. Both the writer and the reader must therefore use the
        /// same struct definition. Adding, removing or reordering a field
        /// changes sizeof(ALLFIELDS) and the meaning of existing records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ALLFIELDS
        {
            /// <summary>
            /// Every field is an int and the layout is sequential, so the offsets are fixed.
            /// MonthIndex sits at byte 0, reward k's slot at 4 + 8k and reward k's count at 8 + 8k.
            /// For example, reward3SlotIndex is at byte 28 and reward31NumIndex at byte 256, which
            /// ends the 260-byte record.
            /// </summary>
            internal int MonthIndex;
            internal int reward0SlotIndex;
            internal int reward0NumIndex;
            internal int reward1SlotIndex;
            internal int reward1NumIndex;
            internal int reward2SlotIndex;
            internal int reward2NumIndex;
            internal int reward3SlotIndex;
            internal int reward3NumIndex;
            internal int reward4SlotIndex;
            internal int reward4NumIndex;
            internal int reward5SlotIndex;
            internal int reward5NumIndex;
            internal int reward6SlotIndex;
            internal int reward6NumIndex;
            internal int reward7SlotIndex;
            internal int reward7NumIndex;
            internal int reward8SlotIndex;
            internal int reward8NumIndex;
            internal int reward9SlotIndex;
            internal int reward9NumIndex;
            internal int reward10SlotIndex;
            internal int reward10NumIndex;
            internal int reward11SlotIndex;
            internal int reward11NumIndex;
            internal int reward12SlotIndex;
            internal int reward12NumIndex;
            internal int reward13SlotIndex;
            internal int reward13NumIndex;
            internal int reward14SlotIndex;
            internal int reward14NumIndex;
            internal int reward15SlotIndex;
            internal int reward15NumIndex;
            internal int reward16SlotIndex;
            internal int reward16NumIndex;
            internal int reward17SlotIndex;
            internal int reward17NumIndex;
            internal int reward18SlotIndex;
            internal int reward18NumIndex;
            internal int reward19SlotIndex;
            internal int reward19NumIndex;
            internal int reward20SlotIndex;
            internal int reward20NumIndex;
            internal int reward21SlotIndex;
            internal int reward21NumIndex;
            internal int reward22SlotIndex;
            internal int reward22NumIndex;
            internal int reward23SlotIndex;
            internal int reward23NumIndex;
            internal int reward24SlotIndex;
            internal int reward24NumIndex;
            internal int reward25SlotIndex;
            internal int reward25NumIndex;
            internal int reward26SlotIndex;
            internal int reward26NumIndex;
            internal int reward27SlotIndex;
            internal int reward27NumIndex;
            internal int reward28SlotIndex;
            internal int reward28NumIndex;
            internal int reward29SlotIndex;
            internal int reward29NumIndex;
            internal int reward30SlotIndex;
            internal int reward30NumIndex;
            internal int reward31SlotIndex;
            internal int reward31NumIndex;
        }

        ///////////////////////////////////////////// 内部接口 //////////////////////////////////////
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is fetched by its exact name, so renaming a column in the source data
            // requires changing the matching string here. The column names are the same strings
            // used as the ALLFIELDS member names, which keeps the DBC and binary paths easy to
            // match field by field.
            Month = DBCUtil.ExtractNumeric(node, "MonthIndex", 0);
            m_ItemId0 = DBCUtil.ExtractNumeric(node, "reward0SlotIndex", 0);
            m_ItemNum0 = DBCUtil.ExtractNumeric(node, "reward0NumIndex", 0);
            m_ItemId1 = DBCUtil.ExtractNumeric(node, "reward1SlotIndex", 0);
            m_ItemNum1 = DBCUtil.ExtractNumeric(node, "reward1NumIndex", 0);
            m_ItemId2 = DBCUtil.ExtractNumeric(node, "reward2SlotIndex", 0);
            m_ItemNum2 = DBCUtil.ExtractNumeric(node, "reward2NumIndex", 0);
            m_ItemId3 = DBCUtil.ExtractNumeric(node, "reward3SlotIndex", 0);
            m_ItemNum3 = DBCUtil.ExtractNumeric(node, "reward3NumIndex", 0);
            m_ItemId4 = DBCUtil.ExtractNumeric(node, "reward4SlotIndex", 0);
            m_ItemNum4 = DBCUtil.ExtractNumeric(node, "reward4NumIndex", 0);
            m_ItemId5 = DBCUtil.ExtractNumeric(node, "reward5SlotIndex", 0);
            m_ItemNum5 = DBCUtil.ExtractNumeric(node, "reward5NumIndex", 0);
            m_ItemId6 = DBCUtil.ExtractNumeric(node, "reward6SlotIndex", 0);
            m_ItemNum6 = DBCUtil.ExtractNumeric(node, "reward6NumIndex", 0);
            m_ItemId7 = DBCUtil.ExtractNumeric(node, "reward7SlotIndex", 0);
            m_ItemNum7 = DBCUtil.ExtractNumeric(node, "reward7NumIndex", 0);
            m_ItemId8 = DBCUtil.ExtractNumeric(node, "reward8SlotIndex", 0);
            m_ItemNum8 = DBCUtil.ExtractNumeric(node, "reward8NumIndex", 0);
            m_ItemId9 = DBCUtil.ExtractNumeric(node, "reward9SlotIndex", 0);
            m_ItemNum9 = DBCUtil.ExtractNumeric(node, "reward9NumIndex", 0);
            m_ItemId10 = DBCUtil.ExtractNumeric(node, "reward10SlotIndex", 0);
            m_ItemNum10 = DBCUtil.ExtractNumeric(node, "reward10NumIndex", 0);
            m_ItemId11 = DBCUtil.ExtractNumeric(node, "reward11SlotIndex", 0);
            m_ItemNum11 = DBCUtil.ExtractNumeric(node, "reward11NumIndex", 0);
            m_ItemId12 = DBCUtil.ExtractNumeric(node, "reward12SlotIndex", 0);
            m_ItemNum12 = DBCUtil.ExtractNumeric(node, "reward12NumIndex", 0);
            m_ItemId13 = DBCUtil.ExtractNumeric(node, "reward13SlotIndex", 0);
            m_ItemNum13 = DBCUtil.ExtractNumeric(node, "reward13NumIndex", 0);
            m_ItemId14 = DBCUtil.ExtractNumeric(node, "reward14SlotIndex", 0);
            m_ItemNum14 = DBCUtil.ExtractNumeric(node, "reward14NumIndex", 0);
            m_ItemId15 = DBCUtil.ExtractNumeric(node, "reward15SlotIndex", 0);
            m_ItemNum15 = DBCUtil.ExtractNumeric(node, "reward15NumIndex", 0);
            m_ItemId16 = DBCUtil.ExtractNumeric(node, "reward16SlotIndex", 0);
            m_ItemNum16 = DBCUtil.ExtractNumeric(node, "reward16NumIndex", 0);
            m_ItemId17 = DBCUtil.ExtractNumeric(node, "reward17SlotIndex", 0);
            m_ItemNum17 = DBCUtil.ExtractNumeric(node, "reward17NumIndex", 0);
            m_ItemId18 = DBCUtil.ExtractNumeric(node, "reward18SlotIndex", 0);
            m_ItemNum18 = DBCUtil.ExtractNumeric(node, "reward18NumIndex", 0);
            m_ItemId19 = DBCUtil.ExtractNumeric(node, "reward19SlotIndex", 0);
            m_ItemNum19 = DBCUtil.ExtractNumeric(node, "reward19NumIndex", 0);
            m_ItemId20 = DBCUtil.ExtractNumeric(node, "reward20SlotIndex", 0);
            m_ItemNum20 = DBCUtil.ExtractNumeric(node, "reward20NumIndex", 0);
            m_ItemId21 = DBCUtil.ExtractNumeric(node, "reward21SlotIndex", 0);
            m_ItemNum21 = DBCUtil.ExtractNumeric(node, "reward21NumIndex", 0);
            m_ItemId22 = DBCUtil.ExtractNumeric(node, "reward22SlotIndex", 0);
            m_ItemNum22 = DBCUtil.ExtractNumeric(node, "reward22NumIndex", 0);
            m_ItemId23 = DBCUtil.ExtractNumeric(node, "reward23SlotIndex", 0);
            m_ItemNum23 = DBCUtil.ExtractNumeric(node, "reward23NumIndex", 0);
            m_ItemId24 = DBCUtil.ExtractNumeric(node, "reward24SlotIndex", 0);
            m_ItemNum24 = DBCUtil.ExtractNumeric(node, "reward24NumIndex", 0);
            m_ItemId25 = DBCUtil.ExtractNumeric(node, "reward25SlotIndex", 0);
            m_ItemNum25 = DBCUtil.ExtractNumeric(node, "reward25NumIndex", 0);
            m_ItemId26 = DBCUtil.ExtractNumeric(node, "reward26SlotIndex", 0);
            m_ItemNum26 = DBCUtil.ExtractNumeric(node, "reward26NumIndex", 0);
            m_ItemId27 = DBCUtil.ExtractNumeric(node, "reward27SlotIndex", 0);
            m_ItemNum27 = DBCUtil.ExtractNumeric(node, "reward27NumIndex", 0);
            m_ItemId28 = DBCUtil.ExtractNumeric(node, "reward28SlotIndex", 0);
            m_ItemNum28 = DBCUtil.ExtractNumeric(node, "reward28NumIndex", 0);
            m_ItemId29 = DBCUtil.ExtractNumeric(node, "reward29SlotIndex", 0);
            m_ItemNum29 = DBCUtil.ExtractNumeric(node, "reward29NumIndex", 0);
            m_ItemId30 = DBCUtil.ExtractNumeric(node, "reward30SlotIndex", 0);
            m_ItemNum30 = DBCUtil.ExtractNumeric(node, "reward30NumIndex", 0);
            m_ItemId31 = DBCUtil.ExtractNumeric(node, "reward31SlotIndex", 0);
            m_ItemNum31 = DBCUtil.ExtractNumeric(node, "reward31NumIndex", 0);
            // Must run after all 65 assignments above. The lists are copied from these fields, and
            // building them earlier would capture the previous row's values.
            m_InitItemExtraValues();
            // Always reports success. Per-column problems surface only through whatever
            // DBCUtil.ExtractNumeric returns or throws.
            return true;
        }

        /// <summary>
        /// Loads row number index of table.Records. The same table must be passed that AddToBinary
        /// used when writing the record, because each stored int is interpreted through that table.
        /// Like the DBC path, it always returns true.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // A by-value copy of the record's 65 ints. Later reads use this copy, not the byte
            // array.
            var d = _GetDataBlock(table, index);
            // d.MonthIndex holds what SetValue returned for Month when the record was written.
            // ExtractInt reads it back through the same table. Every line below does the same for
            // one reward field, in struct order.
            Month = DBCUtil.ExtractInt(table, d.MonthIndex, 0);
            m_ItemId0 = DBCUtil.ExtractInt(table, d.reward0SlotIndex, 0);
            m_ItemNum0 = DBCUtil.ExtractInt(table, d.reward0NumIndex, 0);
            m_ItemId1 = DBCUtil.ExtractInt(table, d.reward1SlotIndex, 0);
            m_ItemNum1 = DBCUtil.ExtractInt(table, d.reward1NumIndex, 0);
            m_ItemId2 = DBCUtil.ExtractInt(table, d.reward2SlotIndex, 0);
            m_ItemNum2 = DBCUtil.ExtractInt(table, d.reward2NumIndex, 0);
            m_ItemId3 = DBCUtil.ExtractInt(table, d.reward3SlotIndex, 0);
            m_ItemNum3 = DBCUtil.ExtractInt(table, d.reward3NumIndex, 0);
            m_ItemId4 = DBCUtil.ExtractInt(table, d.reward4SlotIndex, 0);
            m_ItemNum4 = DBCUtil.ExtractInt(table, d.reward4NumIndex, 0);
            m_ItemId5 = DBCUtil.ExtractInt(table, d.reward5SlotIndex, 0);
            m_ItemNum5 = DBCUtil.ExtractInt(table, d.reward5NumIndex, 0);
            m_ItemId6 = DBCUtil.ExtractInt(table, d.reward6SlotIndex, 0);
            m_ItemNum6 = DBCUtil.ExtractInt(table, d.reward6NumIndex, 0);
            m_ItemId7 = DBCUtil.ExtractInt(table, d.reward7SlotIndex, 0);
            m_ItemNum7 = DBCUtil.ExtractInt(table, d.reward7NumIndex, 0);
            m_ItemId8 = DBCUtil.ExtractInt(table, d.reward8SlotIndex, 0);
            m_ItemNum8 = DBCUtil.ExtractInt(table, d.reward8NumIndex, 0);
            m_ItemId9 = DBCUtil.ExtractInt(table, d.reward9SlotIndex, 0);
            m_ItemNum9 = DBCUtil.ExtractInt(table, d.reward9NumIndex, 0);
            m_ItemId10 = DBCUtil.ExtractInt(table, d.reward10SlotIndex, 0);
            m_ItemNum10 = DBCUtil.ExtractInt(table, d.reward10NumIndex, 0);
            m_ItemId11 = DBCUtil.ExtractInt(table, d.reward11SlotIndex, 0);
            m_ItemNum11 = DBCUtil.ExtractInt(table, d.reward11NumIndex, 0);
            m_ItemId12 = DBCUtil.ExtractInt(table, d.reward12SlotIndex, 0);
            m_ItemNum12 = DBCUtil.ExtractInt(table, d.reward12NumIndex, 0);
            m_ItemId13 = DBCUtil.ExtractInt(table, d.reward13SlotIndex, 0);
            m_ItemNum13 = DBCUtil.ExtractInt(table, d.reward13NumIndex, 0);
            m_ItemId14 = DBCUtil.ExtractInt(table, d.reward14SlotIndex, 0);
            m_ItemNum14 = DBCUtil.ExtractInt(table, d.reward14NumIndex, 0);
            m_ItemId15 = DBCUtil.ExtractInt(table, d.reward15SlotIndex, 0);
            m_ItemNum15 = DBCUtil.ExtractInt(table, d.reward15NumIndex, 0);
            m_ItemId16 = DBCUtil.ExtractInt(table, d.reward16SlotIndex, 0);
            m_ItemNum16 = DBCUtil.ExtractInt(table, d.reward16NumIndex, 0);
            m_ItemId17 = DBCUtil.ExtractInt(table, d.reward17SlotIndex, 0);
            m_ItemNum17 = DBCUtil.ExtractInt(table, d.reward17NumIndex, 0);
            m_ItemId18 = DBCUtil.ExtractInt(table, d.reward18SlotIndex, 0);
            m_ItemNum18 = DBCUtil.ExtractInt(table, d.reward18NumIndex, 0);
            m_ItemId19 = DBCUtil.ExtractInt(table, d.reward19SlotIndex, 0);
            m_ItemNum19 = DBCUtil.ExtractInt(table, d.reward19NumIndex, 0);
            m_ItemId20 = DBCUtil.ExtractInt(table, d.reward20SlotIndex, 0);
            m_ItemNum20 = DBCUtil.ExtractInt(table, d.reward20NumIndex, 0);
            m_ItemId21 = DBCUtil.ExtractInt(table, d.reward21SlotIndex, 0);
            m_ItemNum21 = DBCUtil.ExtractInt(table, d.reward21NumIndex, 0);
            m_ItemId22 = DBCUtil.ExtractInt(table, d.reward22SlotIndex, 0);
            m_ItemNum22 = DBCUtil.ExtractInt(table, d.reward22NumIndex, 0);
            m_ItemId23 = DBCUtil.ExtractInt(table, d.reward23SlotIndex, 0);
            m_ItemNum23 = DBCUtil.ExtractInt(table, d.reward23NumIndex, 0);
            m_ItemId24 = DBCUtil.ExtractInt(table, d.reward24SlotIndex, 0);
            m_ItemNum24 = DBCUtil.ExtractInt(table, d.reward24NumIndex, 0);
            m_ItemId25 = DBCUtil.ExtractInt(table, d.reward25SlotIndex, 0);
            m_ItemNum25 = DBCUtil.ExtractInt(table, d.reward25NumIndex, 0);
            m_ItemId26 = DBCUtil.ExtractInt(table, d.reward26SlotIndex, 0);
            m_ItemNum26 = DBCUtil.ExtractInt(table, d.reward26NumIndex, 0);
            m_ItemId27 = DBCUtil.ExtractInt(table, d.reward27SlotIndex, 0);
            m_ItemNum27 = DBCUtil.ExtractInt(table, d.reward27NumIndex, 0);
            m_ItemId28 = DBCUtil.ExtractInt(table, d.reward28SlotIndex, 0);
            m_ItemNum28 = DBCUtil.ExtractInt(table, d.reward28NumIndex, 0);
            m_ItemId29 = DBCUtil.ExtractInt(table, d.reward29SlotIndex, 0);
            m_ItemNum29 = DBCUtil.ExtractInt(table, d.reward29NumIndex, 0);
            m_ItemId30 = DBCUtil.ExtractInt(table, d.reward30SlotIndex, 0);
            m_ItemNum30 = DBCUtil.ExtractInt(table, d.reward30NumIndex, 0);
            m_ItemId31 = DBCUtil.ExtractInt(table, d.reward31SlotIndex, 0);
            m_ItemNum31 = DBCUtil.ExtractInt(table, d.reward31NumIndex, 0);
            // Rebuilds the derived lists last, for the same reason as in CollectDataFromDBC: they
            // are copies of the scalar fields just loaded.
            m_InitItemExtraValues();
            return true;
        }

        /// <summary>
        /// Appends this row as a new record, so calling it twice stores two records with the same
        /// Month. It is the write side of CollectDataFromBinary: a record written here is read back
        /// field by field by the matching ExtractInt calls.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            // Starts with all 65 ints at zero. Every one is then assigned below, so no zero
            // survives by accident unless SetValue itself returns 0.
            var allF = new ALLFIELDS();
            {
                {
                    // Each SetValue call passes the table being written. The int it returns is
                    // only meaningful together with that table, which is why reading needs the
                    // same table.
                    allF.MonthIndex = DBCUtil.SetValue(table, Month, 0);
                    allF.reward0SlotIndex = DBCUtil.SetValue(table, m_ItemId0, 0);
                    allF.reward0NumIndex = DBCUtil.SetValue(table, m_ItemNum0, 0);
                    allF.reward1SlotIndex = DBCUtil.SetValue(table, m_ItemId1, 0);
                    allF.reward1NumIndex = DBCUtil.SetValue(table, m_ItemNum1, 0);
                    allF.reward2SlotIndex = DBCUtil.SetValue(table, m_ItemId2, 0);
                    allF.reward2NumIndex = DBCUtil.SetValue(table, m_ItemNum2, 0);
                    allF.reward3SlotIndex = DBCUtil.SetValue(table, m_ItemId3, 0);
                    allF.reward3NumIndex = DBCUtil.SetValue(table, m_ItemNum3, 0);
                    allF.reward4SlotIndex = DBCUtil.SetValue(table, m_ItemId4, 0);
                    allF.reward4NumIndex = DBCUtil.SetValue(table, m_ItemNum4, 0);
                    allF.reward5SlotIndex = DBCUtil.SetValue(table, m_ItemId5, 0);
                    allF.reward5NumIndex = DBCUtil.SetValue(table, m_ItemNum5, 0);
                    allF.reward6SlotIndex = DBCUtil.SetValue(table, m_ItemId6, 0);
                    allF.reward6NumIndex = DBCUtil.SetValue(table, m_ItemNum6, 0);
                    allF.reward7SlotIndex = DBCUtil.SetValue(table, m_ItemId7, 0);
                    allF.reward7NumIndex = DBCUtil.SetValue(table, m_ItemNum7, 0);
                    allF.reward8SlotIndex = DBCUtil.SetValue(table, m_ItemId8, 0);
                    allF.reward8NumIndex = DBCUtil.SetValue(table, m_ItemNum8, 0);
                    allF.reward9SlotIndex = DBCUtil.SetValue(table, m_ItemId9, 0);
                    allF.reward9NumIndex = DBCUtil.SetValue(table, m_ItemNum9, 0);
                    allF.reward10SlotIndex = DBCUtil.SetValue(table, m_ItemId10, 0);
                    allF.reward10NumIndex = DBCUtil.SetValue(table, m_ItemNum10, 0);
                    allF.reward11SlotIndex = DBCUtil.SetValue(table, m_ItemId11, 0);
                    allF.reward11NumIndex = DBCUtil.SetValue(table, m_ItemNum11, 0);
                    allF.reward12SlotIndex = DBCUtil.SetValue(table, m_ItemId12, 0);
                    allF.reward12NumIndex = DBCUtil.SetValue(table, m_ItemNum12, 0);
                    allF.reward13SlotIndex = DBCUtil.SetValue(table, m_ItemId13, 0);
                    allF.reward13NumIndex = DBCUtil.SetValue(table, m_ItemNum13, 0);
                    allF.reward14SlotIndex = DBCUtil.SetValue(table, m_ItemId14, 0);
                    allF.reward14NumIndex = DBCUtil.SetValue(table, m_ItemNum14, 0);
                    allF.reward15SlotIndex = DBCUtil.SetValue(table, m_ItemId15, 0);
                    allF.reward15NumIndex = DBCUtil.SetValue(table, m_ItemNum15, 0);
                    allF.reward16SlotIndex = DBCUtil.SetValue(table, m_ItemId16, 0);
                    allF.reward16NumIndex = DBCUtil.SetValue(table, m_ItemNum16, 0);
                    allF.reward17SlotIndex = DBCUtil.SetValue(table, m_ItemId17, 0);
                    allF.reward17NumIndex = DBCUtil.SetValue(table, m_ItemNum17, 0);
                    allF.reward18SlotIndex = DBCUtil.SetValue(table, m_ItemId18, 0);
                    allF.reward18NumIndex = DBCUtil.SetValue(table, m_ItemNum18, 0);
                    allF.reward19SlotIndex = DBCUtil.SetValue(table, m_ItemId19, 0);
                    allF.reward19NumIndex = DBCUtil.SetValue(table, m_ItemNum19, 0);
                    allF.reward20SlotIndex = DBCUtil.SetValue(table, m_ItemId20, 0);
                    allF.reward20NumIndex = DBCUtil.SetValue(table, m_ItemNum20, 0);
                    allF.reward21SlotIndex = DBCUtil.SetValue(table, m_ItemId21, 0);
                    allF.reward21NumIndex = DBCUtil.SetValue(table, m_ItemNum21, 0);
                    allF.reward22SlotIndex = DBCUtil.SetValue(table, m_ItemId22, 0);
                    allF.reward22NumIndex = DBCUtil.SetValue(table, m_ItemNum22, 0);
                    allF.reward23SlotIndex = DBCUtil.SetValue(table, m_ItemId23, 0);
                    allF.reward23NumIndex = DBCUtil.SetValue(table, m_ItemNum23, 0);
                    allF.reward24SlotIndex = DBCUtil.SetValue(table, m_ItemId24, 0);
                    allF.reward24NumIndex = DBCUtil.SetValue(table, m_ItemNum24, 0);
                    allF.reward25SlotIndex = DBCUtil.SetValue(table, m_ItemId25, 0);
                    allF.reward25NumIndex = DBCUtil.SetValue(table, m_ItemNum25, 0);
                    allF.reward26SlotIndex = DBCUtil.SetValue(table, m_ItemId26, 0);
                    allF.reward26NumIndex = DBCUtil.SetValue(table, m_ItemNum26, 0);
                    allF.reward27SlotIndex = DBCUtil.SetValue(table, m_ItemId27, 0);
                    allF.reward27NumIndex = DBCUtil.SetValue(table, m_ItemNum27, 0);
                    allF.reward28SlotIndex = DBCUtil.SetValue(table, m_ItemId28, 0);
                    allF.reward28NumIndex = DBCUtil.SetValue(table, m_ItemNum28, 0);
                    allF.reward29SlotIndex = DBCUtil.SetValue(table, m_ItemId29, 0);
                    allF.reward29NumIndex = DBCUtil.SetValue(table, m_ItemNum29, 0);
                    allF.reward30SlotIndex = DBCUtil.SetValue(table, m_ItemId30, 0);
                    allF.reward30NumIndex = DBCUtil.SetValue(table, m_ItemNum30, 0);
                    allF.reward31SlotIndex = DBCUtil.SetValue(table, m_ItemId31, 0);
                    // The last pair fills bytes 252 to 259. If a pair were added here without a
                    // matching struct member, the record size and every reader would be out of
                    // step.
                    allF.reward31NumIndex = DBCUtil.SetValue(table, m_ItemNum31, 0);
                };
            }

            // Converts the filled struct into exactly sizeof(ALLFIELDS) bytes, 260, in the
            // machine's native byte order.
            var bytes = _GetBytes(allF);
            // The record's position in table.Records is the index a later CollectDataFromBinary
            // call must be given to read this row back.
            table.Records.Add(bytes);
        }

        public int GetId()
        {
            // Uses the month as the key rather than a separate id column, so uniqueness of rows
            // depends on uniqueness of Month values.
            return Month;
        }

        //-------------------私有方法定义-------------------
        private unsafe ALLFIELDS _GetDataBlock(BinaryTable table, int i)
        {
            // i must be a valid position in table.Records. The record must also be at least 260
            // bytes, because the pointer cast below performs no length check.
            var bytes = table.Records[i];
            // Pinning stops the garbage collector from moving the array while it is read through a
            // raw pointer. The pin lasts only for this block.
            fixed (byte* p = bytes)
            {
                var b = (ALLFIELDS*)p;
                // Dereferencing copies the whole struct out by value. The returned ALLFIELDS
                // therefore stays valid after the pin ends and does not change if the array is
                // modified later.
                return *b;
            }
        }
        /// <summary>
        /// The inverse of _GetDataBlock. It has no instance state, so it is static.
        /// </summary>
        private static unsafe byte[] _GetBytes(ALLFIELDS str)
        {
            // The buffer size comes from the struct itself: 65 ints × 4 bytes = 260. A field added
            // to ALLFIELDS grows new records automatically, but records that already exist keep
            // the old length.
            var arr = new byte[sizeof(ALLFIELDS)];
            // The new array is pinned so that its address cannot change during the pointer write
            // below.
            fixed (byte* pStructBegin = arr)
            {
                // Writing through the cast pointer copies all 65 ints into the buffer in one
                // assignment, using native byte order. Records are therefore only read correctly
                // on a machine with the same byte order.
                var pStruct = (ALLFIELDS*)pStructBegin;
                *pStruct = str;
            }
            // The returned array is freshly allocated and owned by the caller. AddToBinary hands
            // it to table.Records.
            return arr;
        }
        //-------------------私有方法定义-------------------
        private void m_InitItemExtraValues()
        {
            // New list objects are created on every load rather than cleared. A list reference a
            // caller took before a reload therefore keeps the old row's values and does not
            // receive duplicates from the new one.
            ItemIdList = new List<int>();
            ItemNumList = new List<int>();
            // Passes c_MaxItemNum and the 32 id fields in ascending index order, 0 through 31,
            // matching the field order in ALLFIELDS. The list is filled from these arguments by
            // DBCUtil.ExtractValues.
            DBCUtil.ExtractValues(
                ItemIdList,
                c_MaxItemNum,
                m_ItemId0,
                m_ItemId1,
                m_ItemId2,
                m_ItemId3,
                m_ItemId4,
                m_ItemId5,
                m_ItemId6,
                m_ItemId7,
                m_ItemId8,
                m_ItemId9,
                m_ItemId10,
                m_ItemId11,
                m_ItemId12,
                m_ItemId13,
                m_ItemId14,
                m_ItemId15,
                m_ItemId16,
                m_ItemId17,
                m_ItemId18,
                m_ItemId19,
                m_ItemId20,
                m_ItemId21,
                m_ItemId22,
                m_ItemId23,
                m_ItemId24,
                m_ItemId25,
                m_ItemId26,
                m_ItemId27,
                m_ItemId28,
                m_ItemId29,
                m_ItemId30,
                m_ItemId31);
            // Uses the same limit and the same argument order as the id call, so ItemNumList is
            // built from the counts in step with ItemIdList. Position k in one list corresponds to
            // position k in the other.
            DBCUtil.ExtractValues(
                ItemNumList,
                c_MaxItemNum,
                m_ItemNum0,
                m_ItemNum1,
                m_ItemNum2,
                m_ItemNum3,
                m_ItemNum4,
                m_ItemNum5,
                m_ItemNum6,
                m_ItemNum7,
                m_ItemNum8,
                m_ItemNum9,
                m_ItemNum10,
                m_ItemNum11,
                m_ItemNum12,
                m_ItemNum13,
                m_ItemNum14,
                m_ItemNum15,
                m_ItemNum16,
                m_ItemNum17,
                m_ItemNum18,
                m_ItemNum19,
                m_ItemNum20,
                m_ItemNum21,
                m_ItemNum22,
                m_ItemNum23,
                m_ItemNum24,
                m_ItemNum25,
                m_ItemNum26,
                m_ItemNum27,
                m_ItemNum28,
                m_ItemNum29,
                m_ItemNum30,
                m_ItemNum31);
        }
    }
}

/*
 * Wraps one data row of a DBC text table and finds cells by column name, through the owning
 * table's header lookup, or by position. A name lookup returns null for an unknown column and an
 * empty string for a column this row lacks.
 */
namespace MitaTec
{
    /// <summary>
    /// 文本表的一行。列按表头的列名读取，由 DBCUtil.Extract* 使用。
    /// </summary>
    public sealed class DBC_Row
    {
        /// <summary>
        /// The cells array is stored as given, not copied, so later changes to it show through this
        /// row.
        /// </summary>
        public DBC_Row(DBC owner, string[] cells, int rowIndex)
        {
            m_Owner = owner;
            m_Cells = cells;
            m_RowIndex = rowIndex;
        }

        /// <summary>
        /// 行号（不含表头，从0开始）
        /// </summary>
        public int RowIndex
        {
            get { return m_RowIndex; }
        }

        /// <summary>
        /// 该行的列数
        /// </summary>
        public int CellNum
        {
            get { return m_Cells.Length; }
        }

        /// <summary>
        /// 按列名取单元格。表头没有该列时返回 null；行比表头短时缺少的单元格按空串处理。
        /// </summary>
        public string SelectFieldByName(string name)
        {
            int index = m_Owner.GetColumnIndex(name);
            if (index < 0)
            {
                return null;
            }
            // Example: a header with five columns and a row of three cells gives an empty string
            // for column index 4.
            if (index >= m_Cells.Length)
            {
                return string.Empty;
            }
            return m_Cells[index];
        }

        /// <summary>
        /// 按列号取单元格，越界返回 null
        /// </summary>
        public string SelectFieldByIndex(int index)
        {
            if (index < 0 || index >= m_Cells.Length)
            {
                return null;
            }
            return m_Cells[index];
        }

        private DBC m_Owner;
        private string[] m_Cells;
        private int m_RowIndex;
    }
}

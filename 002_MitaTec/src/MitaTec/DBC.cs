/*
 * Loads a tab-separated text table into memory. Load opens the file and hands a reader to
 * LoadFromStream, which takes the first non-blank line as the header and each later non-blank line
 * as a DBC_Row. Columns are found by name through a dictionary built from the header, and rows are
 * found by position. The loaded state stays until the next load or Clear.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MitaTec
{
    /// <summary>
    /// 文本表：UTF-8 编码，制表符分隔，第一行为列名，其后每行一条数据，按列名读取。
    /// 空行跳过；表头前的 UTF-8 BOM 去掉。
    /// </summary>
    public sealed class DBC
    {
        /// <summary>
        /// 读取文件。文件不存在时记录警告并返回 false，表为空。
        /// </summary>
        public bool Load(string path)
        {
            // Clearing first means a failed load leaves an empty table with no file name.
            Clear();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                LogSystem.Warn("DBC.Load file not found: {0}", path);
                return false;
            }
            m_FileName = path;
            // Byte-order-mark detection stays on, so a file that starts with a UTF-16 BOM is still
            // decoded correctly.
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8, true))
            {
                return LoadFromStream(reader);
            }
        }

        /// <summary>
        /// 从流读取整张表
        /// </summary>
        public bool LoadFromStream(StreamReader reader)
        {
            // FileName is not reset here, so loading directly from a stream keeps whatever name an
            // earlier Load set.
            m_Header.Clear();
            m_ColumnIndex.Clear();
            m_Rows.Clear();
            bool headerRead = false;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (!headerRead)
                {
                    line = line.TrimStart('\uFEFF');
                }
                // Whitespace-only lines count as blank, including where the header would be.
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                // Data cells are split on tabs only and are not trimmed; a row may have more or
                // fewer cells than the header.
                string[] cells = line.Split('\t');
                if (!headerRead)
                {
                    for (int i = 0; i < cells.Length; ++i)
                    {
                        string name = cells[i].Trim();
                        // An empty header name still takes a position in Header but cannot be
                        // looked up by name.
                        m_Header.Add(name);
                        // 同名列以第一列为准
                        if (name.Length > 0 && !m_ColumnIndex.ContainsKey(name))
                        {
                            m_ColumnIndex.Add(name, i);
                        }
                    }
                    headerRead = true;
                }
                else
                {
                    // RowIndex counts data rows from zero and skips blank lines, so it is not the
                    // file's line number.
                    m_Rows.Add(new DBC_Row(this, cells, m_Rows.Count));
                }
            }
            // Returns false when the input had no non-blank line.
            return headerRead;
        }

        public void Clear()
        {
            m_FileName = string.Empty;
            m_Header.Clear();
            m_ColumnIndex.Clear();
            m_Rows.Clear();
        }

        /// <summary>
        /// 列名对应的列号，没有该列返回 -1
        /// </summary>
        public int GetColumnIndex(string name)
        {
            int index;
            if (null != name && m_ColumnIndex.TryGetValue(name, out index))
            {
                return index;
            }
            return -1;
        }

        public DBC_Row GetRowByIndex(int index)
        {
            if (index < 0 || index >= m_Rows.Count)
            {
                return null;
            }
            return m_Rows[index];
        }

        public int RowNum
        {
            get { return m_Rows.Count; }
        }

        public int ColumnNum
        {
            get { return m_Header.Count; }
        }

        /// <summary>
        /// Returns the live list, so changes made by a caller alter this table.
        /// </summary>
        public List<string> Header
        {
            get { return m_Header; }
        }

        public string FileName
        {
            get { return m_FileName; }
        }

        private string m_FileName = string.Empty;
        private List<string> m_Header = new List<string>();
        private Dictionary<string, int> m_ColumnIndex = new Dictionary<string, int>();
        private List<DBC_Row> m_Rows = new List<DBC_Row>();
    }
}

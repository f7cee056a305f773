/*
 * Loads rows of one record type from a DBC text file or a binary table. Each row becomes a new
 * TData, stored under the id that TData reports. Both loaders go through AddData, which rejects
 * repeated ids. Both keep going past bad rows and fold each failure into the returned flag.
 * Records sit as object in one dictionary and are cast back to TData on lookup; GetData hands that
 * dictionary to callers.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// @class DataDictionaryMgr2，提供从DBC及二进制文件读取数据的基本功能，数据按 GetId() 存放
    /// </summary>
    public sealed class DataDictionaryMgr2<TData> where TData : IData2, new()
    {
        /// <summary>
        /// 读取文本表，数据加到已有数据之后。转换失败的行或重复的 id 使返回值为 false，但其余行照常读入；
        /// 重复的 id 保留先读到的一行。
        /// </summary>
        public bool CollectDataFromDBC(string file)
        {
            // Stays true only if every row converts and adds; one failure anywhere turns it false
            // for the whole file.
            bool ret = true;
            DBC dBC = new DBC();
            // 读取DBC数据
            dBC.Load(HomePath.GetAbsolutePath(file));
            for (int i = 0; i < dBC.RowNum; ++i)
            {
                DBC_Row row = dBC.GetRowByIndex(i);
                // Null rows are skipped and do not affect the result.
                if (null != row)
                {
                    TData data = new TData();
                    bool r = data.CollectDataFromDBC(row);
                    LogSystem.Assert(r, "DataDictionaryMgr2.CollectDataFromDBC Convert Column To Data Fail : {0}, File:{1}", i, file);
                    if (r)
                    {
                        // AddData is evaluated before ret so rows are still added after an earlier
                        // failure; with the operands swapped, && would short-circuit and drop
                        // every later row.
                        ret = AddData(data, file) && ret;
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 读取二进制表，每条记录单独 try，出错的记录记日志后跳过。
        /// </summary>
        public bool CollectDataFromBinary(string file)
        {
            bool ret = true;
            BinaryTable table = new BinaryTable();
            // 读取二进制数据
            table.Load(HomePath.GetAbsolutePath(file));
            for (int i = 0; i < table.Records.Count; ++i)
            {
                try
                {
                    TData data = new TData();
                    bool r = data.CollectDataFromBinary(table, i);
                    LogSystem.Assert(r, "DataDictionaryMgr2.CollectDataFromBinary Convert Record To Data Fail : {0}, File:{1}", i, file);
                    if (r)
                    {
                        ret = AddData(data, file) && ret;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (System.Exception ex)
                {
                    LogSystem.Error("Convert Error , File:{0}, Record: {1} Exception:{2}, StackTrace: {3}"
                        , file
                        , i
                        , ex.Message
                        , ex.StackTrace
                        );
                    ret = false;
                }
            }
            return ret;
        }

        public void SaveToBinary(string file)
        {
        }

        public int GetDataCount()
        {
            return m_DataContainer.Count;
        }

        /// <summary>
        /// 没有该 id 时返回 null
        /// </summary>
        public TData GetDataById(int id)
        {
            object data;
            if (m_DataContainer.TryGetValue(id, out data))
            {
                // The cast is needed because values are held as object, and it relies on entries
                // having been added as TData.
                return (TData)data;
            }
            return default(TData);
        }

        /// <summary>
        /// 返回存放数据的字典本身，不是拷贝
        /// </summary>
        public MyDictionary<int, object> GetData()
        {
            return m_DataContainer;
        }

        public void Clear()
        {
            m_DataContainer.Clear();
        }

        private bool AddData(TData data, string file)
        {
            int id = data.GetId();
            // Checking first means a repeated id is logged with its file name and reported as
            // false instead of being passed to Add.
            if (m_DataContainer.ContainsKey(id))
            {
                LogSystem.Error("DataDictionaryMgr2 duplicate id {0}, File:{1}", id, file);
                return false;
            }
            m_DataContainer.Add(id, data);
            return true;
        }

        /// <summary>
        /// Keyed by GetId(); within this class only Clear removes entries, so repeated loads
        /// accumulate.
        /// </summary>
        private MyDictionary<int, object> m_DataContainer = new MyDictionary<int, object>();
    }
}

/*
 * Loads tabular game data from a file into a typed list, one TData object per table row, in either
 * of two generic managers. DataListMgr reads DBC files, while DataListMgr2 reads either DBC or
 * binary tables, and each row is handed to a fresh TData to convert itself. Rows that convert are
 * appended to a private list that persists across calls, so loading twice accumulates both files
 * unless Clear runs in between. Each loader logs its read time and conversion time and returns
 * false if any row failed to convert.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// @class DataListMgr，提供从DBC读取数据的基本功能
    /// @brief DataListMgr，提供从DBC读取数据的基本功能
    /// </summary>
    public sealed class DataListMgr<TData> where TData : IData, new()
    {
        /// <summary>
        /// Loads the whole file first, then converts row by row. For example, with 10 rows where
        /// row 3's conversion returns false, 9 objects are appended, an assert fires for index 3,
        /// and the method returns false.
        /// </summary>
        public bool CollectDataFromDBC(string file, string rootLabel)
        {
            long startTime1 = TimeUtility.GetElapsedTimeUs();
            bool ret = true;
            DBC dBC = new DBC();
            // 读取DBC数据
            dBC.Load(HomePath.GetAbsolutePath(file));
            long endTime1 = TimeUtility.GetElapsedTimeUs();
            long startTime2 = TimeUtility.GetElapsedTimeUs();
            // A null row is skipped without counting as a failure, so it leaves the return value
            // untouched.
            for (int i = 0; i < dBC.RowNum; ++i)
            {
                DBC_Row row = dBC.GetRowByIndex(i);
                if (null != row)
                {
                    TData data = new TData();
                    bool r = data.CollectDataFromDBC(row);
                    LogSystem.Assert(r, "DataListsMgr.CollectDataFromDBC Convert Column To Data Fail : {0}", i);
                    // A failed row is dropped rather than stored half-filled, so list positions
                    // need not match row indices once a row fails.
                    if (r == true)
                    {
                        m_DataLists.Add(data);
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }
            long endTime2 = TimeUtility.GetElapsedTimeUs();
            // Both durations are microsecond differences from TimeUtility: the first covers only
            // loading, the second only conversion.
            LogSystem.Info("Read DBC File Cost Time:{0} us. Convert DBC To Data Cost {1}. File:{2}"
                , endTime1 - startTime1
                , endTime2 - startTime2
                , file
                );
            return ret;
        }

        /// <summary>
        /// 获得数目
        /// </summary>
        /// <returns></returns>
        public int GetDataCount()
        {
            return m_DataLists.Count;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<TData> GetData()
        {
            // Returns the stored list itself, so changes the caller makes to it also change this
            // manager's contents.
            return m_DataLists;
        }

        /// <summary>
        /// Must be called before reloading if the old rows should not stay alongside the new ones.
        /// </summary>
        public void Clear()
        {
            m_DataLists.Clear();
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        private List<TData> m_DataLists = new List<TData>();
    }

    /// <summary>
    /// @class DataListMgr2，提供从DBC及二进制文件读取数据的基本功能
    /// @brief DataListMgr2，提供从DBC及二进制文件读取数据的基本功能
    /// </summary>
    public sealed class DataListMgr2<TData> where TData : IData2, new()
    {
        /// <summary>
        /// Works like the DBC loader of DataListMgr, but converts through IData2's
        /// CollectDataFromDBC.
        /// </summary>
        public bool CollectDataFromDBC(string file)
        {
            long startTime1 = TimeUtility.GetElapsedTimeUs();
            bool ret = true;
            DBC dBC = new DBC();
            // 读取DBC数据
            dBC.Load(HomePath.GetAbsolutePath(file));
            long endTime1 = TimeUtility.GetElapsedTimeUs();
            long startTime2 = TimeUtility.GetElapsedTimeUs();
            for (int i = 0; i < dBC.RowNum; ++i)
            {
                DBC_Row row = dBC.GetRowByIndex(i);
                if (null != row)
                {
                    TData data = new TData();
                    bool r = data.CollectDataFromDBC(row);
                    LogSystem.Assert(r, "DataListsMgr.CollectDataFromDBC Convert Column To Data Fail : {0}", i);
                    if (r == true)
                    {
                        m_DataLists.Add(data);
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }
            long endTime2 = TimeUtility.GetElapsedTimeUs();
            LogSystem.Info("Read DBC File Cost Time:{0} us. Convert DBC To Data Cost {1}. File:{2}"
                , endTime1 - startTime1
                , endTime2 - startTime2
                , file
                );
            return ret;
        }

        /// <summary>
        /// Reads a BinaryTable and lets each new TData pull record i from the table itself, instead
        /// of receiving a prepared row object.
        /// </summary>
        public bool CollectDataFromBinary(string file)
        {
            long startTime1 = TimeUtility.GetElapsedTimeUs();
            bool ret = true;
            BinaryTable dBC = new BinaryTable();
            // 读取二进制数据
            dBC.Load(HomePath.GetAbsolutePath(file));
            long endTime1 = TimeUtility.GetElapsedTimeUs();
            long startTime2 = TimeUtility.GetElapsedTimeUs();
            for (int i = 0; i < dBC.Records.Count; ++i)
            {
                // The try is per record, so a throwing record does not abort the rest of the load.
                try
                {
                    TData data = new TData();
                    bool r = data.CollectDataFromBinary(dBC, i );
                    LogSystem.Assert(r, "DataListsMgr.CollectDataFromDBC Convert Column To Data Fail : {0}", i);
                    if (r == true)
                    {
                        m_DataLists.Add(data);
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (System.Exception ex)
                {
                    // On an exception the record is logged with its index and stack trace and
                    // skipped. Unlike a false return, it does not set ret, so the method can still
                    // return true.
                    LogSystem.Error("Convert Error , File:{0}, Record: {1} Exception:{2}, StackTrace: {3}"
                        , file
                        , i
                        , ex.Message
                        , ex.StackTrace
                        );
                }
            }
            long endTime2 = TimeUtility.GetElapsedTimeUs();
            LogSystem.Info("Read DBC File Cost Time:{0} us. Convert Bin To Data Cost {1}. File:{2}"
                , endTime1 - startTime1
                , endTime2 - startTime2
                , file
                );
            return ret;
        }


        public void SaveToBinary(string file)
        {
        }

        /// <summary>
        /// 获得数目
        /// </summary>
        /// <returns></returns>
        public int GetDataCount()
        {
            return m_DataLists.Count;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<TData> GetData()
        {
            // Returns the live list, not a copy, as in DataListMgr.
            return m_DataLists;
        }        

        public void Clear()
        {
            // Empties the shared list, so any list reference a caller got earlier from GetData is
            // emptied too.
            m_DataLists.Clear();
        }
        /// <summary>
        /// 数据列表
        /// </summary>
        private List<TData> m_DataLists = new List<TData>();
    }

} // namespace MitaTec

/*
 * Builds a shared, case-tolerant index of resource version entries. Entries come from a DBC table,
 * read from a file path or from UTF-8 bytes, or are added one at a time through AddData. Every
 * path stores the entry under its bundle name and indexes its lower-cased file name and short
 * name. Lookups by file name or short name lower-case the query and then go through the bundle
 * table. Loading does not clear earlier content, so successive loads merge, and only Clear empties
 * all three tables at once.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MitaTec
{
    /// <summary>
    /// Three tables are kept in step: bundle data by bundle name, matched case-sensitively, and two
    /// maps from the lower-cased original file name and short name to a bundle name. A later entry
    /// with the same key replaces the earlier one.
    /// </summary>
    public class ClientResVersionProvider
    {
        /// <summary>
        /// 静态单件
        /// </summary>
        private static ClientResVersionProvider s_Instance = new ClientResVersionProvider();

        /// <summary>
        /// 资源表.Key是AssetBundleName,Value是ClientResVersionData
        /// </summary>
        private Dictionary<string, ClientResVersionData> m_Datas = new Dictionary<string, ClientResVersionData>();
        /// <summary>
        /// 原始资源名到AB名称的字典
        /// </summary>
        private Dictionary<string, string> m_OriAssetNameDatas = new Dictionary<string, string>();
        /// <summary>
        /// 资源短名到AB名称的字典
        /// </summary>
        private Dictionary<string, string> m_AssetShortNameDatas = new Dictionary<string, string>();

        #region 访问器
        /// <summary>
        /// 单件访问器
        /// </summary>
        public static ClientResVersionProvider Instance
        {
            get
            {
                // Returns the instance built by the static initializer, so every caller of
                // Instance shares the same three tables.
                return s_Instance;
            }
        }
        #endregion

        #region 操作接口

        /// <summary>
        /// 清理
        /// </summary>
        public void Clear()
        {
            // All three tables are emptied together, so no name-map value is left pointing at a
            // bundle name that is absent from m_Datas.
            m_Datas.Clear();
            m_OriAssetNameDatas.Clear();
            m_AssetShortNameDatas.Clear();
        }
        /// <summary>
        /// 加载一个表
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public bool CollectDataFromDBC(string file)
        {
            // One failing row sets ret to false, but the loop keeps going, so the rows after it
            // are still loaded.
            bool ret = true;
            DBC dbc = new DBC();
            // This overload has no try/catch, so an exception from Load or from row parsing
            // reaches the caller. The byte-array overload catches it instead.
            dbc.Load(file);
            for (int r = 0; r < dbc.RowNum; r++)
            {
                DBC_Row row = dbc.GetRowByIndex(r);
                if (row == null)
                {
                    // Null rows are skipped without marking the load as failed.
                    continue;
                }
                ClientResVersionData data = new ClientResVersionData();
                bool rtRes = data.CollectDataFromDBC(row);
                if (rtRes)
                {
                    if (m_Datas.ContainsKey(data.m_AssetBundleName))
                    {
                        // Removing the old entry before Add replaces it. Add alone would throw
                        // ArgumentException on a duplicate key.
                        m_Datas.Remove(data.m_AssetBundleName);
                    }
                    m_Datas.Add(data.m_AssetBundleName, data);

                    // The name maps are keyed by the lower-cased original file name and short name.
                    if (m_OriAssetNameDatas.ContainsKey(data.m_AssetName.ToLower()))
                    {
                        m_OriAssetNameDatas.Remove(data.m_AssetName.ToLower());
                    }
                    // Lower-casing makes lookups case-insensitive: "Bag.XML" is stored as
                    // "bag.xml" and is found by GetDataByAssetName("BAG.xml"). If two bundles
                    // share a file name, the later bundle takes the key.
                    m_OriAssetNameDatas.Add(data.m_AssetName.ToLower(), data.m_AssetBundleName);

                    if (m_AssetShortNameDatas.ContainsKey(data.m_AssetShortName.ToLower()))
                    {
                        m_AssetShortNameDatas.Remove(data.m_AssetShortName.ToLower());
                    }
                    m_AssetShortNameDatas.Add(data.m_AssetShortName.ToLower(), data.m_AssetBundleName);
                }
                else
                {
                    string fmt = string.Format("CRVP Failed to collect data at index of {0}", r);
                    // rtRes is false on this branch, so the assert receives a false condition
                    // together with the failing row index r.
                    LogSystem.Assert((rtRes == true), fmt);
                    ret = false;
                }
            }
            return ret;
        }
        /// <summary>
        /// Processes rows exactly like the file overload, but parses the table from an in-memory
        /// UTF-8 reader. Any exception becomes an assertion and a false return. Rows already added
        /// before the exception stay in the tables.
        /// </summary>
        public bool CollectDataFromDBC(byte[] bytes)
        {
            bool ret = true;
            System.IO.MemoryStream BySt = null;
            System.IO.StreamReader ByStr = null;
            try
            {
                DBC dbc = new DBC();
                BySt = new System.IO.MemoryStream(bytes);
                BySt.Seek(0, System.IO.SeekOrigin.Begin);
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                // StreamReader with an explicit encoding still detects a byte order mark and
                // consumes it, so a leading UTF-8 BOM does not end up in the first field.
                ByStr = new System.IO.StreamReader(BySt, encoding);
                dbc.LoadFromStream(ByStr);
                for (int r = 0; r < dbc.RowNum; r++)
                {
                    DBC_Row row = dbc.GetRowByIndex(r);
                    if (row == null)
                    {
                        continue;
                    }
                    ClientResVersionData data = new ClientResVersionData();
                    bool rtRes = data.CollectDataFromDBC(row);
                    if (rtRes)
                    {
                        if (m_Datas.ContainsKey(data.m_AssetBundleName))
                        {
                            m_Datas.Remove(data.m_AssetBundleName);
                        }
                        m_Datas.Add(data.m_AssetBundleName, data);

                        if (m_OriAssetNameDatas.ContainsKey(data.m_AssetName.ToLower()))
                        {
                            m_OriAssetNameDatas.Remove(data.m_AssetName.ToLower());
                        }
                        m_OriAssetNameDatas.Add(data.m_AssetName.ToLower(), data.m_AssetBundleName);

                        if (m_AssetShortNameDatas.ContainsKey(data.m_AssetShortName.ToLower()))
                        {
                            m_AssetShortNameDatas.Remove(data.m_AssetShortName.ToLower());
                        }
                        m_AssetShortNameDatas.Add(data.m_AssetShortName.ToLower(), data.m_AssetBundleName);
                    }
                    else
                    {
                        string fmt = string.Format("CRVP Failed to collect data at index of {0}", r);
                        LogSystem.Assert((rtRes == true), fmt);
                        ret = false;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Formatting the exception with {0} uses its ToString, which includes the message
                // and stack trace.
                string fmt = string.Format("{0}", e);
                LogSystem.Assert(false, fmt);
                ret = false;
            }
            finally
            {
                // Each null check is needed because the exception may occur before either object
                // is constructed.
                if (BySt != null)
                    BySt.Close();
                if (ByStr != null)
                    ByStr.Close();
            }
            return ret;
        }
        /// <summary>
        /// 根据资源的AssetbundleName得到此资源的数据
        /// </summary>
        /// <param name="abname"></param>
        /// <returns></returns>
        public ClientResVersionData GetDataByAssetBundleName(string abname)
        {
            // Returns null for an unknown name. A null abname makes ContainsKey throw
            // ArgumentNullException.
            if (m_Datas.ContainsKey(abname))
            {
                return m_Datas[abname];
            }
            return null;
        }
        /// <summary>
        /// 通过原始资源名得到资源内容
        /// </summary>
        /// <param name="assetName"></param>
        /// <returns></returns>
        public ClientResVersionData GetDataByAssetName(string assetName)
        {
            // A null assetName throws here before any lookup happens.
            assetName = assetName.ToLower();
            if (m_OriAssetNameDatas.ContainsKey(assetName))
            {
                // The name map stores a bundle name, and m_Datas always keeps that key, so this
                // second lookup finds an entry. If bundle "ui_bag" was first added with file
                // "Bag.xml" and later with "Pack.xml", then "bag.xml" still maps to "ui_bag" and
                // returns the newer entry.
                return GetDataByAssetBundleName(m_OriAssetNameDatas[assetName]);
            }
            return null;
        }
        /// <summary>
        /// 通过资源短名得到资源内容
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public ClientResVersionData GetDataByAssetShortName(string shortName)
        {
            // Uses the same two-step lookup as GetDataByAssetName, through the short-name map.
            shortName = shortName.ToLower();
            if (m_AssetShortNameDatas.ContainsKey(shortName))
            {
                return GetDataByAssetBundleName(m_AssetShortNameDatas[shortName]);
            }
            return null;
        }
        /// <summary>
        /// 为资源表添加表信息
        /// </summary>
        /// <param name="data"></param>
        public void AddData(ResVersionData data)
        {
            // Copies each field from the ResVersionData into a new ClientResVersionData, so later
            // changes to the source object do not reach the stored entry.
            ClientResVersionData cdata = new ClientResVersionData();
            cdata.m_AssetBundleName = data.m_AssetBundleName;
            cdata.m_AssetName = data.m_AssetName;
            cdata.m_AssetShortName = data.m_AssetShortName;
            cdata.m_MD5 = data.m_MD5;
            cdata.m_Size = data.m_Size;
            cdata.m_Dependency = data.m_Dependency;
            // Assigning m_Dependency does not fill m_DependencyList; only ParseDependency does.
            cdata.ParseDependency();

            //资源数据
            if (m_Datas.ContainsKey(cdata.m_AssetBundleName))
            {
                m_Datas.Remove(cdata.m_AssetBundleName);
            }
            m_Datas.Add(cdata.m_AssetBundleName, cdata);

            //原始资源数据
            if (m_OriAssetNameDatas.ContainsKey(cdata.m_AssetName.ToLower()))
            {
                m_OriAssetNameDatas.Remove(cdata.m_AssetName.ToLower());
            }
            m_OriAssetNameDatas.Add(cdata.m_AssetName.ToLower(), cdata.m_AssetBundleName);

            //资源短名数据
            if (m_AssetShortNameDatas.ContainsKey(cdata.m_AssetShortName.ToLower()))
            {
                m_AssetShortNameDatas.Remove(cdata.m_AssetShortName.ToLower());
            }
            m_AssetShortNameDatas.Add(cdata.m_AssetShortName.ToLower(), cdata.m_AssetBundleName);
        }
        public Dictionary<string, ClientResVersionData> GetArray()
        {
            // Returns the live dictionary itself. Changes a caller makes to it affect m_Datas but
            // not the two name maps.
            return m_Datas;
        }
        #endregion
    }
}

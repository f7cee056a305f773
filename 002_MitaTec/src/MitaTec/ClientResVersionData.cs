/*
 * Describes one asset bundle entry in the resource version table: the bundle name, the original
 * file name and short name, MD5, size and dependencies. CollectDataFromDBC fills these fields from
 * a DBC_Row and then calls ParseDependency to split the raw dependency string into
 * m_DependencyList.
 */
using System;

namespace MitaTec
{
    public class ClientResVersionData : IData
    {
        /// <summary>
        /// 资源UnityEngine.Object的名字 
        /// 也即 形如 Cannon_jiguangshuangguan
        /// </summary>
        public string m_AssetBundleName = string.Empty;
        /// <summary>
        /// 资源的有文件后缀的原始文件名 比如 背包.xml 或者 sfx_Ashe_ColoringBook.prefab
        /// </summary>
        public string m_AssetName = string.Empty;
        /// <summary>
        /// 资源的不带文件后缀的原始文件名 比如 背包 或者 sfx_Ashe_ColoringBook
        /// </summary>
        public string m_AssetShortName = string.Empty;
        /// <summary>
        /// 原始资源的MD5
        /// </summary>
        public string m_MD5 = string.Empty;
        /// <summary>
        /// AssetBundle文件的大小
        /// </summary>
        public long m_Size;
        /// <summary>
        /// 依赖文件
        /// </summary>
        public string m_Dependency = string.Empty;
        /// <summary>
        /// 依赖文件列表
        /// </summary>
        public string[] m_DependencyList;

        /// <summary>
        /// Reads each column by name, falling back to an empty string or 0, and returns true on
        /// every path.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_AssetBundleName = DBCUtil.ExtractString(node, "AssetName", "", true);
            m_AssetName = DBCUtil.ExtractString(node, "FileName", "", true);
            m_AssetShortName = DBCUtil.ExtractString(node, "ShortName", "", true);
            m_MD5 = DBCUtil.ExtractString(node, "MD5", "", true);
            m_Size = DBCUtil.ExtractNumeric(node, "Size", (long)0, true);
            m_Dependency = DBCUtil.ExtractString(node, "Dependency", "", false);
            ParseDependency();
            return true;
        }
        /// <summary>
        /// Returns 0 for every entry, so the provider keys entries by bundle name rather than by
        /// this id.
        /// </summary>
        public int GetId()
        {
            return 0;
        }
        public void ParseDependency()
        {
            // Splits on the two-character separator "&;" and drops empty pieces, so "a&;b&;" gives
            // ["a","b"]. An empty or null string leaves m_DependencyList as it was, which is null
            // on a new object.
            if (!string.IsNullOrEmpty(m_Dependency))
                m_DependencyList = m_Dependency.Split(new string[]{"&;"},StringSplitOptions.RemoveEmptyEntries);
        }
    };
}

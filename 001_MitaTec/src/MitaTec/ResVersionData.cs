/*
 * One row of a resource version table, filled from a DBC row. ReadSection tags it with its source
 * and with whether it is a sheet package, then stores it keyed by m_AssetBundleName.
 */
namespace MitaTec
{
    /// <summary>
    /// 资源版本文件里的一项：一个 AssetBundle（或一个表格包 sheet{n}.ab）的名字、MD5、大小与依赖。
    /// 列与客户端资源记录(ClientResVersionData)相同。
    /// </summary>
    public class ResVersionData
    {
        public string m_AssetBundleName = string.Empty;
        public string m_AssetName = string.Empty;
        public string m_AssetShortName = string.Empty;
        public string m_MD5 = string.Empty;
        public long m_Size;
        public string m_Dependency = string.Empty;
        /// <summary>
        /// ResVersionMgr.VERSION_TYPE_*
        /// </summary>
        public int m_VersionType;
        /// <summary>
        /// 是表格包（解压到数据目录），不是 AssetBundle
        /// </summary>
        public bool m_IsSheet;

        /// <summary>
        /// The table's AssetName column becomes the bundle name, FileName becomes m_AssetName and
        /// ShortName becomes m_AssetShortName. Sheet sections lack the last two, and ReadSection
        /// fills them in.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_AssetBundleName = DBCUtil.ExtractString(node, "AssetName", "", true);
            m_AssetName = DBCUtil.ExtractString(node, "FileName", "");
            m_AssetShortName = DBCUtil.ExtractString(node, "ShortName", "");
            m_MD5 = DBCUtil.ExtractString(node, "MD5", "", true);
            m_Size = DBCUtil.ExtractNumeric(node, "Size", (long)0, true);
            m_Dependency = DBCUtil.ExtractString(node, "Dependency", "");
            // A row without a bundle name is rejected; ReadSection skips it and reports false for
            // the section.
            return !string.IsNullOrEmpty(m_AssetBundleName);
        }
    }
}

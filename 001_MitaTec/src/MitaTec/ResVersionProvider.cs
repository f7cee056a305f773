/*
 * Keeps one dictionary of version entries keyed by bundle name, shared by both sources and told
 * apart by m_VersionType. Callers read a version file through the three public readers in order on
 * a single stream. Only ReadVersionFile drops earlier entries of its source, so the patch and
 * sheet readers add to what the first section loaded. Each section is cut out line by line,
 * re-encoded, and handed to DBC; every valid row becomes a ResVersionData. GetDatas and
 * GetDataByAssetBundleName are the lookups that the update search and downloads rely on.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MitaTec
{
    /// <summary>
    /// 资源版本文件(ResVersion_ab.txt)的内容：包内(INNER)与资源服务器(SERVER)的 AssetBundle、补丁与表格包。
    /// 文件是三段制表符分隔的表，段与段之间空一行，依次由 ReadVersionFile、AddPatchVersionData、
    /// AddSheetVersionData 从同一个流接着读：
    ///   AssetBundle 段与补丁段的列为 AssetName FileName ShortName MD5 Size Dependency（同客户端资源记录），
    ///   表格包段的列为 AssetName MD5 Size（AssetName 为 sheet{n}.ab）。
    /// 同名的项后读的替换先读的，所以补丁段可以替换 AssetBundle 段里的项。
    /// </summary>
    public class ResVersionProvider
    {
        /// <summary>
        /// Created eagerly with the type, so Instance is never null.
        /// </summary>
        private static ResVersionProvider s_Instance = new ResVersionProvider();
        public static ResVersionProvider Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// A key is only a bundle name, so an entry from one source replaces an entry of the same
        /// name from the other source.
        /// </summary>
        private Dictionary<string, ResVersionData> m_Datas = new Dictionary<string, ResVersionData>();

        public void Clear()
        {
            m_Datas.Clear();
        }

        /// <summary>
        /// 读第一段；先去掉同一来源以前读到的项
        /// </summary>
        public bool ReadVersionFile(Stream stream, int versionType)
        {
            // Keys are collected first because removing from a Dictionary while enumerating it
            // throws.
            List<string> toRemove = new List<string>();
            foreach (KeyValuePair<string, ResVersionData> pair in m_Datas)
            {
                if (pair.Value.m_VersionType == versionType)
                {
                    toRemove.Add(pair.Key);
                }
            }
            foreach (string key in toRemove)
            {
                m_Datas.Remove(key);
            }
            return ReadSection(stream, versionType, false);
        }

        public bool AddPatchVersionData(Stream stream, int versionType)
        {
            // Keeps the entries already read; a patch row replaces only the entry with the same
            // bundle name.
            return ReadSection(stream, versionType, false);
        }

        public bool AddSheetVersionData(Stream stream, int versionType)
        {
            return ReadSection(stream, versionType, true);
        }

        public ResVersionData GetDataByAssetBundleName(string abName)
        {
            ResVersionData data;
            // The null check is needed because Dictionary.TryGetValue throws on a null key.
            if (null != abName && m_Datas.TryGetValue(abName, out data))
            {
                return data;
            }
            return null;
        }

        /// <summary>
        /// 某一来源的全部项（每次调用新建列表）
        /// </summary>
        public List<ResVersionData> GetDatas(int versionType)
        {
            List<ResVersionData> ret = new List<ResVersionData>();
            foreach (ResVersionData data in m_Datas.Values)
            {
                if (data.m_VersionType == versionType)
                {
                    ret.Add(data);
                }
            }
            return ret;
        }

        private bool ReadSection(Stream stream, int versionType, bool isSheet)
        {
            StringBuilder text = new StringBuilder();
            string line;
            while (null != (line = ReadLine(stream)))
            {
                // Blank lines before any content are skipped. The first blank line after content
                // ends the section and is consumed, so the next reader starts on the following
                // section.
                if (line.Trim().Length == 0)
                {
                    if (text.Length > 0)
                    {
                        break;
                    }
                    continue;
                }
                text.Append(line).Append('\n');
            }
            // False when the stream ended before any content, e.g. a file with no sheet section.
            if (text.Length == 0)
            {
                return false;
            }
            DBC dbc = new DBC();
            // The collected text is re-encoded into a fresh stream because DBC reads from a
            // StreamReader.
            using (StreamReader reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text.ToString())), Encoding.UTF8))
            {
                dbc.LoadFromStream(reader);
            }
            bool ret = true;
            for (int i = 0; i < dbc.RowNum; ++i)
            {
                ResVersionData data = new ResVersionData();
                if (!data.CollectDataFromDBC(dbc.GetRowByIndex(i)))
                {
                    // A bad row makes the result false, but the remaining rows are still read and
                    // stored.
                    ret = false;
                    continue;
                }
                data.m_VersionType = versionType;
                data.m_IsSheet = isSheet;
                if (isSheet)
                {
                    // 表格包本身就是资源：文件名与短名取包名
                    if (string.IsNullOrEmpty(data.m_AssetName))
                    {
                        data.m_AssetName = data.m_AssetBundleName;
                    }
                    if (string.IsNullOrEmpty(data.m_AssetShortName))
                    {
                        // Example: "sheet3.ab" gives the short name "sheet3".
                        data.m_AssetShortName = Path.GetFileNameWithoutExtension(data.m_AssetBundleName);
                    }
                }
                // A later row with the same bundle name overwrites the earlier one, which is how
                // patch rows take effect.
                m_Datas[data.m_AssetBundleName] = data;
            }
            return ret;
        }

        /// <summary>
        /// 按字节读一行（不多读，下一段从这一行之后接着读），去掉行尾的 \r；流结束时返回 null
        /// </summary>
        private static string ReadLine(Stream stream)
        {
            List<byte> bytes = new List<byte>();
            int b;
            bool any = false;
            // Reads single bytes so nothing past the newline is consumed; a buffering reader would
            // swallow the sections that follow.
            while ((b = stream.ReadByte()) >= 0)
            {
                any = true;
                if (b == '\n')
                {
                    break;
                }
                bytes.Add((byte)b);
            }
            // An empty line such as a lone "\n" still returns "", so only the true end of the
            // stream gives null.
            if (!any)
            {
                return null;
            }
            if (bytes.Count > 0 && bytes[bytes.Count - 1] == '\r')
            {
                bytes.RemoveAt(bytes.Count - 1);
            }
            // A UTF-8 byte order mark decodes to U+FEFF at the start of the first line, and it is
            // removed here so the first column name stays clean.
            return Encoding.UTF8.GetString(bytes.ToArray()).TrimStart('\uFEFF');
        }
    }
}

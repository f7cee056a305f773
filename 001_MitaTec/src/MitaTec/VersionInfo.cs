/*
 * Parses and writes a key=value version file. Parse fills a fresh object from text, and unknown
 * keys or malformed lines are ignored. ToString writes every key back in the same format. Save
 * writes that text to the cached ClientVersion.txt, and the update flow later reads it again
 * through Parse. The flags IsResVersionConfigCached and IsResInnerConfigCached go through this
 * round trip, which is how the update flow remembers across runs what has already been cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MitaTec
{
    /// <summary>
    /// 版本配置（ClientVersion.txt / ServerVersion.txt）：每行 "键=值"，'#' 开头的行与空行略过。
    /// 键：Version、ResServerURL、GroupName、Platform、ForceDownloadURL、IsResVersionConfigCached、
    /// IsResInnerConfigCached。Save 写回客户端缓存目录的 ClientVersion.txt。
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// A file without a Version key keeps 0.0.0.0.
        /// </summary>
        public VersionNum Version = new VersionNum("0.0.0.0");
        /// <summary>
        /// 资源服务器；版本文件没写时是配置的资源服务器（PathManager.CDNUrl），也不写回
        /// </summary>
        public string ResServerURL
        {
            // The fallback happens on read, so an empty stored value always resolves to the
            // configured CDN address.
            get { return string.IsNullOrEmpty(m_ResServerURL) ? PathManager.CDNUrl : m_ResServerURL; }
            set { m_ResServerURL = value; }
        }
        private string m_ResServerURL = string.Empty;
        public string GroupName = string.Empty;
        public string Platform = string.Empty;
        public string ForceDownloadURL = string.Empty;
        public bool IsResVersionConfigCached;
        public bool IsResInnerConfigCached;

        public static VersionInfo Parse(string text)
        {
            VersionInfo info = new VersionInfo();
            Dictionary<string, string> values = new Dictionary<string, string>();
            // Null text parses as empty, giving an object with all defaults.
            foreach (string rawLine in (text ?? string.Empty).Split('\n'))
            {
                // Trim also removes a trailing '\r', so files with CRLF line endings parse the
                // same as LF ones.
                string line = rawLine.Trim().TrimStart('\uFEFF');
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int pos = line.IndexOf('=');
                // Lines without '=' or with nothing before it (e.g. "=abc") are skipped.
                if (pos <= 0)
                {
                    continue;
                }
                values[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
            }
            string v;
            if (values.TryGetValue("Version", out v))
            {
                info.Version = new VersionNum(v);
            }
            if (values.TryGetValue("ResServerURL", out v))
            {
                info.ResServerURL = v;
            }
            if (values.TryGetValue("GroupName", out v))
            {
                info.GroupName = v;
            }
            if (values.TryGetValue("Platform", out v))
            {
                info.Platform = v;
            }
            if (values.TryGetValue("ForceDownloadURL", out v))
            {
                info.ForceDownloadURL = v;
            }
            if (values.TryGetValue("IsResVersionConfigCached", out v))
            {
                // bool.TryParse ignores case, and an unparsable value leaves the flag false.
                bool.TryParse(v, out info.IsResVersionConfigCached);
            }
            if (values.TryGetValue("IsResInnerConfigCached", out v))
            {
                bool.TryParse(v, out info.IsResInnerConfigCached);
            }
            return info;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Version=").Append(Version.GetVersionStr()).Append('\n');
            // Writes the raw field, so the CDN fallback is not written into the file.
            sb.Append("ResServerURL=").Append(m_ResServerURL).Append('\n');
            sb.Append("GroupName=").Append(GroupName).Append('\n');
            sb.Append("Platform=").Append(Platform).Append('\n');
            sb.Append("ForceDownloadURL=").Append(ForceDownloadURL).Append('\n');
            // A bool is written as "True" or "False", which Parse reads back.
            sb.Append("IsResVersionConfigCached=").Append(IsResVersionConfigCached).Append('\n');
            sb.Append("IsResInnerConfigCached=").Append(IsResInnerConfigCached).Append('\n');
            return sb.ToString();
        }

        /// <summary>
        /// 写到缓存目录的 ClientVersion.txt；失败时记入 s_UpdateError 而不抛出
        /// </summary>
        public void Save()
        {
            try
            {
                string path = ResLoadHelper.GetFilePath(ResPathType.Cache, ResUpdateConfig.s_ClientVersionFile);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                ResUpdateControler.s_UpdateError = ResUpdateError.ClientResVersion_Save_Error;
                ResLoadHelper.Log("VersionInfo.Save failed!" + ex);
            }
        }
    }
}

/*
 * Parses UTF-8 ini-style text once, in the constructor, into a case-insensitive map from section
 * name to a key/value map. After that, GetSetting only reads the map. A lookup that misses logs a
 * warning naming the file and returns an empty string, so callers must test for an empty result
 * rather than null.
 */
using System.Collections.Generic;
using System.Text;

namespace MitaTec
{
    /// <summary>
    /// ini 形式的配置文本：[节] 下面每行 "键=值"，';' 或 '#' 开头的行是注释。键与节不分大小写。
    /// </summary>
    public class ConfigFile
    {
        private string m_FileName;
        /// <summary>
        /// Both the outer map and every inner map use OrdinalIgnoreCase, so "[server]" and
        /// "[Server]" end up as one section.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_Sections = new Dictionary<string, Dictionary<string, string>>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// fileName 只用于日志；内容为 UTF-8 的 buffer
        /// </summary>
        public ConfigFile(string fileName, byte[] buffer)
        {
            m_FileName = fileName;
            // A null buffer gives empty text, which leaves the object with no sections, so every
            // lookup then warns.
            string text = null == buffer ? string.Empty : Encoding.UTF8.GetString(buffer).TrimStart('\uFEFF');
            Dictionary<string, string> section = null;
            foreach (string rawLine in text.Split('\n'))
            {
                // Trim also removes the '\r' that a "\r\n" line ending leaves behind after
                // splitting on '\n'.
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    // A repeated section header reuses the existing map, so its keys merge with
                    // the earlier ones, and a later duplicate key overwrites the earlier value.
                    if (!m_Sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
                        m_Sections.Add(name, section);
                    }
                    continue;
                }
                int pos = line.IndexOf('=');
                // Three kinds of line are dropped: lines before any section header, lines with no
                // '=', and lines starting with '=' (pos 0). "Url=a=b" splits at the first '=',
                // giving key "Url" and value "a=b".
                if (null == section || pos <= 0)
                {
                    continue;
                }
                section[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
            }
        }

        /// <summary>
        /// 没有该节或键时为空串
        /// </summary>
        public string GetSetting(string section, string key)
        {
            Dictionary<string, string> values;
            string value;
            if (m_Sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
            {
                return value;
            }
            LogSystem.Warn("ConfigFile {0}: no [{1}] {2}", m_FileName, section, key);
            return string.Empty;
        }
    }
}

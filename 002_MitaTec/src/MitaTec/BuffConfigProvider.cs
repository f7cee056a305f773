/*
 * Loads the buff table into an id-keyed manager behind one shared instance. It prefers a binary
 * table when the resolved file has a valid header and otherwise parses text.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Buff 表
    /// </summary>
    public sealed class BuffConfigProvider
    {
        private DataDictionaryMgr2<BuffConfig> m_BuffConfigMgr = new DataDictionaryMgr2<BuffConfig>();

        public void LoadForClient()
        {
            Load("Config/BuffConfig.txt");
        }

        public void LoadForServer()
        {
            // Client and server read the same file.
            Load("Config/BuffConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_BuffConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                // Used when the file is missing or its header does not match the binary magic and
                // version.
                m_BuffConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_BuffConfigMgr.Clear();
        }

        public DataDictionaryMgr2<BuffConfig> BuffConfigMgr
        {
            get { return m_BuffConfigMgr; }
        }

        public int GetBuffConfigCount()
        {
            return m_BuffConfigMgr.GetDataCount();
        }

        public BuffConfig GetBuffConfig(int id)
        {
            // Looks up a row by its Id column as filled by BuffConfig.
            return m_BuffConfigMgr.GetDataById(id);
        }

        private static BuffConfigProvider s_Instance = new BuffConfigProvider();
        public static BuffConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}

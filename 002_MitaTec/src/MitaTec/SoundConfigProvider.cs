/*
 * Loads the sound table and serves its rows by id through one static instance created when the
 * class initializes. Client and server read the same path. Load picks the binary form when
 * BinaryTable.IsValid accepts the file's absolute path and the text form otherwise, and it gives
 * the relative path to the manager in both cases.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 声音表
    /// </summary>
    public sealed class SoundConfigProvider
    {
        private DataDictionaryMgr2<SoundConfig> m_SoundConfigMgr = new DataDictionaryMgr2<SoundConfig>();

        public void LoadForClient()
        {
            Load("Config/SoundConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/SoundConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SoundConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_SoundConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        /// <summary>
        /// Empties the loaded rows, so lookups find nothing until Load runs again.
        /// </summary>
        public void Clear()
        {
            m_SoundConfigMgr.Clear();
        }

        public DataDictionaryMgr2<SoundConfig> SoundConfigMgr
        {
            get { return m_SoundConfigMgr; }
        }

        public int GetSoundConfigCount()
        {
            return m_SoundConfigMgr.GetDataCount();
        }

        public SoundConfig GetSoundConfig(int id)
        {
            return m_SoundConfigMgr.GetDataById(id);
        }

        private static SoundConfigProvider s_Instance = new SoundConfigProvider();
        public static SoundConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}

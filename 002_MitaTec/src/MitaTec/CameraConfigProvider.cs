/*
 * Keeps one shared camera table that is loaded from a file and queried by id through the single
 * Instance.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 镜头配置表，按形态 id 取
    /// </summary>
    public sealed class CameraConfigProvider
    {
        private DataDictionaryMgr2<CameraConfig> m_CameraConfigMgr = new DataDictionaryMgr2<CameraConfig>();

        public void LoadForClient()
        {
            Load("Config/CameraConfig.txt");
        }

        /// <summary>
        /// Uses the binary loader when BinaryTable.IsValid accepts the file at its absolute path
        /// under HomePath, otherwise reads it as a text table; either way the manager receives the
        /// path as given, not the absolute one.
        /// </summary>
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_CameraConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_CameraConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_CameraConfigMgr.Clear();
        }

        public DataDictionaryMgr2<CameraConfig> CameraConfigMgr
        {
            get { return m_CameraConfigMgr; }
        }

        public int GetCameraConfigCount()
        {
            return m_CameraConfigMgr.GetDataCount();
        }

        public CameraConfig GetCameraConfig(int id)
        {
            return m_CameraConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created once when the class is first used, so every caller of Instance shares the same
        /// loaded table.
        /// </summary>
        private static CameraConfigProvider s_Instance = new CameraConfigProvider();
        public static CameraConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}

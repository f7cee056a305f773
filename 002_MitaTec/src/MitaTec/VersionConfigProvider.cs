/*
 * Keeps the version rows in one DataDictionaryMgr2<VersionConfig> and shares it through a static
 * instance built when the type is first used. LoadForClient or LoadForServer must run before any
 * lookup, and both load the same relative file. GetVersionNum then turns the first VersionConfig
 * found in the stored data into a dotted version string.
 */
using UnityEngine;

namespace MitaTec
{
    public sealed class VersionConfigProvider
    {
        // 定义数据
        private DataDictionaryMgr2<VersionConfig> m_dictVersionConfig = null;

        // 定义单件实例
        private static VersionConfigProvider s_instance = new VersionConfigProvider();

        /// <summary>
        /// 构造函数
        /// </summary>
        public VersionConfigProvider()
        {
            // The constructor is public, so any extra instance gets its own empty manager,
            // separate from the one Instance holds.
            m_dictVersionConfig = new DataDictionaryMgr2<VersionConfig>();
        }
        /// <summary>
        /// 载入版本配置数据
        /// </summary>
        public void LoadForClient()
        {
            string file = "Data/version.bin";
            Load(file);
        }

        public void LoadForServer()
        {
            string file = "Data/version.bin";
            Load(file);
        }

        public void Load(string file)
        {
            // Binary loading is chosen only when BinaryTable.IsValid accepts the absolute path;
            // the collect calls still receive the relative file as it was passed in.
            if (BinaryTable.IsValid (HomePath.GetAbsolutePath (file)))
            {
                m_dictVersionConfig.CollectDataFromBinary(file);
            }
            else
            {
                m_dictVersionConfig.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_dictVersionConfig.Clear();
        }

        public DataDictionaryMgr2<VersionConfig> VersionConfigMgr
        {
            get { return m_dictVersionConfig; }
        }
        public int GetVersionConfigCount()
        {
            return m_dictVersionConfig.GetDataCount();
        }

        public VersionConfig GetVersionConfig(int id)
        {
            return m_dictVersionConfig.GetDataById(id);
        }

        /// <summary>
        /// 取得单件实例
        /// </summary>
        public static VersionConfigProvider Instance
        {
            get { return s_instance; }
        }

        public string GetVersionNum()
        {
            //版本号
            string versionNum = "000";
            MyDictionary<int, object> versionDict = m_dictVersionConfig.GetData();
            foreach (var pair in versionDict)
            {
                VersionConfig versionConfig = pair.Value as VersionConfig;
                if (versionConfig != null)
                {
                    // Joins five fields with dots: values 1, 2, 3, 4 and a symbol x give
                    // 1.2.3.4.x. The loop stops at the first entry that casts to VersionConfig,
                    // and an empty dictionary leaves the result as 000.
                    versionNum = versionConfig.m_MainNum + "."
                        + versionConfig.m_SubNum + "."
                        + versionConfig.m_StepNum + "."
                        + versionConfig.m_DateNum + "."
                        + versionConfig.m_GreekSymbols;
                    break;
                }
            }
            return versionNum;
        }
    }
}

/*
 * Keeps one shared dictionary of XSoulLevelConfig records, filled from a client or a server table
 * path. Load chooses the binary reader when BinaryTable.IsValid accepts the resolved absolute
 * path, and the DBC text reader otherwise. Count and lookup by id are passed straight to the
 * manager.
 */
namespace MitaTec
{
        public sealed class XSoulLevelConfigProvider
        {
            /// <summary>
            /// Created once with the provider. Clear empties this manager but does not replace it,
            /// so references returned by XSoulLevelConfigMgr stay valid.
            /// </summary>
            private DataDictionaryMgr2<XSoulLevelConfig> m_XSoulLevelConfigMgr = new DataDictionaryMgr2<XSoulLevelConfig>();
            private static XSoulLevelConfigProvider s_Instance = new XSoulLevelConfigProvider();

            public void LoadForClient()
            {
                Load("Table/Client/XSoulLevelConfig.txt");
            }
            public void LoadForServer()
            {
                Load("Table/Server/XSoulLevelConfig.txt");
            }

            public void Load(string file)
            {
                // The validity check uses the absolute path from HomePath, but both collectors are
                // given the original relative file string.
                if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
                {
                    m_XSoulLevelConfigMgr.CollectDataFromBinary(file);
                }
                else
                {
                    m_XSoulLevelConfigMgr.CollectDataFromDBC(file);
                }
            }

            public void Save(string file)
            {
            }

            public void Clear()
            {
                m_XSoulLevelConfigMgr.Clear();
            }

            /// <summary>
            /// Exposes the manager object itself, so callers read and change the same data the
            /// provider uses.
            /// </summary>
            public DataDictionaryMgr2<XSoulLevelConfig> XSoulLevelConfigMgr
            {
                get
                {
                    return m_XSoulLevelConfigMgr;
                }
            }
            public int GetXSoulLevelConfigCount()
            {
                // The count reflects everything collected since the last Clear, across every Load
                // call.
                return m_XSoulLevelConfigMgr.GetDataCount();
            }
            public XSoulLevelConfig GetXSoulLevelConfig(int id)
            {
                return m_XSoulLevelConfigMgr.GetDataById(id);
            }
            public static XSoulLevelConfigProvider Instance
            {
                get
                {
                    return s_Instance;
                }
            }
        }
}

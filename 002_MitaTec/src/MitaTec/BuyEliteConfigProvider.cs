/*
 * Loads the elite purchase table into an id-keyed manager behind one shared instance. It chooses
 * the binary form when the resolved file passes the header check and otherwise parses text.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 购买精英副本次数表
    /// </summary>
    public sealed class BuyEliteConfigProvider
    {
        private DataDictionaryMgr2<BuyEliteConfig> m_BuyEliteConfigMgr = new DataDictionaryMgr2<BuyEliteConfig>();

        public void LoadForClient()
        {
            Load("Config/BuyEliteConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/BuyEliteConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // The header check uses the HomePath-resolved path, while the manager receives the
                // relative name.
                m_BuyEliteConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                // Reached when the file is missing, too short, unreadable with an IOException, or
                // has another magic or version.
                m_BuyEliteConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_BuyEliteConfigMgr.Clear();
        }

        public DataDictionaryMgr2<BuyEliteConfig> BuyEliteConfigMgr
        {
            get { return m_BuyEliteConfigMgr; }
        }

        public int GetBuyEliteConfigCount()
        {
            return m_BuyEliteConfigMgr.GetDataCount();
        }

        public BuyEliteConfig GetBuyEliteConfig(int id)
        {
            // Looks up a row by the Id that BuyEliteConfig read.
            return m_BuyEliteConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created with the type, so a Load call must run before lookups find rows.
        /// </summary>
        private static BuyEliteConfigProvider s_Instance = new BuyEliteConfigProvider();
        public static BuyEliteConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}

/*
 * Keeps the single shared store of payment configs, loads it from a table file, and looks rows up
 * by id or by register id. Load chooses binary reading when BinaryTable.IsValid accepts the
 * absolute path, and text DBC reading otherwise. The two Load entry points differ only in the base
 * folder they prefix.
 */
namespace MitaTec
{
    public sealed class PaymentConfigProvider
    {
        private DataDictionaryMgr2<PaymentConfig> m_PaymentConfigMgr = new DataDictionaryMgr2<PaymentConfig>();
        /// <summary>
        /// Created at class initialisation; Instance hands every caller this one object.
        /// </summary>
        private static PaymentConfigProvider s_Instance = new PaymentConfigProvider();

        public void LoadForClient()
        {
            Load(ClientDefine.SHARE_TABLE_PATH + ClientDefine.GAME_DATA_TABLE_FOLDER + "Payment-Client.bytes");
        }

        public void LoadForServer()
        {
            Load(ServerDefine.GAMEDATA_PATH + ServerDefine.GAME_DATA_TABLE_FOLDER + "Payment-Client.bytes");
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_PaymentConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_PaymentConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_PaymentConfigMgr.Clear();
        }

        public DataDictionaryMgr2<PaymentConfig> PaymentConfigMgr
        {
            get { return m_PaymentConfigMgr; }
        }

        public int GetPaymentConfigCount()
        {
            return m_PaymentConfigMgr.GetDataCount();
        }

        public PaymentConfig GetPaymentConfig(int id)
        {
            return m_PaymentConfigMgr.GetDataById(id);
        }

        public static PaymentConfigProvider Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// A linear scan over all loaded entries, so each call costs time in proportion to the row
        /// count. It returns the first entry, in the manager's enumeration order, whose RegisterId
        /// equals the argument. Entries whose value isn't a PaymentConfig are skipped, and null
        /// comes back when nothing matches.
        /// </summary>
        public PaymentConfig GetDataByRegisterId(string registerId)
        {
            foreach (var kv in m_PaymentConfigMgr.GetData())
            {
                PaymentConfig temp = kv.Value as PaymentConfig;
                if (temp != null)
                {
                    if (temp.RegisterId == registerId)
                    {
                        return temp;
                    }
                }
            }
            return null;
        }


    }
}

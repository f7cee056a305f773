/*
 * Owns the rebate table as a list manager of PaymentRebateConfig rows, which is loaded from one
 * config path and reached through a single static instance. Loading prefers a valid binary table
 * at the resolved path and otherwise reads the text table.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 充值返利活动表
    /// </summary>
    public sealed class PaymentRebateConfigProvider
    {
        private DataListMgr2<PaymentRebateConfig> m_PaymentRebateConfigMgr = new DataListMgr2<PaymentRebateConfig>();

        /// <summary>
        /// Client and server both load the same table path.
        /// </summary>
        public void LoadForClient()
        {
            Load("Config/PaymentRebateConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/PaymentRebateConfig.txt");
        }

        /// <summary>
        /// HomePath.GetAbsolutePath is used only for the validity check; the manager receives the
        /// relative file name in both branches.
        /// </summary>
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_PaymentRebateConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_PaymentRebateConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_PaymentRebateConfigMgr.Clear();
        }

        public DataListMgr2<PaymentRebateConfig> PaymentRebateConfigMgr
        {
            get { return m_PaymentRebateConfigMgr; }
        }

        public int GetPaymentRebateConfigCount()
        {
            return m_PaymentRebateConfigMgr.GetDataCount();
        }

        /// <summary>
        /// Created once when the type initialises, and shared by every caller of Instance.
        /// </summary>
        private static PaymentRebateConfigProvider s_Instance = new PaymentRebateConfigProvider();
        public static PaymentRebateConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}

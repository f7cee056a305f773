/*
 * Holds every VipConfig row in one DataDictionaryMgr2 behind a static instance created with the
 * type. A load call must run before lookups. Load picks binary collection when BinaryTable.IsValid
 * accepts the absolute path and DBC collection otherwise, and GetVipConfig finds rows by the id
 * each VipConfig reports, its VIP level.
 */
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// VIP配置表提供者
    /// </summary>
    public sealed class VipConfigProvider
    {
        // VIP数据
        private DataDictionaryMgr2<VipConfig> m_dictVipConfig = null;

        // 定义单件实例
        private static VipConfigProvider s_instance = new VipConfigProvider();


        public VipConfigProvider()
        {
            // The constructor is public, so any extra instance keeps its own data apart from
            // Instance.
            m_dictVipConfig = new DataDictionaryMgr2<VipConfig>();
        }

        #region 公共接口
        /// <summary>
        /// 辅助加载 VIP配置
        /// </summary>
        public void LoadForClient()
        {
            string file = @"Data/vip.bin";
            Load(file);
        }

        public void LoadForServer()
        {
            string file = @"Data/vip.bin";
            Load(file);
        }

        public void Load(string file)
        {
            // Client and server both reach here with the same relative file; only the validity
            // check uses the absolute path.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_dictVipConfig.CollectDataFromBinary(file);
            }
            else
            {
                m_dictVipConfig.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }


        public void Clear()
        {
            m_dictVipConfig.Clear();
        }

        public DataDictionaryMgr2<VipConfig> VipConfigMgr
        {
            get { return m_dictVipConfig; }
        }

        public int GetVipConfigCount()
        {
            return m_dictVipConfig.GetDataCount();
        }

        /// <summary>
        /// id is the VIP level, since VipConfig.GetId returns m_VipLevel.
        /// </summary>
        public VipConfig GetVipConfig(int id)
        {
            return m_dictVipConfig.GetDataById(id);
        }


        /// <summary>
        /// 取得单件实例
        /// </summary>
        public static VipConfigProvider Instance
        {
            get { return s_instance; }
        }

        #endregion // 公共接口
    }
}

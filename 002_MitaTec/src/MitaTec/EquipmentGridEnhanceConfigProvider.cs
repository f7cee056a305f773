/*
 * Holds the equipment grid enhance rows in one DataDictionaryMgr2 and serves them by id, by count,
 * and by a match on m_QHLv and m_WearParts. Load chooses the source from the path. When
 * BinaryTable.IsValid accepts the absolute path, it reads the binary table; otherwise it reads the
 * DBC data under the same relative path. A shared instance is created when the type is first used,
 * and the public constructor still allows separate instances.
 */
namespace MitaTec
{
    //配置管理器
    public sealed class EquipmentGridEnhanceConfigProvider
    {
        public void LoadForClient()
        {
            Load("ClientData/EquipmentGridEnhanceConfig");
        }

        public void LoadForServer()
        {
            Load("ServerData/EquipmentGridEnhanceConfig");
        }

        public void Load(string file)
        {
            // The validity check is made on the absolute path, but both collectors receive the
            // relative path exactly as passed in.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_EquipmentGridEnhanceConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_EquipmentGridEnhanceConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            m_EquipmentGridEnhanceConfigMgr.Clear();
        }

        public DataDictionaryMgr2<EquipmentGridEnhanceConfig> EquipmentGridEnhanceConfigMgr { get { return m_EquipmentGridEnhanceConfigMgr; } }
        DataDictionaryMgr2<EquipmentGridEnhanceConfig> m_EquipmentGridEnhanceConfigMgr;

        /// <summary>
        /// 取得EquipmentGridEnhanceConfig配置数量
        /// </summary>
        public int GetEquipmentGridEnhanceConfigCount()
        {
            return m_EquipmentGridEnhanceConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 取得EquipmentGridEnhanceConfig配置
        /// </summary>
        public EquipmentGridEnhanceConfig GetEquipmentGridEnhanceConfig(int id)
        {
            return m_EquipmentGridEnhanceConfigMgr.GetDataById(id);
        }

        public static EquipmentGridEnhanceConfigProvider Instance
        {
            get { return s_instance; }
        }

        public EquipmentGridEnhanceConfigProvider()
        {
            m_EquipmentGridEnhanceConfigMgr = new DataDictionaryMgr2<EquipmentGridEnhanceConfig>();
        }

        public EquipmentGridEnhanceConfig GetDataByMultiCondtions(int QHLv, int weakParts)
        {
            // Probes ids 1 through the row count in order and returns the first row whose level
            // and part both match. With a count of 3 it tries ids 1, 2 and 3, and an id that gives
            // null is skipped.
            for (int i = 1; i <= GetEquipmentGridEnhanceConfigCount(); i++)
            {
                EquipmentGridEnhanceConfig temptEnhanceConfig = GetEquipmentGridEnhanceConfig(i);
                if (temptEnhanceConfig != null)
                {
                    if (temptEnhanceConfig.m_QHLv == QHLv && temptEnhanceConfig.m_WearParts == weakParts)
                    {
                        return temptEnhanceConfig;
                    }
                }
            }
            // Null when no probed row matches, including when the manager holds no rows at all.
            return null;
        }

        static EquipmentGridEnhanceConfigProvider s_instance = new EquipmentGridEnhanceConfigProvider();
    }
}

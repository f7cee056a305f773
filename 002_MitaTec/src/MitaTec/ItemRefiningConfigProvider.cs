/*
 * Singleton that loads the refining table into a DataDictionaryMgr2 of ItemRefiningConfig and
 * answers lookups by id or by a pair of grades. Load picks the binary reader when the file passes
 * BinaryTable.IsValid and the DBC reader otherwise. Lookups only see rows once Load, LoadForClient
 * or LoadForServer has run, and Clear empties the map.
 */
namespace MitaTec
{
    public sealed class ItemRefiningConfigProvider
    {
        //装备精炼配置
        private readonly DataDictionaryMgr2<ItemRefiningConfig> s_ItemRefiningConfigMap = new DataDictionaryMgr2<ItemRefiningConfig>();

        public static ItemRefiningConfigProvider Instance
        {
            get { return s_Instance; }
        }
        private static readonly ItemRefiningConfigProvider s_Instance = new ItemRefiningConfigProvider();

        public void LoadForClient()
        {
            this.Load(ClientConfigDefine.ItemRefiningFile);
        }

        /// <summary>
        /// Loads the same file as LoadForClient.
        /// </summary>
        public void LoadForServer()
        {
            this.Load(ClientConfigDefine.ItemRefiningFile);
        }

        /// <summary>
        /// 加载
        /// </summary>
        public void Load(string file)
        {
            // Validity is checked on the absolute path from HomePath, while the collect calls get
            // the file name as passed.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)) == true)
                s_ItemRefiningConfigMap.CollectDataFromBinary(file);
            else
                s_ItemRefiningConfigMap.CollectDataFromDBC(file);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(string file)
        {
        }


        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            s_ItemRefiningConfigMap.Clear();
        }

        /// <summary>
        /// 装备精炼配置映射
        /// </summary>
        public DataDictionaryMgr2<ItemRefiningConfig> ItemRefiningConfigMgr
        {
            get { return s_ItemRefiningConfigMap; }
        }
        /// <summary>
        /// 获得装备精炼配置总数
        /// </summary>
        /// <returns></returns>
        public int GetItemRefiningConfigCount()
        {
            return s_ItemRefiningConfigMap.GetDataCount();
        }

        /// <summary>
        /// 根据标识符获得装备精炼配置
        /// </summary>
        /// <param name="id">标识符</param>
        /// <returns>装备精炼配置 </returns>
        public ItemRefiningConfig GetItemRefiningConfig(int id)
        {
            return s_ItemRefiningConfigMap.GetDataById(id);
        }

        /// <summary>
        /// 根据两个品阶查找精炼配置
        /// </summary>
        public ItemRefiningConfig GetDataByItemID(int item1_Id, int item2_Id)
        {
            // Probes ids 1 through the record count in order and returns the first row whose
            // grades match the pair either way round, so rows with ids outside that range are not
            // reached. Example: a row with Grade_1 5 and Grade_2 3 matches both (3, 5) and (5, 3).
            for (int Id = 1; Id <= s_ItemRefiningConfigMap.GetDataCount(); ++Id)
            {
                var data = s_ItemRefiningConfigMap.GetDataById(Id);
                if (data != null)
                {
                    if ((data.m_Grade_1 == item1_Id && data.m_Grade_2 == item2_Id) ||
                        (data.m_Grade_1 == item2_Id && data.m_Grade_2 == item1_Id))
                    {
                        return data;
                    }
                }
            }
            // Reached when no probed row matched, including when the map is empty.
            return null;
        }
    }
}

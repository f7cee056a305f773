/*
 * Keeps all loot NPC configs in one DataDictionaryMgr2 behind a single static instance and loads
 * them from a client or a server path. Load chooses the binary reader when BinaryTable.IsValid
 * accepts the resolved absolute path and otherwise falls back to the DBC reader. Both readers
 * receive the path as given, not the resolved one.
 */
namespace MitaTec
{
    /* 战中拾取NPC配置表Provider
     */
    public sealed class LootNpcConfigProvider
    {
        // 记录所有的LootNpcConfig
        private DataDictionaryMgr2<LootNpcConfig> lootNpcConfigMgr = new DataDictionaryMgr2<LootNpcConfig>();

        public void LoadForClient()
        {
            Load(GameDefine2.losLootNpcConfigIniPath);
        }

        public void LoadForServer()
        {
            Load(GameDefine2.serverLootNpcConfigIniPath);
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                lootNpcConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                lootNpcConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            lootNpcConfigMgr.Clear();
        }

        public DataDictionaryMgr2<LootNpcConfig> LootNpcConfigMgr
        {
            get { return lootNpcConfigMgr; }
        }

        public int GetLootNpcConfigCount()
        {
            return lootNpcConfigMgr.GetDataCount();
        }

        /// <summary>
        /// Delegates the lookup to the manager's GetDataById, so it returns whatever that manager
        /// holds for the id.
        /// </summary>
        public LootNpcConfig GetLootNpcConfig(int id)
        {
            return lootNpcConfigMgr.GetDataById(id);
        }

        public static LootNpcConfigProvider Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Created once when the type is initialized; Instance returns this same object every time.
        /// </summary>
        private static readonly LootNpcConfigProvider s_instance = new LootNpcConfigProvider();
    }
}

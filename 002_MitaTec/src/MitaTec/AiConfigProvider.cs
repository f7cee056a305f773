/*
 * Holds the AiConfig rows in one shared DataDictionaryMgr2, reached through the static Instance.
 * LoadForClient uses Config/AiConfig.txt and LoadForServer uses Config/AiConfig.bytes, both
 * through Load, which prefers a valid binary table and otherwise parses the DBC file.
 */
namespace MitaTec
{
    public sealed class AiConfigProvider
    {

        /// <summary>
        /// Every accessor shares this manager. AiConfigMgr returns the instance itself, so changes
        /// made through it are seen by GetAiConfig and GetAiConfigCount.
        /// </summary>
        private DataDictionaryMgr2<AiConfig> AiConfigMgr_ = new DataDictionaryMgr2<AiConfig>();

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void LoadForClient()
        {
            Load(@"Config/AiConfig.txt");
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void LoadForServer()
        {
            Load(@"Config/AiConfig.bytes");
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // IsValid is checked against the absolute path, but the manager is given the
                // relative path unchanged.
                AiConfigMgr_.CollectDataFromBinary(file);
                return;
            }
            // 加载原始DBC文件
            AiConfigMgr_.CollectDataFromDBC(file);
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Save(string file)
        {
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Clear()
        {
            AiConfigMgr_.Clear();
        }

        public DataDictionaryMgr2<AiConfig> AiConfigMgr
        {
            get { return AiConfigMgr_; }
        }

        public int GetAiConfigCount()
        {
            return AiConfigMgr_.GetDataCount();
        }

        public AiConfig GetAiConfig(int id)
        {
            return AiConfigMgr_.GetDataById(id);
        }

        static AiConfigProvider instance = new AiConfigProvider();
        public static AiConfigProvider Instance { get { return instance; } }
    }
}

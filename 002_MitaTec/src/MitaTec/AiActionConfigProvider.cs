/*
 * Holds the AiActionConfig rows in one shared DataDictionaryMgr2, reached through the static
 * Instance. LoadForClient reads Config/AiAction.txt and LoadForServer reads Config/AiAction.bytes,
 * both through Load, which tries the binary table first and falls back to the DBC parser. Count
 * and id lookups go straight to the manager.
 */
namespace MitaTec
{
    public sealed class AiActionConfigProvider
    {

        private DataDictionaryMgr2<AiActionConfig> AiActionConfigMgr_ = new DataDictionaryMgr2<AiActionConfig>();

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void LoadForClient()
        {
            // Load still runs BinaryTable.IsValid on this .txt path, so a valid binary file stored
            // under that name is read as binary.
            Load(@"Config/AiAction.txt");
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void LoadForServer()
        {
            Load(@"Config/AiAction.bytes");
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // Returning here keeps the DBC parser from also running on a file that was already
                // read as binary.
                AiActionConfigMgr_.CollectDataFromBinary(file);
                return;
            }
            // 加载原始DBC文件
            AiActionConfigMgr_.CollectDataFromDBC(file);
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Save(string file)
        {
        }

        // provider是不可以修改的，如果有需求在provider创建的时候加入（服务器/客户端）判断语句
        public void Clear()
        {
            AiActionConfigMgr_.Clear();
        }

        public DataDictionaryMgr2<AiActionConfig> AiActionConfigMgr
        {
            get { return AiActionConfigMgr_; }
        }

        public int GetAiActionConfigCount()
        {
            return AiActionConfigMgr_.GetDataCount();
        }

        public AiActionConfig GetAiActionConfig(int id)
        {
            return AiActionConfigMgr_.GetDataById(id);
        }

        /// <summary>
        /// Initialised with the type, so Instance always returns this same provider.
        /// </summary>
        static AiActionConfigProvider instance = new AiActionConfigProvider();
        public static AiActionConfigProvider Instance { get { return instance; } }
    }
}

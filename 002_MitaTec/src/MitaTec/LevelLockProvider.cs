/*
 * Serves the level lock table from one shared provider reached through Instance. Both load entry
 * points call Load with the same table resource. Load hands the file to the binary reader of the
 * DataDictionaryMgr2<LevelLock> when BinaryTable.IsValid accepts its absolute path, and to the DBC
 * reader otherwise. After loading, the count, the row lookups and GetLevelById all read that one
 * manager, and Clear empties it.
 */
namespace MitaTec
{
    /// <summary>
    /// 等级锁配置表
    /// </summary>
    public sealed class LevelLockProvider
    {
        /// <summary>
        /// Built by the static initializer, so every Instance call returns this one object and
        /// shares its loaded rows.
        /// </summary>
        private static LevelLockProvider s_Instance = new LevelLockProvider();
        private DataDictionaryMgr2<LevelLock> m_LevelLockMgr = new DataDictionaryMgr2<LevelLock>();

        /// <summary>
        /// 客户端加载
        /// </summary>
        public void LoadForClient()
        {
            // Client and server read the same table resource, so both sides get identical rows.
            Load(TableResources.LevelLock);
        }

        /// <summary>
        /// 服务器加载
        /// </summary>
        public void LoadForServer()
        {
            Load(TableResources.LevelLock);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="file">配置表格文件</param>
        public void Load(string file)
        {
            var absoluteFile = HomePath.GetAbsolutePath(file);
            // The format test uses the absolute path, while the manager is handed file exactly as
            // passed in.
            if (BinaryTable.IsValid(absoluteFile))
            {
                m_LevelLockMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_LevelLockMgr.CollectDataFromDBC(file);
            }
        }

        /// <summary>
        /// 存储数据
        /// </summary>
        /// <param name="file">文件路径</param>
        public void Save(string file)
        {
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            m_LevelLockMgr.Clear();
        }

        /// <summary>
        /// 获取数据管理器
        /// </summary>
        public DataDictionaryMgr2<LevelLock> LevelLockMgr
        {
            get
            {
                return m_LevelLockMgr;
            }
        }

        /// <summary>
        /// 获得配置项数量
        /// </summary>
        /// <returns>配置项数量</returns>
        public int GetLevelLockCount()
        {
            return m_LevelLockMgr.GetDataCount();
        }

        /// <summary>
        /// 根据编号获取等级锁数据
        /// </summary>
        /// <param name="id">配置编号</param>
        /// <returns>等级锁数据</returns>
        public LevelLock GetLevelLock(int id)
        {
            return m_LevelLockMgr.GetDataById(id);
        }

        /// <summary>
        /// 获得数据提供者单例
        /// </summary>
        public static LevelLockProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }


        /// <summary>
        /// Gives the m_Level of the row with this id, or 0 when no row exists, so callers cannot
        /// tell a missing id from a row whose level is 0.
        /// </summary>
        public int GetLevelById(int id)
        {
            LevelLock data = m_LevelLockMgr.GetDataById(id);
            if (data != null)
            {
                return data.m_Level;
            }
            return 0;
        }

    }
}

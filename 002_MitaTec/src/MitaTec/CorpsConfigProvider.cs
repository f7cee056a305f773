/*
 * Gives the program one shared holder for corps configuration rows, loaded into a
 * DataDictionaryMgr2 keyed by id from either a binary file or a DBC file. Callers reach it through
 * Instance, load a file, and then ask for the row count, a row by id, or the member capacity for a
 * corps level.
 */
using System;

namespace MitaTec
{
    public sealed class CorpsConfigProvider
    {
        private DataDictionaryMgr2<CorpsConfig> m_CorpsConfigMgr;
        /// <summary>
        /// The static initializer creates this instance, so Instance already returns it when
        /// callers first use it.
        /// </summary>
        static CorpsConfigProvider m_Instance = new CorpsConfigProvider();
 
        #region 载入
        #region 客户端..服务器通用
        /// <summary>
        /// 客户端载入data.dbc
        /// </summary>
        public void LoadForClient()
        {
            this.Load("Data/data.dbc");
        }
        /// <summary>
        /// 服务器端载入data.bin
        /// </summary>
        public void LoadForServer()
        {
            this.Load("Data/data.bin");
        }
        #endregion
        /// <summary>
        /// 载入时，可以是dbc/bin文件
        /// </summary>
        public void Load(string file)
        {
            // The validity check uses the absolute path, but both collectors receive the relative
            // name. Any file that BinaryTable.IsValid rejects is read as DBC, whatever its
            // extension.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_CorpsConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_CorpsConfigMgr.CollectDataFromDBC(file);
            }
        }
        public void Save(string file)
        {
        }
        public void Clear()
        {
            m_CorpsConfigMgr.Clear();
        }
        #endregion
        #region 属性
        public DataDictionaryMgr2<CorpsConfig> CorpsConfigMgr
        {
            get { return this.m_CorpsConfigMgr; }
        }
        public int GetCorpsConfigCount()
        {
            return this.m_CorpsConfigMgr.GetDataCount();
        }
        public CorpsConfig GetCorpsConfig(int id)
        {
            return this.m_CorpsConfigMgr.GetDataById(id);
        }
        public static CorpsConfigProvider Instance
        {
            get { return m_Instance; } 
        }
        #endregion
        /// <summary>
        /// Reads the level list from the row with id 1 and returns 20 when that level has no entry.
        /// For example, level 2 gives index 1 and returns Capacitys[1], while level 5 with three
        /// entries gives index 4, fails the Count test and returns 20. Only the upper bound is
        /// tested, so level must be 1 or more.
        /// </summary>
        public int GetCorpsCapacityByLevel(int level)
        {
            int capacity = 20;
            int levelIdx = level - 1;
            CorpsConfig confg = this.m_CorpsConfigMgr.GetDataById(1);
            if (null != confg.Capacitys)
            {
                if (levelIdx < confg.Capacitys.Count)
                {
                    capacity = confg.Capacitys[levelIdx];
                }
            }
            return capacity;
        }
        #region 构造
        public CorpsConfigProvider()
        {
            m_CorpsConfigMgr = new DataDictionaryMgr2<CorpsConfig>();
        }
        #endregion
    }
}

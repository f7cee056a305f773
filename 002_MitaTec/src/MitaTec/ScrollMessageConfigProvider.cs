/*
 * Keeps one shared scrolling-notice table. LoadForClient reads it from a fixed path. Load picks
 * the binary form when BinaryTable.IsValid accepts the file's absolute path, and reads the text
 * table otherwise. The getters then count rows or look one up by id.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 跑马灯公告表
    /// </summary>
    public sealed class ScrollMessageConfigProvider
    {
        /// <summary>
        /// Load, Clear and every getter share this manager, and Instance hands out one provider, so
        /// all callers read the same table.
        /// </summary>
        private DataDictionaryMgr2<ScrollMessageConfig> m_ScrollMessageConfigMgr = new DataDictionaryMgr2<ScrollMessageConfig>();

        public void LoadForClient()
        {
            Load("Config/ScrollMessageConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_ScrollMessageConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_ScrollMessageConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_ScrollMessageConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ScrollMessageConfig> ScrollMessageConfigMgr
        {
            get { return m_ScrollMessageConfigMgr; }
        }

        public int GetScrollMessageConfigCount()
        {
            return m_ScrollMessageConfigMgr.GetDataCount();
        }

        public ScrollMessageConfig GetScrollMessageConfig(int id)
        {
            return m_ScrollMessageConfigMgr.GetDataById(id);
        }

        private static ScrollMessageConfigProvider s_Instance = new ScrollMessageConfigProvider();
        public static ScrollMessageConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}

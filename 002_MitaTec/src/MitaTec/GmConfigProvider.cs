/*
 * Keeps the GM account table and a string set built from it, so that accounts can be checked
 * quickly. Load reads the binary or text form of the table and then calls OnLoad, which copies
 * each row's m_Account into the set. IsGmAccount consults only the set, so the set must be rebuilt
 * through Load whenever the list changes. Clear empties both containers.
 */
using System.Collections.Generic;

namespace MitaTec
{
    public sealed partial class GmConfigProvider
    {
        /// <summary>
        /// GM账号列表.
        /// </summary>
        private DataListMgr2<GmListConfig> m_GmListMgr;

        public void LoadForServer()
        {
            Load("Data/Server/Misc/GmList.tab");
        }
        /// <summary>
        /// 通过自动判断加载GM的DBC或者二进制表格.
        /// </summary>
        /// <param name="file">文件路径，比如: Data/Misc/Gm.tab</param>
        public void Load(string file)
        {
            // The binary form is chosen when the resolved absolute path holds a valid binary
            // table; otherwise the text parser reads the relative path.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_GmListMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_GmListMgr.CollectDataFromDBC(file);
            }
            // 加载结束后，将所有的账号拷贝一份到HashSet中，便于高效验证GM账号
            OnLoad();
        }

        /// <summary>
        /// 保存数据文件
        /// </summary>
        /// <param name="file"></param>
        public void Save(string file)
        {
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            // The list and the accounts copied into the set are both cleared, so IsGmAccount
            // answers false until the table is loaded again.
            m_GmListMgr.Clear();
            m_gmAccountSet.Clear();
        }

        public DataListMgr2<GmListConfig> GmListConfigMgr
        {
            get
            {
                return m_GmListMgr;
            }
        }

        public int GetGmListConfigCount()
        {
            return m_GmListMgr.GetDataCount();
        }

        #region Singleton
        /// <summary>
        /// 单件
        /// </summary>
        public static GmConfigProvider Instance
        {
            get
            {
                return s_instance;
            }
        }

        private static GmConfigProvider s_instance = new GmConfigProvider();
        #endregion

        private HashSet<string> m_gmAccountSet;
        /// <summary>
        /// This adds to the set without emptying it first, so accounts from an earlier Load remain
        /// until Clear is called. An account listed twice is stored only once.
        /// </summary>
        private void OnLoad()
        {
            var count = m_GmListMgr.GetDataCount();
            var list = m_GmListMgr.GetData();
            for (var i = 0; i < count; ++i)
            {
                var gmAccount = list[i];
                if (!m_gmAccountSet.Contains(gmAccount.m_Account))
                {
                    m_gmAccountSet.Add(gmAccount.m_Account);
                }
            }
        }

        /// <summary>
        /// This is an exact, case-sensitive match against the accounts collected by OnLoad, and it
        /// returns false before any Load.
        /// </summary>
        public bool IsGmAccount(string account)
        {
            return m_gmAccountSet.Contains(account);
        }

        /// <summary>
        /// Both containers are created here because Load writes into the list and OnLoad writes
        /// into the set.
        /// </summary>
        public GmConfigProvider()
        {
            m_GmListMgr = new DataListMgr2<GmListConfig>();
            m_gmAccountSet = new HashSet<string>();
        }
    }
}

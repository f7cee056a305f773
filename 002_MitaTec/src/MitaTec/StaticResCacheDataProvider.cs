/*
 * Keeps the cache-resource table in one shared DataDictionaryMgr2 and adds searches over it.
 * GetData and GetDataByLevelId scan every entry and return the first one whose cache type and
 * resource ID match, or null. SearchCacheDataByLevelId starts from a level's entry and follows
 * m_LinkList IDs recursively. It collects every reachable entry into a caller-owned dictionary
 * keyed by ID.
 */
using System.Collections.Generic;
using System;

namespace MitaTec
{
    public sealed class StaticResCacheDataProvider
    {
        /// <summary>
        /// 部分特修的Cache资源表
        /// </summary>
        DataDictionaryMgr2<StaticResCacheData> m_StaticResCacheData = new DataDictionaryMgr2<StaticResCacheData>();

        #region 静态
        /// <summary>
        /// 静态单例
        /// </summary>
        private static StaticResCacheDataProvider s_Instance = new StaticResCacheDataProvider();

        public static StaticResCacheDataProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }

        #endregion

        public void LoadForClient()
        {
            Load("ClientTable/data/StaticResCacheData.bytes");
        }

        /// <summary>
        /// Loads binary if BinaryTable.IsValid accepts the absolute path, otherwise parses the same
        /// relative path as a DBC text table.
        /// </summary>
        public void Load(string file)
        {
            bool bBin = BinaryTable.IsValid(HomePath.GetAbsolutePath(file));
            if (bBin)
            {
                m_StaticResCacheData.CollectDataFromBinary(file);
            }
            else
            {
                m_StaticResCacheData.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_StaticResCacheData.Clear();
        }

        public DataDictionaryMgr2<StaticResCacheData> StaticResCacheDataMgr
        {
            get { return m_StaticResCacheData; }
        }

        public int GetStaticResCacheDataCount()
        {
            return m_StaticResCacheData.GetDataCount();
        }

        public StaticResCacheData GetStaticResCacheData(int id)
        {
            return m_StaticResCacheData.GetDataById(id);
        }


        /// <summary>
        /// 根据资源数据索引取Cache资源信息
        /// </summary>
        public StaticResCacheData GetDataById(int id)
        {
            return m_StaticResCacheData.GetDataById(id);
        }

        /// <summary>
        /// 查找特定类型的指定资源
        /// </summary>
        public StaticResCacheData GetData(ResCacheType type, int resId)
        {
            // Linear scan in the manager's iteration order. Entries that are not
            // StaticResCacheData are skipped by the as cast, and when several entries match, the
            // first one reached wins.
            foreach (KeyValuePair<int, object> pair in m_StaticResCacheData.GetData())
            {
                StaticResCacheData stData = pair.Value as StaticResCacheData;
                if (stData != null && stData.m_CacheType == type && resId == stData.m_ResId)
                    return stData;
            }

            return null;
        }

        /// <summary>
        /// Same scan as GetData, fixed to ResCacheType.level, so levelId is matched against m_ResId
        /// and not the table ID.
        /// </summary>
        public StaticResCacheData GetDataByLevelId(int levelId)
        {
            foreach (KeyValuePair<int, object> pair in m_StaticResCacheData.GetData())
            {
                StaticResCacheData stData = pair.Value as StaticResCacheData;
                if (stData != null && stData.m_CacheType == ResCacheType.level && levelId == stData.m_ResId)
                    return stData;
            }

            return null;
        }

        /// <summary>
        /// 查找指定场景的Cache 资源表数据。返回值中levelCacheData表示场景本身Cache资源表，输出参数container中存储此场景需要提前加载的Cache资源表数据
        /// </summary>
        public void SearchCacheDataByLevelId(int levelId, out StaticResCacheData levelCacheData, ref Dictionary<int, StaticResCacheData> container)
        {
            // The level's own entry comes back through the out parameter and goes into container
            // only if some link leads back to its ID. Entries already in container stay there and
            // are not walked again.
            levelCacheData = this.GetDataByLevelId(levelId);
            if (levelCacheData != null)
                m_RecursionSearchLinkedCacheData(levelCacheData, ref container);
        }

        /// <summary>
        /// Depth-first walk in which a child is added before its own links are followed, and the
        /// ContainsKey check stops revisits, so cycles end. For example, say level L links 2 and 3,
        /// and entry 2 links 3. Entry 2 is added, its walk adds 3, and L's later link to 3 is
        /// skipped, leaving {2, 3}.
        /// </summary>
        private bool m_RecursionSearchLinkedCacheData(StaticResCacheData parent, ref Dictionary<int, StaticResCacheData> container)
        {
            if (parent.m_LinkList != null && parent.m_LinkList.Count > 0)//当前资源表数据下还有链接到其他资源表的数据
            {
                foreach (int linkId in parent.m_LinkList)
                {
                    // A failure on one link is logged with the parent and link IDs, and the loop
                    // goes on to the next link.
                    try
                    {
                        StaticResCacheData childData = m_StaticResCacheData.GetDataById(linkId);
                        // If the lookup returns null, the link is skipped without a log; only an
                        // exception reaches the error message.
                        if (childData != null && !container.ContainsKey(linkId))
                        {
                            container.Add(linkId, childData);//将其自身加到容器中
                            if (childData.m_LinkList != null && childData.m_LinkList.Count > 0)//递归其自身下链接到其他资源表的数据
                                m_RecursionSearchLinkedCacheData(childData, ref container);
                        }
                    }
                    catch (Exception e)
                    {
                        //找住链接表数据失败，打印一个错误日志
                        string error = string.Format("StaticCache id:{0} link id:{1} data not found!\n exception:{2}", parent.m_Id, linkId, e);
                        LogSystem.Error(error);
                    }
                }
            }

            // Returns true in every case, so callers get results only through container.
            return true;
        }
    }
}

/*
 * Singleton that owns the scene table and a cache of map data per scene resource id. Load fills
 * the table from a binary table when HomePath resolves the file to a valid one, otherwise from the
 * text table; lookups then read it by id or scan it. GetMapDataBySceneResId builds a
 * MapDataProvider the first time a resource id is asked for and keeps it until Clear, so scenes
 * sharing a resource share one instance.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 场景表。Load 的文件虽名为 Config/Scene.xml，内容与其它表一样是制表符分隔的表（或二进制表）。
    /// 每个场景资源(m_SceneResId)的场景逻辑表由 GetMapDataBySceneResId 按需加载并缓存。
    /// </summary>
    public sealed class SceneConfigProvider
    {
        private DataDictionaryMgr2<SceneConfig> m_SceneConfigMgr = new DataDictionaryMgr2<SceneConfig>();
        private Dictionary<int, MapDataProvider> m_MapDatas = new Dictionary<int, MapDataProvider>();

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SceneConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_SceneConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        /// <summary>
        /// 场景表与已加载的地图数据一起清掉
        /// </summary>
        public void Clear()
        {
            m_SceneConfigMgr.Clear();
            // Dropping the map data too means the next GetMapDataBySceneResId reloads from
            // whatever table is loaded then.
            m_MapDatas.Clear();
        }

        public DataDictionaryMgr2<SceneConfig> SceneConfigMgr
        {
            get { return m_SceneConfigMgr; }
        }

        public int GetSceneConfigCount()
        {
            return m_SceneConfigMgr.GetDataCount();
        }

        public SceneConfig GetSceneConfigById(int id)
        {
            return m_SceneConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// 章节(m_Section)为 chapterId 的场景，按 id 从小到大；每次调用新建列表
        /// </summary>
        public List<SceneConfig> GetChapterScenes(int chapterId)
        {
            List<SceneConfig> ret = new List<SceneConfig>();
            foreach (KeyValuePair<int, object> pair in m_SceneConfigMgr.GetData())
            {
                SceneConfig config = pair.Value as SceneConfig;
                if (null != config && config.m_Section == chapterId)
                {
                    ret.Add(config);
                }
            }
            // Sorted here because the dictionary scan gives no order; ids 12, 10, 11 come back as
            // 10, 11, 12.
            ret.Sort((a, b) => a.m_Id.CompareTo(b.m_Id));
            return ret;
        }

        /// <summary>
        /// 场景资源 resId 的地图数据：第一次取时从使用该资源的第一个场景的 SceneLogicFile 加载。
        /// 没有场景用这个资源时返回 null。
        /// </summary>
        public MapDataProvider GetMapDataBySceneResId(int resId)
        {
            MapDataProvider mapData;
            if (m_MapDatas.TryGetValue(resId, out mapData))
            {
                return mapData;
            }
            SceneConfig sceneConfig = null;
            foreach (KeyValuePair<int, object> pair in m_SceneConfigMgr.GetData())
            {
                SceneConfig config = pair.Value as SceneConfig;
                // Keeps the smallest id among matches: with scenes 7 and 3 both on resource 2,
                // scene 3 is the one loaded.
                if (null != config && config.m_SceneResId == resId && (null == sceneConfig || config.m_Id < sceneConfig.m_Id))
                {
                    sceneConfig = config;
                }
            }
            // A miss is not cached, so each later call for that id scans the table again.
            if (null == sceneConfig)
            {
                return null;
            }
            mapData = new MapDataProvider();
            mapData.Load(sceneConfig);
            m_MapDatas.Add(resId, mapData);
            return mapData;
        }

        private static SceneConfigProvider s_Instance = new SceneConfigProvider();
        public static SceneConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}

/*
 * Holds one shared table of string-dictionary rows plus a key lookup built from them. Load reads
 * the rows through the list manager, using the binary reader when BinaryTable.IsValid accepts the
 * file's absolute path and the DBC text reader otherwise, then rebuilds the lookup and sets
 * IsReady. GetStrByKey consults only the lookup, so it returns null for every key until a Load has
 * completed.
 */
using System.Collections.Generic;

///////////////////////////////////////////////////////////
///                                                      //
/// 描述：字典配置                                        //
///                                                      //
/// 本类功能：提供对字典配置的访问。                      //
///                                                      //
///////////////////////////////////////////////////////////

namespace MitaTec
{
    public sealed class StrDictionaryProvider
    {
        /// <summary>
        /// Owns the rows in load order; Clear empties it but leaves m_StrDictionaryPool and
        /// m_IsReady as they were.
        /// </summary>
        private DataListMgr2<StrDictionary> m_StrDictionaryMgr;

        private static StrDictionaryProvider m_Instance = new StrDictionaryProvider();

        #region 属性

        private bool m_IsReady = false;

        /// <summary>
        /// Null until the first Load, then replaced by a new dictionary on each Load.
        /// </summary>
        private Dictionary<string, StrDictionary> m_StrDictionaryPool;
        #endregion

        public void LoadForClient()
        {
            Load(AppConfig.StringDictionaryFile);
        }

        public void LoadForServer()
        {
            Load(AppConfig.StringDictionaryServerFile);
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_StrDictionaryMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_StrDictionaryMgr.CollectDataFromDBC(file);
            }

            PostLoadStrDictionary();
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_StrDictionaryMgr.Clear();
        }

        public DataListMgr2<StrDictionary> StrDictionaryMgr
        {
            get { return m_StrDictionaryMgr; }
        }

        public int GetStrDictionaryCount()
        {
            return m_StrDictionaryMgr.GetDataCount();
        }

        public static StrDictionaryProvider Instance
        {
            get { return m_Instance; }
        }
        #region IDManager调用方法

        public bool IsReady
        {
            get { return m_IsReady; }
        }

        [System.ObsoleteAttribute]
        public string GetDictString(int id)
        {
            return System.Environment.StackTrace;
        }

        [System.ObsoleteAttribute]
        public string Format(int id, params object[] args)
        {
            return System.Environment.StackTrace;
        }

        [System.ObsoleteAttribute]
        public string GetStrById(int id)
        {
            return System.Environment.StackTrace;
        }

        public string GetStrByKey(string key)
        {
            StrDictionary pStrDictionary = null;
            // The null check covers calls made before any Load; a null key still makes TryGetValue
            // throw ArgumentNullException.
            if (m_StrDictionaryPool != null && m_StrDictionaryPool.TryGetValue(key, out pStrDictionary))
            {
                return pStrDictionary.m_String;
            }

            return null;
        }

        private void PostLoadStrDictionary()
        {
            List<StrDictionary> pData = m_StrDictionaryMgr.GetData();

            m_StrDictionaryPool = new Dictionary<string, StrDictionary>(pData.Count);

            for (int i = 0; i < pData.Count; i++)
            {
                // Duplicate keys keep the first row in load order and log each later one: for keys
                // a, b, a the pool holds two entries and one error is written.
                if (m_StrDictionaryPool.ContainsKey(pData[i].m_Key))
                {
                    LogSystem.Error("字典中存在相同的key:{0}",pData[i].m_Key);
                    continue;
                }

                m_StrDictionaryPool.Add(pData[i].m_Key, pData[i]);
            }

            // Reached only after every row is processed, so a row with a null m_Key, which makes
            // ContainsKey throw, ends the load without getting here.
            m_IsReady = true;
        }
        #endregion

        public StrDictionaryProvider()
        {
            m_StrDictionaryMgr = new DataListMgr2<StrDictionary>();
        }
    }
}

/*
 * Holds the newbie guide configuration table in one process-wide instance and offers lookup by id,
 * a count and a full list. LoadForClient builds a path under the data directory; Load then fills
 * the shared DataDictionaryMgr2 from a binary table or from a DBC file. Clear empties that same
 * store, so every caller sees the change.
 */
using UnityEngine;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class NewbieGuideConfigProvider
    {
        #region 数据接口
        public void LoadForClient()
        {
            Load(MitaTec.DataPath.DATA_PATH + "newbieguide.bytes");
        }
        //从文件中加载
        public void Load(string file)
        {
            // Validity is tested on the resolved absolute path, while both collectors receive the
            // path exactly as passed in.
            if (MitaTec.BinaryTable.IsValid(MitaTec.HomePath.GetAbsolutePath(file)))
            {
                this.m_dataMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_dataMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        //清除所有数据
        //! 谨慎使用，运行期间除非有特殊需求，否则不建议清除配置数据
        public void Clear()
        {
            this.m_dataMgr.Clear();
        }

        public DataDictionaryMgr2<NewbieGuideConfig> NewbieGuideConfigMgr
        {
            get { return m_dataMgr; }
        }

        public int GetNewbieGuideConfigCount()
        {
            return this.m_dataMgr.GetDataCount();
        }

        public NewbieGuideConfig GetNewbieGuideConfig(int id)
        {
            return this.m_dataMgr.GetDataById(id);
        }
        //! 新手引导的配置表数据
        private DataDictionaryMgr2<NewbieGuideConfig> m_dataMgr;
        #endregion


        #region 系统方法
        public NewbieGuideConfigProvider()
        {
            this.m_dataMgr = new DataDictionaryMgr2<NewbieGuideConfig>();
        }

        //建造者
        static NewbieGuideConfigProvider()
        {
            // The static constructor runs before Instance is first read, so Instance never returns
            // null.
            Instance_ = new NewbieGuideConfigProvider();
        }
        #endregion

        public static MitaTec.NewbieGuideConfigProvider Instance
        {
            get { return NewbieGuideConfigProvider.Instance_; }
        }

        public List<NewbieGuideConfig> GetAllConfig()
        {
            // A fresh list is built on each call, in the dictionary's enumeration order.
            List<NewbieGuideConfig> retList = new List<NewbieGuideConfig>();
            MyDictionary<int, object> dict = m_dataMgr.GetData();
            var enumerator = dict.GetEnumerator();
            while(enumerator.MoveNext())
            {
                // Entries are stored as object; any value that is not a NewbieGuideConfig is
                // skipped rather than raising an error.
                NewbieGuideConfig config = enumerator.Current.Value as NewbieGuideConfig;
                if(config == null)
                {
                    continue;
                }
                retList.Add(config);
            }
            return retList;
        }

        private static NewbieGuideConfigProvider Instance_;
    }
}

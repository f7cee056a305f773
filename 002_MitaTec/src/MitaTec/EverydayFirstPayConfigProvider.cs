/*
 * Keeps every daily first-pay entry in a list manager behind one shared instance. Entries are
 * loaded from a binary table when BinaryTable.IsValid accepts the resolved path, and from a text
 * table otherwise. GetActiveData filters for entries that have not yet ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StringTable;

namespace MitaTec
{
    public  sealed class EverydayFirstPayConfigProvider
    {
        private  DataListMgr2<EverydayFirstPayConfig> m_Provider = new DataListMgr2<EverydayFirstPayConfig>();
        public void LoadForServer()
        {
			Load(Strings.Get(77932));
        }

        public void Load(string file)
        {
            // The validity check uses the absolute path, but both loaders receive the original
            // file argument unchanged.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_Provider.CollectDataFromBinary(file);
            }
            else
            {
                m_Provider.CollectDataFromDBC(file);
            }
        }


        public void Save(string file)
        {
        }

        public void Clear()
        {
            this.m_Provider.Clear();
            
        }

        public DataListMgr2<EverydayFirstPayConfig> EverydayFirstPayConfigMgr
        {
            get { return m_Provider; }
        }

        public int GetEverydayFirstPayConfigCount()
        {
            return m_Provider.GetDataCount();
        }

        private static EverydayFirstPayConfigProvider m_Instance = new EverydayFirstPayConfigProvider();
        public static EverydayFirstPayConfigProvider Instance
        {
            get { return EverydayFirstPayConfigProvider.m_Instance; }
        }

        public List<EverydayFirstPayConfig> GetActiveData()
        {
            List<EverydayFirstPayConfig> firstPayConfigs = m_Provider.GetData();
            // Only EndTime is compared, against local DateTime.Now. An entry ending one second
            // from now is kept, and one ending exactly now is dropped. Each call returns a new
            // list.
            return firstPayConfigs.Where(item => DateTime.Now < item.EndTime).ToList();
        }
    }
}

/*
 * Holds the arena buy-fight-count config table behind a static shared instance and passes all
 * loading and lookups to one DataDictionaryMgr2. LoadForClient and LoadForServer differ only in
 * the file extension they pass to Load. Load chooses the binary or the DBC reader, and the count
 * and id getters read whatever the last load collected.
 */
using System;


namespace MitaTec
{
    public sealed class ArenaBuyFightCountConfigProvider
    {
        DataDictionaryMgr2<ArenaBuyFightCountConfig> s_ArenaBuyFightCountConfigMgr = new DataDictionaryMgr2<ArenaBuyFightCountConfig>();
        /// <summary>
        /// Built when the type is initialized; every caller going through Instance reaches this
        /// object and so the same manager.
        /// </summary>
        static ArenaBuyFightCountConfigProvider ms_Instance = new ArenaBuyFightCountConfigProvider();

        public void LoadForClient()
        {
            this.Load("Config/ArenaBuyFightCountConfig.bin");
        }

        public void LoadForServer()
        {
            this.Load("Config/ArenaBuyFightCountConfig.bytes");
        }


        public void Load(String file)
        {
            // The check uses the absolute path, but the manager is given the relative name; if the
            // check fails, the same file goes to the DBC reader.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                s_ArenaBuyFightCountConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                s_ArenaBuyFightCountConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(String file)
        {

        }

        public void Clear()
        {
            s_ArenaBuyFightCountConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ArenaBuyFightCountConfig> ArenaBuyFightCountConfigMgr
        {
            get { return s_ArenaBuyFightCountConfigMgr; }
        }

        public int GetArenaBuyFightCountConfigCount()
        {
            return s_ArenaBuyFightCountConfigMgr.GetDataCount();
        }

        public ArenaBuyFightCountConfig GetArenaBuyFightCountConfig(int id)
        {
            return s_ArenaBuyFightCountConfigMgr.GetDataById(id);
        }

        public static ArenaBuyFightCountConfigProvider Instance
        {
            get { return ms_Instance; }
        }
    }
}

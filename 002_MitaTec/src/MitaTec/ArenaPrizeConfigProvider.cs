/*
 * Holds the arena prize config table behind a static shared instance and passes all loading and
 * lookups to one DataDictionaryMgr2. Client and server loads differ only in file extension. Load
 * picks the binary or DBC reader, and the getters read whatever was collected.
 */
using System;


namespace MitaTec
{
    public sealed class ArenaPrizeConfigProvider
    {
        DataDictionaryMgr2<ArenaPrizeConfig> s_ArenaPrizeConfigMgr = new DataDictionaryMgr2<ArenaPrizeConfig>();
        static ArenaPrizeConfigProvider ms_Instance = new ArenaPrizeConfigProvider();

        public void LoadForClient()
        {
            this.Load("Config/ArenaPrizeConfig.bin");
        }

        public void LoadForServer()
        {
            this.Load("Config/ArenaPrizeConfig.bytes");
        }


        public void Load(String file)
        {
            // Validity is tested on the absolute path while the manager gets the relative name; on
            // failure the same file is read as DBC.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                s_ArenaPrizeConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                s_ArenaPrizeConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(String file)
        {

        }

        public void Clear()
        {
            s_ArenaPrizeConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ArenaPrizeConfig> ArenaPrizeConfigMgr
        {
            get { return s_ArenaPrizeConfigMgr; }
        }

        public int GetArenaPrizeConfigCount()
        {
            return s_ArenaPrizeConfigMgr.GetDataCount();
        }

        /// <summary>
        /// id is passed through unchanged; each ArenaPrizeConfig reports its FitBegin as its id.
        /// </summary>
        public ArenaPrizeConfig GetArenaPrizeConfig(int id)
        {
            return s_ArenaPrizeConfigMgr.GetDataById(id);
        }

        public static ArenaPrizeConfigProvider Instance
        {
            get { return ms_Instance; }
        }
    }
}

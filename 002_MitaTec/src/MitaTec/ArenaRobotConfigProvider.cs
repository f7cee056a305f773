/*
 * Holds the arena robot config table behind a static shared instance, offering only a server load
 * path. Load uses the binary reader when BinaryTable.IsValid accepts the absolute path, and
 * otherwise the DBC reader with the same relative name.
 */
using System;


namespace MitaTec
{
    public sealed class ArenaRobotConfigProvider
    {
        /// <summary>
        /// Created with the provider and kept across Clear, which empties it rather than replacing
        /// it.
        /// </summary>
        DataDictionaryMgr2<ArenaRobotConfig> s_ArenaRobotConfigMgr = new DataDictionaryMgr2<ArenaRobotConfig>();
        static ArenaRobotConfigProvider ms_Instance = new ArenaRobotConfigProvider();


        public void LoadForServer()
        {
            this.Load("Config/ArenaRobotConfig.bytes");
        }


        public void Load(String file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                s_ArenaRobotConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                s_ArenaRobotConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(String file)
        {

        }

        public void Clear()
        {
            s_ArenaRobotConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ArenaRobotConfig> ArenaRobotConfigMgr
        {
            get { return s_ArenaRobotConfigMgr; }
        }

        public int GetArenaRobotConfigCount()
        {
            return s_ArenaRobotConfigMgr.GetDataCount();
        }

        public ArenaRobotConfig GetArenaRobotConfig(int id)
        {
            // id is handed to the manager unchanged.
            return s_ArenaRobotConfigMgr.GetDataById(id);
        }

        public static ArenaRobotConfigProvider Instance
        {
            get { return ms_Instance; }
        }
    }
}

/*
 * Serves scene waypoint configuration from one shared instance. Load reads the SceneWaypoint table
 * into a DataDictionaryMgr2 of SceneWaypointConfig rows, and the count and id lookups then read
 * from that manager. A load must therefore run before any lookup can return loaded rows.
 */
namespace MitaTec
{
    public sealed class SceneWaypointConfigProvider
    {
        private static SceneWaypointConfigProvider s_Instance = new SceneWaypointConfigProvider();
        private DataDictionaryMgr2<SceneWaypointConfig> m_DataMgr = new DataDictionaryMgr2<SceneWaypointConfig>();

        public void LoadForClient()
        {
            // LoadForClient and LoadForServer pass the same relative path, so both sides read one
            // table file.
            Load("Config/SceneWaypoint.DBC.bytes");
        }
        public void LoadForServer()
        {
            Load("Config/SceneWaypoint.DBC.bytes");
        }

        //-----------------------------------------------------------------------------------------
        public void Load(string file)
        {
            // Only the validity check uses the absolute path; either collector receives the
            // relative path as given. A file that fails BinaryTable.IsValid is read as a DBC text
            // table instead.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_DataMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_DataMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_DataMgr.Clear();
        }

        public DataDictionaryMgr2<SceneWaypointConfig> SceneWaypointConfigMgr
        {
            get { return m_DataMgr; }
        }

        public int GetSceneWaypointConfigCount()
        {
            return m_DataMgr.GetDataCount();
        }

        public SceneWaypointConfig GetSceneWaypointConfig(int id)
        {
            return m_DataMgr.GetDataById(id);
        }

        public static SceneWaypointConfigProvider Instance
        {
            get { return s_Instance; }
        }

    };
}

/*
 * Loads robot nick rows for the server into a list manager and hands out nicks at random through
 * one shared instance. GetRobotNick draws an index from Helper.Random over the loaded count and
 * returns the Nick of that row.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class GowRobotNickConfigProvider
    {
        public void LoadForServer( )
		{
            this.Load(FilePathDef.GOW_ROBOT_NICK_SERVER);
		}

        public void Load( string file )
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_GowRobotNickConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_GowRobotNickConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save( string file )
        {
        }

        public void Clear( )
        {
            this.m_GowRobotNickConfigMgr.Clear();
        }

        public DataListMgr2<GowRobotNickConfig> GowRobotNickConfigMgr
        {
            get
            {
                return this.m_GowRobotNickConfigMgr;
            }
        }

        public int GetGowRobotNickConfigCount( )
        {
            return this.m_GowRobotNickConfigMgr.GetDataCount();
        }

        public static GowRobotNickConfigProvider Instance
        {
            get
            {
                return mInstance;
            }
        }

        public string GetRobotNick()
        {
            List<GowRobotNickConfig> dataList = this.m_GowRobotNickConfigMgr.GetData();
            int count = this.m_GowRobotNickConfigMgr.GetDataCount();
            // When nothing is loaded the count is 0. The bounds test below then rejects any drawn
            // index, so the method returns the fixed nick instead of indexing an empty list.
            int index = Helper.Random.Next(count);

            if (dataList != null && index >= 0 && index < count)
            {
                return dataList[index].Nick;
            }

            // Fixed nick returned when the list is null or the drawn index is out of range.
            return "我才是世界拿手戈雷<youxiba>";
        }
        
        DataListMgr2<GowRobotNickConfig> m_GowRobotNickConfigMgr;

        static GowRobotNickConfigProvider mInstance = new GowRobotNickConfigProvider();

        public GowRobotNickConfigProvider()
        {
            m_GowRobotNickConfigMgr = new DataListMgr2<GowRobotNickConfig>();
        }
    }
}

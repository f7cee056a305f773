/*
 * Keeps one process-wide table of VIP medal configs behind a static instance. The table is loaded
 * from either a binary table or a DBC text file, and lookups by count and by id go through the
 * shared DataDictionaryMgr2.
 */
namespace MitaTec
{
    public sealed class VipMedalConfigProvider 
    {
        #region 数据管理

private DataDictionaryMgr2<VipMedalConfig> m_VipMedalConfigMgr = new DataDictionaryMgr2<VipMedalConfig>();
        #endregion

        #region 数据加载
  public void LoadForClient()
        {
            this.Load("Datas/VipMedalConfig");
        }

  public void LoadForServer()
        {
            this.Load("vipMedalconfig");
        }

        public void Load(string file)
        {
            // The binary check runs on the absolute path from HomePath, while both branches pass
            // the manager the name as given. Any file IsValid rejects is read as DBC instead.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
        {
            m_VipMedalConfigMgr.CollectDataFromBinary(file);
        }
        else
        {
            m_VipMedalConfigMgr.CollectDataFromDBC(file);
        }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            this.m_VipMedalConfigMgr.Clear();
        }
        #endregion

        #region 访问数据

public DataDictionaryMgr2<VipMedalConfig> VipMedalConfigMgr { get { return m_VipMedalConfigMgr; } }

        public int GetVipMedalConfigCount() { return m_VipMedalConfigMgr.GetDataCount(); }

        public VipMedalConfig GetVipMedalConfig(int id) { return m_VipMedalConfigMgr.GetDataById(id); }

        #endregion

        #region Singleton

public static VipMedalConfigProvider Instance { get { return msInstance; } }

        static VipMedalConfigProvider msInstance = new VipMedalConfigProvider();

        #endregion
    }
}

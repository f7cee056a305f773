/*
 * Loads AttemptAwardConfig rows into one DataDictionaryMgr2 and serves them by id or by count.
 * LoadForClient and LoadForServer differ only in the file name they give to Load. Load reads the
 * binary table when one is valid and otherwise reads the DBC source. Callers normally reach the
 * provider through the static Instance.
 */
namespace MitaTec
{
	public sealed class AttemptAwardConfigProvider
	{
		public	void			LoadForClient()
		{
Load(StringTable.Strings.Get(64814));
		}
				
		public	void			LoadForServer()
		{
Load(StringTable.Strings.Get(64886));
		}
		
		public	void			Load( string file )
		{
			// The check uses the absolute path, but the manager is still given the original file
			// name.
			if( BinaryTable.IsValid(HomePath.GetAbsolutePath(file)) )
			{
    		        m_AttemptAwardConfigMgr.CollectDataFromBinary( file );
				return;
			}
m_AttemptAwardConfigMgr.CollectDataFromDBC(file);
		}
		
		public	void			Save( string file )
		{
		}
		
		public	void			Clear()
		{
m_AttemptAwardConfigMgr.Clear();
		}
		
		
		private	DataDictionaryMgr2<AttemptAwardConfig>	m_AttemptAwardConfigMgr;
		public	DataDictionaryMgr2<AttemptAwardConfig>	AttemptAwardConfigMgr
		{
			get{ return m_AttemptAwardConfigMgr;}
		}
		
		public int GetAttemptAwardConfigCount()
		{
			return m_AttemptAwardConfigMgr.GetDataCount();
		}
		
		public AttemptAwardConfig	GetAttemptAwardConfig( int id )
		{
			return m_AttemptAwardConfigMgr.GetDataById( id );
		}
		
		public AttemptAwardConfigProvider()
		{
m_AttemptAwardConfigMgr = new DataDictionaryMgr2<AttemptAwardConfig>();
		}
		private static AttemptAwardConfigProvider s_Instance = new AttemptAwardConfigProvider();
		public static AttemptAwardConfigProvider Instance
		{
			get{ return s_Instance; }
		}
	}
}

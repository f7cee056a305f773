/*
 * Loads AwardItemConfig rows into one DataDictionaryMgr2 and looks them up by id or count through
 * a shared static Instance. LoadForClient and LoadForServer pass different file names to Load.
 * Load chooses the binary table when its absolute path is valid and the DBC source otherwise.
 */
namespace MitaTec
{
	public sealed class AwardItemConfigProvider
	{
		public	void			LoadForClient()
		{
Load(StringTable.Strings.Get(65624));
		}
				
		public	void			LoadForServer()
		{
Load(StringTable.Strings.Get(65690));
		}
		
		public	void			Load( string file )
		{
			if( BinaryTable.IsValid(HomePath.GetAbsolutePath(file)) )
			{
    		        m_AwardItemConfigMgr.CollectDataFromBinary( file );
				return;
			}
m_AwardItemConfigMgr.CollectDataFromDBC(file);
		}
		
		public	void			Save( string file )
		{
		}
		
		public	void			Clear()
		{
m_AwardItemConfigMgr.Clear();
		}
		
		
		private	DataDictionaryMgr2<AwardItemConfig>	m_AwardItemConfigMgr;
		public	DataDictionaryMgr2<AwardItemConfig>	AwardItemConfigMgr
		{
			get{ return m_AwardItemConfigMgr;}
		}
		
		public int GetAwardItemConfigCount()
		{
			return m_AwardItemConfigMgr.GetDataCount();
		}
		
		/// <summary>
		/// The id is passed straight to GetDataById, so the result for an unknown id is whatever
		/// that manager returns.
		/// </summary>
		public AwardItemConfig	GetAwardItemConfig( int id )
		{
			return m_AwardItemConfigMgr.GetDataById( id );
		}
		
		public AwardItemConfigProvider()
		{
m_AwardItemConfigMgr = new DataDictionaryMgr2<AwardItemConfig>();
		}
		private static AwardItemConfigProvider s_Instance = new AwardItemConfigProvider();
		public static AwardItemConfigProvider Instance
		{
			get{ return s_Instance; }
		}
	}
}

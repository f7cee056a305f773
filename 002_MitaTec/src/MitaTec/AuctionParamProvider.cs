/*
 * Loads AuctionParam rows into one DataDictionaryMgr2 and serves them by id or count through a
 * shared static Instance. There is only a server entry point. Load reads the binary table when its
 * absolute path passes BinaryTable.IsValid, and otherwise falls back to the DBC source.
 */
namespace MitaTec
{
	public sealed class AuctionParamProvider
	{
		public	void			LoadForServer()
		{
Load(StringTable.Strings.Get(65422));
		}
		
		public	void			Load( string file )
		{
			if( BinaryTable.IsValid(HomePath.GetAbsolutePath(file)) )
			{
    		        m_AuctionParamMgr.CollectDataFromBinary( file );
				return;
			}
m_AuctionParamMgr.CollectDataFromDBC(file);
		}
		
		public	void			Save( string file )
		{
		}
		
		public	void			Clear()
		{
m_AuctionParamMgr.Clear();
		}
		
		
		private	DataDictionaryMgr2<AuctionParam>	m_AuctionParamMgr;
		public	DataDictionaryMgr2<AuctionParam>	AuctionParamMgr
		{
			get{ return m_AuctionParamMgr;}
		}
		
		public int GetAuctionParamCount()
		{
			return m_AuctionParamMgr.GetDataCount();
		}
		
		public AuctionParam	GetAuctionParam( int id )
		{
			return m_AuctionParamMgr.GetDataById( id );
		}
		
		/// <summary>
		/// The constructor is public, so a separately created provider holds its own manager, apart
		/// from Instance.
		/// </summary>
		public AuctionParamProvider()
		{
m_AuctionParamMgr = new DataDictionaryMgr2<AuctionParam>();
		}
		private static AuctionParamProvider s_Instance = new AuctionParamProvider();
		public static AuctionParamProvider Instance
		{
			get{ return s_Instance; }
		}
	}
}

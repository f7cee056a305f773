/*
 * Holds one row of auction settings: Id, the ReadyForSell bounds, StatusTime, the count and cost
 * limits, Tax and two close-time strings. Values arrive from a DBC row through CollectDataFromDBC
 * or from a BinaryTable record through CollectDataFromBinary. AddToBinary writes them back in the
 * same record layout. The private struct fixes that layout, and ReadRecord and WriteRecord copy it
 * byte for byte. The DBC reader, the binary reader and the writer therefore all list the same ten
 * fields, with 0, 0f or the empty string passed as each default.
 */
using System.Runtime.InteropServices;
namespace MitaTec
{
	public sealed class AuctionParam : IData2
	{
		 
        public int m_Id;
        public int m_ReadyForSellMinTime;
        public int m_ReadyForSellMaxTime;
        public long m_StatusTime;
        public int m_MaxAuctionCount;
        public int m_InfoPerUser;
        public int m_CostPerSell;
        public float m_Tax;
        public string m_StartCloseTime;
        public string m_EndCloseTime;
		
		/// <summary>
		/// Each field is read by a column key taken from StringTable. The key for Id is the same
		/// one the other config classes here use for their Id, and every other key is specific to
		/// its field.
		/// </summary>
		public bool CollectDataFromDBC(DBC_Row node)
		{
            m_Id = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(56980), 0);
            m_ReadyForSellMinTime = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65158), 0);
            m_ReadyForSellMaxTime = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65200), 0);
            m_StatusTime = DBCUtil.ExtractNumeric<long>( node, StringTable.Strings.Get(65242), 0);
            m_MaxAuctionCount = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65266), 0);
            m_InfoPerUser = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65300), 0);
            m_CostPerSell = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65326), 0);
            m_Tax = DBCUtil.ExtractNumeric<float>( node, StringTable.Strings.Get(65352), 0f);
            m_StartCloseTime = DBCUtil.ExtractString( node, StringTable.Strings.Get(65362), "");
            m_EndCloseTime = DBCUtil.ExtractString( node, StringTable.Strings.Get(65394), "");
			return true;
		}
		
		/// <summary>
		/// Every slot is four bytes, so a record is 40 bytes. m_StatusTime is a long but its slot
		/// is an int, and it passes through SetValue on write and ExtractLong on read. The two
		/// close-time strings are stored as the ints that SetValue returns.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
        struct AuctionParamRecord
        {
            internal int Id;
            internal int ReadyForSellMinTime;
            internal int ReadyForSellMaxTime;
            internal int StatusTime;
            internal int MaxAuctionCount;
            internal int InfoPerUser;
            internal int CostPerSell;
            internal float Tax;
            internal int StartCloseTime;
            internal int EndCloseTime;
        }
		
		public	unsafe	bool	CollectDataFromBinary( BinaryTable table, int index )
		{
			AuctionParamRecord tmpData = ReadRecord( table, index );
                m_Id= DBCUtil.ExtractInt( table, tmpData.Id );
                m_ReadyForSellMinTime= DBCUtil.ExtractInt( table, tmpData.ReadyForSellMinTime );
                m_ReadyForSellMaxTime= DBCUtil.ExtractInt( table, tmpData.ReadyForSellMaxTime );
                m_StatusTime= DBCUtil.ExtractLong( table, tmpData.StatusTime );
                m_MaxAuctionCount= DBCUtil.ExtractInt( table, tmpData.MaxAuctionCount );
                m_InfoPerUser= DBCUtil.ExtractInt( table, tmpData.InfoPerUser );
                m_CostPerSell= DBCUtil.ExtractInt( table, tmpData.CostPerSell );
                m_Tax= DBCUtil.ExtractFloat( table, tmpData.Tax );
                m_StartCloseTime= DBCUtil.ExtractString( table, tmpData.StartCloseTime );
                m_EndCloseTime= DBCUtil.ExtractString( table, tmpData.EndCloseTime );
			return true;
		}
		
		/// <summary>
		/// The struct is filled in declaration order, then copied into a new buffer and appended.
		/// Each call therefore adds exactly one record to the end of table.Records.
		/// </summary>
		public	unsafe	void	AddToBinary( BinaryTable table )
		{
			AuctionParamRecord tmpData = new AuctionParamRecord();
			tmpData.Id = DBCUtil.SetValue( table, m_Id, 0 );
			tmpData.ReadyForSellMinTime = DBCUtil.SetValue( table, m_ReadyForSellMinTime, 0 );
			tmpData.ReadyForSellMaxTime = DBCUtil.SetValue( table, m_ReadyForSellMaxTime, 0 );
			tmpData.StatusTime = DBCUtil.SetValue( table, m_StatusTime, 0 );
			tmpData.MaxAuctionCount = DBCUtil.SetValue( table, m_MaxAuctionCount, 0 );
			tmpData.InfoPerUser = DBCUtil.SetValue( table, m_InfoPerUser, 0 );
			tmpData.CostPerSell = DBCUtil.SetValue( table, m_CostPerSell, 0 );
			tmpData.Tax = DBCUtil.SetValue( table, m_Tax, 0f );
			tmpData.StartCloseTime = DBCUtil.SetValue( table, m_StartCloseTime, "" );
			tmpData.EndCloseTime = DBCUtil.SetValue( table, m_EndCloseTime, "" );
			byte[] buf = WriteRecord( tmpData );
			table.Records.Add( buf );
		}
		
		public	int	GetId()
		{
			return m_Id;
		}
		
		private	unsafe	AuctionParamRecord	ReadRecord( BinaryTable table,int index )
		{
			byte[] buf = table.Records[index];
			// The pinned buffer is reinterpreted as the struct and copied out, so the buffer at
			// index must hold at least 40 bytes.
			fixed( byte *ptr = buf )
			{
				return *(AuctionParamRecord*)ptr;
			}
		}
		
		private	static unsafe byte[]	WriteRecord( AuctionParamRecord record )
		{
			byte[] buf = new byte[sizeof(AuctionParamRecord)];
			fixed( byte *ptr = buf )
			{
				AuctionParamRecord* pData = ( AuctionParamRecord* )ptr;
				*pData = record;
			}
			return buf;
		}

	}
}

/*
 * Holds one attribute-score row and moves it between a DBC row, a fixed-size binary record and its
 * public fields. CollectDataFromDBC and CollectDataFromBinary fill the fields, and AddToBinary
 * appends them back to a BinaryTable. The private record struct, read by ReadRecord and written by
 * WriteRecord, sets the byte layout that both binary directions share.
 */
using System.Runtime.InteropServices;
namespace MitaTec
{
	public sealed class AttributeScoreConfig : IData2
	{
		 
        public int m_Id;
        public string m_Name;
        public float m_Score;
        public float m_BaseValue;
		
		public bool CollectDataFromDBC(DBC_Row node)
		{
            m_Id = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(56980), 0);
            m_Name = DBCUtil.ExtractString( node, StringTable.Strings.Get(64968), "");
            m_Score = DBCUtil.ExtractNumeric<float>( node, StringTable.Strings.Get(64980), 0f);
            m_BaseValue = DBCUtil.ExtractNumeric<float>( node, StringTable.Strings.Get(64994), 0f);
			return true;
		}
		
		/// <summary>
		/// With sequential layout, field order is the byte order of each stored record, so
		/// reordering or retyping a field breaks tables that were already written. Name holds the
		/// int that SetValue returns for the string, and ExtractString turns that int back into the
		/// string.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
        struct AttributeScoreRecord
        {
            internal int Id;
            internal int Name;
            internal float Score;
            internal float BaseValue;
        }
		
		public	unsafe	bool	CollectDataFromBinary( BinaryTable table, int index )
		{
			AttributeScoreRecord tmpData = ReadRecord( table, index );
                m_Id= DBCUtil.ExtractInt( table, tmpData.Id );
                m_Name= DBCUtil.ExtractString( table, tmpData.Name );
                m_Score= DBCUtil.ExtractFloat( table, tmpData.Score );
                m_BaseValue= DBCUtil.ExtractFloat( table, tmpData.BaseValue );
			return true;
		}
		
		public	unsafe	void	AddToBinary( BinaryTable table )
		{
			AttributeScoreRecord tmpData = new AttributeScoreRecord();
			tmpData.Id = DBCUtil.SetValue( table, m_Id, 0 );
			tmpData.Name = DBCUtil.SetValue( table, m_Name, "" );
			tmpData.Score = DBCUtil.SetValue( table, m_Score, 0f );
			tmpData.BaseValue = DBCUtil.SetValue( table, m_BaseValue, 0f );
			byte[] buf = WriteRecord( tmpData );
			table.Records.Add( buf );
		}
		
		public	int	GetId()
		{
			return m_Id;
		}
		
		private	unsafe	AttributeScoreRecord	ReadRecord( BinaryTable table,int index )
		{
			byte[] buf = table.Records[index];
			// The record is copied straight out of the byte array, so the buffer at index must
			// hold at least sizeof(AttributeScoreRecord) bytes.
			fixed( byte *ptr = buf )
			{
				return *(AttributeScoreRecord*)ptr;
			}
		}
		
		private	static unsafe byte[]	WriteRecord( AttributeScoreRecord record )
		{
			byte[] buf = new byte[sizeof(AttributeScoreRecord)];
			fixed( byte *ptr = buf )
			{
				AttributeScoreRecord* pData = ( AttributeScoreRecord* )ptr;
				*pData = record;
			}
			return buf;
		}

	}
}

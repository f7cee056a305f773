/*
 * Holds one title base row: three time strings with matching counts, a ScoreDayOfWeek value, and
 * mail title and content. Both loaders fill the stored fields, from a DBC row or from a fixed
 * binary record, and then call PostLoad, which turns each time string into a SimpleTime through
 * ArenaBaseConfig.ConvertToSimpleTime. AddToBinary writes only the string forms, so the SimpleTime
 * fields are never stored and are rebuilt on every load.
 */
namespace MitaTec
{
    public sealed class TitleBaseConfig : IData2
    {
        public int Id;
		public string m_GowTime;
		public int GowCount;
		public string m_ArenaTime;
		public int ArenaCount;
		public int ScoreDayOfWeek;
		public string m_ScoreTime;
		public int ScoreCount;
		public string MailTitle;
		public string MailContent;

        // 数据转换产生
        public SimpleTime GowTime;
        public SimpleTime ArenaTime;
        public SimpleTime ScoreTime;

        public bool CollectDataFromDBC(DBC_Row node)
        {
			// Defaults here, in CollectDataFromBinary and in AddToBinary match field for field
			// (times "2:00", ScoreDayOfWeek 1, counts 0, mail text empty); change all three
			// together.
			Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
			m_GowTime = DBCUtil.ExtractString(node, "GowTime", "2:00");
			GowCount = DBCUtil.ExtractNumeric<int>(node, "GowCount", 0);
			m_ArenaTime = DBCUtil.ExtractString(node, "ArenaTime", "2:00");
			ArenaCount = DBCUtil.ExtractNumeric<int>(node, "ArenaCount", 0);
			ScoreDayOfWeek = DBCUtil.ExtractNumeric<int>(node, "ScoreDayOfWeek", 1);
			m_ScoreTime = DBCUtil.ExtractString(node, "ScoreTime", "2:00");
			ScoreCount = DBCUtil.ExtractNumeric<int>(node, "ScoreCount", 0);
			MailTitle = DBCUtil.ExtractString(node, "MailTitle", "");
			MailContent = DBCUtil.ExtractString(node, "MailContent", "");
            // Must follow all the reads, because PostLoad converts the strings just read.
            PostLoad();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
			DataElement pDataElement = GetDataElement(table,index);
			Id = DBCUtil.ExtractInt(table, pDataElement.Id, 0);
			m_GowTime = DBCUtil.ExtractString(table, pDataElement.m_GowTime, "2:00");
			GowCount = DBCUtil.ExtractInt(table, pDataElement.GowCount, 0);
			m_ArenaTime = DBCUtil.ExtractString(table, pDataElement.m_ArenaTime, "2:00");
			ArenaCount = DBCUtil.ExtractInt(table, pDataElement.ArenaCount, 0);
			ScoreDayOfWeek = DBCUtil.ExtractInt(table, pDataElement.ScoreDayOfWeek, 1);
			m_ScoreTime = DBCUtil.ExtractString(table, pDataElement.m_ScoreTime, "2:00");
			ScoreCount = DBCUtil.ExtractInt(table, pDataElement.ScoreCount, 0);
			MailTitle = DBCUtil.ExtractString(table, pDataElement.MailTitle, "");
			MailContent = DBCUtil.ExtractString(table, pDataElement.MailContent, "");
            PostLoad();
            return true;
        }

		public void AddToBinary(BinaryTable table)
        {
			DataElement tempDataElement = new DataElement();
			// Each field becomes the int that DBCUtil.SetValue returns, so string fields sit in
			// the record as ints, not as text.
			tempDataElement.Id = DBCUtil.SetValue(table, Id, 0);
			tempDataElement.m_GowTime = DBCUtil.SetValue(table, m_GowTime, "2:00");
			tempDataElement.GowCount = DBCUtil.SetValue(table, GowCount, 0);
			tempDataElement.m_ArenaTime = DBCUtil.SetValue(table, m_ArenaTime, "2:00");
			tempDataElement.ArenaCount = DBCUtil.SetValue(table, ArenaCount, 0);
			tempDataElement.ScoreDayOfWeek = DBCUtil.SetValue(table, ScoreDayOfWeek, 1);
			tempDataElement.m_ScoreTime = DBCUtil.SetValue(table, m_ScoreTime, "2:00");
			tempDataElement.ScoreCount = DBCUtil.SetValue(table, ScoreCount, 0);
			tempDataElement.MailTitle = DBCUtil.SetValue(table, MailTitle, "");
			tempDataElement.MailContent = DBCUtil.SetValue(table, MailContent, "");

			byte[] buffer = StructToBytes(tempDataElement);
			table.Records.Add(buffer);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Expects the record at index to hold at least sizeof(DataElement) bytes in the layout
        /// StructToBytes wrote; the struct is copied out while the array is pinned.
        /// </summary>
        private unsafe DataElement GetDataElement(BinaryTable table, int index)
        {
			byte[] buffer = table.Records[index];   
                                                    
			DataElement dataElement;                
			fixed (byte *p = buffer)                
			{                                       
				dataElement = *(DataElement*)p;     
			}                                       
                                                    
			return dataElement; 
        }

        /// <summary>
        /// Allocates exactly sizeof(DataElement), 40 bytes for ten ints, and writes the struct
        /// through a pointer in native byte order, so records read back correctly only with the
        /// same layout.
        /// </summary>
        private static unsafe byte[] StructToBytes(DataElement dataElement)                
        {                                                               
            byte[] buffer = new byte[sizeof(DataElement)];                     

            fixed (byte* pDest = buffer)                         
            {                                                     
                DataElement* pSour = (DataElement*)pDest;               
                
                *pSour = dataElement;
            }                                                     
            
            return buffer;                                        
        }

		/// <summary>
		/// Field order is the binary record layout; reordering or inserting fields breaks records
		/// written earlier.
		/// </summary>
		struct DataElement
		{
			public int Id;
			public int m_GowTime;
			public int GowCount;
			public int m_ArenaTime;
			public int ArenaCount;
			public int ScoreDayOfWeek;
			public int m_ScoreTime;
			public int ScoreCount;
			public int MailTitle;
			public int MailContent;
		}

        /// <summary>
        ///  数据读取在该函数之后产生
        /// </summary>
        private void PostLoad()
        {
            GowTime = ArenaBaseConfig.ConvertToSimpleTime(m_GowTime);
            ArenaTime = ArenaBaseConfig.ConvertToSimpleTime(m_ArenaTime);
            ScoreTime = ArenaBaseConfig.ConvertToSimpleTime(m_ScoreTime);
        }
    }   
}

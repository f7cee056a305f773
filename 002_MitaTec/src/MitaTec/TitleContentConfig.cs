/*
 * Holds one title content row, mostly display text plus Condition, Args0, Args1, LifeTime and
 * IsShow, and converts it to and from a DBC text row or a fixed binary record. AddToBinary stores
 * every field, the strings and the bool included, as the int that DBCUtil.SetValue returns, packs
 * the eleven ints into a 44-byte DataElement and appends it to the table. CollectDataFromBinary
 * reads the struct back from the record at index and resolves each int through DBCUtil with the
 * same defaults.
 */
namespace MitaTec
{
    public sealed class TitleContentConfig : IData2
    {
        public int Id;
		public string Name;
		public string Description;
		public string Icon;
		public string Effect;
		public int Condition;
		public string Args0;
		public string Args1;
		public int LifeTime;
		public string TitleStyle;
		public bool IsShow;

        public bool CollectDataFromDBC(DBC_Row node)
        {
			Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
			Name = DBCUtil.ExtractString(node, "Name", "");
			Description = DBCUtil.ExtractString(node, "Description", "");
			Icon = DBCUtil.ExtractString(node, "Icon", "");
			Effect = DBCUtil.ExtractString(node, "Effect", "");
			Condition = DBCUtil.ExtractNumeric<int>(node, "Condition", 0);
			Args0 = DBCUtil.ExtractString(node, "Args0", "");
			Args1 = DBCUtil.ExtractString(node, "Args1", "");
			LifeTime = DBCUtil.ExtractNumeric<int>(node, "LifeTime", 0);
			TitleStyle = DBCUtil.ExtractString(node, "TitleStyle", "");
			// IsShow defaults to true where the other fields default to 0 or empty; the binary
			// reader and writer pass the same default.
			IsShow = DBCUtil.ExtractBool(node, "IsShow", true);

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
			// The record is copied into a local struct first, and each of its ints is then decoded
			// in the same order the writer encoded them.
			DataElement pDataElement = GetDataElement(table,index);
			Id = DBCUtil.ExtractInt(table, pDataElement.Id, 0);
			Name = DBCUtil.ExtractString(table, pDataElement.Name, "");
			Description = DBCUtil.ExtractString(table, pDataElement.Description, "");
			Icon = DBCUtil.ExtractString(table, pDataElement.Icon, "");
			Effect = DBCUtil.ExtractString(table, pDataElement.Effect, "");
			Condition = DBCUtil.ExtractInt(table, pDataElement.Condition, 0);
			Args0 = DBCUtil.ExtractString(table, pDataElement.Args0, "");
			Args1 = DBCUtil.ExtractString(table, pDataElement.Args1, "");
			LifeTime = DBCUtil.ExtractInt(table, pDataElement.LifeTime, 0);
			TitleStyle = DBCUtil.ExtractString(table, pDataElement.TitleStyle, "");
			IsShow = DBCUtil.ExtractBool(table, pDataElement.IsShow, true);

            return true;
        }

		public void AddToBinary(BinaryTable table)
        {
			DataElement tempDataElement = new DataElement();
			// These defaults are kept equal to the ones in both collect methods; change them
			// together.
			tempDataElement.Id = DBCUtil.SetValue(table, Id, 0);
			tempDataElement.Name = DBCUtil.SetValue(table, Name, "");
			tempDataElement.Description = DBCUtil.SetValue(table, Description, "");
			tempDataElement.Icon = DBCUtil.SetValue(table, Icon, "");
			tempDataElement.Effect = DBCUtil.SetValue(table, Effect, "");
			tempDataElement.Condition = DBCUtil.SetValue(table, Condition, 0);
			tempDataElement.Args0 = DBCUtil.SetValue(table, Args0, "");
			tempDataElement.Args1 = DBCUtil.SetValue(table, Args1, "");
			tempDataElement.LifeTime = DBCUtil.SetValue(table, LifeTime, 0);
			tempDataElement.TitleStyle = DBCUtil.SetValue(table, TitleStyle, "");
			tempDataElement.IsShow = DBCUtil.SetValue(table, IsShow, true);

			byte[] buffer = StructToBytes(tempDataElement);
			table.Records.Add(buffer);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Reinterprets the first sizeof(DataElement) bytes of the record as the struct while the
        /// array is pinned, so the record must hold at least 44 bytes.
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
        /// Sizes the buffer from the struct itself, so adding a field grows every new record and
        /// stops older ones from matching.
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

		struct DataElement
		{
			public int Id;
			public int Name;
			public int Description;
			public int Icon;
			public int Effect;
			public int Condition;
			public int Args0;
			public int Args1;
			public int LifeTime;
			public int TitleStyle;
			/// <summary>
			/// An int slot although the field is a bool; it holds whatever DBCUtil.SetValue returns
			/// for the bool.
			/// </summary>
			public int IsShow;
		}
    }
}

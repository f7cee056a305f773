/*
 * Maps one guide-config row, an integer id plus a list of integer operations, to and from either a
 * DBC text row or a fixed-size binary record. AddToBinary turns each field into the int that
 * DBCUtil.SetValue returns, packs those ints into the 8-byte DataElement and appends it to the
 * table. CollectDataFromBinary copies that struct back out of the record at the given index and
 * resolves each int through DBCUtil.
 */
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class SystemGuideConfig : IData2
    {
        public int Id;
	    public List<int> Operations;

        public bool CollectDataFromDBC(DBC_Row node)
        {
			Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
			// The cast gives null a type so the call binds to the overload taking an int[]
			// default; when that default is used Operations stays null, so readers must allow for
			// it.
			Operations = DBCUtil.ExtractNumericList<int>(node, "Operations", (int[])null);

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
			DataElement pDataElement = GetDataElement(table,index);
			Id = DBCUtil.ExtractInt(table, pDataElement.Id, 0);
			Operations = DBCUtil.ExtractIntList(table, pDataElement.Operations, null);

            return true;
        }

		public void AddToBinary(BinaryTable table)
        {
			DataElement tempDataElement = new DataElement();
			tempDataElement.Id = DBCUtil.SetValue(table, Id, 0);
			tempDataElement.Operations = DBCUtil.SetValue(table, Operations, (int[])null);

			byte[] buffer = StructToBytes(tempDataElement);
			table.Records.Add(buffer);
        }

        public int GetId()
        {
            return Id;
        }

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
		/// Field order and types are the record layout; reordering or adding fields changes
		/// sizeof(DataElement) and breaks records already written.
		/// </summary>
		struct DataElement
		{
			public int Id;
			public int Operations;
		}
    }
}

/*
 * Holds one transport row, an integer id and an entry point EnterX, EnterY, and converts it to and
 * from a DBC text row or a 12-byte binary record. AddToBinary stores the id as the int from
 * DBCUtil.SetValue and the coordinates as float slots, writes the struct into a byte array and
 * appends it. CollectDataFromBinary copies the struct back out and reads each slot with the
 * matching DBCUtil extractor.
 */
namespace MitaTec
{
    public sealed class TransportConfig : IData2
    {
        public int m_Id;
        public float m_EnterX;
        public float m_EnterY;
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node,"ID",0);
            m_EnterX = DBCUtil.ExtractNumeric<float>(node,"EnterX",0.0f);
            m_EnterY = DBCUtil.ExtractNumeric<float>(node,"EnterY",0.0f);

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            DataElement pDataElement = GetDataElement(table, index);

            m_Id = DBCUtil.ExtractInt(table, pDataElement.Id, 0);
            // EnterX and EnterY are float slots, so they go through ExtractFloat rather than
            // ExtractInt; both default to 0.0.
            m_EnterX = DBCUtil.ExtractFloat(table, pDataElement.EnterX, 0.0f);
            m_EnterY = DBCUtil.ExtractFloat(table, pDataElement.EnterY, 0.0f);

            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            DataElement pDataElement = new DataElement();
            pDataElement.Id = DBCUtil.SetValue(table,m_Id,0);
            pDataElement.EnterX = DBCUtil.SetValue(table, m_EnterX, 0.0f);
            pDataElement.EnterY = DBCUtil.SetValue(table, m_EnterY, 0.0f);

            byte[] buffer = StructToBytes(pDataElement);
            table.Records.Add(buffer);
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// The record must hold at least sizeof(DataElement), 12 bytes, in the layout StructToBytes
        /// wrote, because the bytes are reinterpreted as the struct while pinned.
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
        /// One int and two floats of four bytes each; reordering them changes how existing records
        /// decode.
        /// </summary>
        struct DataElement
        {
            public int Id;
            public float EnterX;
            public float EnterY;
        }
    }
}

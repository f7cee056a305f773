using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed partial class GmListConfig : IData2
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int m_Id;

        /// <summary>
        /// GM ID
        /// </summary>
        public string m_Account;

        /// <summary>
        /// 从DBC文件中收集数据，自动赋值
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Account = DBCUtil.ExtractString(node, "Account", "");
            return true;
        }

        /// <summary>
        /// 从二进制数据中收集数据
        /// </summary>
        /// <param name="table"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var rawData = GetRawData(table, index);
            m_Id = DBCUtil.ExtractInt(table, rawData.RawId, 0);
            m_Account = DBCUtil.ExtractString(table, rawData.Account, "");
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            byte[] record = GetRecord(new RawData()
            {
                RawId = DBCUtil.SetValue(table, m_Id, 0),
                Account = DBCUtil.SetValue(table, m_Account, ""),
            });
            table.Records.Add(record);
        }

        /// <summary>
        /// 获取ID
        /// </summary>
        /// <returns></returns>
        public int GetId()
        {
            return m_Id;
        }
    }

    public sealed partial class GmListConfig
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RawData
        {
            internal int RawId;
            internal int Account;
        }

        private unsafe RawData GetRawData(BinaryTable table, int index)
        {
            byte[] record = table.Records[index];
            RawData rawData;
            fixed (byte* p = record)
            {
                rawData = *(RawData*)p;
            }
            return rawData;
        }

        private static unsafe byte[] GetRecord(RawData rawData)
        {
            byte[] record = new byte[sizeof(RawData)];
            fixed (byte* p = record)
            {
                RawData* pRawData = (RawData*)p;
                *pRawData = rawData;
            }
            return record;
        }
    }
}

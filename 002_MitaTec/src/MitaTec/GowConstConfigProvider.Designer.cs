using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 连杀大战配置表
    /// </summary>
    public sealed partial class GowConstConfig : IData2
    {
        /// <summary>
        /// 连杀点数
        /// </summary>
        public int m_TotalPoint;

        /// <summary>
        /// 高概率段位的概率
        /// </summary>
        public float m_HighRate;

        /// <summary>
        /// 低概率段位的概率
        /// </summary>
        public float m_LowRate;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_TotalPoint = DBCUtil.ExtractNumeric<int>(node, "TotalPoint", 0);
            m_HighRate = DBCUtil.ExtractNumeric<float>(node, "HighRate", 0f);
            m_LowRate = DBCUtil.ExtractNumeric<float>(node, "LowRate", 0f);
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
            m_TotalPoint = DBCUtil.ExtractInt(table, rawData.TotalPoint, 0);
            m_HighRate = DBCUtil.ExtractFloat(table, rawData.HighRate, 0f);
            m_LowRate = DBCUtil.ExtractFloat(table, rawData.LowRate, 0f);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            byte[] record = GetRecord(new RawData()
            {
                TotalPoint = DBCUtil.SetValue(table, m_TotalPoint, 0),
                HighRate = DBCUtil.SetValue(table, m_HighRate, 0f),
                LowRate = DBCUtil.SetValue(table, m_LowRate, 0f),
            });
            table.Records.Add(record);
        }

        public int GetId()
        {
            return m_TotalPoint;
        }
    }

    public sealed partial class GowConstConfig
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RawData
        {
            internal int TotalPoint;
            internal float HighRate;
            internal float LowRate;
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

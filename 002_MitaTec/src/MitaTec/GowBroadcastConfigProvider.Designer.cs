using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 连杀大战配置表
    /// </summary>
    public sealed partial class GowBroadcastConfig : IData2
    {
        /// <summary>
        /// 连杀点数
        /// </summary>
        public int m_WinCount;

        /// <summary>
        /// 需要播报的状态
        /// </summary>
        public int m_BroadcastType;

        /// <summary>
        /// 广播的内容
        /// </summary>
        public string m_Content;

        /// <summary>
        /// 每个段位滚动播报的次数
        /// </summary>
        public int m_RollNum;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_WinCount = DBCUtil.ExtractNumeric<int>(node, "WinCount", 0);
            m_BroadcastType = DBCUtil.ExtractNumeric<int>(node, "BroadcastType", 0);
            m_Content = DBCUtil.ExtractString(node, "Content", "");
            m_RollNum = DBCUtil.ExtractNumeric<int>(node, "RollNum", 0);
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
            m_WinCount = DBCUtil.ExtractInt(table, rawData.m_WinCount, 0);
            m_BroadcastType = DBCUtil.ExtractInt(table, rawData.m_BroadcastType, 0);
            m_Content = DBCUtil.ExtractString(table, rawData.m_Content, "");
            m_RollNum = DBCUtil.ExtractInt(table, rawData.m_RollNum, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            byte[] record = GetRecord(new RawData()
            {
                m_WinCount = DBCUtil.SetValue(table, m_WinCount, 0),
                m_BroadcastType = DBCUtil.SetValue(table, m_BroadcastType, 0),
                m_Content = DBCUtil.SetValue(table, m_Content, ""),
                m_RollNum = DBCUtil.SetValue(table, m_RollNum, 0),
            });
            table.Records.Add(record);
        }

        public int GetId()
        {
            return m_WinCount;
        }
    }

    public sealed partial class GowBroadcastConfig
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RawData
        {
            internal int m_WinCount;
            internal int m_BroadcastType;
            internal int m_Content;
            internal int m_RollNum;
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

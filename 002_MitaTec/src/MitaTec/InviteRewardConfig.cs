/*
 * Holds one invite-reward row: id, reward type, player level and count thresholds, and up to four
 * item id/amount pairs. Rows are filled by column name from DBC text or by reinterpreting a
 * fixed-size byte record from a BinaryTable, and AddToBinary writes the same fields back as such a
 * record. Both load paths end in Init, which copies the numbered item pairs into m_ItemsId and
 * m_ItemsCount so callers can loop over them by index. GetId supplies m_InviteRewardId as the
 * dictionary key.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class InviteRewardConfig : IData2
    {
        /// <summary>
        /// Meaning of the integer stored in m_RewardType. With default C# numbering Invalid is 0,
        /// Invitee 1 and Inviter 2, so a row whose RewardType column is absent defaults to 0 and
        /// reads as Invalid.
        /// </summary>
        public enum RewardType
        {
            RewardType_Invalid,
            RewardType_Invitee,     //被邀请人（他人领取奖励）
            RewardType_Inviter,     //邀请人（自己领取奖励）
        }

        public int m_InviteRewardId;
        public int m_RewardType;
        public int m_InvitePlayerLv;
        public int m_InvitePlayerCount;
        public int m_ItemId0;
        public int m_ItemNum0;
        public int m_ItemId1;
        public int m_ItemNum1;
        public int m_ItemId2;
        public int m_ItemNum2;
        public int m_ItemId3;
        public int m_ItemNum3;
        /// <summary>
        /// Index views of the four numbered pairs, sized MaxRewardCount by the constructor and
        /// refreshed by Init after each load; slot i holds m_ItemIdi and m_ItemNumi.
        /// </summary>
        public int[] m_ItemsId;
        public int[] m_ItemsCount;


        /// <summary>
        /// Init writes indexes 0 to 3, so a value below 4 makes every load throw.
        /// </summary>
        public const int MaxRewardCount = 4;


        /// <summary>
        /// Byte image of one binary row. Each field holds the int that DBCUtil.SetValue returned
        /// for the matching member. Sequential layout ties byte order to declaration order, so
        /// reordering or inserting fields stops existing binary rows from decoding correctly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct InviteRewardRecord
        {
            internal int InviteRewardId;
            internal int RewardType2;
            internal int InvitePlayerLv;
            internal int InvitePlayerCount;
            internal int ItemId0;
            internal int ItemNum0;
            internal int ItemId1;
            internal int ItemNum1;
            internal int ItemId2;
            internal int ItemNum2;
            internal int ItemId3;
            internal int ItemNum3;
        }
        /// <summary>
        /// Reads each column by name, using 0 when it is absent, then rebuilds the item arrays;
        /// returns true on every path.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_InviteRewardId = DBCUtil.ExtractNumeric<int>(node, "InviteRewardId", 0);
            m_RewardType = DBCUtil.ExtractNumeric<int>(node, "RewardType", 0);
            m_InvitePlayerLv = DBCUtil.ExtractNumeric<int>(node, "InvitePlayerLv", 0);
            m_InvitePlayerCount = DBCUtil.ExtractNumeric<int>(node, "InvitePlayerCount", 0);
            m_ItemId0 = DBCUtil.ExtractNumeric<int>(node, "ItemId0", 0);
            m_ItemNum0 = DBCUtil.ExtractNumeric<int>(node, "ItemNum0", 0);
            m_ItemId1 = DBCUtil.ExtractNumeric<int>(node, "ItemId1", 0);
            m_ItemNum1 = DBCUtil.ExtractNumeric<int>(node, "ItemNum1", 0);
            m_ItemId2 = DBCUtil.ExtractNumeric<int>(node, "ItemId2", 0);
            m_ItemNum2 = DBCUtil.ExtractNumeric<int>(node, "ItemNum2", 0);
            m_ItemId3 = DBCUtil.ExtractNumeric<int>(node, "ItemId3", 0);
            m_ItemNum3 = DBCUtil.ExtractNumeric<int>(node, "ItemNum3", 0);

            Init();
            return true;
        }

        /// <summary>
        /// Fetches the raw record for row index and decodes each stored int through ExtractInt with
        /// default 0, mirroring the DBC path field for field.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            InviteRewardRecord tempData = GetRow(table, @index);

            m_InviteRewardId = DBCUtil.ExtractInt(table, tempData.InviteRewardId, 0);
            m_RewardType = DBCUtil.ExtractInt(table, tempData.RewardType2, 0);
            m_InvitePlayerLv = DBCUtil.ExtractInt(table, tempData.InvitePlayerLv, 0);
            m_InvitePlayerCount = DBCUtil.ExtractInt(table, tempData.InvitePlayerCount, 0);
            m_ItemId0 = DBCUtil.ExtractInt(table, tempData.ItemId0, 0);
            m_ItemNum0 = DBCUtil.ExtractInt(table, tempData.ItemNum0, 0);
            m_ItemId1 = DBCUtil.ExtractInt(table, tempData.ItemId1, 0);
            m_ItemNum1 = DBCUtil.ExtractInt(table, tempData.ItemNum1, 0);
            m_ItemId2 = DBCUtil.ExtractInt(table, tempData.ItemId2, 0);
            m_ItemNum2 = DBCUtil.ExtractInt(table, tempData.ItemNum2, 0);
            m_ItemId3 = DBCUtil.ExtractInt(table, tempData.ItemId3, 0);
            m_ItemNum3 = DBCUtil.ExtractInt(table, tempData.ItemNum3, 0);

            Init();
            return true;
        }
        /// <summary>
        /// Encodes each member through SetValue and appends the record bytes as a new row. The item
        /// arrays are not written, so the numbered fields are what a binary file keeps.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            InviteRewardRecord tempData = new InviteRewardRecord()
            {
                InviteRewardId = DBCUtil.SetValue(table, m_InviteRewardId, 0),
                RewardType2 = DBCUtil.SetValue(table, m_RewardType, 0),
                InvitePlayerLv = DBCUtil.SetValue(table, m_InvitePlayerLv, 0),
                InvitePlayerCount = DBCUtil.SetValue(table, m_InvitePlayerCount, 0),
                ItemId0 = DBCUtil.SetValue(table, m_ItemId0, 0),
                ItemNum0 = DBCUtil.SetValue(table, m_ItemNum0, 0),
                ItemId1 = DBCUtil.SetValue(table, m_ItemId1, 0),
                ItemNum1 = DBCUtil.SetValue(table, m_ItemNum1, 0),
                ItemId2 = DBCUtil.SetValue(table, m_ItemId2, 0),
                ItemNum2 = DBCUtil.SetValue(table, m_ItemNum2, 0),
                ItemId3 = DBCUtil.SetValue(table, m_ItemId3, 0),
                ItemNum3 = DBCUtil.SetValue(table, m_ItemNum3, 0),
            };

            byte[] newData = SetRow(tempData);


            table.Records.Add(newData);
        }
        public int GetId()
        {
            return m_InviteRewardId;
        }

        /// <summary>
        /// Reinterprets the start of the row's byte array as a record; the array must hold at least
        /// sizeof(InviteRewardRecord) bytes, which rows built by SetRow do.
        /// </summary>
        unsafe private InviteRewardRecord GetRow(BinaryTable table, int index)
        {
            byte[] rows = table.Records[index];
            InviteRewardRecord ret;
            fixed (byte* pPoint = rows)
            {
                ret = *((InviteRewardRecord*)pPoint);
            }
            return ret;
        }
        /// <summary>
        /// Allocates exactly sizeof(InviteRewardRecord) bytes, 48 for twelve ints, and copies the
        /// record into them through a pinned pointer.
        /// </summary>
        unsafe static private byte[] SetRow(InviteRewardRecord data)
        {
            byte[] newData = new byte[sizeof(InviteRewardRecord)];
            fixed (byte* startPos = newData)
            {
                InviteRewardRecord* pData = (InviteRewardRecord*)startPos;
                *pData = data;
            }
            return newData;
        }

        private void Init()
        {
            m_ItemsId[0] = m_ItemId0;
            m_ItemsId[1] = m_ItemId1;
            m_ItemsId[2] = m_ItemId2;
            m_ItemsId[3] = m_ItemId3;

            m_ItemsCount[0] = m_ItemNum0;
            m_ItemsCount[1] = m_ItemNum1;
            m_ItemsCount[2] = m_ItemNum2;
            m_ItemsCount[3] = m_ItemNum3;
        }

        public InviteRewardConfig()
        {
            m_ItemsId = new int[MaxRewardCount];
            m_ItemsCount = new int[MaxRewardCount];
        }
    }
}

/*
 * Describes one band of combo kills and the notice and chat-notice keys tied to it, with a flag
 * for whether each one is used. It loads from a DBC row by column name or from a fixed-size binary
 * record, and it can write itself back as such a record. The private struct keeps the class's
 * field order, with bools and strings held as ints that are resolved through the table.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class CorpsEndComboKillText : IData2
    {
        public int m_Id;
        /// <summary>
        /// Both bounds are inclusive: CorpsEndComboKillTextProvider matches a count c when
        /// m_KillStart &lt;= c &lt;= m_KillEnd.
        /// </summary>
        public int m_KillStart;
        public int m_KillEnd;
        public bool m_NeedNotice;
        /// <summary>
        /// This holds a key that the provider passes to Dict.Get, not the display text, and the
        /// template found under that key is what gets formatted.
        /// </summary>
        public string m_Notice;
        public bool m_NeedChatNotice;
        public string m_ChatNotice;


        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            m_KillStart = DBCUtil.ExtractNumeric<int>(node, "killStart", 0);
            m_KillEnd = DBCUtil.ExtractNumeric<int>(node, "killEnd", 0);
            m_NeedNotice = DBCUtil.ExtractBool(node, "needNotice", false);
            m_Notice = DBCUtil.ExtractString(node, "notice", "");
            m_NeedChatNotice = DBCUtil.ExtractBool(node, "needChatNotice", false);
            // This column is spelled all in lower case, chatnotice, unlike needChatNotice.
            m_ChatNotice = DBCUtil.ExtractString(node, "chatnotice", "");
            return true;
        }

        /// <summary>
        /// A record is seven four-byte int slots in declaration order, 28 bytes. Bools and strings
        /// are stored as the int returned by SetValue, and changing the order or count of slots
        /// changes the layout of every stored record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CorpsEndComboKillTextBinary
        {
            public int m_Id;
            public int m_KillStart;
            public int m_KillEnd;
            public int m_NeedNotice;
            public int m_Notice;
            public int m_NeedChatNotice;
            public int m_ChatNotice;
        }

        /// <summary>
        /// The table must be the one the record was written to, because the bool and string slots
        /// are resolved through it.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            CorpsEndComboKillTextBinary data = GetBinaryData(table, index);
            m_Id = DBCUtil.ExtractInt(table, data.m_Id, 0);
            m_KillStart = DBCUtil.ExtractInt(table, data.m_KillStart, 0);
            m_KillEnd = DBCUtil.ExtractInt(table, data.m_KillEnd, 0);
            m_NeedNotice = DBCUtil.ExtractBool(table, data.m_NeedNotice, false);
            m_Notice = DBCUtil.ExtractString(table, data.m_Notice, "");
            m_NeedChatNotice = DBCUtil.ExtractBool(table, data.m_NeedChatNotice, false);
            m_ChatNotice = DBCUtil.ExtractString(table, data.m_ChatNotice, "");
            return true;
        }
        /// <summary>
        /// Each value is converted with the same fallback literal its reader uses, and the 28 bytes
        /// are then added to the end of table.Records.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            CorpsEndComboKillTextBinary data = new CorpsEndComboKillTextBinary();
            data.m_Id = DBCUtil.SetValue(table, m_Id, 0);
            data.m_KillStart = DBCUtil.SetValue(table, m_KillStart, 0);
            data.m_KillEnd = DBCUtil.SetValue(table, m_KillEnd, 0);
            data.m_NeedNotice = DBCUtil.SetValue(table, m_NeedNotice, false);
            data.m_Notice = DBCUtil.SetValue(table, m_Notice, "");
            data.m_NeedChatNotice = DBCUtil.SetValue(table, m_NeedChatNotice, false);
            data.m_ChatNotice = DBCUtil.SetValue(table, m_ChatNotice, "");
            byte[] buffer = StructToBytes(data);
            table.Records.Add(buffer);
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// The fixed statement pins the record while its bytes are read as the struct, and the
        /// record must be at least 28 bytes long.
        /// </summary>
        private CorpsEndComboKillTextBinary GetBinaryData(BinaryTable table, int recordIndex)
        {
            byte[] buffer = table.Records[recordIndex];
            unsafe
            {
                fixed (byte* pByte = buffer)
                {
                    CorpsEndComboKillTextBinary* pData = (CorpsEndComboKillTextBinary*)pByte;
                    return *pData;
                }
            }
        }

        private static unsafe byte[] StructToBytes(CorpsEndComboKillTextBinary data)
        {
            byte[] buffer = new byte[sizeof(CorpsEndComboKillTextBinary)];
            fixed (byte* pByte = buffer)
            {
                CorpsEndComboKillTextBinary* pData = (CorpsEndComboKillTextBinary*)pByte;
                *pData = data;
            }
            return buffer;
        }

        public CorpsEndComboKillText()
        {
        }
    }
}

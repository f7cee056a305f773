/*
 * Describes one sensitive word row: the word text and whether it applies to chat and to nicknames.
 * The row loads from either a DBC text row or a binary table record. The binary path goes through
 * the private WordRecord struct of four ints, which BIndex and BStruct copy to and from a record's
 * raw bytes. CollectDataFromBinary and AddToBinary must therefore handle WordRecord's fields in
 * the same order.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public unsafe sealed class SensitiveWord : IData2
    {
        public int WordId; // 序列号
        public string Word; // 词汇
        public bool ChatFlag; // 话聊筛选标志
        public bool NicknameFlag; // 昵称筛选标记

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Passes -1 as the id default here, in CollectDataFromBinary and in AddToBinary,
            // unlike SecretArea's 0, and GetId reports WordId as it stands.
            WordId = DBCUtil.ExtractNumeric<int>(node, "i_id", -1);
            Word = DBCUtil.ExtractString(node, "c_word", "");
            // Both flags come from i_-prefixed columns through ExtractBool, with false as the
            // default.
            ChatFlag = DBCUtil.ExtractBool(node, "i_ChatFlag", false);
            NicknameFlag = DBCUtil.ExtractBool(node, "i_NicknameFlag", false);
            return true;
        }

        //-----------------------------------------------------------------------------------------
        [StructLayout(LayoutKind.Sequential)]
        private struct WordRecord
        {
            /// <summary>
            /// The string and both bool flags are each stored as an int, namely whatever
            /// DBCUtil.SetValue returned for them, so a record is 4 × 4 = 16 bytes.
            /// </summary>
            internal int WordId2;
            internal int Word2;
            internal int ChatFlag2;
            internal int NicknameFlag2;
        };

        //-----------------------------------------------------------------------------------------
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            WordRecord a = BIndex(table, index);
            WordId = DBCUtil.ExtractInt(table, a.WordId2, -1);
            Word = DBCUtil.ExtractString(table, a.Word2, "");
            ChatFlag = DBCUtil.ExtractBool(table, a.ChatFlag2, false);
            NicknameFlag = DBCUtil.ExtractBool(table, a.NicknameFlag2, false);
            
            return true;
        }

        //-----------------------------------------------------------------------------------------
        public void AddToBinary(BinaryTable table)
        {
            WordRecord index = new WordRecord();
            index.WordId2 = DBCUtil.SetValue(table, WordId, -1);
            // The empty string and false defaults here match those passed when the same fields are
            // read back.
            index.Word2 = DBCUtil.SetValue(table, Word, "");
            index.ChatFlag2 = DBCUtil.SetValue(table, ChatFlag, false);
            index.NicknameFlag2 = DBCUtil.SetValue(table, NicknameFlag, false);
            

            byte[] buffer = BStruct(index);
            table.Records.Add(buffer);
        }

        //-----------------------------------------------------------------------------------------
        public int GetId()
        {
            return WordId;
        }

        //-----------------------------------------------------------------------------------------
        private WordRecord BIndex(BinaryTable a, int b)
        {
            // Pins the byte array and copies its first sizeof(WordRecord) bytes out as a struct
            // value; BStruct below does the reverse into a fresh array of that size.
            byte[] c = a.Records[b];
            fixed (byte* d = c)
            {
                WordRecord * e = (WordRecord*)d;
                return *e;
            }
        }
        private static byte[] BStruct(WordRecord index)
        {
            byte[] a = new byte[sizeof(WordRecord)];
            fixed (byte* b = a)
            {
                WordRecord* c = (WordRecord*)b;
                *c = index;
            }
            return a;
        }

    };
}

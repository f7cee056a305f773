
/*
 * Defines the corps battle tuning values keyed by m_Id and converts them between DBC rows, fields
 * and fixed-size binary records. Numbers are read with typed DBCUtil extractors and the four mail
 * texts are read as strings. In the binary record each text is held as an int that ExtractString
 * resolves against the table. AddToBinary builds a BinaryRecord through DBCUtil.SetValue and
 * appends its bytes, and CollectDataFromBinary reads one back by index. The record has thirteen
 * four-byte fields, 52 bytes in all.
 */
namespace MitaTec
{
    //军团战战斗参数
    public sealed class CorpsBattleParam : IData2
    {
        /// id
        public int m_Id;
        /// 平均战力值影响系数
        public float m_AverageFightScoreFactor;
        /// 军团成员人数影响系数
        public float m_MemberCountFactor;
        /// 同时参加战斗的人数
        public int m_NumberInFight;
        /// 进入战斗的生命次数
        public int m_LifeCount;
        /// hp影响系数
        public float m_HpFactor;
        /// 战斗开始衰减
        public long m_HpLossStartTime;
        /// 战斗衰减时间
        public long m_HpLossInterval;
        /// 衰减系数
        public float m_HpLossPercent;
        /// 战斗结算奖励邮件主题
        public string m_BattleRewardTitle;
        /// 战斗结算奖励邮件内容
        public string m_BattleRewardText;
        /// 击杀其他军团玩家奖励邮件主题
        public string m_KillRewardTitle;
        /// 击杀其他军团玩家奖励邮件内容
        public string m_KillRewardText;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Numeric columns are given 0 as their default and text columns an empty string.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_AverageFightScoreFactor = DBCUtil.ExtractNumeric<float>(node, "AverageFightScoreFactor", 0);
            m_MemberCountFactor = DBCUtil.ExtractNumeric<float>(node, "MemberCountFactor", 0);
            m_NumberInFight = DBCUtil.ExtractNumeric<int>(node, "NumberInFight", 0);
            m_LifeCount = DBCUtil.ExtractNumeric<int>(node, "LifeCount", 0);
            m_HpFactor = DBCUtil.ExtractNumeric<float>(node, "HpFactor", 0);
            // The two HP loss times are long in memory and are read as long from DBC.
            m_HpLossStartTime = DBCUtil.ExtractNumeric<long>(node, "HpLossStartTime", 0);
            m_HpLossInterval = DBCUtil.ExtractNumeric<long>(node, "HpLossInterval", 0);
            m_HpLossPercent = DBCUtil.ExtractNumeric<float>(node, "HpLossPercent", 0);
            m_BattleRewardTitle = DBCUtil.ExtractString(node, "BattleRewardTitle", "");
            m_BattleRewardText = DBCUtil.ExtractString(node, "BattleRewardText", "");
            m_KillRewardTitle = DBCUtil.ExtractString(node, "KillRewardTitle", "");
            m_KillRewardText = DBCUtil.ExtractString(node, "KillRewardText", "");
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinaryRecord r = _GetRecord_(table, index);
            // Each binary value is passed with the table to the extractor matching the field's
            // in-memory type.
            m_Id = DBCUtil.ExtractInt(table, r.m_Id, 0);
            m_AverageFightScoreFactor = DBCUtil.ExtractFloat(table, r.m_AverageFightScoreFactor, 0);
            m_MemberCountFactor = DBCUtil.ExtractFloat(table, r.m_MemberCountFactor, 0);
            m_NumberInFight = DBCUtil.ExtractInt(table, r.m_NumberInFight, 0);
            m_LifeCount = DBCUtil.ExtractInt(table, r.m_LifeCount, 0);
            m_HpFactor = DBCUtil.ExtractFloat(table, r.m_HpFactor, 0);
            // In the binary record these two fields are declared int, and that int is handed to
            // ExtractLong together with the table.
            m_HpLossStartTime = DBCUtil.ExtractLong(table, r.m_HpLossStartTime, 0);
            m_HpLossInterval = DBCUtil.ExtractLong(table, r.m_HpLossInterval, 0);
            m_HpLossPercent = DBCUtil.ExtractFloat(table, r.m_HpLossPercent, 0);
            // Each string field's record value is an int, and the text is recovered from the table
            // using it.
            m_BattleRewardTitle = DBCUtil.ExtractString(table, r.m_BattleRewardTitle, "");
            m_BattleRewardText = DBCUtil.ExtractString(table, r.m_BattleRewardText, "");
            m_KillRewardTitle = DBCUtil.ExtractString(table, r.m_KillRewardTitle, "");
            m_KillRewardText = DBCUtil.ExtractString(table, r.m_KillRewardText, "");
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            BinaryRecord r = new BinaryRecord();
            r.m_Id = DBCUtil.SetValue(table, m_Id, 0);
            r.m_AverageFightScoreFactor = DBCUtil.SetValue(table, m_AverageFightScoreFactor, 0);
            r.m_MemberCountFactor = DBCUtil.SetValue(table, m_MemberCountFactor, 0);
            r.m_NumberInFight = DBCUtil.SetValue(table, m_NumberInFight, 0);
            r.m_LifeCount = DBCUtil.SetValue(table, m_LifeCount, 0);
            r.m_HpFactor = DBCUtil.SetValue(table, m_HpFactor, 0);
            r.m_HpLossStartTime = DBCUtil.SetValue(table, m_HpLossStartTime, 0);
            r.m_HpLossInterval = DBCUtil.SetValue(table, m_HpLossInterval, 0);
            r.m_HpLossPercent = DBCUtil.SetValue(table, m_HpLossPercent, 0);
            // For strings, SetValue returns the int stored in the record, so the record bytes
            // carry that value and not the text itself.
            r.m_BattleRewardTitle = DBCUtil.SetValue(table, m_BattleRewardTitle, "");
            r.m_BattleRewardText = DBCUtil.SetValue(table, m_BattleRewardText, "");
            r.m_KillRewardTitle = DBCUtil.SetValue(table, m_KillRewardTitle, "");
            r.m_KillRewardText = DBCUtil.SetValue(table, m_KillRewardText, "");
            byte[] d = _ToBuffer_(r);
            table.Records.Add(d);
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Same pinned copy as the other configs; the record array must hold at least 52 bytes.
        /// </summary>
        unsafe BinaryRecord _GetRecord_(BinaryTable table, int index)
        {
            byte[] d = table.Records[index];
            BinaryRecord r;
            fixed (byte* p = d)
            {
                r = *((BinaryRecord*)p);
            }
            return r;
        }

        unsafe static byte[] _ToBuffer_(BinaryRecord v)
        {
            // Sized to exactly 52 bytes, matching what _GetRecord_ reads.
            byte[] d = new byte[sizeof(BinaryRecord)];
            fixed (byte* p = d)
            {
                BinaryRecord* ptr = (BinaryRecord*)p;
                *ptr = v;
            }
            return d;
        }


        /// <summary>
        /// Sequential layout keeps the declared field order, so binary tables match on every runtime.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        unsafe struct BinaryRecord
        {
            /// <summary>
            /// Field order and types set the byte layout. Reordering fields or changing a type
            /// shifts every later field and breaks reading of existing binary files.
            /// </summary>
            internal int m_Id;
            internal float m_AverageFightScoreFactor;
            internal float m_MemberCountFactor;
            internal int m_NumberInFight;
            internal int m_LifeCount;
            internal float m_HpFactor;
            internal int m_HpLossStartTime;
            internal int m_HpLossInterval;
            internal float m_HpLossPercent;
            internal int m_BattleRewardTitle;
            internal int m_BattleRewardText;
            internal int m_KillRewardTitle;
            internal int m_KillRewardText;
        }

    }
}

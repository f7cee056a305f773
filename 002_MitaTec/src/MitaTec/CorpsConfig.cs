/*
 * Holds one row of corps settings and moves it between three forms: a DBC row read by column name,
 * a fixed-size binary record read back from a BinaryTable, and a binary record appended to a
 * table. Both readers assign the same fields with the same fallback literals, then call
 * FillExtraData, which builds the Capacitys, Staffs and Captains lists from MaxLevel and the nine
 * per-level fields. The private CorpsConfigBinary struct mirrors the field list in the same order,
 * holding each string and string list as the int that DBCUtil.SetValue returned for it. Two unsafe
 * helpers copy that struct to and from raw bytes. The constructor creates the three derived lists,
 * and both readers depend on them existing.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// GetId returns the id column, and CorpsConfigProvider looks this row up by id, reading the
    /// row with id 1 for capacity per level.
    /// </summary>
    public sealed class CorpsConfig: IData2
    {
        public int Id;
        public string Unblind;
        public int CostDiamond;
        public int FlushTopTime;
        public int PunishmentTime;
        public List<string> CreateDicPeer;
        public List<string> JoinDicPeer;
        public List<string> KillDicPeer;
        public List<string> QuitDicPeer;
        public List<string> DissolveDicPeer;
        public int ConfirmsLimit;
        public float ActivenessFactor;
        public int AddActivenessMax;
        public int CorpsTotalActivenessLimit;
        public int ResetAddActivenessTime;
        public int ResetSignInAwardTime;
        public int BossSignInEarnPoints;
        public int StaffSignInEarnPoints;
        public int CaptainSignInEarnPoints;
        public int MemberSignInEarnPoints;
        public int MaxLevel;
        /// <summary>
        /// These fields have one-based suffixes, but they are read from DBC columns with zero-based
        /// suffixes, so m_Capacity_1 comes from capacity_0 and m_Capacity_3 from capacity_2.
        /// </summary>
        public int m_Capacity_1;
        public int m_StaffNum_1;
        public int m_CaptainNum_1;
        public int m_Capacity_2;
        public int m_StaffNum_2;
        public int m_CaptainNum_2;
        public int m_Capacity_3;
        public int m_StaffNum_3;
        public int m_CaptainNum_3;
        public List<string> TransferDicPeer;
        public List<string> AutomaticTransferDicPeer;
        public List<string> AutomaticDissolveDicPeer;
        public int AutomaticTransferDays;
        public int AutomaticDissolveDays;
        public int AutomaticDissolvePoints;
        public int CorpsCheckTime;
        /// <summary>
        /// These are derived lists, not columns, and FillExtraData fills them from the per-level
        /// fields in level order 1, 2, 3; CorpsConfigProvider reads Capacitys at index level - 1.
        /// </summary>
        public List<int> Capacitys;
        public List<int> Staffs;
        public List<int> Captains;

        /// <summary>
        /// Reads every field from a DBC row by column name, then derives the per-level lists. It
        /// returns true on every path, so this method itself never reports a failure.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // The literal passed after each column name (0, 1000, 600000, 24, 4, 3 or null) is the
            // same one used for that field in CollectDataFromBinary and AddToBinary, so a change
            // to one must be made in all three.
            Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            Unblind = DBCUtil.ExtractString(node, "unblind", "");
            CostDiamond = DBCUtil.ExtractNumeric<int>(node, "costDiamond", 1000);
            FlushTopTime = DBCUtil.ExtractNumeric<int>(node, "flushTopTime", 600000);
            PunishmentTime = DBCUtil.ExtractNumeric<int>(node, "punishmentTime", 24);
            CreateDicPeer = DBCUtil.ExtractStringList(node, "createDicPeer", null);
            JoinDicPeer = DBCUtil.ExtractStringList(node, "joinDicPeer", null);
            KillDicPeer = DBCUtil.ExtractStringList(node, "killDicPeer", null);
            QuitDicPeer = DBCUtil.ExtractStringList(node, "quitDicPeer", null);
            DissolveDicPeer = DBCUtil.ExtractStringList(node, "dissolveDicPeer", null);
            ConfirmsLimit = DBCUtil.ExtractNumeric<int>(node, "confirmsLimit", 0);
            ActivenessFactor = DBCUtil.ExtractNumeric<float>(node, "activenessFactor", 0f);
            AddActivenessMax = DBCUtil.ExtractNumeric<int>(node, "addActivenessMax", 0);
            CorpsTotalActivenessLimit = DBCUtil.ExtractNumeric<int>(node, "corpsTotalActivenessLimit", 0);
            // These column names differ from the field names: resetCorpsAddActivenessTime feeds
            // ResetAddActivenessTime and resetCorpsSignInAwardTime feeds ResetSignInAwardTime.
            ResetAddActivenessTime = DBCUtil.ExtractNumeric<int>(node, "resetCorpsAddActivenessTime", 4);
            ResetSignInAwardTime = DBCUtil.ExtractNumeric<int>(node, "resetCorpsSignInAwardTime", 4);
            BossSignInEarnPoints = DBCUtil.ExtractNumeric<int>(node, "bossSignInEarnPoints", 0);
            StaffSignInEarnPoints = DBCUtil.ExtractNumeric<int>(node, "staffSignInEarnPoints", 0);
            CaptainSignInEarnPoints = DBCUtil.ExtractNumeric<int>(node, "captainSignInEarnPoints", 0);
            MemberSignInEarnPoints = DBCUtil.ExtractNumeric<int>(node, "memberSignInEarnPoints", 0);
            MaxLevel = DBCUtil.ExtractNumeric<int>(node, "maxLevel", 3);
            m_Capacity_1 = DBCUtil.ExtractNumeric<int>(node, "capacity_0", 0);
            m_StaffNum_1 = DBCUtil.ExtractNumeric<int>(node, "staffNum_0", 0);
            m_CaptainNum_1 = DBCUtil.ExtractNumeric<int>(node, "captainNum_0", 0);
            m_Capacity_2 = DBCUtil.ExtractNumeric<int>(node, "capacity_1", 0);
            m_StaffNum_2 = DBCUtil.ExtractNumeric<int>(node, "staffNum_1", 0);
            m_CaptainNum_2 = DBCUtil.ExtractNumeric<int>(node, "captainNum_1", 0);
            m_Capacity_3 = DBCUtil.ExtractNumeric<int>(node, "capacity_2", 0);
            m_StaffNum_3 = DBCUtil.ExtractNumeric<int>(node, "staffNum_2", 0);
            m_CaptainNum_3 = DBCUtil.ExtractNumeric<int>(node, "captainNum_2", 0);
            TransferDicPeer = DBCUtil.ExtractStringList(node, "transferDicPeer", null);
            AutomaticTransferDicPeer = DBCUtil.ExtractStringList(node, "automaticTransferDicPeer", null);
            AutomaticDissolveDicPeer = DBCUtil.ExtractStringList(node, "automaticDissolveDicPeer", null);
            AutomaticTransferDays = DBCUtil.ExtractNumeric<int>(node, "automaticTransferDays", 0);
            AutomaticDissolveDays = DBCUtil.ExtractNumeric<int>(node, "automaticDissolveDays", 0);
            AutomaticDissolvePoints = DBCUtil.ExtractNumeric<int>(node, "automaticDissolvePoints", 0);
            CorpsCheckTime = DBCUtil.ExtractNumeric<int>(node, "corpsCheckTime", 600000);
            // This call must come after MaxLevel and all nine per-level fields are assigned,
            // because FillExtraData reads them.
            FillExtraData();
            return true;
        }

        /// <summary>
        /// Sequential layout fixes the fields in declaration order. A record is therefore 37
        /// four-byte values, 36 ints and one float, which is 148 bytes. Inserting, removing or
        /// reordering a field changes that layout, and records already stored would then be read
        /// into the wrong fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CorpsConfigBinary
        {
            public int Id;
            /// <summary>
            /// A string or string-list slot holds only the int that DBCUtil.SetValue returned for
            /// the value. The matching Extract call turns that int back into the value through the
            /// same table, so the record bytes carry no text.
            /// </summary>
            public int Unblind;
            public int CostDiamond;
            public int FlushTopTime;
            public int PunishmentTime;
            public int CreateDicPeer;
            public int JoinDicPeer;
            public int KillDicPeer;
            public int QuitDicPeer;
            public int DissolveDicPeer;
            public int ConfirmsLimit;
            /// <summary>
            /// This is the only non-int slot, and it stays a float, which SetValue produces and
            /// ExtractFloat reads.
            /// </summary>
            public float ActivenessFactor;
            public int AddActivenessMax;
            public int CorpsTotalActivenessLimit;
            public int ResetAddActivenessTime;
            public int ResetSignInAwardTime;
            public int BossSignInEarnPoints;
            public int StaffSignInEarnPoints;
            public int CaptainSignInEarnPoints;
            public int MemberSignInEarnPoints;
            public int MaxLevel;
            public int m_Capacity_1;
            public int m_StaffNum_1;
            public int m_CaptainNum_1;
            public int m_Capacity_2;
            public int m_StaffNum_2;
            public int m_CaptainNum_2;
            public int m_Capacity_3;
            public int m_StaffNum_3;
            public int m_CaptainNum_3;
            public int TransferDicPeer;
            public int AutomaticTransferDicPeer;
            public int AutomaticDissolveDicPeer;
            public int AutomaticTransferDays;
            public int AutomaticDissolveDays;
            public int AutomaticDissolvePoints;
            public int CorpsCheckTime;
        }

        /// <summary>
        /// Copies the raw struct for the given record, then resolves each slot through the same
        /// table, since the string and list slots only mean something in the table that holds them.
        /// Like the DBC path, it ends with FillExtraData and returns true.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            CorpsConfigBinary data = GetBinaryData(table, index);
            Id = DBCUtil.ExtractInt(table, data.Id, 0);
            Unblind = DBCUtil.ExtractString(table, data.Unblind, "");
            CostDiamond = DBCUtil.ExtractInt(table, data.CostDiamond, 1000);
            FlushTopTime = DBCUtil.ExtractInt(table, data.FlushTopTime, 600000);
            PunishmentTime = DBCUtil.ExtractInt(table, data.PunishmentTime, 24);
            CreateDicPeer = DBCUtil.ExtractStringList(table, data.CreateDicPeer, null);
            JoinDicPeer = DBCUtil.ExtractStringList(table, data.JoinDicPeer, null);
            KillDicPeer = DBCUtil.ExtractStringList(table, data.KillDicPeer, null);
            QuitDicPeer = DBCUtil.ExtractStringList(table, data.QuitDicPeer, null);
            DissolveDicPeer = DBCUtil.ExtractStringList(table, data.DissolveDicPeer, null);
            ConfirmsLimit = DBCUtil.ExtractInt(table, data.ConfirmsLimit, 0);
            ActivenessFactor = DBCUtil.ExtractFloat(table, data.ActivenessFactor, 0f);
            AddActivenessMax = DBCUtil.ExtractInt(table, data.AddActivenessMax, 0);
            CorpsTotalActivenessLimit = DBCUtil.ExtractInt(table, data.CorpsTotalActivenessLimit, 0);
            ResetAddActivenessTime = DBCUtil.ExtractInt(table, data.ResetAddActivenessTime, 4);
            ResetSignInAwardTime = DBCUtil.ExtractInt(table, data.ResetSignInAwardTime, 4);
            BossSignInEarnPoints = DBCUtil.ExtractInt(table, data.BossSignInEarnPoints, 0);
            StaffSignInEarnPoints = DBCUtil.ExtractInt(table, data.StaffSignInEarnPoints, 0);
            CaptainSignInEarnPoints = DBCUtil.ExtractInt(table, data.CaptainSignInEarnPoints, 0);
            MemberSignInEarnPoints = DBCUtil.ExtractInt(table, data.MemberSignInEarnPoints, 0);
            MaxLevel = DBCUtil.ExtractInt(table, data.MaxLevel, 3);
            m_Capacity_1 = DBCUtil.ExtractInt(table, data.m_Capacity_1, 0);
            m_StaffNum_1 = DBCUtil.ExtractInt(table, data.m_StaffNum_1, 0);
            m_CaptainNum_1 = DBCUtil.ExtractInt(table, data.m_CaptainNum_1, 0);
            m_Capacity_2 = DBCUtil.ExtractInt(table, data.m_Capacity_2, 0);
            m_StaffNum_2 = DBCUtil.ExtractInt(table, data.m_StaffNum_2, 0);
            m_CaptainNum_2 = DBCUtil.ExtractInt(table, data.m_CaptainNum_2, 0);
            m_Capacity_3 = DBCUtil.ExtractInt(table, data.m_Capacity_3, 0);
            m_StaffNum_3 = DBCUtil.ExtractInt(table, data.m_StaffNum_3, 0);
            m_CaptainNum_3 = DBCUtil.ExtractInt(table, data.m_CaptainNum_3, 0);
            TransferDicPeer = DBCUtil.ExtractStringList(table, data.TransferDicPeer, null);
            AutomaticTransferDicPeer = DBCUtil.ExtractStringList(table, data.AutomaticTransferDicPeer, null);
            AutomaticDissolveDicPeer = DBCUtil.ExtractStringList(table, data.AutomaticDissolveDicPeer, null);
            AutomaticTransferDays = DBCUtil.ExtractInt(table, data.AutomaticTransferDays, 0);
            AutomaticDissolveDays = DBCUtil.ExtractInt(table, data.AutomaticDissolveDays, 0);
            AutomaticDissolvePoints = DBCUtil.ExtractInt(table, data.AutomaticDissolvePoints, 0);
            CorpsCheckTime = DBCUtil.ExtractInt(table, data.CorpsCheckTime, 600000);
            FillExtraData();
            return true;
        }
        /// <summary>
        /// This is the inverse of CollectDataFromBinary. Each SetValue gets the table, the current
        /// value and the same fallback literal used when reading, and its int result goes into the
        /// struct slot. The bytes of the struct are then added to the end of table.Records.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            CorpsConfigBinary data = new CorpsConfigBinary();
            data.Id = DBCUtil.SetValue(table, Id, 0); 
            data.Unblind = DBCUtil.SetValue(table, Unblind, ""); 
            data.CostDiamond = DBCUtil.SetValue(table, CostDiamond, 1000); 
            data.FlushTopTime = DBCUtil.SetValue(table, FlushTopTime, 600000); 
            data.PunishmentTime = DBCUtil.SetValue(table, PunishmentTime, 24); 
            data.CreateDicPeer = DBCUtil.SetValue(table, CreateDicPeer, null); 
            data.JoinDicPeer = DBCUtil.SetValue(table, JoinDicPeer, null); 
            data.KillDicPeer = DBCUtil.SetValue(table, KillDicPeer, null); 
            data.QuitDicPeer = DBCUtil.SetValue(table, QuitDicPeer, null); 
            data.DissolveDicPeer = DBCUtil.SetValue(table, DissolveDicPeer, null); 
            data.ConfirmsLimit = DBCUtil.SetValue(table, ConfirmsLimit, 0); 
            data.ActivenessFactor = DBCUtil.SetValue(table, ActivenessFactor, 0f); 
            data.AddActivenessMax = DBCUtil.SetValue(table, AddActivenessMax, 0); 
            data.CorpsTotalActivenessLimit = DBCUtil.SetValue(table, CorpsTotalActivenessLimit, 0); 
            data.ResetAddActivenessTime = DBCUtil.SetValue(table, ResetAddActivenessTime, 4); 
            data.ResetSignInAwardTime = DBCUtil.SetValue(table, ResetSignInAwardTime, 4); 
            data.BossSignInEarnPoints = DBCUtil.SetValue(table, BossSignInEarnPoints, 0); 
            data.StaffSignInEarnPoints = DBCUtil.SetValue(table, StaffSignInEarnPoints, 0); 
            data.CaptainSignInEarnPoints = DBCUtil.SetValue(table, CaptainSignInEarnPoints, 0); 
            data.MemberSignInEarnPoints = DBCUtil.SetValue(table, MemberSignInEarnPoints, 0); 
            data.MaxLevel = DBCUtil.SetValue(table, MaxLevel, 3); 
            data.m_Capacity_1 = DBCUtil.SetValue(table, m_Capacity_1, 0); 
            data.m_StaffNum_1 = DBCUtil.SetValue(table, m_StaffNum_1, 0); 
            data.m_CaptainNum_1 = DBCUtil.SetValue(table, m_CaptainNum_1, 0); 
            data.m_Capacity_2 = DBCUtil.SetValue(table, m_Capacity_2, 0); 
            data.m_StaffNum_2 = DBCUtil.SetValue(table, m_StaffNum_2, 0); 
            data.m_CaptainNum_2 = DBCUtil.SetValue(table, m_CaptainNum_2, 0); 
            data.m_Capacity_3 = DBCUtil.SetValue(table, m_Capacity_3, 0); 
            data.m_StaffNum_3 = DBCUtil.SetValue(table, m_StaffNum_3, 0); 
            data.m_CaptainNum_3 = DBCUtil.SetValue(table, m_CaptainNum_3, 0); 
            data.TransferDicPeer = DBCUtil.SetValue(table, TransferDicPeer, null); 
            data.AutomaticTransferDicPeer = DBCUtil.SetValue(table, AutomaticTransferDicPeer, null); 
            data.AutomaticDissolveDicPeer = DBCUtil.SetValue(table, AutomaticDissolveDicPeer, null); 
            data.AutomaticTransferDays = DBCUtil.SetValue(table, AutomaticTransferDays, 0); 
            data.AutomaticDissolveDays = DBCUtil.SetValue(table, AutomaticDissolveDays, 0); 
            data.AutomaticDissolvePoints = DBCUtil.SetValue(table, AutomaticDissolvePoints, 0); 
            data.CorpsCheckTime = DBCUtil.SetValue(table, CorpsCheckTime, 600000); 
            byte[] buffer = StructToBytes(data);
            table.Records.Add(buffer);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Reinterprets the stored bytes as the struct. The fixed statement pins the array so the
        /// pointer stays valid while the struct is copied out. The record must be at least
        /// sizeof(CorpsConfigBinary) bytes, which is 148 here.
        /// </summary>
        private CorpsConfigBinary GetBinaryData(BinaryTable table, int recordIndex)
        {
            byte[] buffer = table.Records[recordIndex];
            unsafe
            {
                fixed (byte* pByte = buffer)
                {
                    CorpsConfigBinary* pData = (CorpsConfigBinary*)pByte;
                    return *pData;
                }
            }
        }

        /// <summary>
        /// Allocates exactly sizeof(CorpsConfigBinary) bytes, 148, and writes the struct into them
        /// through a pinned pointer, giving the byte form that GetBinaryData reads back.
        /// </summary>
        private static unsafe byte[] StructToBytes(CorpsConfigBinary data)
        {
            byte[] buffer = new byte[sizeof(CorpsConfigBinary)];
            fixed (byte* pByte = buffer)
            {
                CorpsConfigBinary* pData = (CorpsConfigBinary*)pByte;
                *pData = data;
            }
            return buffer;
        }

        /// <summary>
        /// For each derived list, passes DBCUtil.ExtractValues the list, MaxLevel and the three
        /// per-level values in level order. Capacitys is emptied first.
        /// </summary>
        void FillExtraData()
        {
            Capacitys.Clear();
            DBCUtil.ExtractValues(Capacitys, MaxLevel, new int[] {m_Capacity_1, m_Capacity_2, m_Capacity_3});

            DBCUtil.ExtractValues(Staffs, MaxLevel, new int[] { m_StaffNum_1, m_StaffNum_2, m_StaffNum_3 });

            DBCUtil.ExtractValues(Captains, MaxLevel, new int[] { m_CaptainNum_1, m_CaptainNum_2, m_CaptainNum_3 });
        }

        /// <summary>
        /// Creates the three derived lists up front. FillExtraData calls Clear and ExtractValues on
        /// them without null checks, so they must exist before either Collect method runs.
        /// </summary>
        public CorpsConfig()
        {
            Capacitys = new List<int>();
            Staffs = new List<int>();
            Captains = new List<int>();
        }
    }
}

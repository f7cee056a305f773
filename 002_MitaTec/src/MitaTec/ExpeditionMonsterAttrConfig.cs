/*
 * Holds one row of monster stat bonuses keyed by id and converts it between a text row with named
 * columns, a 128-byte binary record in a BinaryTable, and its public fields. Both load paths fill
 * the flat fields first and then copy them into m_AttrData through FillFromesStatCfg, so that
 * object always matches the row as it was loaded. AddToBinary writes only the flat fields.
 * m_AttrData is never stored and is rebuilt on each load. The struct's field order defines the
 * record layout, so the struct and the three conversion methods must stay in step when a stat is
 * added or removed.
 */
using System;

namespace MitaTec
{
    public sealed class ExpeditionMonsterAttrConfig : IData2
    {
        /// <summary>
        /// Unique key returned by GetId and stored in the record as a plain int.
        /// </summary>
        public int m_Id;
        /// <summary>
        /// Kept in the record through m_DescriptionPtr. The empty string is used as the fallback on
        /// both read and write.
        /// </summary>
        public string m_Description;
        public int m_AddHpMax;
        public int m_AddEpMax;
        public int m_AddAd;
        public int m_AddADp;
        public int m_AddMDp;
        public int m_AddCri;
        public int m_AddPow;
        public int m_AddBackHitPow;
        public int m_AddCrackPow;
        public int m_AddHpRecover;
        public int m_AddEpRecover;
        public int m_AddSpd;
        public int m_AddFireDam;
        public int m_AddFireErd;
        public int m_AddIceDam;
        public int m_AddIceErd;
        public int m_AddPoisonDam;
        public int m_AddPoisonErd;
        public int m_AddWeight;
        public int m_AddRps;
        public int m_AddAttackRange;
        public int m_AddRealDamage;
        public int m_AddDamageResist;
        public int m_AddADefenceStrike;
        public int m_AddMDefenceStrike;
        public int m_AddADefenceReduce;
        public int m_AddMDefenceReduce;
        public int m_AddBlockStrike;
        public int m_AddPvpDamage;
        public int m_AddPvpHp;
        /// <summary>
        /// Derived, not loaded: FillFromesStatCfg fills it from the Add fields. Later changes to
        /// those fields do not reach it until the row is loaded again, because only the two load
        /// methods call FillFromesStatCfg.
        /// </summary>
        public AttrDataConfig m_AttrData;
        /// <summary>
        /// Thirty-two ints in declaration order, so 32 × 4 = 128 bytes per record. Only the
        /// description is held through a value returned by SetValue (m_DescriptionPtr). Every bonus
        /// is stored directly as the int SetValue gives back. Inserting a field anywhere shifts
        /// every later offset, and records written before the change would then load into the wrong
        /// fields.
        /// </summary>
        private struct ExpeditionMonsterAttrConfigStruct
        {
            internal int m_Id;
            internal int m_DescriptionPtr;
            internal int m_AddHpMax;
            internal int m_AddEpMax;
            internal int m_AddAd;
            internal int m_AddADp;
            internal int m_AddMDp;
            internal int m_AddCri;
            internal int m_AddPow;
            internal int m_AddBackHitPow;
            internal int m_AddCrackPow;
            internal int m_AddHpRecover;
            internal int m_AddEpRecover;
            internal int m_AddSpd;
            internal int m_AddFireDam;
            internal int m_AddFireErd;
            internal int m_AddIceDam;
            internal int m_AddIceErd;
            internal int m_AddPoisonDam;
            internal int m_AddPoisonErd;
            internal int m_AddWeight;
            internal int m_AddRps;
            internal int m_AddAttackRange;
            internal int m_AddRealDamage;
            internal int m_AddDamageResist;
            internal int m_AddADefenceStrike;
            internal int m_AddMDefenceStrike;
            internal int m_AddADefenceReduce;
            internal int m_AddMDefenceReduce;
            internal int m_AddBlockStrike;
            internal int m_AddPvpDamage;
            internal int m_AddPvpHp;
        }

        /// <summary>
        /// Created up front so that FillFromesStatCfg has an object to fill, whichever load path
        /// runs first.
        /// </summary>
        public ExpeditionMonsterAttrConfig()
        {
            m_AttrData = new AttrDataConfig();
        }

        /// <summary>
        /// Columns are read by their literal names, and a missing value takes the fallback given, 0
        /// or the empty string. Always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Description = DBCUtil.ExtractString(node, "Description", "");
            m_AddHpMax = DBCUtil.ExtractNumeric<int>(node, "AddHpMax", 0);
            m_AddEpMax = DBCUtil.ExtractNumeric<int>(node, "AddEpMax", 0);
            m_AddAd = DBCUtil.ExtractNumeric<int>(node, "AddAd", 0);
            m_AddADp = DBCUtil.ExtractNumeric<int>(node, "AddADp", 0);
            m_AddMDp = DBCUtil.ExtractNumeric<int>(node, "AddMDp", 0);
            m_AddCri = DBCUtil.ExtractNumeric<int>(node, "AddCri", 0);
            m_AddPow = DBCUtil.ExtractNumeric<int>(node, "AddPow", 0);
            m_AddBackHitPow = DBCUtil.ExtractNumeric<int>(node, "AddBackHitPow", 0);
            m_AddCrackPow = DBCUtil.ExtractNumeric<int>(node, "AddCrackPow", 0);
            m_AddHpRecover = DBCUtil.ExtractNumeric<int>(node, "AddHpRecover", 0);
            m_AddEpRecover = DBCUtil.ExtractNumeric<int>(node, "AddEpRecover", 0);
            m_AddSpd = DBCUtil.ExtractNumeric<int>(node, "AddSpd", 0);
            m_AddFireDam = DBCUtil.ExtractNumeric<int>(node, "AddFireDam", 0);
            m_AddFireErd = DBCUtil.ExtractNumeric<int>(node, "AddFireErd", 0);
            m_AddIceDam = DBCUtil.ExtractNumeric<int>(node, "AddIceDam", 0);
            m_AddIceErd = DBCUtil.ExtractNumeric<int>(node, "AddIceErd", 0);
            m_AddPoisonDam = DBCUtil.ExtractNumeric<int>(node, "AddPoisonDam", 0);
            m_AddPoisonErd = DBCUtil.ExtractNumeric<int>(node, "AddPoisonErd", 0);
            m_AddWeight = DBCUtil.ExtractNumeric<int>(node, "AddWeight", 0);
            m_AddRps = DBCUtil.ExtractNumeric<int>(node, "AddRps", 0);
            m_AddAttackRange = DBCUtil.ExtractNumeric<int>(node, "AddAttackRange", 0);
            m_AddRealDamage = DBCUtil.ExtractNumeric<int>(node, "AddRealDamage", 0);
            m_AddDamageResist = DBCUtil.ExtractNumeric<int>(node, "AddDamageResist", 0);
            m_AddADefenceStrike = DBCUtil.ExtractNumeric<int>(node, "AddADefenceStrike", 0);
            m_AddMDefenceStrike = DBCUtil.ExtractNumeric<int>(node, "AddMDefenceStrike", 0);
            m_AddADefenceReduce = DBCUtil.ExtractNumeric<int>(node, "AddADefenceReduce", 0);
            m_AddMDefenceReduce = DBCUtil.ExtractNumeric<int>(node, "AddMDefenceReduce", 0);
            m_AddBlockStrike = DBCUtil.ExtractNumeric<int>(node, "AddBlockStrike", 0);
            m_AddPvpDamage = DBCUtil.ExtractNumeric<int>(node, "AddPvpDamage", 0);
            m_AddPvpHp = DBCUtil.ExtractNumeric<int>(node, "AddPvpHp", 0);
            // Must run after every field is assigned. Moved earlier, it would copy the previous or
            // default values into m_AttrData.
            FillFromesStatCfg();
            return true;
        }
        /// <summary>
        /// The record is unpacked by get_struct, and the description and each int are then resolved
        /// against the same table, so the table must be the one the record came from.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ExpeditionMonsterAttrConfigStruct _storage = get_struct(table, index);
            m_Id = DBCUtil.ExtractInt(table, _storage.m_Id, 0);
            m_Description = DBCUtil.ExtractString(table, _storage.m_DescriptionPtr, "");
            m_AddHpMax = DBCUtil.ExtractInt(table, _storage.m_AddHpMax, 0);
            m_AddEpMax = DBCUtil.ExtractInt(table, _storage.m_AddEpMax, 0);
            m_AddAd = DBCUtil.ExtractInt(table, _storage.m_AddAd, 0);
            m_AddADp = DBCUtil.ExtractInt(table, _storage.m_AddADp, 0);
            m_AddMDp = DBCUtil.ExtractInt(table, _storage.m_AddMDp, 0);
            m_AddCri = DBCUtil.ExtractInt(table, _storage.m_AddCri, 0);
            m_AddPow = DBCUtil.ExtractInt(table, _storage.m_AddPow, 0);
            m_AddBackHitPow = DBCUtil.ExtractInt(table, _storage.m_AddBackHitPow, 0);
            m_AddCrackPow = DBCUtil.ExtractInt(table, _storage.m_AddCrackPow, 0);
            m_AddHpRecover = DBCUtil.ExtractInt(table, _storage.m_AddHpRecover, 0);
            m_AddEpRecover = DBCUtil.ExtractInt(table, _storage.m_AddEpRecover, 0);
            m_AddSpd = DBCUtil.ExtractInt(table, _storage.m_AddSpd, 0);
            m_AddFireDam = DBCUtil.ExtractInt(table, _storage.m_AddFireDam, 0);
            m_AddFireErd = DBCUtil.ExtractInt(table, _storage.m_AddFireErd, 0);
            m_AddIceDam = DBCUtil.ExtractInt(table, _storage.m_AddIceDam, 0);
            m_AddIceErd = DBCUtil.ExtractInt(table, _storage.m_AddIceErd, 0);
            m_AddPoisonDam = DBCUtil.ExtractInt(table, _storage.m_AddPoisonDam, 0);
            m_AddPoisonErd = DBCUtil.ExtractInt(table, _storage.m_AddPoisonErd, 0);
            m_AddWeight = DBCUtil.ExtractInt(table, _storage.m_AddWeight, 0);
            m_AddRps = DBCUtil.ExtractInt(table, _storage.m_AddRps, 0);
            m_AddAttackRange = DBCUtil.ExtractInt(table, _storage.m_AddAttackRange, 0);
            m_AddRealDamage = DBCUtil.ExtractInt(table, _storage.m_AddRealDamage, 0);
            m_AddDamageResist = DBCUtil.ExtractInt(table, _storage.m_AddDamageResist, 0);
            m_AddADefenceStrike = DBCUtil.ExtractInt(table, _storage.m_AddADefenceStrike, 0);
            m_AddMDefenceStrike = DBCUtil.ExtractInt(table, _storage.m_AddMDefenceStrike, 0);
            m_AddADefenceReduce = DBCUtil.ExtractInt(table, _storage.m_AddADefenceReduce, 0);
            m_AddMDefenceReduce = DBCUtil.ExtractInt(table, _storage.m_AddMDefenceReduce, 0);
            m_AddBlockStrike = DBCUtil.ExtractInt(table, _storage.m_AddBlockStrike, 0);
            m_AddPvpDamage = DBCUtil.ExtractInt(table, _storage.m_AddPvpDamage, 0);
            m_AddPvpHp = DBCUtil.ExtractInt(table, _storage.m_AddPvpHp, 0);
            // Needed on this path too, because the binary record carries no attribute data of its
            // own.
            FillFromesStatCfg();
            return true;
        }

        /// <summary>
        /// Writes the same fields in the same order as the struct, using the same fallbacks as the
        /// load methods.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            ExpeditionMonsterAttrConfigStruct _storage = new ExpeditionMonsterAttrConfigStruct();
            _storage.m_Id = DBCUtil.SetValue(table, m_Id, 0);
            _storage.m_DescriptionPtr = DBCUtil.SetValue(table, m_Description, "");
            _storage.m_AddHpMax = DBCUtil.SetValue(table, m_AddHpMax, 0);
            _storage.m_AddEpMax = DBCUtil.SetValue(table, m_AddEpMax, 0);
            _storage.m_AddAd = DBCUtil.SetValue(table, m_AddAd, 0);
            _storage.m_AddADp = DBCUtil.SetValue(table, m_AddADp, 0);
            _storage.m_AddMDp = DBCUtil.SetValue(table, m_AddMDp, 0);
            _storage.m_AddCri = DBCUtil.SetValue(table, m_AddCri, 0);
            _storage.m_AddPow = DBCUtil.SetValue(table, m_AddPow, 0);
            _storage.m_AddBackHitPow = DBCUtil.SetValue(table, m_AddBackHitPow, 0);
            _storage.m_AddCrackPow = DBCUtil.SetValue(table, m_AddCrackPow, 0);
            _storage.m_AddHpRecover = DBCUtil.SetValue(table, m_AddHpRecover, 0);
            _storage.m_AddEpRecover = DBCUtil.SetValue(table, m_AddEpRecover, 0);
            _storage.m_AddSpd = DBCUtil.SetValue(table, m_AddSpd, 0);
            _storage.m_AddFireDam = DBCUtil.SetValue(table, m_AddFireDam, 0);
            _storage.m_AddFireErd = DBCUtil.SetValue(table, m_AddFireErd, 0);
            _storage.m_AddIceDam = DBCUtil.SetValue(table, m_AddIceDam, 0);
            _storage.m_AddIceErd = DBCUtil.SetValue(table, m_AddIceErd, 0);
            _storage.m_AddPoisonDam = DBCUtil.SetValue(table, m_AddPoisonDam, 0);
            _storage.m_AddPoisonErd = DBCUtil.SetValue(table, m_AddPoisonErd, 0);
            _storage.m_AddWeight = DBCUtil.SetValue(table, m_AddWeight, 0);
            _storage.m_AddRps = DBCUtil.SetValue(table, m_AddRps, 0);
            _storage.m_AddAttackRange = DBCUtil.SetValue(table, m_AddAttackRange, 0);
            _storage.m_AddRealDamage = DBCUtil.SetValue(table, m_AddRealDamage, 0);
            _storage.m_AddDamageResist = DBCUtil.SetValue(table, m_AddDamageResist, 0);
            _storage.m_AddADefenceStrike = DBCUtil.SetValue(table, m_AddADefenceStrike, 0);
            _storage.m_AddMDefenceStrike = DBCUtil.SetValue(table, m_AddMDefenceStrike, 0);
            _storage.m_AddADefenceReduce = DBCUtil.SetValue(table, m_AddADefenceReduce, 0);
            _storage.m_AddMDefenceReduce = DBCUtil.SetValue(table, m_AddMDefenceReduce, 0);
            _storage.m_AddBlockStrike = DBCUtil.SetValue(table, m_AddBlockStrike, 0);
            _storage.m_AddPvpDamage = DBCUtil.SetValue(table, m_AddPvpDamage, 0);
            _storage.m_AddPvpHp = DBCUtil.SetValue(table, m_AddPvpHp, 0);
            // Appends exactly one record per call, so saving the same row twice stores it twice.
            table.Records.Add(_StructToBytes(_storage));
        }

        public int GetId()
        {
            return m_Id;
        }

        private unsafe ExpeditionMonsterAttrConfigStruct get_struct(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            // Pins the record's bytes so their address stays fixed while Marshal copies 128 bytes
            // into a new struct.
            fixed (byte* array = bytes)
            {
                IntPtr ptr = new IntPtr(array);
                return (ExpeditionMonsterAttrConfigStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(ExpeditionMonsterAttrConfigStruct));
            }
        }

        private static unsafe byte[] _StructToBytes(ExpeditionMonsterAttrConfigStruct set)
        {
            // sizeof gives 128 for this all-int struct. StructureToPtr fills the pinned new
            // buffer, and false skips freeing earlier contents.
            byte[] bytes = new byte[sizeof(ExpeditionMonsterAttrConfigStruct)];
            fixed (byte* array = bytes)
            {
                IntPtr ptr = new IntPtr(array);
                System.Runtime.InteropServices.Marshal.StructureToPtr(set, ptr, false);
                return bytes;
            }
        }

        /// <summary>
        /// Maps the flat fields onto AttrDataConfig.CollectData by position, not by name, and its
        /// argument order differs from the field order. For example, HpRecover comes right after
        /// HpMax, and Spd comes after CrackPow. The third and fourteenth arguments are a literal 0
        /// with no field behind them. Adding a stat means matching CollectData's parameter list,
        /// not this class's field order.
        /// </summary>
        private void FillFromesStatCfg()
        {
            m_AttrData.CollectData(m_AddHpMax, m_AddHpRecover, 0, m_AddEpMax, m_AddEpRecover, m_AddAd, m_AddADp,
                m_AddMDp, m_AddCri, m_AddPow, m_AddBackHitPow, m_AddCrackPow, m_AddSpd, 0, m_AddFireDam, m_AddFireErd,
                m_AddIceDam, m_AddIceErd, m_AddPoisonDam, m_AddPoisonErd, m_AddWeight, m_AddRps, m_AddAttackRange, 
                m_AddRealDamage, m_AddDamageResist, m_AddADefenceStrike, m_AddMDefenceStrike, m_AddADefenceReduce,
                m_AddMDefenceReduce, m_AddBlockStrike, m_AddPvpDamage, m_AddPvpHp);
        }
    };
}

/*
 * Holds one hero row with an id, a name, model and portrait names, a default weapon, skill and
 * action id lists, visibility lists for costumes, weapons and wings, and thirty attribute bonus
 * columns. A row is filled either by column name from a text-table row or from a packed binary
 * record, and AddToBinary writes every column back in the same order. The constructor creates
 * m_AttrData once, and each load path then refills it from the bonus columns through
 * CreateAttrData. The nested record struct is the fixed binary form of a row, copied to and from
 * bytes through a pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 主角(英雄)表的一行，按英雄 id 取。m_Add* 列读入后装进 m_AttrData。
    /// </summary>
    public sealed class PlayerConfig : IData2
    {
        /// <summary>英雄(职业) id</summary>
        public int m_Id = 0;
        /// <summary>Dict 键</summary>
        public string m_Name = "";
        /// <summary>
        /// The name, model, portrait and weapon strings default to empty text, not null, both in
        /// their initialisers and in every Extract call.
        /// </summary>
        public string m_Model = "";
        public string m_Portrait = "";
        public string m_PortraitForCell = "";
        public string m_DefaultWeapon = "";
        public string m_DefaultWeaponPoint = "";
        /// <summary>
        /// The list fields have no initialiser and are read with a null default, so code that walks
        /// them should allow for null.
        /// </summary>
        public List<int> m_FixedSkillList;
        public List<int> m_PreSkillList;
        public List<int> m_ActionList;
        public int m_Combat2IdleSkill = 0;
        /// <summary>
        /// Kept as raw text; nothing in this class parses it.
        /// </summary>
        public string m_Idle2CombatWeaponMoves = "";
        public List<int> m_CostumeCanSeeList;
        public List<int> m_WeaponsCanSeeList;
        public List<int> m_WingsCanSeeList;
        /// <summary>
        /// These are the raw column values; code that wants them as one attribute set goes through
        /// m_AttrData.
        /// </summary>
        public int m_AddHpMax = 0;
        public int m_AddHpRecover = 0;
        public int m_AddEpMax = 0;
        public int m_AddEpRecover = 0;
        public int m_AddAd = 0;
        public int m_AddADp = 0;
        public int m_AddMDp = 0;
        public int m_AddCri = 0;
        public int m_AddPow = 0;
        public int m_AddBackHitPow = 0;
        public int m_AddCrackPow = 0;
        public int m_AddSpd = 0;
        public int m_AddFireDam = 0;
        public int m_AddFireErd = 0;
        public int m_AddIceDam = 0;
        public int m_AddIceErd = 0;
        public int m_AddPoisonDam = 0;
        public int m_AddPoisonErd = 0;
        public int m_AddWeight = 0;
        public int m_AddRps = 0;
        public int m_AddAttackRange = 0;
        public int m_AddRealDamage = 0;
        public int m_AddDamageResist = 0;
        public int m_AddADefenceStrike = 0;
        public int m_AddMDefenceStrike = 0;
        public int m_AddADefenceReduce = 0;
        public int m_AddMDefenceReduce = 0;
        public int m_AddBlockStrike = 0;
        public int m_AddPvpDamage = 0;
        public int m_AddPvpHp = 0;
        /// <summary>
        /// Created in the constructor and refilled in place, not replaced, each time a load path
        /// runs.
        /// </summary>
        public AttrDataConfig m_AttrData;

        /// <summary>
        /// Creating m_AttrData here means CreateAttrData never has to check it for null.
        /// </summary>
        public PlayerConfig()
        {
            m_AttrData = new AttrDataConfig();
        }

        /// <summary>
        /// Reads every column by its name from the text row, then builds m_AttrData; it returns
        /// true whatever the row holds.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Name = DBCUtil.ExtractString(node, "Name", "");
            m_Model = DBCUtil.ExtractString(node, "Model", "");
            m_Portrait = DBCUtil.ExtractString(node, "Portrait", "");
            m_PortraitForCell = DBCUtil.ExtractString(node, "PortraitForCell", "");
            m_DefaultWeapon = DBCUtil.ExtractString(node, "DefaultWeapon", "");
            m_DefaultWeaponPoint = DBCUtil.ExtractString(node, "DefaultWeaponPoint", "");
            m_FixedSkillList = DBCUtil.ExtractNumericList<int>(node, "FixedSkillList", null);
            m_PreSkillList = DBCUtil.ExtractNumericList<int>(node, "PreSkillList", null);
            m_ActionList = DBCUtil.ExtractNumericList<int>(node, "ActionList", null);
            m_Combat2IdleSkill = DBCUtil.ExtractNumeric<int>(node, "Combat2IdleSkill", 0);
            m_Idle2CombatWeaponMoves = DBCUtil.ExtractString(node, "Idle2CombatWeaponMoves", "");
            // The three CanSee lists are read like the skill lists: int lists with a null default.
            m_CostumeCanSeeList = DBCUtil.ExtractNumericList<int>(node, "CostumeCanSeeList", null);
            m_WeaponsCanSeeList = DBCUtil.ExtractNumericList<int>(node, "WeaponsCanSeeList", null);
            m_WingsCanSeeList = DBCUtil.ExtractNumericList<int>(node, "WingsCanSeeList", null);
            m_AddHpMax = DBCUtil.ExtractNumeric<int>(node, "AddHpMax", 0);
            m_AddHpRecover = DBCUtil.ExtractNumeric<int>(node, "AddHpRecover", 0);
            m_AddEpMax = DBCUtil.ExtractNumeric<int>(node, "AddEpMax", 0);
            m_AddEpRecover = DBCUtil.ExtractNumeric<int>(node, "AddEpRecover", 0);
            m_AddAd = DBCUtil.ExtractNumeric<int>(node, "AddAd", 0);
            m_AddADp = DBCUtil.ExtractNumeric<int>(node, "AddADp", 0);
            m_AddMDp = DBCUtil.ExtractNumeric<int>(node, "AddMDp", 0);
            m_AddCri = DBCUtil.ExtractNumeric<int>(node, "AddCri", 0);
            m_AddPow = DBCUtil.ExtractNumeric<int>(node, "AddPow", 0);
            m_AddBackHitPow = DBCUtil.ExtractNumeric<int>(node, "AddBackHitPow", 0);
            m_AddCrackPow = DBCUtil.ExtractNumeric<int>(node, "AddCrackPow", 0);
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
            // Has to follow all the m_Add* reads, because it copies their current values.
            CreateAttrData();
            return true;
        }

        /// <summary>
        /// Takes the record stored at index and resolves each int in it back into a value through
        /// the table, pairing each record field with the column of the same name that AddToBinary
        /// wrote.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            PlayerConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_Name = DBCUtil.ExtractString(table, record.NameValue, "");
            m_Model = DBCUtil.ExtractString(table, record.ModelValue, "");
            m_Portrait = DBCUtil.ExtractString(table, record.PortraitValue, "");
            m_PortraitForCell = DBCUtil.ExtractString(table, record.PortraitForCellValue, "");
            m_DefaultWeapon = DBCUtil.ExtractString(table, record.DefaultWeaponValue, "");
            m_DefaultWeaponPoint = DBCUtil.ExtractString(table, record.DefaultWeaponPointValue, "");
            m_FixedSkillList = DBCUtil.ExtractIntList(table, record.FixedSkillListValue, null);
            m_PreSkillList = DBCUtil.ExtractIntList(table, record.PreSkillListValue, null);
            m_ActionList = DBCUtil.ExtractIntList(table, record.ActionListValue, null);
            m_Combat2IdleSkill = DBCUtil.ExtractInt(table, record.Combat2IdleSkillValue, 0);
            m_Idle2CombatWeaponMoves = DBCUtil.ExtractString(table, record.Idle2CombatWeaponMovesValue, "");
            m_CostumeCanSeeList = DBCUtil.ExtractIntList(table, record.CostumeCanSeeListValue, null);
            m_WeaponsCanSeeList = DBCUtil.ExtractIntList(table, record.WeaponsCanSeeListValue, null);
            m_WingsCanSeeList = DBCUtil.ExtractIntList(table, record.WingsCanSeeListValue, null);
            m_AddHpMax = DBCUtil.ExtractInt(table, record.AddHpMaxValue, 0);
            m_AddHpRecover = DBCUtil.ExtractInt(table, record.AddHpRecoverValue, 0);
            m_AddEpMax = DBCUtil.ExtractInt(table, record.AddEpMaxValue, 0);
            m_AddEpRecover = DBCUtil.ExtractInt(table, record.AddEpRecoverValue, 0);
            m_AddAd = DBCUtil.ExtractInt(table, record.AddAdValue, 0);
            m_AddADp = DBCUtil.ExtractInt(table, record.AddADpValue, 0);
            m_AddMDp = DBCUtil.ExtractInt(table, record.AddMDpValue, 0);
            m_AddCri = DBCUtil.ExtractInt(table, record.AddCriValue, 0);
            m_AddPow = DBCUtil.ExtractInt(table, record.AddPowValue, 0);
            m_AddBackHitPow = DBCUtil.ExtractInt(table, record.AddBackHitPowValue, 0);
            m_AddCrackPow = DBCUtil.ExtractInt(table, record.AddCrackPowValue, 0);
            m_AddSpd = DBCUtil.ExtractInt(table, record.AddSpdValue, 0);
            m_AddFireDam = DBCUtil.ExtractInt(table, record.AddFireDamValue, 0);
            m_AddFireErd = DBCUtil.ExtractInt(table, record.AddFireErdValue, 0);
            m_AddIceDam = DBCUtil.ExtractInt(table, record.AddIceDamValue, 0);
            m_AddIceErd = DBCUtil.ExtractInt(table, record.AddIceErdValue, 0);
            m_AddPoisonDam = DBCUtil.ExtractInt(table, record.AddPoisonDamValue, 0);
            m_AddPoisonErd = DBCUtil.ExtractInt(table, record.AddPoisonErdValue, 0);
            m_AddWeight = DBCUtil.ExtractInt(table, record.AddWeightValue, 0);
            m_AddRps = DBCUtil.ExtractInt(table, record.AddRpsValue, 0);
            m_AddAttackRange = DBCUtil.ExtractInt(table, record.AddAttackRangeValue, 0);
            m_AddRealDamage = DBCUtil.ExtractInt(table, record.AddRealDamageValue, 0);
            m_AddDamageResist = DBCUtil.ExtractInt(table, record.AddDamageResistValue, 0);
            m_AddADefenceStrike = DBCUtil.ExtractInt(table, record.AddADefenceStrikeValue, 0);
            m_AddMDefenceStrike = DBCUtil.ExtractInt(table, record.AddMDefenceStrikeValue, 0);
            m_AddADefenceReduce = DBCUtil.ExtractInt(table, record.AddADefenceReduceValue, 0);
            m_AddMDefenceReduce = DBCUtil.ExtractInt(table, record.AddMDefenceReduceValue, 0);
            m_AddBlockStrike = DBCUtil.ExtractInt(table, record.AddBlockStrikeValue, 0);
            m_AddPvpDamage = DBCUtil.ExtractInt(table, record.AddPvpDamageValue, 0);
            m_AddPvpHp = DBCUtil.ExtractInt(table, record.AddPvpHpValue, 0);
            CreateAttrData();
            return true;
        }

        /// <summary>
        /// Passes each field and its default to DBCUtil.SetValue, keeps the returned int in the
        /// record, and appends one record's bytes to table.Records.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            PlayerConfigRecord record = new PlayerConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.NameValue = DBCUtil.SetValue(table, m_Name, "");
            record.ModelValue = DBCUtil.SetValue(table, m_Model, "");
            record.PortraitValue = DBCUtil.SetValue(table, m_Portrait, "");
            record.PortraitForCellValue = DBCUtil.SetValue(table, m_PortraitForCell, "");
            record.DefaultWeaponValue = DBCUtil.SetValue(table, m_DefaultWeapon, "");
            record.DefaultWeaponPointValue = DBCUtil.SetValue(table, m_DefaultWeaponPoint, "");
            // The (int[])null cast selects the array-typed default for the list columns, mirroring
            // the null default used when they are read.
            record.FixedSkillListValue = DBCUtil.SetValue(table, m_FixedSkillList, (int[])null);
            record.PreSkillListValue = DBCUtil.SetValue(table, m_PreSkillList, (int[])null);
            record.ActionListValue = DBCUtil.SetValue(table, m_ActionList, (int[])null);
            record.Combat2IdleSkillValue = DBCUtil.SetValue(table, m_Combat2IdleSkill, 0);
            record.Idle2CombatWeaponMovesValue = DBCUtil.SetValue(table, m_Idle2CombatWeaponMoves, "");
            record.CostumeCanSeeListValue = DBCUtil.SetValue(table, m_CostumeCanSeeList, (int[])null);
            record.WeaponsCanSeeListValue = DBCUtil.SetValue(table, m_WeaponsCanSeeList, (int[])null);
            record.WingsCanSeeListValue = DBCUtil.SetValue(table, m_WingsCanSeeList, (int[])null);
            // The bonuses are written from the m_Add* fields, not from m_AttrData, so the binary
            // form keeps the raw columns and m_AttrData is rebuilt after loading.
            record.AddHpMaxValue = DBCUtil.SetValue(table, m_AddHpMax, 0);
            record.AddHpRecoverValue = DBCUtil.SetValue(table, m_AddHpRecover, 0);
            record.AddEpMaxValue = DBCUtil.SetValue(table, m_AddEpMax, 0);
            record.AddEpRecoverValue = DBCUtil.SetValue(table, m_AddEpRecover, 0);
            record.AddAdValue = DBCUtil.SetValue(table, m_AddAd, 0);
            record.AddADpValue = DBCUtil.SetValue(table, m_AddADp, 0);
            record.AddMDpValue = DBCUtil.SetValue(table, m_AddMDp, 0);
            record.AddCriValue = DBCUtil.SetValue(table, m_AddCri, 0);
            record.AddPowValue = DBCUtil.SetValue(table, m_AddPow, 0);
            record.AddBackHitPowValue = DBCUtil.SetValue(table, m_AddBackHitPow, 0);
            record.AddCrackPowValue = DBCUtil.SetValue(table, m_AddCrackPow, 0);
            record.AddSpdValue = DBCUtil.SetValue(table, m_AddSpd, 0);
            record.AddFireDamValue = DBCUtil.SetValue(table, m_AddFireDam, 0);
            record.AddFireErdValue = DBCUtil.SetValue(table, m_AddFireErd, 0);
            record.AddIceDamValue = DBCUtil.SetValue(table, m_AddIceDam, 0);
            record.AddIceErdValue = DBCUtil.SetValue(table, m_AddIceErd, 0);
            record.AddPoisonDamValue = DBCUtil.SetValue(table, m_AddPoisonDam, 0);
            record.AddPoisonErdValue = DBCUtil.SetValue(table, m_AddPoisonErd, 0);
            record.AddWeightValue = DBCUtil.SetValue(table, m_AddWeight, 0);
            record.AddRpsValue = DBCUtil.SetValue(table, m_AddRps, 0);
            record.AddAttackRangeValue = DBCUtil.SetValue(table, m_AddAttackRange, 0);
            record.AddRealDamageValue = DBCUtil.SetValue(table, m_AddRealDamage, 0);
            record.AddDamageResistValue = DBCUtil.SetValue(table, m_AddDamageResist, 0);
            record.AddADefenceStrikeValue = DBCUtil.SetValue(table, m_AddADefenceStrike, 0);
            record.AddMDefenceStrikeValue = DBCUtil.SetValue(table, m_AddMDefenceStrike, 0);
            record.AddADefenceReduceValue = DBCUtil.SetValue(table, m_AddADefenceReduce, 0);
            record.AddMDefenceReduceValue = DBCUtil.SetValue(table, m_AddMDefenceReduce, 0);
            record.AddBlockStrikeValue = DBCUtil.SetValue(table, m_AddBlockStrike, 0);
            record.AddPvpDamageValue = DBCUtil.SetValue(table, m_AddPvpDamage, 0);
            record.AddPvpHpValue = DBCUtil.SetValue(table, m_AddPvpHp, 0);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// 把 m_Add* 列装进 m_AttrData，两个读取路径之后都调用。
        /// </summary>
        private void CreateAttrData()
        {
            // The arguments are positional: 32 values, made of the thirty m_Add* columns plus a
            // literal 0 in the third and fourteenth places. A column added here has to be lined up
            // with the CollectData parameter order, or every later value shifts into the wrong
            // attribute.
            m_AttrData.CollectData(m_AddHpMax, m_AddHpRecover, 0, m_AddEpMax, m_AddEpRecover, m_AddAd, m_AddADp, m_AddMDp, m_AddCri, m_AddPow, m_AddBackHitPow, m_AddCrackPow, m_AddSpd, 0, m_AddFireDam, m_AddFireErd, m_AddIceDam, m_AddIceErd, m_AddPoisonDam, m_AddPoisonErd, m_AddWeight, m_AddRps, m_AddAttackRange, m_AddRealDamage, m_AddDamageResist, m_AddADefenceStrike, m_AddMDefenceStrike, m_AddADefenceReduce, m_AddMDefenceReduce, m_AddBlockStrike, m_AddPvpDamage, m_AddPvpHp);
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PlayerConfigRecord
        {
            /// <summary>
            /// Forty-five ints in declaration order under sequential layout, so each record is 45 ×
            /// 4 = 180 bytes. Adding, removing or moving a field changes that size and how every
            /// stored record is read.
            /// </summary>
            internal int IdValue;
            internal int NameValue;
            internal int ModelValue;
            internal int PortraitValue;
            internal int PortraitForCellValue;
            internal int DefaultWeaponValue;
            internal int DefaultWeaponPointValue;
            internal int FixedSkillListValue;
            internal int PreSkillListValue;
            internal int ActionListValue;
            internal int Combat2IdleSkillValue;
            internal int Idle2CombatWeaponMovesValue;
            internal int CostumeCanSeeListValue;
            internal int WeaponsCanSeeListValue;
            internal int WingsCanSeeListValue;
            /// <summary>
            /// The thirty bonus slots follow the fifteen descriptive ones, in the same order as the
            /// m_Add* fields.
            /// </summary>
            internal int AddHpMaxValue;
            internal int AddHpRecoverValue;
            internal int AddEpMaxValue;
            internal int AddEpRecoverValue;
            internal int AddAdValue;
            internal int AddADpValue;
            internal int AddMDpValue;
            internal int AddCriValue;
            internal int AddPowValue;
            internal int AddBackHitPowValue;
            internal int AddCrackPowValue;
            internal int AddSpdValue;
            internal int AddFireDamValue;
            internal int AddFireErdValue;
            internal int AddIceDamValue;
            internal int AddIceErdValue;
            internal int AddPoisonDamValue;
            internal int AddPoisonErdValue;
            internal int AddWeightValue;
            internal int AddRpsValue;
            internal int AddAttackRangeValue;
            internal int AddRealDamageValue;
            internal int AddDamageResistValue;
            internal int AddADefenceStrikeValue;
            internal int AddMDefenceStrikeValue;
            internal int AddADefenceReduceValue;
            internal int AddMDefenceReduceValue;
            internal int AddBlockStrikeValue;
            internal int AddPvpDamageValue;
            internal int AddPvpHpValue;
        }

        /// <summary>
        /// Pins the stored byte array and copies one 180-byte record out of its start by reading
        /// the pointer as the struct type.
        /// </summary>
        private static unsafe PlayerConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(PlayerConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(PlayerConfigRecord record)
        {
            // Sized to exactly sizeof(PlayerConfigRecord), 180 bytes, so the array holds one
            // record and nothing else.
            byte[] bytes = new byte[sizeof(PlayerConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(PlayerConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}

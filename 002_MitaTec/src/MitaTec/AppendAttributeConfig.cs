/*
 * Holds one row of an attribute bonus table and moves it between two forms. CollectDataFromDBC
 * reads the row from text. AddToBinary writes it as a fixed-size binary record, and
 * CollectDataFromBinary reads that record back, with GetBytes and GetRecord converting between the
 * struct and raw bytes. Each attribute is a pair of float fields, and its getters use only those
 * fields and refVal. The record struct, both collect methods and AddToBinary each list the same 61
 * fields, so all four must change together when a column is added.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 附加属性表的一行。每项属性两列：Xxx1 为固定加成，Xxx2 为 refVal 的比例加成（0.1 为 10%）；
    /// GetAddXxx 为两者之和。level 不影响结果。
    /// </summary>
    public sealed class AppendAttributeConfig : IData2
    {
        /// <summary>
        /// The fields are public and all start at 0, so a column that is never set adds nothing
        /// through its getters.
        /// </summary>
        public int m_Id = 0;
        public float m_AddHpMax1 = 0f;
        public float m_AddHpMax2 = 0f;
        public float m_AddEpMax1 = 0f;
        public float m_AddEpMax2 = 0f;
        public float m_AddAd1 = 0f;
        public float m_AddAd2 = 0f;
        public float m_AddADp1 = 0f;
        public float m_AddADp2 = 0f;
        public float m_AddMDp1 = 0f;
        public float m_AddMDp2 = 0f;
        public float m_AddHpRecover1 = 0f;
        public float m_AddHpRecover2 = 0f;
        public float m_AddEpRecover1 = 0f;
        public float m_AddEpRecover2 = 0f;
        public float m_AddCri1 = 0f;
        public float m_AddCri2 = 0f;
        public float m_AddPow1 = 0f;
        public float m_AddPow2 = 0f;
        public float m_AddBackHitPow1 = 0f;
        public float m_AddBackHitPow2 = 0f;
        public float m_AddCrackPow1 = 0f;
        public float m_AddCrackPow2 = 0f;
        public float m_AddSpd1 = 0f;
        public float m_AddSpd2 = 0f;
        public float m_AddFireDam1 = 0f;
        public float m_AddFireDam2 = 0f;
        public float m_AddFireErd1 = 0f;
        public float m_AddFireErd2 = 0f;
        public float m_AddIceDam1 = 0f;
        public float m_AddIceDam2 = 0f;
        public float m_AddIceErd1 = 0f;
        public float m_AddIceErd2 = 0f;
        public float m_AddPoisonDam1 = 0f;
        public float m_AddPoisonDam2 = 0f;
        public float m_AddPoisonErd1 = 0f;
        public float m_AddPoisonErd2 = 0f;
        public float m_AddWeight1 = 0f;
        public float m_AddWeight2 = 0f;
        public float m_AddRps1 = 0f;
        public float m_AddRps2 = 0f;
        public float m_AddAttackRange1 = 0f;
        public float m_AddAttackRange2 = 0f;
        public float m_AddRealDamage1 = 0f;
        public float m_AddRealDamage2 = 0f;
        public float m_AddDamageResist1 = 0f;
        public float m_AddDamageResist2 = 0f;
        public float m_AddADefenceStrike1 = 0f;
        public float m_AddADefenceStrike2 = 0f;
        public float m_AddMDefenceStrike1 = 0f;
        public float m_AddMDefenceStrike2 = 0f;
        public float m_AddADefenceReduce1 = 0f;
        public float m_AddADefenceReduce2 = 0f;
        public float m_AddMDefenceReduce1 = 0f;
        public float m_AddMDefenceReduce2 = 0f;
        public float m_AddBlockStrike1 = 0f;
        public float m_AddBlockStrike2 = 0f;
        public float m_AddPvpDamage1 = 0f;
        public float m_AddPvpDamage2 = 0f;
        public float m_AddPvpHp1 = 0f;
        public float m_AddPvpHp2 = 0f;

        /// <summary>
        /// Reads one text row by column name, each name being the field name without m_. Every call
        /// passes 0 as the default and reads Id as int and every other column as float. The result
        /// is true for any row.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Id is the only column read as an int; nothing here checks that ids are unique.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_AddHpMax1 = DBCUtil.ExtractNumeric<float>(node, "AddHpMax1", 0f);
            m_AddHpMax2 = DBCUtil.ExtractNumeric<float>(node, "AddHpMax2", 0f);
            m_AddEpMax1 = DBCUtil.ExtractNumeric<float>(node, "AddEpMax1", 0f);
            m_AddEpMax2 = DBCUtil.ExtractNumeric<float>(node, "AddEpMax2", 0f);
            m_AddAd1 = DBCUtil.ExtractNumeric<float>(node, "AddAd1", 0f);
            m_AddAd2 = DBCUtil.ExtractNumeric<float>(node, "AddAd2", 0f);
            m_AddADp1 = DBCUtil.ExtractNumeric<float>(node, "AddADp1", 0f);
            m_AddADp2 = DBCUtil.ExtractNumeric<float>(node, "AddADp2", 0f);
            m_AddMDp1 = DBCUtil.ExtractNumeric<float>(node, "AddMDp1", 0f);
            m_AddMDp2 = DBCUtil.ExtractNumeric<float>(node, "AddMDp2", 0f);
            m_AddHpRecover1 = DBCUtil.ExtractNumeric<float>(node, "AddHpRecover1", 0f);
            m_AddHpRecover2 = DBCUtil.ExtractNumeric<float>(node, "AddHpRecover2", 0f);
            m_AddEpRecover1 = DBCUtil.ExtractNumeric<float>(node, "AddEpRecover1", 0f);
            m_AddEpRecover2 = DBCUtil.ExtractNumeric<float>(node, "AddEpRecover2", 0f);
            m_AddCri1 = DBCUtil.ExtractNumeric<float>(node, "AddCri1", 0f);
            m_AddCri2 = DBCUtil.ExtractNumeric<float>(node, "AddCri2", 0f);
            m_AddPow1 = DBCUtil.ExtractNumeric<float>(node, "AddPow1", 0f);
            m_AddPow2 = DBCUtil.ExtractNumeric<float>(node, "AddPow2", 0f);
            m_AddBackHitPow1 = DBCUtil.ExtractNumeric<float>(node, "AddBackHitPow1", 0f);
            m_AddBackHitPow2 = DBCUtil.ExtractNumeric<float>(node, "AddBackHitPow2", 0f);
            m_AddCrackPow1 = DBCUtil.ExtractNumeric<float>(node, "AddCrackPow1", 0f);
            m_AddCrackPow2 = DBCUtil.ExtractNumeric<float>(node, "AddCrackPow2", 0f);
            m_AddSpd1 = DBCUtil.ExtractNumeric<float>(node, "AddSpd1", 0f);
            m_AddSpd2 = DBCUtil.ExtractNumeric<float>(node, "AddSpd2", 0f);
            m_AddFireDam1 = DBCUtil.ExtractNumeric<float>(node, "AddFireDam1", 0f);
            m_AddFireDam2 = DBCUtil.ExtractNumeric<float>(node, "AddFireDam2", 0f);
            m_AddFireErd1 = DBCUtil.ExtractNumeric<float>(node, "AddFireErd1", 0f);
            m_AddFireErd2 = DBCUtil.ExtractNumeric<float>(node, "AddFireErd2", 0f);
            m_AddIceDam1 = DBCUtil.ExtractNumeric<float>(node, "AddIceDam1", 0f);
            m_AddIceDam2 = DBCUtil.ExtractNumeric<float>(node, "AddIceDam2", 0f);
            m_AddIceErd1 = DBCUtil.ExtractNumeric<float>(node, "AddIceErd1", 0f);
            m_AddIceErd2 = DBCUtil.ExtractNumeric<float>(node, "AddIceErd2", 0f);
            m_AddPoisonDam1 = DBCUtil.ExtractNumeric<float>(node, "AddPoisonDam1", 0f);
            m_AddPoisonDam2 = DBCUtil.ExtractNumeric<float>(node, "AddPoisonDam2", 0f);
            m_AddPoisonErd1 = DBCUtil.ExtractNumeric<float>(node, "AddPoisonErd1", 0f);
            m_AddPoisonErd2 = DBCUtil.ExtractNumeric<float>(node, "AddPoisonErd2", 0f);
            m_AddWeight1 = DBCUtil.ExtractNumeric<float>(node, "AddWeight1", 0f);
            m_AddWeight2 = DBCUtil.ExtractNumeric<float>(node, "AddWeight2", 0f);
            m_AddRps1 = DBCUtil.ExtractNumeric<float>(node, "AddRps1", 0f);
            m_AddRps2 = DBCUtil.ExtractNumeric<float>(node, "AddRps2", 0f);
            m_AddAttackRange1 = DBCUtil.ExtractNumeric<float>(node, "AddAttackRange1", 0f);
            m_AddAttackRange2 = DBCUtil.ExtractNumeric<float>(node, "AddAttackRange2", 0f);
            m_AddRealDamage1 = DBCUtil.ExtractNumeric<float>(node, "AddRealDamage1", 0f);
            m_AddRealDamage2 = DBCUtil.ExtractNumeric<float>(node, "AddRealDamage2", 0f);
            m_AddDamageResist1 = DBCUtil.ExtractNumeric<float>(node, "AddDamageResist1", 0f);
            m_AddDamageResist2 = DBCUtil.ExtractNumeric<float>(node, "AddDamageResist2", 0f);
            m_AddADefenceStrike1 = DBCUtil.ExtractNumeric<float>(node, "AddADefenceStrike1", 0f);
            m_AddADefenceStrike2 = DBCUtil.ExtractNumeric<float>(node, "AddADefenceStrike2", 0f);
            m_AddMDefenceStrike1 = DBCUtil.ExtractNumeric<float>(node, "AddMDefenceStrike1", 0f);
            m_AddMDefenceStrike2 = DBCUtil.ExtractNumeric<float>(node, "AddMDefenceStrike2", 0f);
            m_AddADefenceReduce1 = DBCUtil.ExtractNumeric<float>(node, "AddADefenceReduce1", 0f);
            m_AddADefenceReduce2 = DBCUtil.ExtractNumeric<float>(node, "AddADefenceReduce2", 0f);
            m_AddMDefenceReduce1 = DBCUtil.ExtractNumeric<float>(node, "AddMDefenceReduce1", 0f);
            m_AddMDefenceReduce2 = DBCUtil.ExtractNumeric<float>(node, "AddMDefenceReduce2", 0f);
            m_AddBlockStrike1 = DBCUtil.ExtractNumeric<float>(node, "AddBlockStrike1", 0f);
            m_AddBlockStrike2 = DBCUtil.ExtractNumeric<float>(node, "AddBlockStrike2", 0f);
            m_AddPvpDamage1 = DBCUtil.ExtractNumeric<float>(node, "AddPvpDamage1", 0f);
            m_AddPvpDamage2 = DBCUtil.ExtractNumeric<float>(node, "AddPvpDamage2", 0f);
            m_AddPvpHp1 = DBCUtil.ExtractNumeric<float>(node, "AddPvpHp1", 0f);
            m_AddPvpHp2 = DBCUtil.ExtractNumeric<float>(node, "AddPvpHp2", 0f);
            // Nothing above can change this result, so a caller cannot tell a bad row from a good
            // one by it.
            return true;
        }

        /// <summary>
        /// Reads the 244-byte record at index and turns each stored int back into its value through
        /// the table, reversing AddToBinary field by field.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // index must name a record that AddToBinary of this type wrote, since GetRecord takes
            // its bytes as this struct as they stand.
            AppendAttributeConfigRecord record = GetRecord(table, index);
            // Id goes through ExtractInt and every other field through ExtractFloat, matching the
            // int and float values SetValue stored for them.
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            // ExtractFloat needs the same table the record was written into, since the record
            // keeps only the ints that SetValue returned.
            m_AddHpMax1 = DBCUtil.ExtractFloat(table, record.AddHpMax1Value, 0f);
            m_AddHpMax2 = DBCUtil.ExtractFloat(table, record.AddHpMax2Value, 0f);
            m_AddEpMax1 = DBCUtil.ExtractFloat(table, record.AddEpMax1Value, 0f);
            m_AddEpMax2 = DBCUtil.ExtractFloat(table, record.AddEpMax2Value, 0f);
            m_AddAd1 = DBCUtil.ExtractFloat(table, record.AddAd1Value, 0f);
            m_AddAd2 = DBCUtil.ExtractFloat(table, record.AddAd2Value, 0f);
            m_AddADp1 = DBCUtil.ExtractFloat(table, record.AddADp1Value, 0f);
            m_AddADp2 = DBCUtil.ExtractFloat(table, record.AddADp2Value, 0f);
            m_AddMDp1 = DBCUtil.ExtractFloat(table, record.AddMDp1Value, 0f);
            m_AddMDp2 = DBCUtil.ExtractFloat(table, record.AddMDp2Value, 0f);
            m_AddHpRecover1 = DBCUtil.ExtractFloat(table, record.AddHpRecover1Value, 0f);
            m_AddHpRecover2 = DBCUtil.ExtractFloat(table, record.AddHpRecover2Value, 0f);
            m_AddEpRecover1 = DBCUtil.ExtractFloat(table, record.AddEpRecover1Value, 0f);
            m_AddEpRecover2 = DBCUtil.ExtractFloat(table, record.AddEpRecover2Value, 0f);
            m_AddCri1 = DBCUtil.ExtractFloat(table, record.AddCri1Value, 0f);
            m_AddCri2 = DBCUtil.ExtractFloat(table, record.AddCri2Value, 0f);
            m_AddPow1 = DBCUtil.ExtractFloat(table, record.AddPow1Value, 0f);
            m_AddPow2 = DBCUtil.ExtractFloat(table, record.AddPow2Value, 0f);
            m_AddBackHitPow1 = DBCUtil.ExtractFloat(table, record.AddBackHitPow1Value, 0f);
            m_AddBackHitPow2 = DBCUtil.ExtractFloat(table, record.AddBackHitPow2Value, 0f);
            m_AddCrackPow1 = DBCUtil.ExtractFloat(table, record.AddCrackPow1Value, 0f);
            m_AddCrackPow2 = DBCUtil.ExtractFloat(table, record.AddCrackPow2Value, 0f);
            m_AddSpd1 = DBCUtil.ExtractFloat(table, record.AddSpd1Value, 0f);
            m_AddSpd2 = DBCUtil.ExtractFloat(table, record.AddSpd2Value, 0f);
            m_AddFireDam1 = DBCUtil.ExtractFloat(table, record.AddFireDam1Value, 0f);
            m_AddFireDam2 = DBCUtil.ExtractFloat(table, record.AddFireDam2Value, 0f);
            m_AddFireErd1 = DBCUtil.ExtractFloat(table, record.AddFireErd1Value, 0f);
            m_AddFireErd2 = DBCUtil.ExtractFloat(table, record.AddFireErd2Value, 0f);
            m_AddIceDam1 = DBCUtil.ExtractFloat(table, record.AddIceDam1Value, 0f);
            m_AddIceDam2 = DBCUtil.ExtractFloat(table, record.AddIceDam2Value, 0f);
            m_AddIceErd1 = DBCUtil.ExtractFloat(table, record.AddIceErd1Value, 0f);
            m_AddIceErd2 = DBCUtil.ExtractFloat(table, record.AddIceErd2Value, 0f);
            m_AddPoisonDam1 = DBCUtil.ExtractFloat(table, record.AddPoisonDam1Value, 0f);
            m_AddPoisonDam2 = DBCUtil.ExtractFloat(table, record.AddPoisonDam2Value, 0f);
            m_AddPoisonErd1 = DBCUtil.ExtractFloat(table, record.AddPoisonErd1Value, 0f);
            m_AddPoisonErd2 = DBCUtil.ExtractFloat(table, record.AddPoisonErd2Value, 0f);
            m_AddWeight1 = DBCUtil.ExtractFloat(table, record.AddWeight1Value, 0f);
            m_AddWeight2 = DBCUtil.ExtractFloat(table, record.AddWeight2Value, 0f);
            m_AddRps1 = DBCUtil.ExtractFloat(table, record.AddRps1Value, 0f);
            m_AddRps2 = DBCUtil.ExtractFloat(table, record.AddRps2Value, 0f);
            m_AddAttackRange1 = DBCUtil.ExtractFloat(table, record.AddAttackRange1Value, 0f);
            m_AddAttackRange2 = DBCUtil.ExtractFloat(table, record.AddAttackRange2Value, 0f);
            m_AddRealDamage1 = DBCUtil.ExtractFloat(table, record.AddRealDamage1Value, 0f);
            m_AddRealDamage2 = DBCUtil.ExtractFloat(table, record.AddRealDamage2Value, 0f);
            m_AddDamageResist1 = DBCUtil.ExtractFloat(table, record.AddDamageResist1Value, 0f);
            m_AddDamageResist2 = DBCUtil.ExtractFloat(table, record.AddDamageResist2Value, 0f);
            m_AddADefenceStrike1 = DBCUtil.ExtractFloat(table, record.AddADefenceStrike1Value, 0f);
            m_AddADefenceStrike2 = DBCUtil.ExtractFloat(table, record.AddADefenceStrike2Value, 0f);
            m_AddMDefenceStrike1 = DBCUtil.ExtractFloat(table, record.AddMDefenceStrike1Value, 0f);
            m_AddMDefenceStrike2 = DBCUtil.ExtractFloat(table, record.AddMDefenceStrike2Value, 0f);
            m_AddADefenceReduce1 = DBCUtil.ExtractFloat(table, record.AddADefenceReduce1Value, 0f);
            m_AddADefenceReduce2 = DBCUtil.ExtractFloat(table, record.AddADefenceReduce2Value, 0f);
            m_AddMDefenceReduce1 = DBCUtil.ExtractFloat(table, record.AddMDefenceReduce1Value, 0f);
            m_AddMDefenceReduce2 = DBCUtil.ExtractFloat(table, record.AddMDefenceReduce2Value, 0f);
            m_AddBlockStrike1 = DBCUtil.ExtractFloat(table, record.AddBlockStrike1Value, 0f);
            m_AddBlockStrike2 = DBCUtil.ExtractFloat(table, record.AddBlockStrike2Value, 0f);
            m_AddPvpDamage1 = DBCUtil.ExtractFloat(table, record.AddPvpDamage1Value, 0f);
            m_AddPvpDamage2 = DBCUtil.ExtractFloat(table, record.AddPvpDamage2Value, 0f);
            m_AddPvpHp1 = DBCUtil.ExtractFloat(table, record.AddPvpHp1Value, 0f);
            m_AddPvpHp2 = DBCUtil.ExtractFloat(table, record.AddPvpHp2Value, 0f);
            // As with the text row, the result is always true.
            return true;
        }

        /// <summary>
        /// Turns each field into an int through SetValue, which also takes the table. It packs the
        /// 61 ints into one record and appends the record's bytes to table.Records, where
        /// CollectDataFromBinary later finds it by its position.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            AppendAttributeConfigRecord record = new AppendAttributeConfigRecord();
            // The last argument is the same default the collect methods use: 0 for Id and 0f for
            // each float.
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            // The record keeps the int that SetValue returns, not the float itself, so the value
            // can only be read back together with this table.
            record.AddHpMax1Value = DBCUtil.SetValue(table, m_AddHpMax1, 0f);
            record.AddHpMax2Value = DBCUtil.SetValue(table, m_AddHpMax2, 0f);
            record.AddEpMax1Value = DBCUtil.SetValue(table, m_AddEpMax1, 0f);
            record.AddEpMax2Value = DBCUtil.SetValue(table, m_AddEpMax2, 0f);
            record.AddAd1Value = DBCUtil.SetValue(table, m_AddAd1, 0f);
            record.AddAd2Value = DBCUtil.SetValue(table, m_AddAd2, 0f);
            record.AddADp1Value = DBCUtil.SetValue(table, m_AddADp1, 0f);
            record.AddADp2Value = DBCUtil.SetValue(table, m_AddADp2, 0f);
            record.AddMDp1Value = DBCUtil.SetValue(table, m_AddMDp1, 0f);
            record.AddMDp2Value = DBCUtil.SetValue(table, m_AddMDp2, 0f);
            record.AddHpRecover1Value = DBCUtil.SetValue(table, m_AddHpRecover1, 0f);
            record.AddHpRecover2Value = DBCUtil.SetValue(table, m_AddHpRecover2, 0f);
            record.AddEpRecover1Value = DBCUtil.SetValue(table, m_AddEpRecover1, 0f);
            record.AddEpRecover2Value = DBCUtil.SetValue(table, m_AddEpRecover2, 0f);
            record.AddCri1Value = DBCUtil.SetValue(table, m_AddCri1, 0f);
            record.AddCri2Value = DBCUtil.SetValue(table, m_AddCri2, 0f);
            record.AddPow1Value = DBCUtil.SetValue(table, m_AddPow1, 0f);
            record.AddPow2Value = DBCUtil.SetValue(table, m_AddPow2, 0f);
            record.AddBackHitPow1Value = DBCUtil.SetValue(table, m_AddBackHitPow1, 0f);
            record.AddBackHitPow2Value = DBCUtil.SetValue(table, m_AddBackHitPow2, 0f);
            record.AddCrackPow1Value = DBCUtil.SetValue(table, m_AddCrackPow1, 0f);
            record.AddCrackPow2Value = DBCUtil.SetValue(table, m_AddCrackPow2, 0f);
            record.AddSpd1Value = DBCUtil.SetValue(table, m_AddSpd1, 0f);
            record.AddSpd2Value = DBCUtil.SetValue(table, m_AddSpd2, 0f);
            record.AddFireDam1Value = DBCUtil.SetValue(table, m_AddFireDam1, 0f);
            record.AddFireDam2Value = DBCUtil.SetValue(table, m_AddFireDam2, 0f);
            record.AddFireErd1Value = DBCUtil.SetValue(table, m_AddFireErd1, 0f);
            record.AddFireErd2Value = DBCUtil.SetValue(table, m_AddFireErd2, 0f);
            record.AddIceDam1Value = DBCUtil.SetValue(table, m_AddIceDam1, 0f);
            record.AddIceDam2Value = DBCUtil.SetValue(table, m_AddIceDam2, 0f);
            record.AddIceErd1Value = DBCUtil.SetValue(table, m_AddIceErd1, 0f);
            record.AddIceErd2Value = DBCUtil.SetValue(table, m_AddIceErd2, 0f);
            record.AddPoisonDam1Value = DBCUtil.SetValue(table, m_AddPoisonDam1, 0f);
            record.AddPoisonDam2Value = DBCUtil.SetValue(table, m_AddPoisonDam2, 0f);
            record.AddPoisonErd1Value = DBCUtil.SetValue(table, m_AddPoisonErd1, 0f);
            record.AddPoisonErd2Value = DBCUtil.SetValue(table, m_AddPoisonErd2, 0f);
            record.AddWeight1Value = DBCUtil.SetValue(table, m_AddWeight1, 0f);
            record.AddWeight2Value = DBCUtil.SetValue(table, m_AddWeight2, 0f);
            record.AddRps1Value = DBCUtil.SetValue(table, m_AddRps1, 0f);
            record.AddRps2Value = DBCUtil.SetValue(table, m_AddRps2, 0f);
            record.AddAttackRange1Value = DBCUtil.SetValue(table, m_AddAttackRange1, 0f);
            record.AddAttackRange2Value = DBCUtil.SetValue(table, m_AddAttackRange2, 0f);
            record.AddRealDamage1Value = DBCUtil.SetValue(table, m_AddRealDamage1, 0f);
            record.AddRealDamage2Value = DBCUtil.SetValue(table, m_AddRealDamage2, 0f);
            record.AddDamageResist1Value = DBCUtil.SetValue(table, m_AddDamageResist1, 0f);
            record.AddDamageResist2Value = DBCUtil.SetValue(table, m_AddDamageResist2, 0f);
            record.AddADefenceStrike1Value = DBCUtil.SetValue(table, m_AddADefenceStrike1, 0f);
            record.AddADefenceStrike2Value = DBCUtil.SetValue(table, m_AddADefenceStrike2, 0f);
            record.AddMDefenceStrike1Value = DBCUtil.SetValue(table, m_AddMDefenceStrike1, 0f);
            record.AddMDefenceStrike2Value = DBCUtil.SetValue(table, m_AddMDefenceStrike2, 0f);
            record.AddADefenceReduce1Value = DBCUtil.SetValue(table, m_AddADefenceReduce1, 0f);
            record.AddADefenceReduce2Value = DBCUtil.SetValue(table, m_AddADefenceReduce2, 0f);
            record.AddMDefenceReduce1Value = DBCUtil.SetValue(table, m_AddMDefenceReduce1, 0f);
            record.AddMDefenceReduce2Value = DBCUtil.SetValue(table, m_AddMDefenceReduce2, 0f);
            record.AddBlockStrike1Value = DBCUtil.SetValue(table, m_AddBlockStrike1, 0f);
            record.AddBlockStrike2Value = DBCUtil.SetValue(table, m_AddBlockStrike2, 0f);
            record.AddPvpDamage1Value = DBCUtil.SetValue(table, m_AddPvpDamage1, 0f);
            record.AddPvpDamage2Value = DBCUtil.SetValue(table, m_AddPvpDamage2, 0f);
            record.AddPvpHp1Value = DBCUtil.SetValue(table, m_AddPvpHp1, 0f);
            record.AddPvpHp2Value = DBCUtil.SetValue(table, m_AddPvpHp2, 0f);
            // This is appended last, after all 61 fields are set, so the stored bytes hold the
            // whole record.
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Returns the stored flat value unchanged: with m_AddHpMax1 = 200 the result is 200 for
        /// any refVal or level.
        /// </summary>
        public float GetAddHpMax1(float refVal, int level)
        {
            return m_AddHpMax1;
        }

        /// <summary>
        /// Multiplies refVal by the stored ratio: refVal 1000 with m_AddHpMax2 = 0.05 gives 50. A
        /// refVal of 0 makes this part 0 whatever the ratio.
        /// </summary>
        public float GetAddHpMax2(float refVal, int level)
        {
            return refVal * m_AddHpMax2;
        }

        /// <summary>
        /// Calls both single getters, so a change in either shows up here. With the numbers above
        /// the result is 200 + 50 = 250.
        /// </summary>
        public float GetAddHpMax(float refVal, int level)
        {
            return GetAddHpMax1(refVal, level) + GetAddHpMax2(refVal, level);
        }

        /// <summary>
        /// Like each getter ending in 1, this ignores both arguments and returns the column:
        /// m_AddEpMax1 = 30 gives 30.
        /// </summary>
        public float GetAddEpMax1(float refVal, int level)
        {
            return m_AddEpMax1;
        }

        /// <summary>
        /// Like each getter ending in 2, this returns refVal times the column: refVal 150 with 0.2
        /// gives 30.
        /// </summary>
        public float GetAddEpMax2(float refVal, int level)
        {
            return refVal * m_AddEpMax2;
        }

        public float GetAddEpMax(float refVal, int level)
        {
            // Example: m_AddEpMax1 = 30, m_AddEpMax2 = 0.2 and refVal 150 give 30 + 150 × 0.2 =
            // 60.
            return GetAddEpMax1(refVal, level) + GetAddEpMax2(refVal, level);
        }

        public float GetAddAd1(float refVal, int level)
        {
            return m_AddAd1;
        }

        public float GetAddAd2(float refVal, int level)
        {
            // A negative ratio lowers the sum: refVal 400 with m_AddAd2 = -0.25 gives -100 here,
            // so with m_AddAd1 = 40, GetAddAd returns -60.
            return refVal * m_AddAd2;
        }

        public float GetAddAd(float refVal, int level)
        {
            return GetAddAd1(refVal, level) + GetAddAd2(refVal, level);
        }

        public float GetAddADp1(float refVal, int level)
        {
            return m_AddADp1;
        }

        public float GetAddADp2(float refVal, int level)
        {
            return refVal * m_AddADp2;
        }

        public float GetAddADp(float refVal, int level)
        {
            // Example: m_AddADp1 = 15, m_AddADp2 = 0.1 and refVal 80 give 15 + 8 = 23. The
            // products are floats, so results may carry rounding.
            return GetAddADp1(refVal, level) + GetAddADp2(refVal, level);
        }

        public float GetAddMDp1(float refVal, int level)
        {
            return m_AddMDp1;
        }

        public float GetAddMDp2(float refVal, int level)
        {
            return refVal * m_AddMDp2;
        }

        public float GetAddMDp(float refVal, int level)
        {
            // Both parts rest on the refVal the caller passes. With m_AddMDp1 = 0 and m_AddMDp2 =
            // 0.5, refVal 60 yields 30.
            return GetAddMDp1(refVal, level) + GetAddMDp2(refVal, level);
        }

        public float GetAddHpRecover1(float refVal, int level)
        {
            return m_AddHpRecover1;
        }

        public float GetAddHpRecover2(float refVal, int level)
        {
            return refVal * m_AddHpRecover2;
        }

        public float GetAddHpRecover(float refVal, int level)
        {
            // Example: m_AddHpRecover1 = 5 and m_AddHpRecover2 = 0.01 with refVal 2000 give 5 + 20
            // = 25.
            return GetAddHpRecover1(refVal, level) + GetAddHpRecover2(refVal, level);
        }

        public float GetAddEpRecover1(float refVal, int level)
        {
            return m_AddEpRecover1;
        }

        public float GetAddEpRecover2(float refVal, int level)
        {
            return refVal * m_AddEpRecover2;
        }

        public float GetAddEpRecover(float refVal, int level)
        {
            // With both columns at 0, the default from either collect method, the sum is 0 for any
            // refVal.
            return GetAddEpRecover1(refVal, level) + GetAddEpRecover2(refVal, level);
        }

        public float GetAddCri1(float refVal, int level)
        {
            return m_AddCri1;
        }

        public float GetAddCri2(float refVal, int level)
        {
            return refVal * m_AddCri2;
        }

        public float GetAddCri(float refVal, int level)
        {
            // Example: m_AddCri1 = 0.03 and m_AddCri2 = 0.1 with refVal 0.2 give 0.03 + 0.02 =
            // 0.05. The ratio applies to refVal as passed, not to the flat part.
            return GetAddCri1(refVal, level) + GetAddCri2(refVal, level);
        }

        public float GetAddPow1(float refVal, int level)
        {
            return m_AddPow1;
        }

        /// <summary>
        /// Computes refVal times m_AddPow2 as a float; 120 × 0.25 = 30 in the example below.
        /// </summary>
        public float GetAddPow2(float refVal, int level)
        {
            return refVal * m_AddPow2;
        }

        public float GetAddPow(float refVal, int level)
        {
            // Example: refVal 120, m_AddPow1 = 10 and m_AddPow2 = 0.25 give 10 + 30 = 40.
            return GetAddPow1(refVal, level) + GetAddPow2(refVal, level);
        }

        public float GetAddBackHitPow1(float refVal, int level)
        {
            return m_AddBackHitPow1;
        }

        public float GetAddBackHitPow2(float refVal, int level)
        {
            return refVal * m_AddBackHitPow2;
        }

        public float GetAddBackHitPow(float refVal, int level)
        {
            // The flat part is added even when refVal is 0: m_AddBackHitPow1 = 8 gives 8 for
            // refVal 0, whatever m_AddBackHitPow2 holds.
            return GetAddBackHitPow1(refVal, level) + GetAddBackHitPow2(refVal, level);
        }

        public float GetAddCrackPow1(float refVal, int level)
        {
            return m_AddCrackPow1;
        }

        public float GetAddCrackPow2(float refVal, int level)
        {
            return refVal * m_AddCrackPow2;
        }

        public float GetAddCrackPow(float refVal, int level)
        {
            // Example: m_AddCrackPow1 = 0, m_AddCrackPow2 = 1 and refVal 35 give 35, a result
            // equal to refVal.
            return GetAddCrackPow1(refVal, level) + GetAddCrackPow2(refVal, level);
        }

        public float GetAddSpd1(float refVal, int level)
        {
            return m_AddSpd1;
        }

        public float GetAddSpd2(float refVal, int level)
        {
            return refVal * m_AddSpd2;
        }

        public float GetAddSpd(float refVal, int level)
        {
            // Example: m_AddSpd1 = 0.5, m_AddSpd2 = 0.1 and refVal 6 give 0.5 + 0.6 = 1.1.
            return GetAddSpd1(refVal, level) + GetAddSpd2(refVal, level);
        }

        public float GetAddFireDam1(float refVal, int level)
        {
            return m_AddFireDam1;
        }

        /// <summary>
        /// With refVal 250 and m_AddFireDam2 = 0.04, this part alone is 10.
        /// </summary>
        public float GetAddFireDam2(float refVal, int level)
        {
            return refVal * m_AddFireDam2;
        }

        public float GetAddFireDam(float refVal, int level)
        {
            // Example: refVal 250 with m_AddFireDam1 = 12 and m_AddFireDam2 = 0.04 gives 12 + 10 =
            // 22.
            return GetAddFireDam1(refVal, level) + GetAddFireDam2(refVal, level);
        }

        public float GetAddFireErd1(float refVal, int level)
        {
            return m_AddFireErd1;
        }

        public float GetAddFireErd2(float refVal, int level)
        {
            return refVal * m_AddFireErd2;
        }

        public float GetAddFireErd(float refVal, int level)
        {
            // Example: m_AddFireErd1 = -5 and m_AddFireErd2 = 0 give -5 for any refVal, since
            // nothing here clamps the sign.
            return GetAddFireErd1(refVal, level) + GetAddFireErd2(refVal, level);
        }

        public float GetAddIceDam1(float refVal, int level)
        {
            return m_AddIceDam1;
        }

        public float GetAddIceDam2(float refVal, int level)
        {
            return refVal * m_AddIceDam2;
        }

        public float GetAddIceDam(float refVal, int level)
        {
            // Example: m_AddIceDam2 = 0.3 and refVal -10 give -3 from the ratio part, which is
            // added to m_AddIceDam1 unchanged.
            return GetAddIceDam1(refVal, level) + GetAddIceDam2(refVal, level);
        }

        public float GetAddIceErd1(float refVal, int level)
        {
            return m_AddIceErd1;
        }

        public float GetAddIceErd2(float refVal, int level)
        {
            return refVal * m_AddIceErd2;
        }

        public float GetAddIceErd(float refVal, int level)
        {
            // Has the same shape as the Fire and Poison Erd getters: m_AddIceErd1 = 7,
            // m_AddIceErd2 = 0.5 and refVal 14 give 7 + 7 = 14.
            return GetAddIceErd1(refVal, level) + GetAddIceErd2(refVal, level);
        }

        public float GetAddPoisonDam1(float refVal, int level)
        {
            return m_AddPoisonDam1;
        }

        public float GetAddPoisonDam2(float refVal, int level)
        {
            return refVal * m_AddPoisonDam2;
        }

        public float GetAddPoisonDam(float refVal, int level)
        {
            // Example: refVal 90, m_AddPoisonDam1 = 3 and m_AddPoisonDam2 = 0.2 give 3 + 18 = 21.
            return GetAddPoisonDam1(refVal, level) + GetAddPoisonDam2(refVal, level);
        }

        public float GetAddPoisonErd1(float refVal, int level)
        {
            return m_AddPoisonErd1;
        }

        public float GetAddPoisonErd2(float refVal, int level)
        {
            return refVal * m_AddPoisonErd2;
        }

        public float GetAddPoisonErd(float refVal, int level)
        {
            // With only m_AddPoisonErd2 set, say to 0.5, the total follows refVal: 40 gives 20,
            // and 0 gives 0.
            return GetAddPoisonErd1(refVal, level) + GetAddPoisonErd2(refVal, level);
        }

        public float GetAddWeight1(float refVal, int level)
        {
            return m_AddWeight1;
        }

        /// <summary>
        /// A ratio of 2 with refVal 3 gives 6, twice refVal.
        /// </summary>
        public float GetAddWeight2(float refVal, int level)
        {
            return refVal * m_AddWeight2;
        }

        public float GetAddWeight(float refVal, int level)
        {
            // Example: m_AddWeight1 = 1, m_AddWeight2 = 2 and refVal 3 give 1 + 6 = 7. A ratio
            // above 1 makes this part larger than refVal itself.
            return GetAddWeight1(refVal, level) + GetAddWeight2(refVal, level);
        }

        public float GetAddRps1(float refVal, int level)
        {
            return m_AddRps1;
        }

        public float GetAddRps2(float refVal, int level)
        {
            return refVal * m_AddRps2;
        }

        public float GetAddRps(float refVal, int level)
        {
            // Example: m_AddRps1 = 0.2, m_AddRps2 = 0.1 and refVal 2 give 0.2 + 0.2 = 0.4.
            return GetAddRps1(refVal, level) + GetAddRps2(refVal, level);
        }

        public float GetAddAttackRange1(float refVal, int level)
        {
            return m_AddAttackRange1;
        }

        public float GetAddAttackRange2(float refVal, int level)
        {
            return refVal * m_AddAttackRange2;
        }

        public float GetAddAttackRange(float refVal, int level)
        {
            // Example: refVal 3.5, m_AddAttackRange1 = 0.5 and m_AddAttackRange2 = 0.2 give 0.5 +
            // 0.7 = 1.2.
            return GetAddAttackRange1(refVal, level) + GetAddAttackRange2(refVal, level);
        }

        public float GetAddRealDamage1(float refVal, int level)
        {
            return m_AddRealDamage1;
        }

        public float GetAddRealDamage2(float refVal, int level)
        {
            return refVal * m_AddRealDamage2;
        }

        public float GetAddRealDamage(float refVal, int level)
        {
            // Example: m_AddRealDamage1 = 100, m_AddRealDamage2 = 0.02 and refVal 5000 give 100 +
            // 100 = 200.
            return GetAddRealDamage1(refVal, level) + GetAddRealDamage2(refVal, level);
        }

        public float GetAddDamageResist1(float refVal, int level)
        {
            return m_AddDamageResist1;
        }

        public float GetAddDamageResist2(float refVal, int level)
        {
            return refVal * m_AddDamageResist2;
        }

        public float GetAddDamageResist(float refVal, int level)
        {
            // Example: refVal 0.4, m_AddDamageResist1 = 0.05 and m_AddDamageResist2 = 0.5 give
            // 0.05 + 0.2 = 0.25. No bound keeps the sum below 1.
            return GetAddDamageResist1(refVal, level) + GetAddDamageResist2(refVal, level);
        }

        public float GetAddADefenceStrike1(float refVal, int level)
        {
            return m_AddADefenceStrike1;
        }

        public float GetAddADefenceStrike2(float refVal, int level)
        {
            return refVal * m_AddADefenceStrike2;
        }

        public float GetAddADefenceStrike(float refVal, int level)
        {
            // Example: m_AddADefenceStrike1 = 20 and m_AddADefenceStrike2 = 0.1 with refVal 300
            // give 20 + 30 = 50.
            return GetAddADefenceStrike1(refVal, level) + GetAddADefenceStrike2(refVal, level);
        }

        public float GetAddMDefenceStrike1(float refVal, int level)
        {
            return m_AddMDefenceStrike1;
        }

        public float GetAddMDefenceStrike2(float refVal, int level)
        {
            return refVal * m_AddMDefenceStrike2;
        }

        public float GetAddMDefenceStrike(float refVal, int level)
        {
            // Uses the same arithmetic as the ADefenceStrike pair above; only the fields read
            // differ, so a row can set the two pairs independently.
            return GetAddMDefenceStrike1(refVal, level) + GetAddMDefenceStrike2(refVal, level);
        }

        public float GetAddADefenceReduce1(float refVal, int level)
        {
            return m_AddADefenceReduce1;
        }

        public float GetAddADefenceReduce2(float refVal, int level)
        {
            return refVal * m_AddADefenceReduce2;
        }

        public float GetAddADefenceReduce(float refVal, int level)
        {
            // Example: m_AddADefenceReduce1 = 0, m_AddADefenceReduce2 = 0.15 and refVal 200 give
            // 30.
            return GetAddADefenceReduce1(refVal, level) + GetAddADefenceReduce2(refVal, level);
        }

        public float GetAddMDefenceReduce1(float refVal, int level)
        {
            return m_AddMDefenceReduce1;
        }

        public float GetAddMDefenceReduce2(float refVal, int level)
        {
            return refVal * m_AddMDefenceReduce2;
        }

        public float GetAddMDefenceReduce(float refVal, int level)
        {
            // Example: refVal 1 makes the result m_AddMDefenceReduce1 + m_AddMDefenceReduce2, the
            // two columns summed directly.
            return GetAddMDefenceReduce1(refVal, level) + GetAddMDefenceReduce2(refVal, level);
        }

        public float GetAddBlockStrike1(float refVal, int level)
        {
            return m_AddBlockStrike1;
        }

        public float GetAddBlockStrike2(float refVal, int level)
        {
            return refVal * m_AddBlockStrike2;
        }

        public float GetAddBlockStrike(float refVal, int level)
        {
            // Example: m_AddBlockStrike1 = 4, m_AddBlockStrike2 = 0.25 and refVal 16 give 4 + 4 =
            // 8.
            return GetAddBlockStrike1(refVal, level) + GetAddBlockStrike2(refVal, level);
        }

        /// <summary>
        /// The flat PvpDamage part comes back unchanged even for refVal 0.
        /// </summary>
        public float GetAddPvpDamage1(float refVal, int level)
        {
            return m_AddPvpDamage1;
        }

        public float GetAddPvpDamage2(float refVal, int level)
        {
            return refVal * m_AddPvpDamage2;
        }

        public float GetAddPvpDamage(float refVal, int level)
        {
            // Example: refVal 1500 with m_AddPvpDamage1 = 0 and m_AddPvpDamage2 = 0.06 gives 90.
            return GetAddPvpDamage1(refVal, level) + GetAddPvpDamage2(refVal, level);
        }

        public float GetAddPvpHp1(float refVal, int level)
        {
            return m_AddPvpHp1;
        }

        /// <summary>
        /// refVal 8000 times m_AddPvpHp2 = 0.1 gives 800 for this part.
        /// </summary>
        public float GetAddPvpHp2(float refVal, int level)
        {
            return refVal * m_AddPvpHp2;
        }

        public float GetAddPvpHp(float refVal, int level)
        {
            // Example: m_AddPvpHp1 = 500 and m_AddPvpHp2 = 0.1 with refVal 8000 give 500 + 800 =
            // 1300.
            return GetAddPvpHp1(refVal, level) + GetAddPvpHp2(refVal, level);
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct AppendAttributeConfigRecord
        {
            /// <summary>
            /// Sequential layout of 61 int fields gives 244 bytes with no padding. Field order
            /// fixes each byte offset, so reordering or inserting a field shifts where the values
            /// of records already written are read.
            /// </summary>
            internal int IdValue;
            internal int AddHpMax1Value;
            internal int AddHpMax2Value;
            internal int AddEpMax1Value;
            internal int AddEpMax2Value;
            internal int AddAd1Value;
            internal int AddAd2Value;
            internal int AddADp1Value;
            internal int AddADp2Value;
            internal int AddMDp1Value;
            internal int AddMDp2Value;
            internal int AddHpRecover1Value;
            internal int AddHpRecover2Value;
            internal int AddEpRecover1Value;
            internal int AddEpRecover2Value;
            internal int AddCri1Value;
            internal int AddCri2Value;
            internal int AddPow1Value;
            internal int AddPow2Value;
            internal int AddBackHitPow1Value;
            internal int AddBackHitPow2Value;
            internal int AddCrackPow1Value;
            internal int AddCrackPow2Value;
            internal int AddSpd1Value;
            internal int AddSpd2Value;
            internal int AddFireDam1Value;
            internal int AddFireDam2Value;
            internal int AddFireErd1Value;
            internal int AddFireErd2Value;
            internal int AddIceDam1Value;
            internal int AddIceDam2Value;
            internal int AddIceErd1Value;
            internal int AddIceErd2Value;
            internal int AddPoisonDam1Value;
            internal int AddPoisonDam2Value;
            internal int AddPoisonErd1Value;
            internal int AddPoisonErd2Value;
            internal int AddWeight1Value;
            internal int AddWeight2Value;
            internal int AddRps1Value;
            internal int AddRps2Value;
            internal int AddAttackRange1Value;
            internal int AddAttackRange2Value;
            internal int AddRealDamage1Value;
            internal int AddRealDamage2Value;
            internal int AddDamageResist1Value;
            internal int AddDamageResist2Value;
            internal int AddADefenceStrike1Value;
            internal int AddADefenceStrike2Value;
            internal int AddMDefenceStrike1Value;
            internal int AddMDefenceStrike2Value;
            internal int AddADefenceReduce1Value;
            internal int AddADefenceReduce2Value;
            internal int AddMDefenceReduce1Value;
            internal int AddMDefenceReduce2Value;
            internal int AddBlockStrike1Value;
            internal int AddBlockStrike2Value;
            internal int AddPvpDamage1Value;
            internal int AddPvpDamage2Value;
            internal int AddPvpHp1Value;
            internal int AddPvpHp2Value;
        }

        /// <summary>
        /// Pins the row's array so the garbage collector cannot move it while its first 244 bytes
        /// are read as one struct. The struct is returned by value, so the caller gets a copy that
        /// later edits to the array do not change.
        /// </summary>
        private static unsafe AppendAttributeConfigRecord GetRecord(BinaryTable table, int index)
        {
            // The row must hold at least sizeof(AppendAttributeConfigRecord) bytes, as GetBytes
            // produces.
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(AppendAttributeConfigRecord*)p;
            }
        }

        /// <summary>
        /// Copies the struct into a new array of exactly its size, the inverse of GetRecord:
        /// GetRecord on these bytes yields an equal record.
        /// </summary>
        private static unsafe byte[] GetBytes(AppendAttributeConfigRecord record)
        {
            // For this struct of int fields only, sizeof is 61 × 4 = 244.
            byte[] bytes = new byte[sizeof(AppendAttributeConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(AppendAttributeConfigRecord*)p = record;
            }
            // Returned after the fixed block ends; once the copy is done the array no longer needs
            // pinning.
            return bytes;
        }
    }
}

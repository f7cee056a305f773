/*
 * Holds one row of the partner table: display names and icon sprites, item ids, the npc row the
 * partner fights as, AI settings, skills and per-level attribute lists. A row comes either from a
 * text table row, read column by column by name, or from a binary table record, and AddToBinary
 * writes the binary form. The binary record is a flat struct of ints, one per field, each the int
 * DBCUtil.SetValue returned for that field's value. GetRecord and GetBytes copy that struct to and
 * from the raw record bytes. PartnerInfo reads the per-level lists by addition level.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 伙伴表（Table/ClientPartnerConfig）。
    /// </summary>
    public sealed class PartnerConfig : IData2
    {
        public int Id = 0;
        /// <summary>NpcConfig 的 id</summary>
        public int LinkId = 0;
        public string Name = "";
        public string SpriteName = "";
        public string Atlas = "";
        public string AtlasPath = "";
        public string Icon0 = "";
        public string Icon1 = "";
        public string Icon2 = "";
        public string Icon3 = "";
        public int PartnerFragId = 0;
        public int PartnerFragNum = 0;
        public int LevelUpItemId = 0;
        public int StageUpItemId = 0;
        /// <summary>
        /// Holds one appended-attribute id per addition level, with level 1 at index 0.
        /// PartnerInfo.GetAppendAttrConfigId reads index level − 1, so level 3 reads index 2, and
        /// it gives 0 when the list is null or too short.
        /// </summary>
        public List<int> AttrAppendList;
        public int CoolDown = 0;
        /// <summary>作为 npc 出战时的 AI 逻辑与参数</summary>
        public int AiLogic = 0;
        /// <summary>
        /// PartnerInfo.GetAiParam passes this through and gives 0 when the partner has no row;
        /// GetAiLogic does the same for AiLogic.
        /// </summary>
        public int AiParam = 0;
        /// <summary>
        /// Read through PartnerInfo.BornSkill, which gives 0 when the partner has no row.
        /// </summary>
        public int BornSkill = 0;
        /// <summary>技能，按技能阶段依次解锁（与 Icon0..Icon3 对应）</summary>
        public List<int> SkillList;
        /// <summary>继承主角攻击/防御属性的比例，每个加成等级一项（等级 1 在前）</summary>
        public List<float> InheritAttackAttrPercent;
        /// <summary>
        /// PartnerInfo.GetInheritDefenceAttrPercent indexes this like InheritAttackAttrPercent. A
        /// value of 0.25 at index 0 means a quarter of the owner's values at addition level 1.
        /// </summary>
        public List<float> InheritDefenceAttrPercent;

        /// <summary>
        /// Columns are looked up by name, so their order in the text file does not matter. The list
        /// columns are given null as their default, which is why readers such as PartnerInfo check
        /// for null before indexing.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            LinkId = DBCUtil.ExtractNumeric<int>(node, "LinkId", 0);
            Name = DBCUtil.ExtractString(node, "Name", "");
            SpriteName = DBCUtil.ExtractString(node, "SpriteName", "");
            Atlas = DBCUtil.ExtractString(node, "Atlas", "");
            AtlasPath = DBCUtil.ExtractString(node, "AtlasPath", "");
            Icon0 = DBCUtil.ExtractString(node, "Icon0", "");
            Icon1 = DBCUtil.ExtractString(node, "Icon1", "");
            Icon2 = DBCUtil.ExtractString(node, "Icon2", "");
            Icon3 = DBCUtil.ExtractString(node, "Icon3", "");
            PartnerFragId = DBCUtil.ExtractNumeric<int>(node, "PartnerFragId", 0);
            PartnerFragNum = DBCUtil.ExtractNumeric<int>(node, "PartnerFragNum", 0);
            LevelUpItemId = DBCUtil.ExtractNumeric<int>(node, "LevelUpItemId", 0);
            StageUpItemId = DBCUtil.ExtractNumeric<int>(node, "StageUpItemId", 0);
            AttrAppendList = DBCUtil.ExtractNumericList<int>(node, "AttrAppendList", null);
            CoolDown = DBCUtil.ExtractNumeric<int>(node, "CoolDown", 0);
            AiLogic = DBCUtil.ExtractNumeric<int>(node, "AiLogic", 0);
            AiParam = DBCUtil.ExtractNumeric<int>(node, "AiParam", 0);
            BornSkill = DBCUtil.ExtractNumeric<int>(node, "BornSkill", 0);
            SkillList = DBCUtil.ExtractNumericList<int>(node, "SkillList", null);
            InheritAttackAttrPercent = DBCUtil.ExtractNumericList<float>(node, "InheritAttackAttrPercent", null);
            InheritDefenceAttrPercent = DBCUtil.ExtractNumericList<float>(node, "InheritDefenceAttrPercent", null);
            return true;
        }

        /// <summary>
        /// Fields are restored from the same record slots that AddToBinary filled. Each extractor
        /// matches the element type passed to SetValue: the int lists use ExtractIntList and the
        /// two percent lists use ExtractFloatList.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            PartnerConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            LinkId = DBCUtil.ExtractInt(table, record.LinkIdValue, 0);
            Name = DBCUtil.ExtractString(table, record.NameValue, "");
            SpriteName = DBCUtil.ExtractString(table, record.SpriteNameValue, "");
            Atlas = DBCUtil.ExtractString(table, record.AtlasValue, "");
            AtlasPath = DBCUtil.ExtractString(table, record.AtlasPathValue, "");
            Icon0 = DBCUtil.ExtractString(table, record.Icon0Value, "");
            Icon1 = DBCUtil.ExtractString(table, record.Icon1Value, "");
            Icon2 = DBCUtil.ExtractString(table, record.Icon2Value, "");
            Icon3 = DBCUtil.ExtractString(table, record.Icon3Value, "");
            PartnerFragId = DBCUtil.ExtractInt(table, record.PartnerFragIdValue, 0);
            PartnerFragNum = DBCUtil.ExtractInt(table, record.PartnerFragNumValue, 0);
            LevelUpItemId = DBCUtil.ExtractInt(table, record.LevelUpItemIdValue, 0);
            StageUpItemId = DBCUtil.ExtractInt(table, record.StageUpItemIdValue, 0);
            AttrAppendList = DBCUtil.ExtractIntList(table, record.AttrAppendListValue, null);
            CoolDown = DBCUtil.ExtractInt(table, record.CoolDownValue, 0);
            AiLogic = DBCUtil.ExtractInt(table, record.AiLogicValue, 0);
            AiParam = DBCUtil.ExtractInt(table, record.AiParamValue, 0);
            BornSkill = DBCUtil.ExtractInt(table, record.BornSkillValue, 0);
            SkillList = DBCUtil.ExtractIntList(table, record.SkillListValue, null);
            InheritAttackAttrPercent = DBCUtil.ExtractFloatList(table, record.InheritAttackAttrPercentValue, null);
            InheritDefenceAttrPercent = DBCUtil.ExtractFloatList(table, record.InheritDefenceAttrPercentValue, null);
            return true;
        }

        /// <summary>
        /// The casts (int[])null and (float[])null select the SetValue overload for the list's
        /// element type, matching the extractor CollectDataFromBinary later uses for that slot.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            PartnerConfigRecord record = new PartnerConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.LinkIdValue = DBCUtil.SetValue(table, LinkId, 0);
            record.NameValue = DBCUtil.SetValue(table, Name, "");
            record.SpriteNameValue = DBCUtil.SetValue(table, SpriteName, "");
            record.AtlasValue = DBCUtil.SetValue(table, Atlas, "");
            record.AtlasPathValue = DBCUtil.SetValue(table, AtlasPath, "");
            record.Icon0Value = DBCUtil.SetValue(table, Icon0, "");
            record.Icon1Value = DBCUtil.SetValue(table, Icon1, "");
            record.Icon2Value = DBCUtil.SetValue(table, Icon2, "");
            record.Icon3Value = DBCUtil.SetValue(table, Icon3, "");
            record.PartnerFragIdValue = DBCUtil.SetValue(table, PartnerFragId, 0);
            record.PartnerFragNumValue = DBCUtil.SetValue(table, PartnerFragNum, 0);
            record.LevelUpItemIdValue = DBCUtil.SetValue(table, LevelUpItemId, 0);
            record.StageUpItemIdValue = DBCUtil.SetValue(table, StageUpItemId, 0);
            record.AttrAppendListValue = DBCUtil.SetValue(table, AttrAppendList, (int[])null);
            record.CoolDownValue = DBCUtil.SetValue(table, CoolDown, 0);
            record.AiLogicValue = DBCUtil.SetValue(table, AiLogic, 0);
            record.AiParamValue = DBCUtil.SetValue(table, AiParam, 0);
            record.BornSkillValue = DBCUtil.SetValue(table, BornSkill, 0);
            record.SkillListValue = DBCUtil.SetValue(table, SkillList, (int[])null);
            record.InheritAttackAttrPercentValue = DBCUtil.SetValue(table, InheritAttackAttrPercent, (float[])null);
            record.InheritDefenceAttrPercentValue = DBCUtil.SetValue(table, InheritDefenceAttrPercent, (float[])null);
            // Each call appends one record, so the index CollectDataFromBinary receives is the
            // position at which the row was added.
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PartnerConfigRecord
        {
            /// <summary>
            /// These are twenty-two ints, one per public field, in the order AddToBinary fills
            /// them. Under sequential layout each slot's offset is four times its position, so
            /// NameValue sits at offset 8 and the record is 88 bytes. Reordering the slots shifts
            /// every offset after the change.
            /// </summary>
            internal int IdValue;
            internal int LinkIdValue;
            internal int NameValue;
            internal int SpriteNameValue;
            internal int AtlasValue;
            internal int AtlasPathValue;
            internal int Icon0Value;
            internal int Icon1Value;
            internal int Icon2Value;
            internal int Icon3Value;
            internal int PartnerFragIdValue;
            internal int PartnerFragNumValue;
            internal int LevelUpItemIdValue;
            internal int StageUpItemIdValue;
            internal int AttrAppendListValue;
            internal int CoolDownValue;
            internal int AiLogicValue;
            internal int AiParamValue;
            internal int BornSkillValue;
            internal int SkillListValue;
            internal int InheritAttackAttrPercentValue;
            internal int InheritDefenceAttrPercentValue;
        }

        private static unsafe PartnerConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reinterprets the front of the stored byte array as the struct; fixed pins the
                // array during the copy.
                return *(PartnerConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(PartnerConfigRecord record)
        {
            // The array is sized by sizeof, 88 bytes here, so the bytes written match what
            // GetRecord reads back.
            byte[] bytes = new byte[sizeof(PartnerConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(PartnerConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}

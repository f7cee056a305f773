/*
 * Holds one row of level configuration keyed by an item id: a maximum level, per-level models and
 * impacts, and 79 per-level experience amounts for levels 2 through 80. It also turns those
 * experience amounts into a level lookup. A row is filled either from a DBC_Row by column name
 * through CollectDataFromDBC or from a packed binary record through CollectDataFromBinary, and
 * AddToBinary writes the same fields back as a new binary record. The binary path goes through the
 * private LevelAdapter struct, whose 84 int fields are copied to and from record bytes with
 * pointer casts. Both fill methods finish by rebuilding m_LevelExperience, which
 * GetLevelByExperience walks, so a fill call must come before any level lookup.
 */
namespace MitaTec
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// All fields are public. m_LevelExperience is derived from m_MaxLevel and the m_Level_ fields
    /// only when a fill method runs, so changing those fields afterwards does not update it.
    /// </summary>
    public sealed class XSoulLevelConfig : IData2
    {
        /// <summary>
        /// Row key that GetId returns; every read and write path passes 0 as its default, where the
        /// other numeric fields pass 1.
        /// </summary>
        public int m_ItemId;
        /// <summary>
        /// Loaded and stored as-is; nothing in this class reads its contents, and each path passes
        /// null as its default.
        /// </summary>
        public int[] m_ExperienceProvideItems;
        /// <summary>
        /// Upper bound for both the experience table and GetLevelByExperience: only levels
        /// 2..m_MaxLevel are considered. A value below 2 leaves the table empty, so every lookup
        /// returns 1. GenerateExperienceTable indexes an 81-slot array with it, so it must not
        /// exceed 80.
        /// </summary>
        public int m_MaxLevel;
        // 各等级的模型（每个挂点一个，以@分隔）与激活的效果，等级1在前
        public List<string> m_LevelModels;
        public List<int> m_LevelImpacts;
        /// <summary>
        /// m_Level_2 through m_Level_80 each hold the experience needed to climb from the level
        /// below to that level, not a running total, because GetLevelByExperience adds them up.
        /// Example: m_Level_2 = 100 and m_Level_3 = 200 put level 2 at 100 total experience and
        /// level 3 at 300. Each is read and written with 1 as its default.
        /// </summary>
        public int m_Level_2;
        public int m_Level_3;
        public int m_Level_4;
        public int m_Level_5;
        public int m_Level_6;
        public int m_Level_7;
        public int m_Level_8;
        public int m_Level_9;
        public int m_Level_10;
        public int m_Level_11;
        public int m_Level_12;
        public int m_Level_13;
        public int m_Level_14;
        public int m_Level_15;
        public int m_Level_16;
        public int m_Level_17;
        public int m_Level_18;
        public int m_Level_19;
        public int m_Level_20;
        public int m_Level_21;
        public int m_Level_22;
        public int m_Level_23;
        public int m_Level_24;
        public int m_Level_25;
        public int m_Level_26;
        public int m_Level_27;
        public int m_Level_28;
        public int m_Level_29;
        public int m_Level_30;
        public int m_Level_31;
        public int m_Level_32;
        public int m_Level_33;
        public int m_Level_34;
        public int m_Level_35;
        public int m_Level_36;
        public int m_Level_37;
        public int m_Level_38;
        public int m_Level_39;
        public int m_Level_40;
        public int m_Level_41;
        public int m_Level_42;
        public int m_Level_43;
        public int m_Level_44;
        public int m_Level_45;
        public int m_Level_46;
        public int m_Level_47;
        public int m_Level_48;
        public int m_Level_49;
        public int m_Level_50;
        public int m_Level_51;
        public int m_Level_52;
        public int m_Level_53;
        public int m_Level_54;
        public int m_Level_55;
        public int m_Level_56;
        public int m_Level_57;
        public int m_Level_58;
        public int m_Level_59;
        public int m_Level_60;
        public int m_Level_61;
        public int m_Level_62;
        public int m_Level_63;
        public int m_Level_64;
        public int m_Level_65;
        public int m_Level_66;
        public int m_Level_67;
        public int m_Level_68;
        public int m_Level_69;
        public int m_Level_70;
        public int m_Level_71;
        public int m_Level_72;
        public int m_Level_73;
        public int m_Level_74;
        public int m_Level_75;
        public int m_Level_76;
        public int m_Level_77;
        public int m_Level_78;
        public int m_Level_79;
        public int m_Level_80;
        /// <summary>
        /// Maps each level from 2 to m_MaxLevel to its m_Level_ value. GenerateLevelExperience
        /// rebuilds it at the end of each fill method, and it is null until the first one runs.
        /// </summary>
        public Dictionary<int, int> m_LevelExperience;

        /// <summary>
        /// Reads every column of the row by name, in field declaration order, and then derives the
        /// experience table; it returns true unconditionally. Column names are the field names
        /// without the m_ prefix, so m_Level_42 comes from "Level_42", and renaming a field does
        /// not rename its column.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.m_ItemId = DBCUtil.ExtractNumeric<int>(node, "ItemId", 0);
            // List and array columns pass null as their default, matching the null defaults
            // AddToBinary hands to SetValue for the same fields.
            this.m_ExperienceProvideItems = DBCUtil.ExtractNumericArray<int>(node, "ExperienceProvideItems", null);
            // If the default of 1 applies, the experience table built below is empty and every
            // lookup returns level 1.
            this.m_MaxLevel = DBCUtil.ExtractNumeric<int>(node, "MaxLevel", 1);
            this.m_LevelModels = DBCUtil.ExtractStringList(node, "LevelModels", null);
            this.m_LevelImpacts = DBCUtil.ExtractNumericList<int>(node, "LevelImpacts", null);
            this.m_Level_2 = DBCUtil.ExtractNumeric<int>(node, "Level_2", 1);
            this.m_Level_3 = DBCUtil.ExtractNumeric<int>(node, "Level_3", 1);
            this.m_Level_4 = DBCUtil.ExtractNumeric<int>(node, "Level_4", 1);
            this.m_Level_5 = DBCUtil.ExtractNumeric<int>(node, "Level_5", 1);
            this.m_Level_6 = DBCUtil.ExtractNumeric<int>(node, "Level_6", 1);
            this.m_Level_7 = DBCUtil.ExtractNumeric<int>(node, "Level_7", 1);
            this.m_Level_8 = DBCUtil.ExtractNumeric<int>(node, "Level_8", 1);
            this.m_Level_9 = DBCUtil.ExtractNumeric<int>(node, "Level_9", 1);
            this.m_Level_10 = DBCUtil.ExtractNumeric<int>(node, "Level_10", 1);
            this.m_Level_11 = DBCUtil.ExtractNumeric<int>(node, "Level_11", 1);
            this.m_Level_12 = DBCUtil.ExtractNumeric<int>(node, "Level_12", 1);
            this.m_Level_13 = DBCUtil.ExtractNumeric<int>(node, "Level_13", 1);
            this.m_Level_14 = DBCUtil.ExtractNumeric<int>(node, "Level_14", 1);
            this.m_Level_15 = DBCUtil.ExtractNumeric<int>(node, "Level_15", 1);
            this.m_Level_16 = DBCUtil.ExtractNumeric<int>(node, "Level_16", 1);
            this.m_Level_17 = DBCUtil.ExtractNumeric<int>(node, "Level_17", 1);
            this.m_Level_18 = DBCUtil.ExtractNumeric<int>(node, "Level_18", 1);
            this.m_Level_19 = DBCUtil.ExtractNumeric<int>(node, "Level_19", 1);
            this.m_Level_20 = DBCUtil.ExtractNumeric<int>(node, "Level_20", 1);
            this.m_Level_21 = DBCUtil.ExtractNumeric<int>(node, "Level_21", 1);
            this.m_Level_22 = DBCUtil.ExtractNumeric<int>(node, "Level_22", 1);
            this.m_Level_23 = DBCUtil.ExtractNumeric<int>(node, "Level_23", 1);
            this.m_Level_24 = DBCUtil.ExtractNumeric<int>(node, "Level_24", 1);
            this.m_Level_25 = DBCUtil.ExtractNumeric<int>(node, "Level_25", 1);
            this.m_Level_26 = DBCUtil.ExtractNumeric<int>(node, "Level_26", 1);
            this.m_Level_27 = DBCUtil.ExtractNumeric<int>(node, "Level_27", 1);
            this.m_Level_28 = DBCUtil.ExtractNumeric<int>(node, "Level_28", 1);
            this.m_Level_29 = DBCUtil.ExtractNumeric<int>(node, "Level_29", 1);
            this.m_Level_30 = DBCUtil.ExtractNumeric<int>(node, "Level_30", 1);
            this.m_Level_31 = DBCUtil.ExtractNumeric<int>(node, "Level_31", 1);
            this.m_Level_32 = DBCUtil.ExtractNumeric<int>(node, "Level_32", 1);
            this.m_Level_33 = DBCUtil.ExtractNumeric<int>(node, "Level_33", 1);
            this.m_Level_34 = DBCUtil.ExtractNumeric<int>(node, "Level_34", 1);
            this.m_Level_35 = DBCUtil.ExtractNumeric<int>(node, "Level_35", 1);
            this.m_Level_36 = DBCUtil.ExtractNumeric<int>(node, "Level_36", 1);
            this.m_Level_37 = DBCUtil.ExtractNumeric<int>(node, "Level_37", 1);
            this.m_Level_38 = DBCUtil.ExtractNumeric<int>(node, "Level_38", 1);
            this.m_Level_39 = DBCUtil.ExtractNumeric<int>(node, "Level_39", 1);
            this.m_Level_40 = DBCUtil.ExtractNumeric<int>(node, "Level_40", 1);
            this.m_Level_41 = DBCUtil.ExtractNumeric<int>(node, "Level_41", 1);
            this.m_Level_42 = DBCUtil.ExtractNumeric<int>(node, "Level_42", 1);
            this.m_Level_43 = DBCUtil.ExtractNumeric<int>(node, "Level_43", 1);
            this.m_Level_44 = DBCUtil.ExtractNumeric<int>(node, "Level_44", 1);
            this.m_Level_45 = DBCUtil.ExtractNumeric<int>(node, "Level_45", 1);
            this.m_Level_46 = DBCUtil.ExtractNumeric<int>(node, "Level_46", 1);
            this.m_Level_47 = DBCUtil.ExtractNumeric<int>(node, "Level_47", 1);
            this.m_Level_48 = DBCUtil.ExtractNumeric<int>(node, "Level_48", 1);
            this.m_Level_49 = DBCUtil.ExtractNumeric<int>(node, "Level_49", 1);
            this.m_Level_50 = DBCUtil.ExtractNumeric<int>(node, "Level_50", 1);
            this.m_Level_51 = DBCUtil.ExtractNumeric<int>(node, "Level_51", 1);
            this.m_Level_52 = DBCUtil.ExtractNumeric<int>(node, "Level_52", 1);
            this.m_Level_53 = DBCUtil.ExtractNumeric<int>(node, "Level_53", 1);
            this.m_Level_54 = DBCUtil.ExtractNumeric<int>(node, "Level_54", 1);
            this.m_Level_55 = DBCUtil.ExtractNumeric<int>(node, "Level_55", 1);
            this.m_Level_56 = DBCUtil.ExtractNumeric<int>(node, "Level_56", 1);
            this.m_Level_57 = DBCUtil.ExtractNumeric<int>(node, "Level_57", 1);
            this.m_Level_58 = DBCUtil.ExtractNumeric<int>(node, "Level_58", 1);
            this.m_Level_59 = DBCUtil.ExtractNumeric<int>(node, "Level_59", 1);
            this.m_Level_60 = DBCUtil.ExtractNumeric<int>(node, "Level_60", 1);
            this.m_Level_61 = DBCUtil.ExtractNumeric<int>(node, "Level_61", 1);
            this.m_Level_62 = DBCUtil.ExtractNumeric<int>(node, "Level_62", 1);
            this.m_Level_63 = DBCUtil.ExtractNumeric<int>(node, "Level_63", 1);
            this.m_Level_64 = DBCUtil.ExtractNumeric<int>(node, "Level_64", 1);
            this.m_Level_65 = DBCUtil.ExtractNumeric<int>(node, "Level_65", 1);
            this.m_Level_66 = DBCUtil.ExtractNumeric<int>(node, "Level_66", 1);
            this.m_Level_67 = DBCUtil.ExtractNumeric<int>(node, "Level_67", 1);
            this.m_Level_68 = DBCUtil.ExtractNumeric<int>(node, "Level_68", 1);
            this.m_Level_69 = DBCUtil.ExtractNumeric<int>(node, "Level_69", 1);
            this.m_Level_70 = DBCUtil.ExtractNumeric<int>(node, "Level_70", 1);
            this.m_Level_71 = DBCUtil.ExtractNumeric<int>(node, "Level_71", 1);
            this.m_Level_72 = DBCUtil.ExtractNumeric<int>(node, "Level_72", 1);
            this.m_Level_73 = DBCUtil.ExtractNumeric<int>(node, "Level_73", 1);
            this.m_Level_74 = DBCUtil.ExtractNumeric<int>(node, "Level_74", 1);
            this.m_Level_75 = DBCUtil.ExtractNumeric<int>(node, "Level_75", 1);
            this.m_Level_76 = DBCUtil.ExtractNumeric<int>(node, "Level_76", 1);
            this.m_Level_77 = DBCUtil.ExtractNumeric<int>(node, "Level_77", 1);
            this.m_Level_78 = DBCUtil.ExtractNumeric<int>(node, "Level_78", 1);
            this.m_Level_79 = DBCUtil.ExtractNumeric<int>(node, "Level_79", 1);
            this.m_Level_80 = DBCUtil.ExtractNumeric<int>(node, "Level_80", 1);
            // Must stay after every threshold and MaxLevel read, because the table is built from
            // the fields' current values. Moved earlier, it would use zeros on a fresh instance or
            // the values left from a previous row.
            this.GenerateLevelExperience();
            return true;
        }

        /// <summary>
        /// Rebuilds the fields from the record at position index in table.Records. The raw bytes
        /// are reinterpreted as a LevelAdapter, and each of its ints goes to the matching
        /// DBCUtil.Extract call with the same default that CollectDataFromDBC uses. index must be a
        /// valid position in table.Records.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Copies the record into a local struct once, and every read below takes its int from
            // this copy rather than from the byte array.
            LevelAdapter levelData = this.GetLevelData(table, index);
            // ExtractInt, ExtractIntArray, ExtractStringList and ExtractIntList pair field for
            // field with the SetValue calls in AddToBinary, so a field added there needs a
            // matching read here and in CollectDataFromDBC.
            this.m_ItemId = DBCUtil.ExtractInt(table, levelData.nItemId, 0);
            this.m_ExperienceProvideItems = DBCUtil.ExtractIntArray(table, levelData.nExperienceProvideItems, null);
            this.m_MaxLevel = DBCUtil.ExtractInt(table, levelData.nMaxLevel, 1);
            this.m_LevelModels = DBCUtil.ExtractStringList(table, levelData.nLevelModels, null);
            this.m_LevelImpacts = DBCUtil.ExtractIntList(table, levelData.nLevelImpacts, null);
            this.m_Level_2 = DBCUtil.ExtractInt(table, levelData.nLevel_2, 1);
            this.m_Level_3 = DBCUtil.ExtractInt(table, levelData.nLevel_3, 1);
            this.m_Level_4 = DBCUtil.ExtractInt(table, levelData.nLevel_4, 1);
            this.m_Level_5 = DBCUtil.ExtractInt(table, levelData.nLevel_5, 1);
            this.m_Level_6 = DBCUtil.ExtractInt(table, levelData.nLevel_6, 1);
            this.m_Level_7 = DBCUtil.ExtractInt(table, levelData.nLevel_7, 1);
            this.m_Level_8 = DBCUtil.ExtractInt(table, levelData.nLevel_8, 1);
            this.m_Level_9 = DBCUtil.ExtractInt(table, levelData.nLevel_9, 1);
            this.m_Level_10 = DBCUtil.ExtractInt(table, levelData.nLevel_10, 1);
            this.m_Level_11 = DBCUtil.ExtractInt(table, levelData.nLevel_11, 1);
            this.m_Level_12 = DBCUtil.ExtractInt(table, levelData.nLevel_12, 1);
            this.m_Level_13 = DBCUtil.ExtractInt(table, levelData.nLevel_13, 1);
            this.m_Level_14 = DBCUtil.ExtractInt(table, levelData.nLevel_14, 1);
            this.m_Level_15 = DBCUtil.ExtractInt(table, levelData.nLevel_15, 1);
            this.m_Level_16 = DBCUtil.ExtractInt(table, levelData.nLevel_16, 1);
            this.m_Level_17 = DBCUtil.ExtractInt(table, levelData.nLevel_17, 1);
            this.m_Level_18 = DBCUtil.ExtractInt(table, levelData.nLevel_18, 1);
            this.m_Level_19 = DBCUtil.ExtractInt(table, levelData.nLevel_19, 1);
            this.m_Level_20 = DBCUtil.ExtractInt(table, levelData.nLevel_20, 1);
            this.m_Level_21 = DBCUtil.ExtractInt(table, levelData.nLevel_21, 1);
            this.m_Level_22 = DBCUtil.ExtractInt(table, levelData.nLevel_22, 1);
            this.m_Level_23 = DBCUtil.ExtractInt(table, levelData.nLevel_23, 1);
            this.m_Level_24 = DBCUtil.ExtractInt(table, levelData.nLevel_24, 1);
            this.m_Level_25 = DBCUtil.ExtractInt(table, levelData.nLevel_25, 1);
            this.m_Level_26 = DBCUtil.ExtractInt(table, levelData.nLevel_26, 1);
            this.m_Level_27 = DBCUtil.ExtractInt(table, levelData.nLevel_27, 1);
            this.m_Level_28 = DBCUtil.ExtractInt(table, levelData.nLevel_28, 1);
            this.m_Level_29 = DBCUtil.ExtractInt(table, levelData.nLevel_29, 1);
            this.m_Level_30 = DBCUtil.ExtractInt(table, levelData.nLevel_30, 1);
            this.m_Level_31 = DBCUtil.ExtractInt(table, levelData.nLevel_31, 1);
            this.m_Level_32 = DBCUtil.ExtractInt(table, levelData.nLevel_32, 1);
            this.m_Level_33 = DBCUtil.ExtractInt(table, levelData.nLevel_33, 1);
            this.m_Level_34 = DBCUtil.ExtractInt(table, levelData.nLevel_34, 1);
            this.m_Level_35 = DBCUtil.ExtractInt(table, levelData.nLevel_35, 1);
            this.m_Level_36 = DBCUtil.ExtractInt(table, levelData.nLevel_36, 1);
            this.m_Level_37 = DBCUtil.ExtractInt(table, levelData.nLevel_37, 1);
            this.m_Level_38 = DBCUtil.ExtractInt(table, levelData.nLevel_38, 1);
            this.m_Level_39 = DBCUtil.ExtractInt(table, levelData.nLevel_39, 1);
            this.m_Level_40 = DBCUtil.ExtractInt(table, levelData.nLevel_40, 1);
            this.m_Level_41 = DBCUtil.ExtractInt(table, levelData.nLevel_41, 1);
            this.m_Level_42 = DBCUtil.ExtractInt(table, levelData.nLevel_42, 1);
            this.m_Level_43 = DBCUtil.ExtractInt(table, levelData.nLevel_43, 1);
            this.m_Level_44 = DBCUtil.ExtractInt(table, levelData.nLevel_44, 1);
            this.m_Level_45 = DBCUtil.ExtractInt(table, levelData.nLevel_45, 1);
            this.m_Level_46 = DBCUtil.ExtractInt(table, levelData.nLevel_46, 1);
            this.m_Level_47 = DBCUtil.ExtractInt(table, levelData.nLevel_47, 1);
            this.m_Level_48 = DBCUtil.ExtractInt(table, levelData.nLevel_48, 1);
            this.m_Level_49 = DBCUtil.ExtractInt(table, levelData.nLevel_49, 1);
            this.m_Level_50 = DBCUtil.ExtractInt(table, levelData.nLevel_50, 1);
            this.m_Level_51 = DBCUtil.ExtractInt(table, levelData.nLevel_51, 1);
            this.m_Level_52 = DBCUtil.ExtractInt(table, levelData.nLevel_52, 1);
            this.m_Level_53 = DBCUtil.ExtractInt(table, levelData.nLevel_53, 1);
            this.m_Level_54 = DBCUtil.ExtractInt(table, levelData.nLevel_54, 1);
            this.m_Level_55 = DBCUtil.ExtractInt(table, levelData.nLevel_55, 1);
            this.m_Level_56 = DBCUtil.ExtractInt(table, levelData.nLevel_56, 1);
            this.m_Level_57 = DBCUtil.ExtractInt(table, levelData.nLevel_57, 1);
            this.m_Level_58 = DBCUtil.ExtractInt(table, levelData.nLevel_58, 1);
            this.m_Level_59 = DBCUtil.ExtractInt(table, levelData.nLevel_59, 1);
            this.m_Level_60 = DBCUtil.ExtractInt(table, levelData.nLevel_60, 1);
            this.m_Level_61 = DBCUtil.ExtractInt(table, levelData.nLevel_61, 1);
            this.m_Level_62 = DBCUtil.ExtractInt(table, levelData.nLevel_62, 1);
            this.m_Level_63 = DBCUtil.ExtractInt(table, levelData.nLevel_63, 1);
            this.m_Level_64 = DBCUtil.ExtractInt(table, levelData.nLevel_64, 1);
            this.m_Level_65 = DBCUtil.ExtractInt(table, levelData.nLevel_65, 1);
            this.m_Level_66 = DBCUtil.ExtractInt(table, levelData.nLevel_66, 1);
            this.m_Level_67 = DBCUtil.ExtractInt(table, levelData.nLevel_67, 1);
            this.m_Level_68 = DBCUtil.ExtractInt(table, levelData.nLevel_68, 1);
            this.m_Level_69 = DBCUtil.ExtractInt(table, levelData.nLevel_69, 1);
            this.m_Level_70 = DBCUtil.ExtractInt(table, levelData.nLevel_70, 1);
            this.m_Level_71 = DBCUtil.ExtractInt(table, levelData.nLevel_71, 1);
            this.m_Level_72 = DBCUtil.ExtractInt(table, levelData.nLevel_72, 1);
            this.m_Level_73 = DBCUtil.ExtractInt(table, levelData.nLevel_73, 1);
            this.m_Level_74 = DBCUtil.ExtractInt(table, levelData.nLevel_74, 1);
            this.m_Level_75 = DBCUtil.ExtractInt(table, levelData.nLevel_75, 1);
            this.m_Level_76 = DBCUtil.ExtractInt(table, levelData.nLevel_76, 1);
            this.m_Level_77 = DBCUtil.ExtractInt(table, levelData.nLevel_77, 1);
            this.m_Level_78 = DBCUtil.ExtractInt(table, levelData.nLevel_78, 1);
            this.m_Level_79 = DBCUtil.ExtractInt(table, levelData.nLevel_79, 1);
            this.m_Level_80 = DBCUtil.ExtractInt(table, levelData.nLevel_80, 1);
            // Same ordering rule as the text path: the table is derived only after m_MaxLevel and
            // all thresholds have been set from this record.
            this.GenerateLevelExperience();
            return true;
        }

        /// <summary>
        /// Writes this row as one new record. Each field goes to DBCUtil.SetValue with the same
        /// default its reader uses, the returned ints fill a LevelAdapter, and the struct's bytes
        /// are appended to table.Records. The record's position there is the index
        /// CollectDataFromBinary later takes. m_LevelExperience is not written, because the fill
        /// methods rebuild it.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            // Initializer assignments run in the order written, so the SetValue calls reach the
            // table in struct field order. The casts on the two null defaults give them a type, so
            // each call binds to the SetValue overload for that array type.
            LevelAdapter structure = new LevelAdapter {
                nItemId = DBCUtil.SetValue(table, this.m_ItemId, 0),
                nExperienceProvideItems = DBCUtil.SetValue(table, this.m_ExperienceProvideItems, null),
                nMaxLevel = DBCUtil.SetValue(table, this.m_MaxLevel, 1),
                nLevelModels = DBCUtil.SetValue(table, this.m_LevelModels, (string[])null),
                nLevelImpacts = DBCUtil.SetValue(table, this.m_LevelImpacts, (int[])null),
                nLevel_2 = DBCUtil.SetValue(table, this.m_Level_2, 1),
                nLevel_3 = DBCUtil.SetValue(table, this.m_Level_3, 1),
                nLevel_4 = DBCUtil.SetValue(table, this.m_Level_4, 1),
                nLevel_5 = DBCUtil.SetValue(table, this.m_Level_5, 1),
                nLevel_6 = DBCUtil.SetValue(table, this.m_Level_6, 1),
                nLevel_7 = DBCUtil.SetValue(table, this.m_Level_7, 1),
                nLevel_8 = DBCUtil.SetValue(table, this.m_Level_8, 1),
                nLevel_9 = DBCUtil.SetValue(table, this.m_Level_9, 1),
                nLevel_10 = DBCUtil.SetValue(table, this.m_Level_10, 1),
                nLevel_11 = DBCUtil.SetValue(table, this.m_Level_11, 1),
                nLevel_12 = DBCUtil.SetValue(table, this.m_Level_12, 1),
                nLevel_13 = DBCUtil.SetValue(table, this.m_Level_13, 1),
                nLevel_14 = DBCUtil.SetValue(table, this.m_Level_14, 1),
                nLevel_15 = DBCUtil.SetValue(table, this.m_Level_15, 1),
                nLevel_16 = DBCUtil.SetValue(table, this.m_Level_16, 1),
                nLevel_17 = DBCUtil.SetValue(table, this.m_Level_17, 1),
                nLevel_18 = DBCUtil.SetValue(table, this.m_Level_18, 1),
                nLevel_19 = DBCUtil.SetValue(table, this.m_Level_19, 1),
                nLevel_20 = DBCUtil.SetValue(table, this.m_Level_20, 1),
                nLevel_21 = DBCUtil.SetValue(table, this.m_Level_21, 1),
                nLevel_22 = DBCUtil.SetValue(table, this.m_Level_22, 1),
                nLevel_23 = DBCUtil.SetValue(table, this.m_Level_23, 1),
                nLevel_24 = DBCUtil.SetValue(table, this.m_Level_24, 1),
                nLevel_25 = DBCUtil.SetValue(table, this.m_Level_25, 1),
                nLevel_26 = DBCUtil.SetValue(table, this.m_Level_26, 1),
                nLevel_27 = DBCUtil.SetValue(table, this.m_Level_27, 1),
                nLevel_28 = DBCUtil.SetValue(table, this.m_Level_28, 1),
                nLevel_29 = DBCUtil.SetValue(table, this.m_Level_29, 1),
                nLevel_30 = DBCUtil.SetValue(table, this.m_Level_30, 1),
                nLevel_31 = DBCUtil.SetValue(table, this.m_Level_31, 1),
                nLevel_32 = DBCUtil.SetValue(table, this.m_Level_32, 1),
                nLevel_33 = DBCUtil.SetValue(table, this.m_Level_33, 1),
                nLevel_34 = DBCUtil.SetValue(table, this.m_Level_34, 1),
                nLevel_35 = DBCUtil.SetValue(table, this.m_Level_35, 1),
                nLevel_36 = DBCUtil.SetValue(table, this.m_Level_36, 1),
                nLevel_37 = DBCUtil.SetValue(table, this.m_Level_37, 1),
                nLevel_38 = DBCUtil.SetValue(table, this.m_Level_38, 1),
                nLevel_39 = DBCUtil.SetValue(table, this.m_Level_39, 1),
                nLevel_40 = DBCUtil.SetValue(table, this.m_Level_40, 1),
                nLevel_41 = DBCUtil.SetValue(table, this.m_Level_41, 1),
                nLevel_42 = DBCUtil.SetValue(table, this.m_Level_42, 1),
                nLevel_43 = DBCUtil.SetValue(table, this.m_Level_43, 1),
                nLevel_44 = DBCUtil.SetValue(table, this.m_Level_44, 1),
                nLevel_45 = DBCUtil.SetValue(table, this.m_Level_45, 1),
                nLevel_46 = DBCUtil.SetValue(table, this.m_Level_46, 1),
                nLevel_47 = DBCUtil.SetValue(table, this.m_Level_47, 1),
                nLevel_48 = DBCUtil.SetValue(table, this.m_Level_48, 1),
                nLevel_49 = DBCUtil.SetValue(table, this.m_Level_49, 1),
                nLevel_50 = DBCUtil.SetValue(table, this.m_Level_50, 1),
                nLevel_51 = DBCUtil.SetValue(table, this.m_Level_51, 1),
                nLevel_52 = DBCUtil.SetValue(table, this.m_Level_52, 1),
                nLevel_53 = DBCUtil.SetValue(table, this.m_Level_53, 1),
                nLevel_54 = DBCUtil.SetValue(table, this.m_Level_54, 1),
                nLevel_55 = DBCUtil.SetValue(table, this.m_Level_55, 1),
                nLevel_56 = DBCUtil.SetValue(table, this.m_Level_56, 1),
                nLevel_57 = DBCUtil.SetValue(table, this.m_Level_57, 1),
                nLevel_58 = DBCUtil.SetValue(table, this.m_Level_58, 1),
                nLevel_59 = DBCUtil.SetValue(table, this.m_Level_59, 1),
                nLevel_60 = DBCUtil.SetValue(table, this.m_Level_60, 1),
                nLevel_61 = DBCUtil.SetValue(table, this.m_Level_61, 1),
                nLevel_62 = DBCUtil.SetValue(table, this.m_Level_62, 1),
                nLevel_63 = DBCUtil.SetValue(table, this.m_Level_63, 1),
                nLevel_64 = DBCUtil.SetValue(table, this.m_Level_64, 1),
                nLevel_65 = DBCUtil.SetValue(table, this.m_Level_65, 1),
                nLevel_66 = DBCUtil.SetValue(table, this.m_Level_66, 1),
                nLevel_67 = DBCUtil.SetValue(table, this.m_Level_67, 1),
                nLevel_68 = DBCUtil.SetValue(table, this.m_Level_68, 1),
                nLevel_69 = DBCUtil.SetValue(table, this.m_Level_69, 1),
                nLevel_70 = DBCUtil.SetValue(table, this.m_Level_70, 1),
                nLevel_71 = DBCUtil.SetValue(table, this.m_Level_71, 1),
                nLevel_72 = DBCUtil.SetValue(table, this.m_Level_72, 1),
                nLevel_73 = DBCUtil.SetValue(table, this.m_Level_73, 1),
                nLevel_74 = DBCUtil.SetValue(table, this.m_Level_74, 1),
                nLevel_75 = DBCUtil.SetValue(table, this.m_Level_75, 1),
                nLevel_76 = DBCUtil.SetValue(table, this.m_Level_76, 1),
                nLevel_77 = DBCUtil.SetValue(table, this.m_Level_77, 1),
                nLevel_78 = DBCUtil.SetValue(table, this.m_Level_78, 1),
                nLevel_79 = DBCUtil.SetValue(table, this.m_Level_79, 1),
                nLevel_80 = DBCUtil.SetValue(table, this.m_Level_80, 1)
            };
            // Produces exactly sizeof(LevelAdapter) bytes, 84 ints or 336 bytes, which is the
            // length GetLevelData reads back.
            byte[] item = StructureToBytes(structure);
            // After the add, the new record sits at index Records.Count - 1.
            table.Records.Add(item);
        }

        /// <summary>
        /// The level a total experience reaches: the highest level, at most m_MaxLevel, whose
        /// thresholds from level 2 up, summed, the experience covers; 1 below the first.
        /// </summary>
        public int GetLevelByExperience(int experience)
        {
            // Starting at 1 means that experience below the level 2 threshold, or any m_MaxLevel
            // under 2, yields level 1.
            int level = 1;
            int sum = 0;
            // Example with m_Level_2 = 100, m_Level_3 = 200, m_MaxLevel = 3 and experience 250: at
            // i = 2 the sum is 100, 250 is not below it, and level becomes 2. At i = 3 the sum is
            // 300, 250 is below it, so the loop stops and 2 is returned. Experience 300 would
            // return 3, and 50 would return 1.
            for (int i = 2; i <= m_MaxLevel; ++i)
            {
                int exp = 0;
                // A level missing from the table leaves exp at 0, so it adds nothing and is
                // reached at the same total as the level before it. When m_MaxLevel is 2 or more,
                // m_LevelExperience must already be built, or this call throws on null.
                m_LevelExperience.TryGetValue(i, out exp);
                sum += exp;
                // Strict less-than: experience exactly equal to the running sum reaches level i.
                if (experience < sum)
                {
                    break;
                }
                // Updated only after the check passes, so the result is the last level whose
                // cumulative threshold is covered, capped at m_MaxLevel by the loop bound.
                level = i;
            }
            return level;
        }

        public int GetId()
        {
            return this.m_ItemId;
        }

        /// <summary>
        /// Reinterprets the record's bytes in place as a LevelAdapter and returns a copy of the
        /// struct. fixed pins the array so the garbage collector cannot move it while the pointer
        /// is in use. The read is not bounds-checked, so the record must be at least 336 bytes
        /// long. The byte layout matches StructureToBytes, so a record written by AddToBinary reads
        /// back field for field.
        /// </summary>
        private unsafe LevelAdapter GetLevelData(BinaryTable table, int index)
        {
            byte[] buf = table.Records[index];
            fixed (byte* bRef = buf)
            {
                return *((LevelAdapter*) bRef);
            }
        }

        /// <summary>
        /// Inverse of GetLevelData: it allocates sizeof(LevelAdapter) bytes and writes the struct
        /// through a pinned pointer. The bytes therefore follow the struct's in-memory layout on
        /// the running machine.
        /// </summary>
        private static unsafe byte[] StructureToBytes(LevelAdapter structure)
        {
            int size = sizeof(LevelAdapter);
            byte[] dst = new byte[size];
            fixed (byte* numRef = dst)
            {
                LevelAdapter* pDst = (LevelAdapter*) numRef;
                pDst[0] = structure;
            }
            return dst;
        }

        /// <summary>
        /// The fill methods use this to replace m_LevelExperience with a new dictionary. The old
        /// dictionary is not modified, so a reference a caller kept still sees the previous values.
        /// </summary>
        private void GenerateLevelExperience()
        {
            this.m_LevelExperience = this.GenerateExperienceTable();
        }

        /// <summary>
        /// Builds the level-to-threshold map from the fields. The array is laid out so that index
        /// equals level: slots 0 and 1 are placeholders the loop never reads, and slot i holds
        /// m_Level_i for i from 2 to 80.
        /// </summary>
        private Dictionary<int, int> GenerateExperienceTable()
        {
            int[] numArray = new int[] { 
                0, 1, this.m_Level_2, this.m_Level_3, this.m_Level_4, this.m_Level_5, this.m_Level_6, this.m_Level_7, this.m_Level_8, this.m_Level_9, 
                this.m_Level_10, this.m_Level_11, this.m_Level_12, this.m_Level_13, this.m_Level_14, this.m_Level_15, this.m_Level_16, this.m_Level_17, this.m_Level_18, this.m_Level_19, 
                this.m_Level_20, this.m_Level_21, this.m_Level_22, this.m_Level_23, this.m_Level_24, this.m_Level_25, this.m_Level_26, this.m_Level_27, this.m_Level_28, this.m_Level_29, 
                this.m_Level_30, this.m_Level_31, this.m_Level_32, this.m_Level_33, this.m_Level_34, this.m_Level_35, this.m_Level_36, this.m_Level_37, this.m_Level_38, this.m_Level_39, 
                this.m_Level_40, this.m_Level_41, this.m_Level_42, this.m_Level_43, this.m_Level_44, this.m_Level_45, this.m_Level_46, this.m_Level_47, this.m_Level_48, this.m_Level_49, 
                this.m_Level_50, this.m_Level_51, this.m_Level_52, this.m_Level_53, this.m_Level_54, this.m_Level_55, this.m_Level_56, this.m_Level_57, this.m_Level_58, this.m_Level_59, 
                this.m_Level_60, this.m_Level_61, this.m_Level_62, this.m_Level_63, this.m_Level_64, this.m_Level_65, this.m_Level_66, this.m_Level_67, this.m_Level_68, this.m_Level_69, 
                this.m_Level_70, this.m_Level_71, this.m_Level_72, this.m_Level_73, this.m_Level_74, this.m_Level_75, this.m_Level_76, this.m_Level_77, this.m_Level_78, this.m_Level_79, 
                this.m_Level_80
             };
            int[] numArray2 = numArray;
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            // Keys run from 2 to m_MaxLevel, each once, so Add never meets a duplicate. With
            // m_MaxLevel = 3 the result is {2: m_Level_2, 3: m_Level_3}; with 1 or less it is
            // empty. The array has 81 slots, so m_MaxLevel above 80 would index past its end.
            for (int i = 2; i <= this.m_MaxLevel; i++)
            {
                int num = numArray2[i];
                dictionary.Add(i, num);
            }
            return dictionary;
        }

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, and because all of them are
        /// 4-byte ints there is no padding: 84 fields, 336 bytes. That order is the binary record
        /// format, so inserting, removing or reordering a field changes how every existing record
        /// is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LevelAdapter
        {
            /// <summary>
            /// Each field holds the int that DBCUtil.SetValue returned for the matching m_ field,
            /// and that int is passed back to a DBCUtil Extract call on reading; this class does
            /// not interpret it.
            /// </summary>
            internal int nItemId;
            internal int nExperienceProvideItems;
            internal int nMaxLevel;
            internal int nLevelModels;
            internal int nLevelImpacts;
            /// <summary>
            /// nLevel_2 through nLevel_80 pair one-to-one with m_Level_2 through m_Level_80, in the
            /// same order, and the 80 upper bound here matches the 81-slot array in
            /// GenerateExperienceTable.
            /// </summary>
            internal int nLevel_2;
            internal int nLevel_3;
            internal int nLevel_4;
            internal int nLevel_5;
            internal int nLevel_6;
            internal int nLevel_7;
            internal int nLevel_8;
            internal int nLevel_9;
            internal int nLevel_10;
            internal int nLevel_11;
            internal int nLevel_12;
            internal int nLevel_13;
            internal int nLevel_14;
            internal int nLevel_15;
            internal int nLevel_16;
            internal int nLevel_17;
            internal int nLevel_18;
            internal int nLevel_19;
            internal int nLevel_20;
            internal int nLevel_21;
            internal int nLevel_22;
            internal int nLevel_23;
            internal int nLevel_24;
            internal int nLevel_25;
            internal int nLevel_26;
            internal int nLevel_27;
            internal int nLevel_28;
            internal int nLevel_29;
            internal int nLevel_30;
            internal int nLevel_31;
            internal int nLevel_32;
            internal int nLevel_33;
            internal int nLevel_34;
            internal int nLevel_35;
            internal int nLevel_36;
            internal int nLevel_37;
            internal int nLevel_38;
            internal int nLevel_39;
            internal int nLevel_40;
            internal int nLevel_41;
            internal int nLevel_42;
            internal int nLevel_43;
            internal int nLevel_44;
            internal int nLevel_45;
            internal int nLevel_46;
            internal int nLevel_47;
            internal int nLevel_48;
            internal int nLevel_49;
            internal int nLevel_50;
            internal int nLevel_51;
            internal int nLevel_52;
            internal int nLevel_53;
            internal int nLevel_54;
            internal int nLevel_55;
            internal int nLevel_56;
            internal int nLevel_57;
            internal int nLevel_58;
            internal int nLevel_59;
            internal int nLevel_60;
            internal int nLevel_61;
            internal int nLevel_62;
            internal int nLevel_63;
            internal int nLevel_64;
            internal int nLevel_65;
            internal int nLevel_66;
            internal int nLevel_67;
            internal int nLevel_68;
            internal int nLevel_69;
            internal int nLevel_70;
            internal int nLevel_71;
            internal int nLevel_72;
            internal int nLevel_73;
            internal int nLevel_74;
            internal int nLevel_75;
            internal int nLevel_76;
            internal int nLevel_77;
            internal int nLevel_78;
            internal int nLevel_79;
            internal int nLevel_80;
        }
    }
}

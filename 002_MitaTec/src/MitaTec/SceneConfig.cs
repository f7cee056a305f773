/*
 * Holds one row of the scene table and moves it between three forms: a text table row read column
 * by column by name in CollectDataFromDBC, a binary table record read in CollectDataFromBinary,
 * and a new binary record written by AddToBinary. In both binary directions each field goes
 * through DBCUtil as an int. Those ints are packed into the private SceneConfigRecord struct,
 * which GetRecord and GetBytes copy to and from the table's byte arrays. The list fields are given
 * null as their fallback when read, so the small getters at the end check for null before
 * indexing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 场景表的一行（Config/Scene.xml，内容是制表符分隔的表），按 Id 取。
    /// </summary>
    public sealed class SceneConfig : IData2
    {
        /// <summary>
        /// Key the row is stored and looked up by; GetId returns it.
        /// </summary>
        public int m_Id = 0;
        /// <summary>ManualSceneType</summary>
        public int m_Type = 0;
        /// <summary>ManualSceneType</summary>
        public int m_SubType = 0;
        /// <summary>Dict 键</summary>
        public string m_SceneName = "";
        /// <summary>Dict 键</summary>
        public string m_SceneDescription = "";
        public int m_Level = 0;
        public int m_PreSceneId = 0;
        /// <summary>章节</summary>
        public int m_Section = 0;
        /// <summary>
        /// Stays null rather than empty when the read falls back to its null default;
        /// GetRelatedMainCity and IsRelatedMainCity both check for that.
        /// </summary>
        public List<int> m_RelatedMainCity;
        /// <summary>场景资源 id，同一资源的场景共用 MapDataProvider</summary>
        public int m_SceneResId = 0;
        public string m_SceneLogicFile = "";
        /// <summary>场景逻辑的剧情脚本文件</summary>
        public List<string> m_LogicDslFile;
        public string m_UnitFile = "";
        public string m_BlockInfoFile = "";
        public string m_ObstacleFile = "";
        /// <summary>
        /// Falls back to 1 rather than 0 on both read paths and on write, so a row without a value
        /// keeps a scale of 1.
        /// </summary>
        public float m_TiledDataScale = 1f;
        public string m_ClientSceneFile = "";
        public int m_CompletedTime = 0;
        public int m_CompletedHitCount = 0;
        /// <summary>
        /// Reward ids by position, read through GetCompletedRewardId; null when the read falls back
        /// to its default.
        /// </summary>
        public List<int> m_CompletedRewards;
        public float m_RecoverHpCoefficient = 0f;
        public float m_RecoverMpCoefficient = 0f;

        /// <summary>
        /// Reads each column by name from the text row, passing the same fallback values the binary
        /// path uses, and always reports success.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Type = DBCUtil.ExtractNumeric<int>(node, "Type", 0);
            m_SubType = DBCUtil.ExtractNumeric<int>(node, "SubType", 0);
            m_SceneName = DBCUtil.ExtractString(node, "SceneName", "");
            m_SceneDescription = DBCUtil.ExtractString(node, "SceneDescription", "");
            m_Level = DBCUtil.ExtractNumeric<int>(node, "Level", 0);
            m_PreSceneId = DBCUtil.ExtractNumeric<int>(node, "PreSceneId", 0);
            m_Section = DBCUtil.ExtractNumeric<int>(node, "Section", 0);
            m_RelatedMainCity = DBCUtil.ExtractNumericList<int>(node, "RelatedMainCity", null);
            m_SceneResId = DBCUtil.ExtractNumeric<int>(node, "SceneResId", 0);
            m_SceneLogicFile = DBCUtil.ExtractString(node, "SceneLogicFile", "");
            m_LogicDslFile = DBCUtil.ExtractStringList(node, "LogicDslFile", null);
            m_UnitFile = DBCUtil.ExtractString(node, "UnitFile", "");
            m_BlockInfoFile = DBCUtil.ExtractString(node, "BlockInfoFile", "");
            m_ObstacleFile = DBCUtil.ExtractString(node, "ObstacleFile", "");
            m_TiledDataScale = DBCUtil.ExtractNumeric<float>(node, "TiledDataScale", 1f);
            m_ClientSceneFile = DBCUtil.ExtractString(node, "ClientSceneFile", "");
            m_CompletedTime = DBCUtil.ExtractNumeric<int>(node, "CompletedTime", 0);
            m_CompletedHitCount = DBCUtil.ExtractNumeric<int>(node, "CompletedHitCount", 0);
            m_CompletedRewards = DBCUtil.ExtractNumericList<int>(node, "CompletedRewards", null);
            m_RecoverHpCoefficient = DBCUtil.ExtractNumeric<float>(node, "RecoverHpCoefficient", 0f);
            m_RecoverMpCoefficient = DBCUtil.ExtractNumeric<float>(node, "RecoverMpCoefficient", 0f);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Reinterprets the index-th byte array of the table as a record. Each int in it is
            // then passed back to the DBCUtil extract call of the matching type, so the extract
            // type here must agree with the SetValue overload used for that slot in AddToBinary.
            SceneConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_Type = DBCUtil.ExtractInt(table, record.TypeValue, 0);
            m_SubType = DBCUtil.ExtractInt(table, record.SubTypeValue, 0);
            m_SceneName = DBCUtil.ExtractString(table, record.SceneNameValue, "");
            m_SceneDescription = DBCUtil.ExtractString(table, record.SceneDescriptionValue, "");
            m_Level = DBCUtil.ExtractInt(table, record.LevelValue, 0);
            m_PreSceneId = DBCUtil.ExtractInt(table, record.PreSceneIdValue, 0);
            m_Section = DBCUtil.ExtractInt(table, record.SectionValue, 0);
            m_RelatedMainCity = DBCUtil.ExtractIntList(table, record.RelatedMainCityValue, null);
            m_SceneResId = DBCUtil.ExtractInt(table, record.SceneResIdValue, 0);
            m_SceneLogicFile = DBCUtil.ExtractString(table, record.SceneLogicFileValue, "");
            m_UnitFile = DBCUtil.ExtractString(table, record.UnitFileValue, "");
            m_BlockInfoFile = DBCUtil.ExtractString(table, record.BlockInfoFileValue, "");
            m_ObstacleFile = DBCUtil.ExtractString(table, record.ObstacleFileValue, "");
            m_TiledDataScale = DBCUtil.ExtractFloat(table, record.TiledDataScaleValue, 1f);
            m_ClientSceneFile = DBCUtil.ExtractString(table, record.ClientSceneFileValue, "");
            m_CompletedTime = DBCUtil.ExtractInt(table, record.CompletedTimeValue, 0);
            m_CompletedHitCount = DBCUtil.ExtractInt(table, record.CompletedHitCountValue, 0);
            m_CompletedRewards = DBCUtil.ExtractIntList(table, record.CompletedRewardsValue, null);
            m_RecoverHpCoefficient = DBCUtil.ExtractFloat(table, record.RecoverHpCoefficientValue, 0f);
            m_RecoverMpCoefficient = DBCUtil.ExtractFloat(table, record.RecoverMpCoefficientValue, 0f);
            return true;
        }

        /// <summary>
        /// Fills the record slots that CollectDataFromBinary reads, then appends the record's bytes
        /// as the table's next entry, so this row's index is the Records count before the add.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            SceneConfigRecord record = new SceneConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.TypeValue = DBCUtil.SetValue(table, m_Type, 0);
            record.SubTypeValue = DBCUtil.SetValue(table, m_SubType, 0);
            record.SceneNameValue = DBCUtil.SetValue(table, m_SceneName, "");
            record.SceneDescriptionValue = DBCUtil.SetValue(table, m_SceneDescription, "");
            record.LevelValue = DBCUtil.SetValue(table, m_Level, 0);
            record.PreSceneIdValue = DBCUtil.SetValue(table, m_PreSceneId, 0);
            record.SectionValue = DBCUtil.SetValue(table, m_Section, 0);
            // A bare null has no type; the cast makes the fallback an int array so the call
            // resolves to the list overload.
            record.RelatedMainCityValue = DBCUtil.SetValue(table, m_RelatedMainCity, (int[])null);
            record.SceneResIdValue = DBCUtil.SetValue(table, m_SceneResId, 0);
            record.SceneLogicFileValue = DBCUtil.SetValue(table, m_SceneLogicFile, "");
            record.UnitFileValue = DBCUtil.SetValue(table, m_UnitFile, "");
            record.BlockInfoFileValue = DBCUtil.SetValue(table, m_BlockInfoFile, "");
            record.ObstacleFileValue = DBCUtil.SetValue(table, m_ObstacleFile, "");
            record.TiledDataScaleValue = DBCUtil.SetValue(table, m_TiledDataScale, 1f);
            record.ClientSceneFileValue = DBCUtil.SetValue(table, m_ClientSceneFile, "");
            record.CompletedTimeValue = DBCUtil.SetValue(table, m_CompletedTime, 0);
            record.CompletedHitCountValue = DBCUtil.SetValue(table, m_CompletedHitCount, 0);
            record.CompletedRewardsValue = DBCUtil.SetValue(table, m_CompletedRewards, (int[])null);
            record.RecoverHpCoefficientValue = DBCUtil.SetValue(table, m_RecoverHpCoefficient, 0f);
            record.RecoverMpCoefficientValue = DBCUtil.SetValue(table, m_RecoverMpCoefficient, 0f);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// 关联主城列表的第一个，没有时为 0
        /// </summary>
        public int GetRelatedMainCity()
        {
            // Example: a list of [3, 5] gives 3, while a null list or an empty one gives 0.
            if (null != m_RelatedMainCity && m_RelatedMainCity.Count > 0)
            {
                return m_RelatedMainCity[0];
            }
            return 0;
        }

        public bool IsRelatedMainCity(int sceneId)
        {
            // A null list matches no id; otherwise a linear search, so with [3, 5] the ids 3 and 5
            // give true and 4 gives false.
            return null != m_RelatedMainCity && m_RelatedMainCity.Contains(sceneId);
        }

        /// <summary>
        /// 第 index 个通关奖励，越界时为 0
        /// </summary>
        public int GetCompletedRewardId(int index)
        {
            // Example with rewards [101, 102]: index 1 gives 102, while index 2 or -1 gives 0, as
            // does any index when the list is null.
            if (null != m_CompletedRewards && index >= 0 && index < m_CompletedRewards.Count)
            {
                return m_CompletedRewards[index];
            }
            return 0;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SceneConfigRecord
        {
            /// <summary>
            /// Field order fixes the byte layout: 21 ints of 4 bytes each make an 84-byte record.
            /// Inserting or reordering fields shifts every later offset, so existing binary tables
            /// would be read into the wrong fields.
            /// </summary>
            internal int IdValue;
            internal int TypeValue;
            internal int SubTypeValue;
            internal int SceneNameValue;
            internal int SceneDescriptionValue;
            internal int LevelValue;
            internal int PreSceneIdValue;
            internal int SectionValue;
            internal int RelatedMainCityValue;
            internal int SceneResIdValue;
            internal int SceneLogicFileValue;
            internal int UnitFileValue;
            internal int BlockInfoFileValue;
            internal int ObstacleFileValue;
            internal int TiledDataScaleValue;
            internal int ClientSceneFileValue;
            internal int CompletedTimeValue;
            internal int CompletedHitCountValue;
            internal int CompletedRewardsValue;
            internal int RecoverHpCoefficientValue;
            internal int RecoverMpCoefficientValue;
        }

        /// <summary>
        /// Pins the index-th entry and copies the first 84 bytes out as a record; the entry must
        /// hold at least that many bytes, because the pointer cast reads without a length check.
        /// </summary>
        private static unsafe SceneConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(SceneConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(SceneConfigRecord record)
        {
            // Sized exactly to one record, 84 bytes, and filled by writing the struct through a
            // pinned pointer; GetRecord reads the same layout back.
            byte[] bytes = new byte[sizeof(SceneConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(SceneConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}

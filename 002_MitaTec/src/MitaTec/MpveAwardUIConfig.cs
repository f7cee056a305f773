/*
 * Holds one row of award display settings per scene, with item-id lists for four hero classes in
 * three numbered slots each, and regroups them into per-class dictionaries for lookup by hero. A
 * row is filled either from a text table row through CollectDataFromDBC or from a packed binary
 * record through CollectDataFromBinary. Both paths end by calling CollectItemDataByIndex, which
 * copies the slot lists into the dictionaries. AddToBinary does the reverse packing, so its field
 * order and the binary reader's must match the record struct. MpveAwardUIConfigProvider owns the
 * shared manager of these rows and picks the binary or text loader by checking whether a valid
 * binary table exists at the resolved path.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class MpveAwardUIConfig : IData2
    {
        /// <summary>
        /// Returned by GetId as the row's id.
        /// </summary>
        public int m_SceneId;
        /// <summary>
        /// Number of slots, counted from slot 1, that CollectItemDataByIndex copies into each class
        /// dictionary; 0 copies nothing and leaves the dictionaries as they were.
        /// </summary>
        public int m_Num;
        /// <summary>
        /// Per-slot item lists read straight from the table columns; the _1, _2 and _3 suffixes
        /// become dictionary keys 0, 1 and 2.
        /// </summary>
        public List<int> m_WarriorItemIds_1;
        public List<int> m_RogueItemIds_1;
        public List<int> m_MageItemIds_1;
        public List<int> m_GunnerItemIds_1;
        public List<int> m_WarriorItemIds_2;
        public List<int> m_RogueItemIds_2;
        public List<int> m_MageItemIds_2;
        public List<int> m_GunnerItemIds_2;
        public List<int> m_WarriorItemIds_3;
        public List<int> m_RogueItemIds_3;
        public List<int> m_MageItemIds_3;
        public List<int> m_GunnerItemIds_3;

        /// <summary>
        /// Maps a slot index to an item list for each class. Created in the constructor and filled
        /// by CollectItemDataByIndex; the values are the same list objects as the slot fields, not
        /// copies.
        /// </summary>
        public Dictionary<int, List<int>> m_WarriorItemIds;
        public Dictionary<int, List<int>> m_RogueItemIds;
        public Dictionary<int, List<int>> m_MageItemIds;
        public Dictionary<int, List<int>> m_GunnerItemIds;

        /// <summary>
        /// Reads every column by name, passing 0 as the fallback for numbers and null for lists,
        /// then builds the per-class dictionaries; it always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_SceneId = DBCUtil.ExtractNumeric<int>(node, "SceneId", 0);
            m_Num = DBCUtil.ExtractNumeric<int>(node, "Num", 0);
            m_WarriorItemIds_1 = DBCUtil.ExtractNumericList<int>(node, "WarriorItemIds_1", null);
            m_RogueItemIds_1 = DBCUtil.ExtractNumericList<int>(node, "RogueItemIds_1", null);
            m_MageItemIds_1 = DBCUtil.ExtractNumericList<int>(node, "MageItemIds_1", null);
            m_GunnerItemIds_1 = DBCUtil.ExtractNumericList<int>(node, "GunnerItemIds_1", null);
            m_WarriorItemIds_2 = DBCUtil.ExtractNumericList<int>(node, "WarriorItemIds_2", null);
            m_RogueItemIds_2 = DBCUtil.ExtractNumericList<int>(node, "RogueItemIds_2", null);
            m_MageItemIds_2 = DBCUtil.ExtractNumericList<int>(node, "MageItemIds_2", null);
            m_GunnerItemIds_2 = DBCUtil.ExtractNumericList<int>(node, "GunnerItemIds_2", null);
            m_WarriorItemIds_3 = DBCUtil.ExtractNumericList<int>(node, "WarriorItemIds_3", null);
            m_RogueItemIds_3 = DBCUtil.ExtractNumericList<int>(node, "RogueItemIds_3", null);
            m_MageItemIds_3 = DBCUtil.ExtractNumericList<int>(node, "MageItemIds_3", null);
            m_GunnerItemIds_3 = DBCUtil.ExtractNumericList<int>(node, "GunnerItemIds_3", null);

            // Must run after all twelve list fields are set, because it reads them to fill the
            // dictionaries.
            CollectItemDataByIndex();
            return true;
        }

        /// <summary>
        /// Decodes the record at index into the struct, then resolves each int field against the
        /// same table. Plain numbers go through ExtractInt and list columns through ExtractIntList,
        /// so the struct holds only ints even for lists.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            AwardUIConfigRecord dbc = GetBinaryData(table, index);

            m_SceneId = DBCUtil.ExtractInt(table, dbc.SceneId, 0);
            m_Num = DBCUtil.ExtractInt(table, dbc.Num, 0);
            m_WarriorItemIds_1 = DBCUtil.ExtractIntList(table, dbc.WarriorItemIds1, null);
            m_RogueItemIds_1 = DBCUtil.ExtractIntList(table, dbc.RogueItemIds1, null);
            m_MageItemIds_1 = DBCUtil.ExtractIntList(table, dbc.MageItemIds1, null);
            m_GunnerItemIds_1 = DBCUtil.ExtractIntList(table, dbc.GunnerItemIds1, null);
            m_WarriorItemIds_2 = DBCUtil.ExtractIntList(table, dbc.WarriorItemIds2, null);
            m_RogueItemIds_2 = DBCUtil.ExtractIntList(table, dbc.RogueItemIds2, null);
            m_MageItemIds_2 = DBCUtil.ExtractIntList(table, dbc.MageItemIds2, null);
            m_GunnerItemIds_2 = DBCUtil.ExtractIntList(table, dbc.GunnerItemIds2, null);
            m_WarriorItemIds_3 = DBCUtil.ExtractIntList(table, dbc.WarriorItemIds3, null);
            m_RogueItemIds_3 = DBCUtil.ExtractIntList(table, dbc.RogueItemIds3, null);
            m_MageItemIds_3 = DBCUtil.ExtractIntList(table, dbc.MageItemIds3, null);
            m_GunnerItemIds_3 = DBCUtil.ExtractIntList(table, dbc.GunnerItemIds3, null);

            CollectItemDataByIndex();
            return true;
        }

        /// <summary>
        /// Packs this row into a new record appended to table.Records. SetValue turns each field
        /// into an int against the same table, and each value must land in the struct field that
        /// CollectDataFromBinary reads it back from.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            AwardUIConfigRecord dbc = new AwardUIConfigRecord();

            dbc.SceneId = DBCUtil.SetValue(table, m_SceneId, 0);
            dbc.Num = DBCUtil.SetValue(table, m_Num, 0);
            dbc.WarriorItemIds1 = DBCUtil.SetValue(table, m_WarriorItemIds_1, null);
            dbc.RogueItemIds1 = DBCUtil.SetValue(table, m_RogueItemIds_1, null);
            dbc.MageItemIds1 = DBCUtil.SetValue(table, m_MageItemIds_1, null);
            dbc.GunnerItemIds1 = DBCUtil.SetValue(table, m_GunnerItemIds_1, null);
            dbc.WarriorItemIds2 = DBCUtil.SetValue(table, m_WarriorItemIds_2, null);
            dbc.RogueItemIds2 = DBCUtil.SetValue(table, m_RogueItemIds_2, null);
            dbc.MageItemIds2 = DBCUtil.SetValue(table, m_MageItemIds_2, null);
            dbc.GunnerItemIds2 = DBCUtil.SetValue(table, m_GunnerItemIds_2, null);
            dbc.WarriorItemIds3 = DBCUtil.SetValue(table, m_WarriorItemIds_3, null);
            dbc.RogueItemIds3 = DBCUtil.SetValue(table, m_RogueItemIds_3, null);
            dbc.MageItemIds3 = DBCUtil.SetValue(table, m_MageItemIds_3, null);
            dbc.GunnerItemIds3 = DBCUtil.SetValue(table, m_GunnerItemIds_3, null);

            byte[] result = SetBinaryData(dbc);
            table.Records.Add(result);
        }

        public int GetId()
        {
            return m_SceneId;
        }

        /// <summary>
        /// Sequential layout keeps these fields in declared order, so records must be read back with
        /// the same struct that wrote them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct AwardUIConfigRecord
        {
            internal int SceneId;
            internal int Num;
            internal int WarriorItemIds1;
            internal int RogueItemIds1;
            internal int MageItemIds1;
            internal int GunnerItemIds1;
            internal int WarriorItemIds2;
            internal int RogueItemIds2;
            internal int MageItemIds2;
            internal int GunnerItemIds2;
            internal int WarriorItemIds3;
            internal int RogueItemIds3;
            internal int MageItemIds3;
            internal int GunnerItemIds3;
        };

        /// <summary>
        /// Reinterprets the stored bytes as the struct through a pointer cast, so the record must
        /// be at least sizeof(AwardUIConfigRecord) bytes, which is what SetBinaryData writes.
        /// Pinning keeps the array from moving during the copy.
        /// </summary>
        private unsafe AwardUIConfigRecord GetBinaryData(BinaryTable table, int index)
        {
            byte[] record = table.Records[index];
            AwardUIConfigRecord retValue;
            fixed (byte* ptr = record)
            {
                retValue = *(AwardUIConfigRecord*)ptr;
            }
            return retValue;
        }

        private static unsafe byte[] SetBinaryData(AwardUIConfigRecord data)
        {
            // The struct has fourteen 4-byte ints in sequential layout, so each record is 56
            // bytes.
            byte[] retValue = new byte[sizeof(AwardUIConfigRecord)];
            fixed (byte* ptr = retValue)
            {
                AwardUIConfigRecord* node = (AwardUIConfigRecord*)ptr;
                *node = data;
            }
            return retValue;
        }

        /// <summary>
        /// Maps a hero type value to that class's slot dictionary and returns the dictionary
        /// itself, so changes made by the caller alter this row. An unknown hero id yields a fresh
        /// empty dictionary.
        /// </summary>
        public Dictionary<int, List<int>> GetItemIdListByHeroId(int heroId)
        {
            Dictionary<int, List<int>> itemIdMap = new Dictionary<int, List<int>>();

            switch (heroId)
            {
                case (int)Protocol.Code.EHeroType.Warrior:
                    itemIdMap = m_WarriorItemIds;
                    break;
                case (int)Protocol.Code.EHeroType.Mage:
                    itemIdMap = m_MageItemIds;
                    break;
                case (int)Protocol.Code.EHeroType.Rogue:
                    itemIdMap = m_RogueItemIds;
                    break;
                case (int)Protocol.Code.EHeroType.Gunner:
                    itemIdMap = m_GunnerItemIds;
                    break;
                default:
                    break;
            }
            return itemIdMap;
        }

        /// <summary>
        /// 将职业对应的道具列表的顺序重排，让职业与序号一一对应
        /// </summary>
        private void CollectItemDataByIndex()
        {
            List<int>[] ItemIdList_byIndex1 = new List<int> [] { m_WarriorItemIds_1, m_WarriorItemIds_2, m_WarriorItemIds_3 };
            List<int>[] ItemIdList_byIndex2 = new List<int> [] { m_MageItemIds_1, m_MageItemIds_2, m_MageItemIds_3 };
            List<int>[] ItemIdList_byIndex3 = new List<int> [] { m_RogueItemIds_1, m_RogueItemIds_2, m_RogueItemIds_3 };
            List<int>[] ItemIdList_byIndex4 = new List<int> [] { m_GunnerItemIds_1, m_GunnerItemIds_2, m_GunnerItemIds_3 };

            // Example: with m_Num 2, each class gets keys 0 and 1 holding its _1 and _2 lists, and
            // the _3 lists are not stored. Keys are set through the indexer, so a reload
            // overwrites existing keys instead of throwing on duplicates.
            for (int i = 0; i < m_Num; i++)
            {
                m_WarriorItemIds[i] = ItemIdList_byIndex1[i];
                m_MageItemIds[i] = ItemIdList_byIndex2[i];
                m_RogueItemIds[i] = ItemIdList_byIndex3[i];
                m_GunnerItemIds[i] = ItemIdList_byIndex4[i];
            }
        }

        /// <summary>
        /// The dictionaries must exist before either collect method runs, because
        /// CollectItemDataByIndex writes into them without creating them.
        /// </summary>
        public MpveAwardUIConfig()
        {
            m_WarriorItemIds = new Dictionary<int, List<int>>();
            m_RogueItemIds = new Dictionary<int, List<int>>();
            m_MageItemIds = new Dictionary<int, List<int>>();
            m_GunnerItemIds = new Dictionary<int, List<int>>();
        }
    };

    /// <summary>
    /// Shared holder for all award UI rows, which are loaded from the Config/MpveAwardUIConfig
    /// table for both client and server.
    /// </summary>
    public sealed class MpveAwardUIConfigProvider
    {
        public void LoadForClient()
        {
            Load("Config/MpveAwardUIConfig");
        }

        public void LoadForServer()
        {
            Load("Config/MpveAwardUIConfig");
        }

        /// <summary>
        /// The absolute path only decides the format, and the manager loads from the relative file
        /// name. If the binary table is not valid, the text table is read instead.
        /// </summary>
        public void Load(string file)
        {
            string path = HomePath.GetAbsolutePath(file);
            if (BinaryTable.IsValid(path))
            {
                m_MpveAwardUIConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_MpveAwardUIConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_MpveAwardUIConfigMgr.Clear();
        }

        public DataDictionaryMgr2<MpveAwardUIConfig> MpveAwardUIConfigMgr
        {
            get
            {
                return m_MpveAwardUIConfigMgr;
            }
        }

        /// <summary>
        /// 获取 MpveAwardUIConfig 的数量
        /// </summary>
        public int GetMpveAwardUIConfigCount()
        {
            return m_MpveAwardUIConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 查询 MpveAwardUIConfig
        /// </summary>
        public MpveAwardUIConfig GetMpveAwardUIConfig(int id)
        {
            return m_MpveAwardUIConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created once by the static field initializer; the public constructor still allows other
        /// instances, each with its own manager.
        /// </summary>
        public static MpveAwardUIConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }

        public MpveAwardUIConfigProvider()
        {
            m_MpveAwardUIConfigMgr = new DataDictionaryMgr2<MpveAwardUIConfig>();
        }

        private DataDictionaryMgr2<MpveAwardUIConfig> m_MpveAwardUIConfigMgr;
        private static MpveAwardUIConfigProvider s_Instance = new MpveAwardUIConfigProvider();
    }; // MpveAwardUIConfigProvider
};

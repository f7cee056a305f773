/*
 * Holds two read-only configuration tables, one for partners and one for partner equipment, each
 * behind a provider with one static instance. Each provider loads rows from a binary table when
 * one passes the validity check at the resolved path, and from a DBC text table otherwise.
 * PartnerEquipmentConfig is the equipment row type: it reads its flat per-slot columns from either
 * source and can write itself back as a fixed-size binary record. It then regroups those columns
 * into one item-id list per hero class plus an attribute list. PartnerEquipmentConfigProvider
 * answers lookups by row id, hero id and slot index over those lists, returning -1 when the row or
 * slot is missing. Rows must be loaded before any getter is used.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;

#region Data Provider

namespace MitaTec
{
    // Partner配置表
    public sealed class PartnerConfigProvider
    {
        // 数据结构
        private DataDictionaryMgr2<PartnerConfig> m_PartnerConfigMgr = new DataDictionaryMgr2<PartnerConfig>();

        // 可直接访问的全局实例
        private static PartnerConfigProvider s_Instance = new PartnerConfigProvider();

        // 加载数据（客户端）
        public void LoadForClient()
        {
            // Client and server read separate tables with the same row type; only the path
            // differs.
            Load("Table/ClientPartnerConfig");
        }

        // 加载数据（服务器端）
        public void LoadForServer()
        {
            Load("Table/ServerPartnerConfig");
        }

        // 加载数据
        public void Load(string file)
        {
            // The validity check uses the absolute path from HomePath, while both collect calls
            // get the relative path unchanged. Binary is tried first, and any file that fails the
            // check falls back to the DBC reader with no error raised here.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file))) 
                m_PartnerConfigMgr.CollectDataFromBinary(file);
            else m_PartnerConfigMgr.CollectDataFromDBC(file);
        }

        // 保存数据
        public void Save(string file)
        {
        }

        // 清空数据
        public void Clear()
        {
            // Drops every loaded row; a new Load is needed before lookups return data again.
            m_PartnerConfigMgr.Clear();
        }

        /// <summary>
        /// Exposes the manager itself, so callers can read or change rows directly without going
        /// through this provider's getters.
        /// </summary>
        public DataDictionaryMgr2<PartnerConfig> PartnerConfigMgr
        {
            get { return m_PartnerConfigMgr; }
        }

        public int GetPartnerConfigCount()
        {
            return m_PartnerConfigMgr.GetDataCount();
        }

        // 通过Id获取信息
        public PartnerConfig GetPartnerConfig(int id)
        {
            // Lookup goes straight to the manager; GetEquipId and GetEquipAttr below check the
            // same kind of call for a null result on an unknown id.
            return m_PartnerConfigMgr.GetDataById(id);
        }

        public static PartnerConfigProvider Instance
        {
            // Created by the static initializer, so every caller shares one table; loading is
            // still a separate, explicit step.
            get { return s_Instance; }
        }

        /// <summary>
        /// Builds a fresh list on each call, so adding or removing entries does not touch the
        /// manager, though the row objects themselves are shared.
        /// </summary>
        public List<PartnerConfig> GetAllData()
        {
            List<PartnerConfig> dataList = new List<PartnerConfig>();
            var allData = m_PartnerConfigMgr.GetData();
            foreach (var keyData in allData)
            {
                // Entries whose Value is null or not a PartnerConfig are skipped by the as-cast
                // instead of throwing; the result follows the enumeration order of GetData.
                var data = keyData.Value as PartnerConfig;
                if (null != data)
                {
                    dataList.Add(data);
                }
            }
            return dataList;
        }
    }
    
    /// <summary>
    /// 小伙伴装备配置数据
    /// </summary>
    public sealed class PartnerEquipmentConfig : IData2
    {
        // 编号
        public int Id;
        // 装备数量
        public int ItemCount;
        // 武士装备Id0
        public int m_WarriorItemId_0;
        // 飞贼装备Id0
        public int m_RogueItemId_0;
        // 盗贼装备Id0
        public int m_MageItemId_0;
        // 射手装备Id0
        public int m_GunnerItemId_0;
        // 属性加成0
        public int m_Attr0;
        // 武士装备Id1
        public int m_WarriorItemId_1;
        // 飞贼装备Id1
        public int m_RogueItemId_1;
        // 盗贼装备Id1
        public int m_MageItemId_1;
        // 射手装备Id1
        public int m_GunnerItemId_1;
        // 属性加成1
        public int m_Attr1;
        // 武士装备Id2
        public int m_WarriorItemId_2;
        // 飞贼装备Id2
        public int m_RogueItemId_2;
        // 盗贼装备Id2
        public int m_MageItemId_2;
        // 射手装备Id2
        public int m_GunnerItemId_2;
        // 属性加成2
        public int m_Attr2;
        // 武士装备Id3
        public int m_WarriorItemId_3;
        // 飞贼装备Id3
        public int m_RogueItemId_3;
        // 盗贼装备Id3
        public int m_MageItemId_3;
        // 射手装备Id3
        public int m_GunnerItemId_3;
        // 属性加成3
        public int m_Attr3;
        // 武士装备Id4
        public int m_WarriorItemId_4;
        // 飞贼装备Id4
        public int m_RogueItemId_4;
        // 盗贼装备Id4
        public int m_MageItemId_4;
        // 射手装备Id4
        public int m_GunnerItemId_4;
        // 属性加成4
        public int m_Attr4;
        // 武士装备Id5
        public int m_WarriorItemId_5;
        // 飞贼装备Id5
        public int m_RogueItemId_5;
        // 盗贼装备Id5
        public int m_MageItemId_5;
        // 射手装备Id5
        public int m_GunnerItemId_5;
        // 属性加成5
        public int m_Attr5;

        // 武士装备Id列表
        public List<int> m_WarriorItemId = new List<int>();
        // 飞贼装备Id列表
        public List<int> m_RogueItemId = new List<int>();
        // 盗贼装备Id列表
        public List<int> m_MageItemId = new List<int>();
        // 射手装备Id列表
        public List<int> m_GunnerItemId = new List<int>();

        /// <summary>
        /// 属性加成列表
        /// </summary>
        public List<int> AttrList;

        // 从dbc文件读取数据
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is read by name with 0 as the fallback, so a missing column yields 0
            // rather than failing. Slots 0 to 5 are read in the same order as the binary path and
            // the struct.
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            // ItemCount is passed to every ExtractValues call in ProcessExtraData, together with
            // the six slot values of each list.
            ItemCount = DBCUtil.ExtractNumeric<int>(node, "ItemCount", 0);
            m_WarriorItemId_0 = DBCUtil.ExtractNumeric<int>(node, "WarriorItemId_0", 0);
            m_RogueItemId_0 = DBCUtil.ExtractNumeric<int>(node, "RogueItemId_0", 0);
            m_MageItemId_0 = DBCUtil.ExtractNumeric<int>(node, "MageItemId_0", 0);
            m_GunnerItemId_0 = DBCUtil.ExtractNumeric<int>(node, "GunnerItemId_0", 0);
            m_Attr0 = DBCUtil.ExtractNumeric<int>(node, "Attr0", 0);
            m_WarriorItemId_1 = DBCUtil.ExtractNumeric<int>(node, "WarriorItemId_1", 0);
            m_RogueItemId_1 = DBCUtil.ExtractNumeric<int>(node, "RogueItemId_1", 0);
            m_MageItemId_1 = DBCUtil.ExtractNumeric<int>(node, "MageItemId_1", 0);
            m_GunnerItemId_1 = DBCUtil.ExtractNumeric<int>(node, "GunnerItemId_1", 0);
            m_Attr1 = DBCUtil.ExtractNumeric<int>(node, "Attr1", 0);
            m_WarriorItemId_2 = DBCUtil.ExtractNumeric<int>(node, "WarriorItemId_2", 0);
            m_RogueItemId_2 = DBCUtil.ExtractNumeric<int>(node, "RogueItemId_2", 0);
            m_MageItemId_2 = DBCUtil.ExtractNumeric<int>(node, "MageItemId_2", 0);
            m_GunnerItemId_2 = DBCUtil.ExtractNumeric<int>(node, "GunnerItemId_2", 0);
            m_Attr2 = DBCUtil.ExtractNumeric<int>(node, "Attr2", 0);
            m_WarriorItemId_3 = DBCUtil.ExtractNumeric<int>(node, "WarriorItemId_3", 0);
            m_RogueItemId_3 = DBCUtil.ExtractNumeric<int>(node, "RogueItemId_3", 0);
            m_MageItemId_3 = DBCUtil.ExtractNumeric<int>(node, "MageItemId_3", 0);
            m_GunnerItemId_3 = DBCUtil.ExtractNumeric<int>(node, "GunnerItemId_3", 0);
            m_Attr3 = DBCUtil.ExtractNumeric<int>(node, "Attr3", 0);
            m_WarriorItemId_4 = DBCUtil.ExtractNumeric<int>(node, "WarriorItemId_4", 0);
            m_RogueItemId_4 = DBCUtil.ExtractNumeric<int>(node, "RogueItemId_4", 0);
            m_MageItemId_4 = DBCUtil.ExtractNumeric<int>(node, "MageItemId_4", 0);
            m_GunnerItemId_4 = DBCUtil.ExtractNumeric<int>(node, "GunnerItemId_4", 0);
            m_Attr4 = DBCUtil.ExtractNumeric<int>(node, "Attr4", 0);
            m_WarriorItemId_5 = DBCUtil.ExtractNumeric<int>(node, "WarriorItemId_5", 0);
            m_RogueItemId_5 = DBCUtil.ExtractNumeric<int>(node, "RogueItemId_5", 0);
            m_MageItemId_5 = DBCUtil.ExtractNumeric<int>(node, "MageItemId_5", 0);
            m_GunnerItemId_5 = DBCUtil.ExtractNumeric<int>(node, "GunnerItemId_5", 0);
            m_Attr5 = DBCUtil.ExtractNumeric<int>(node, "Attr5", 0);
            // Must run after all flat fields are set, because it rebuilds the grouped lists from
            // them. Without it a fresh object keeps empty class lists and a null AttrList.
            ProcessExtraData();
            // Always reports success; a bad value shows up only as the fallback 0.
            return true;
        }

        // 从二进制文件读取数据
        public unsafe bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The row is first copied out of the raw record as an EquipmentRow. Each field then
            // goes through DBCUtil.ExtractInt with the same table, pairing with DBCUtil.SetValue
            // in AddToBinary, so field order here must match the struct and the writer.
            var data = ExtractValue(table, index);
            this.Id = DBCUtil.ExtractInt(table, data.Id11, 0);
            this.ItemCount = DBCUtil.ExtractInt(table, data.ItemCount4, 0);
            this.m_WarriorItemId_0 = DBCUtil.ExtractInt(table, data.WarriorItemId0, 0);
            this.m_RogueItemId_0 = DBCUtil.ExtractInt(table, data.RogueItemId0, 0);
            this.m_MageItemId_0 = DBCUtil.ExtractInt(table, data.MageItemId0, 0);
            this.m_GunnerItemId_0 = DBCUtil.ExtractInt(table, data.GunnerItemId0, 0);
            this.m_Attr0 = DBCUtil.ExtractInt(table, data.Attr0, 0);
            this.m_WarriorItemId_1 = DBCUtil.ExtractInt(table, data.WarriorItemId1, 0);
            this.m_RogueItemId_1 = DBCUtil.ExtractInt(table, data.RogueItemId1, 0);
            this.m_MageItemId_1 = DBCUtil.ExtractInt(table, data.MageItemId1, 0);
            this.m_GunnerItemId_1 = DBCUtil.ExtractInt(table, data.GunnerItemId1, 0);
            this.m_Attr1 = DBCUtil.ExtractInt(table, data.Attr1, 0);
            this.m_WarriorItemId_2 = DBCUtil.ExtractInt(table, data.WarriorItemId2, 0);
            this.m_RogueItemId_2 = DBCUtil.ExtractInt(table, data.RogueItemId2, 0);
            this.m_MageItemId_2 = DBCUtil.ExtractInt(table, data.MageItemId2, 0);
            this.m_GunnerItemId_2 = DBCUtil.ExtractInt(table, data.GunnerItemId2, 0);
            this.m_Attr2 = DBCUtil.ExtractInt(table, data.Attr2, 0);
            this.m_WarriorItemId_3 = DBCUtil.ExtractInt(table, data.WarriorItemId3, 0);
            this.m_RogueItemId_3 = DBCUtil.ExtractInt(table, data.RogueItemId3, 0);
            this.m_MageItemId_3 = DBCUtil.ExtractInt(table, data.MageItemId3, 0);
            this.m_GunnerItemId_3 = DBCUtil.ExtractInt(table, data.GunnerItemId3, 0);
            this.m_Attr3 = DBCUtil.ExtractInt(table, data.Attr3, 0);
            this.m_WarriorItemId_4 = DBCUtil.ExtractInt(table, data.WarriorItemId4, 0);
            this.m_RogueItemId_4 = DBCUtil.ExtractInt(table, data.RogueItemId4, 0);
            this.m_MageItemId_4 = DBCUtil.ExtractInt(table, data.MageItemId4, 0);
            this.m_GunnerItemId_4 = DBCUtil.ExtractInt(table, data.GunnerItemId4, 0);
            this.m_Attr4 = DBCUtil.ExtractInt(table, data.Attr4, 0);
            this.m_WarriorItemId_5 = DBCUtil.ExtractInt(table, data.WarriorItemId5, 0);
            this.m_RogueItemId_5 = DBCUtil.ExtractInt(table, data.RogueItemId5, 0);
            this.m_MageItemId_5 = DBCUtil.ExtractInt(table, data.MageItemId5, 0);
            this.m_GunnerItemId_5 = DBCUtil.ExtractInt(table, data.GunnerItemId5, 0);
            this.m_Attr5 = DBCUtil.ExtractInt(table, data.Attr5, 0);
            ProcessExtraData();
            return true;
        }

        // 向文件添加一条数据
        public void AddToBinary(BinaryTable table)
        {
            // Each struct field holds the int that SetValue returns for this table, which
            // ExtractInt later reads back. Fields are filled in the order the struct declares
            // them.
            EquipmentRow entry = new EquipmentRow();
            entry.Id11 = DBCUtil.SetValue(table, this.Id, 0);
            entry.ItemCount4 = DBCUtil.SetValue(table, this.ItemCount, 0);
            entry.WarriorItemId0 = DBCUtil.SetValue(table, this.m_WarriorItemId_0, 0);
            entry.RogueItemId0 = DBCUtil.SetValue(table, this.m_RogueItemId_0, 0);
            entry.MageItemId0 = DBCUtil.SetValue(table, this.m_MageItemId_0, 0);
            entry.GunnerItemId0 = DBCUtil.SetValue(table, this.m_GunnerItemId_0, 0);
            entry.Attr0 = DBCUtil.SetValue(table, this.m_Attr0, 0);
            entry.WarriorItemId1 = DBCUtil.SetValue(table, this.m_WarriorItemId_1, 0);
            entry.RogueItemId1 = DBCUtil.SetValue(table, this.m_RogueItemId_1, 0);
            entry.MageItemId1 = DBCUtil.SetValue(table, this.m_MageItemId_1, 0);
            entry.GunnerItemId1 = DBCUtil.SetValue(table, this.m_GunnerItemId_1, 0);
            entry.Attr1 = DBCUtil.SetValue(table, this.m_Attr1, 0);
            entry.WarriorItemId2 = DBCUtil.SetValue(table, this.m_WarriorItemId_2, 0);
            entry.RogueItemId2 = DBCUtil.SetValue(table, this.m_RogueItemId_2, 0);
            entry.MageItemId2 = DBCUtil.SetValue(table, this.m_MageItemId_2, 0);
            entry.GunnerItemId2 = DBCUtil.SetValue(table, this.m_GunnerItemId_2, 0);
            entry.Attr2 = DBCUtil.SetValue(table, this.m_Attr2, 0);
            entry.WarriorItemId3 = DBCUtil.SetValue(table, this.m_WarriorItemId_3, 0);
            entry.RogueItemId3 = DBCUtil.SetValue(table, this.m_RogueItemId_3, 0);
            entry.MageItemId3 = DBCUtil.SetValue(table, this.m_MageItemId_3, 0);
            entry.GunnerItemId3 = DBCUtil.SetValue(table, this.m_GunnerItemId_3, 0);
            entry.Attr3 = DBCUtil.SetValue(table, this.m_Attr3, 0);
            entry.WarriorItemId4 = DBCUtil.SetValue(table, this.m_WarriorItemId_4, 0);
            entry.RogueItemId4 = DBCUtil.SetValue(table, this.m_RogueItemId_4, 0);
            entry.MageItemId4 = DBCUtil.SetValue(table, this.m_MageItemId_4, 0);
            entry.GunnerItemId4 = DBCUtil.SetValue(table, this.m_GunnerItemId_4, 0);
            entry.Attr4 = DBCUtil.SetValue(table, this.m_Attr4, 0);
            entry.WarriorItemId5 = DBCUtil.SetValue(table, this.m_WarriorItemId_5, 0);
            entry.RogueItemId5 = DBCUtil.SetValue(table, this.m_RogueItemId_5, 0);
            entry.MageItemId5 = DBCUtil.SetValue(table, this.m_MageItemId_5, 0);
            entry.GunnerItemId5 = DBCUtil.SetValue(table, this.m_GunnerItemId_5, 0);
            entry.Attr5 = DBCUtil.SetValue(table, this.m_Attr5, 0);
            // Only the 32 flat fields are stored; the grouped lists are not written and are
            // rebuilt by ProcessExtraData when the record is read.
            var record = WriteToBytes(entry);
            // Appends at the end of Records, so this row's index is the Records count before the
            // call.
            table.Records.Add(record);
        }

        public int GetId()
        {
            return Id;
        }

        // 从内存提取数据
        unsafe EquipmentRow ExtractValue(BinaryTable Table, int row)
        {
            // row must be a valid index into Records. The record must hold at least
            // sizeof(EquipmentRow) bytes (32 ints of 4 bytes, so 128), because the pointer cast
            // reads that many bytes with no length check.
            byte[] record = Table.Records[row];
            EquipmentRow data;
            fixed (byte* pBase = record)
            {
                // Dereferencing copies the whole struct into the local, so the result stays valid
                // after the fixed block unpins the array.
                data = *(EquipmentRow*)pBase;
            }
            return data;
        }

        // 将对象转换成二进制
        static unsafe byte[] WriteToBytes(EquipmentRow data)
        {
            // 对象的大小
            int size = sizeof(EquipmentRow);
            // 记录
            byte[] record = new byte[size];

            // The array is pinned so the struct can be written through a pointer; the record
            // length equals the struct size exactly, which is what ExtractValue reads back.
            fixed (byte* pBase = record)
            {
                // 写入对象
                EquipmentRow* pData = (EquipmentRow*)(pBase + 0);
                *pData = data;
            }

            return record;
        }

        //读取额外的数据
        void ProcessExtraData()
        {
            // New lists replace the old ones on each run, so a row loaded twice does not gather
            // duplicates, and lists handed out earlier keep their old contents.
            m_WarriorItemId = new List<int>();
            m_RogueItemId = new List<int>();
            m_MageItemId = new List<int>();
            m_GunnerItemId = new List<int>();
            AttrList = new List<int>();
            // Each call gets its target list, ItemCount and the six slot values in slot order. The
            // attribute list at the end is built the same way with the same ItemCount, so index i
            // means slot i in all five lists.
            DBCUtil.ExtractValues(m_WarriorItemId,ItemCount,new int[]
            {
                m_WarriorItemId_0,m_WarriorItemId_1,m_WarriorItemId_2,m_WarriorItemId_3,m_WarriorItemId_4,m_WarriorItemId_5
            });
            DBCUtil.ExtractValues(m_RogueItemId,ItemCount,new int[]
            {
                m_RogueItemId_0,m_RogueItemId_1,m_RogueItemId_2,m_RogueItemId_3,m_RogueItemId_4,m_RogueItemId_5
            });
            DBCUtil.ExtractValues(m_MageItemId, ItemCount,new int[]
            {
                m_MageItemId_0,m_MageItemId_1,m_MageItemId_2,m_MageItemId_3,m_MageItemId_4,m_MageItemId_5
            });
            DBCUtil.ExtractValues(m_GunnerItemId,ItemCount,new int[]
            {
                m_GunnerItemId_0,m_GunnerItemId_1,m_GunnerItemId_2,m_GunnerItemId_3,m_GunnerItemId_4,m_GunnerItemId_5
            });
            DBCUtil.ExtractValues(AttrList, ItemCount, new int[]
            {
                m_Attr0,m_Attr1,m_Attr2,m_Attr3,m_Attr4,m_Attr5
            });
        }

        /// <summary>
        /// 通过英雄Id获取装备列表
        /// </summary>
        /// <param name="heroId"></param>
        /// <returns></returns>
        public List<int> GetItemIdListByHeroId(int heroId)
        {
            var dataList = new List<int>();
            // Hero ids map to lists as 1 warrior, 2 rogue, 3 mage, 4 gunner. Any other id returns
            // the empty list made above, so callers see Count 0 instead of null. A known id
            // returns the stored list itself, not a copy, so a caller changing it alters this row.
            switch (heroId)
            {
                case 1:
                {
                    dataList = m_WarriorItemId;
                }
                break;
                case 3:
                {
                    dataList = m_MageItemId;
                }
                break;
                case 2:
                {
                    dataList = m_RogueItemId;
                }
                break;
                case 4:
                {
                    dataList = m_GunnerItemId;
                }
                break;
            }
            return dataList;
        }

        //实体属性偏移量
        [StructLayout(LayoutKind.Sequential)]
        struct EquipmentRow
        {
            /// <summary>
            /// Every field is an int with sequential layout, so there is no padding and the size is
            /// 32 × 4 = 128 bytes. Adding, removing or reordering fields changes the record layout,
            /// and existing binary tables would then read into the wrong fields.
            /// </summary>
            public int Id11;
            public int ItemCount4;
            public int WarriorItemId0;
            public int RogueItemId0;
            public int MageItemId0;
            public int GunnerItemId0;
            public int Attr0;
            public int WarriorItemId1;
            public int RogueItemId1;
            public int MageItemId1;
            public int GunnerItemId1;
            public int Attr1;
            public int WarriorItemId2;
            public int RogueItemId2;
            public int MageItemId2;
            public int GunnerItemId2;
            public int Attr2;
            public int WarriorItemId3;
            public int RogueItemId3;
            public int MageItemId3;
            public int GunnerItemId3;
            public int Attr3;
            public int WarriorItemId4;
            public int RogueItemId4;
            public int MageItemId4;
            public int GunnerItemId4;
            public int Attr4;
            public int WarriorItemId5;
            public int RogueItemId5;
            public int MageItemId5;
            public int GunnerItemId5;
            public int Attr5;
        }
    }

    /// <summary>
    /// 小伙伴装备配置表
    /// </summary>
    public sealed class PartnerEquipmentConfigProvider
    {
        // 数据结构
        private DataDictionaryMgr2<PartnerEquipmentConfig> m_PartnerEquipmentConfigMgr = new DataDictionaryMgr2<PartnerEquipmentConfig>();

        // 可直接访问的全局实例
        private static PartnerEquipmentConfigProvider s_Instance = new PartnerEquipmentConfigProvider();

        // 加载数据（客户端）
        public void LoadForClient()
        {
            Load("Table/ClientPartnerEquipmentConfig");
        }

        // 加载数据（服务器端）
        public void LoadForServer()
        {
            Load("Table/ServerPartnerEquipmentConfig");
        }

        // 加载数据
        public void Load(string file)
        {
            // Same choice as the partner table: binary if the check on the absolute path passes,
            // otherwise DBC, with the relative path given to the manager in both cases.
            if(BinaryTable.IsValid(HomePath.GetAbsolutePath(file))) 
                m_PartnerEquipmentConfigMgr.CollectDataFromBinary(file);
            else m_PartnerEquipmentConfigMgr.CollectDataFromDBC(file);
        }

        // 保存数据
        public void Save(string file)
        {
        }

        // 清空数据
        public void Clear()
        {
            m_PartnerEquipmentConfigMgr.Clear();
        }

        /// <summary>
        /// Exposes the manager itself, so rows can be reached without the -1 fallbacks of the
        /// getters below.
        /// </summary>
        public DataDictionaryMgr2<PartnerEquipmentConfig> PartnerEquipmentConfigMgr
        {
            get { return m_PartnerEquipmentConfigMgr; }
        }

        public int GetPartnerEquipmentConfigCount()
        {
            return m_PartnerEquipmentConfigMgr.GetDataCount();
        }

        // 通过Id获取信息
        public PartnerEquipmentConfig GetPartnerEquipmentConfig(int id)
        {
            return m_PartnerEquipmentConfigMgr.GetDataById(id);
        }

        public static PartnerEquipmentConfigProvider Instance
        {
            // Created by the static initializer and shared by every caller; LoadForClient or
            // LoadForServer still has to run first.
            get { return s_Instance; }
        }

        /// <summary>
        /// 根据编号得到装备Id
        /// </summary>
        /// <param name="heroId"></param>
        /// <param name="id"></param>
        /// <param name="index"></param>
        public int GetEquipId(int heroId,int id,int index)
        {
            // -1 marks no result: an unknown row id, a hero id with no list, or an index past the
            // end. A stored item id of -1 would look the same. Example: GetEquipId(3, 7, 1) reads
            // row 7, takes its mage list, and returns element 1 if that list has at least two
            // entries, else -1.
            int itemId = -1;
            var data = GetPartnerEquipmentConfig(id);
            if (null != data)
            {
                var dataList = data.GetItemIdListByHeroId(heroId);
                // Only the upper bound is checked here, so index must be zero or more.
                if (dataList.Count > index)
                {
                    itemId = dataList[index];
                }
            }
            return itemId;
        }

        /// <summary>
        /// 根据编号获取属性
        /// </summary>
        /// <param name="id"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public int GetEquipAttr(int id, int index)
        {
            // Takes no hero id, because one attribute list serves every class at a given slot.
            // Returns -1 for an unknown row or an index at or past the attribute count; index must
            // not be negative.
            int itemId = -1;
            var data = GetPartnerEquipmentConfig(id);
            if (null != data)
            {
                // AttrList is assigned only in ProcessExtraData, which both collect methods call
                // at their end, so rows loaded through them have it set.
                if (data.AttrList.Count > index)
                {
                    itemId = data.AttrList[index];
                }
            }
            return itemId;
        }
    }
}
#endregion

/*
 * Holds one VIP level's settings, filled either from a DBC row by column name or from a fixed
 * binary record, and able to append itself to a BinaryTable. Both collect methods finish with
 * PreProcessVipData, which rebuilds eight per-class lists of gift ids and counts from the three
 * numbered slots and m_ItemCount. GetRewardItemByHeroId then hands those lists out by hero id. The
 * binary path reinterprets record bytes as the sequential VipRecord struct, so its field order and
 * int widths are the stored layout. GetId returns the VIP level, which makes the level the row
 * key.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// VIP配置表
    /// </summary>
    public sealed class VipConfig : IData2
    {
        // VIP等级
        public int m_VipLevel;
        // 需要钻石
        public int m_DiamondsRequired;
        // 购买的礼包数
        public int m_ItemCount;
        // 战士购买的礼包
        public int m_WarriorItemId_1;
        /// <summary>
        /// Slots 2 and 3 are passed together with slot 1 and m_ItemCount to DBCUtil.ExtractValues
        /// when the per-class lists are rebuilt.
        /// </summary>
        public int m_WarriorItemId_2;
        public int m_WarriorItemId_3;
        // 游侠购买的礼包
        public int m_RogueItemId_1;
        /// <summary>
        /// Rogue, mage and gunner slots mirror the warrior layout: three ids per class, paired with
        /// the shared counts.
        /// </summary>
        public int m_RogueItemId_2;
        public int m_RogueItemId_3;
        // 法师购买的礼包
        public int m_MageItemId_1;
        public int m_MageItemId_2;
        public int m_MageItemId_3;
        // 炮手购买的礼包
        public int m_GunnerItemId_1;
        public int m_GunnerItemId_2;
        public int m_GunnerItemId_3;
        // 对应的数量
        public int m_ItemNum_1;
        /// <summary>
        /// The three counts are shared by all four classes: every class's count list is built from
        /// these same three fields, so slot n of any class uses m_ItemNum_n.
        /// </summary>
        public int m_ItemNum_2;
        public int m_ItemNum_3;
        // 购体力
        public int m_Stamina;
        // 购金币
        public int m_BuyGold;
        // 购买夺宝次数
        public bool m_IsAddOneTreasureTime;
        // 购PVP挑战次数
        public int m_PvPTime;
        // 购精英挑战次数
        public int m_EliteTime;
        // 购伙伴战挑战次数
        public int m_PartnerCombatTime;
        // 购天赋战次数
        public int m_TalentCombatTime;
        // 解锁VIP商店
        public bool m_IsOpenVipStore;
        // 解锁VIP商店的抽卡功能
        public bool m_IsOpenVipDraw;
        // 解锁VIP商店扫荡功能
        public bool m_IsOpenVipSweep;
        // 解锁VIP商店10次扫荡功能
        public bool m_IsOpenVipTenSweep;
        // 额外免费刷新次数
        public int m_RefreshStoreNum;

        // 战士礼品包的Id表
        public List<int> m_WarriorItemIdList;
        // 战士礼品的数量表
        public List<int> m_WarriorItemNumList;
        // 游侠礼品包的Id表
        public List<int> m_RogueItemIdList;
        // 游侠礼品的数量表
        public List<int> m_RogueItemNumList;
        // 法师礼品包的Id表
        public List<int> m_MageItemIdList;
        // 法师礼品的数量表
        public List<int> m_MageItemNumList;
        // 炮手礼品包的Id表
        public List<int> m_GunnerItemIdList;
        // 炮手礼品的数量表
        public List<int> m_GunnerItemNumList;

        /// <summary>
        /// 从Dbc读取数据
        /// </summary>
        /// <param name="node">DBC_Row</param>
        /// <returns>Boolean</returns>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // VIP等级
            m_VipLevel = DBCUtil.ExtractNumeric<int>(node, "VIPLevel", 0);
            // 需要钻石
            m_DiamondsRequired = DBCUtil.ExtractNumeric<int>(node, "Diamond", 0);
            // 购买的礼包数
            m_ItemCount = DBCUtil.ExtractNumeric<int>(node, "ItemCount", 0);
            // 战士购买的礼包
            m_WarriorItemId_1 = DBCUtil.ExtractNumeric<int>(node, "WarriorId1", 0);
            // Each column is read by the name given here; the last argument is the default passed
            // for that column.
            m_WarriorItemId_2 = DBCUtil.ExtractNumeric<int>(node, "WarriorId2", 0);
            m_WarriorItemId_3 = DBCUtil.ExtractNumeric<int>(node, "WarriorId3", 0);
            // 游侠购买的礼包
            m_RogueItemId_1 = DBCUtil.ExtractNumeric<int>(node, "RogueId1", 0);
            m_RogueItemId_2 = DBCUtil.ExtractNumeric<int>(node, "RogueId2", 0);
            m_RogueItemId_3 = DBCUtil.ExtractNumeric<int>(node, "RogueId3", 0);
            // 法师购买的礼包
            m_MageItemId_1 = DBCUtil.ExtractNumeric<int>(node, "MageId1", 0);
            m_MageItemId_2 = DBCUtil.ExtractNumeric<int>(node, "MageId2", 0);
            m_MageItemId_3 = DBCUtil.ExtractNumeric<int>(node, "MageId3", 0);
            // 炮手购买的礼包
            m_GunnerItemId_1 = DBCUtil.ExtractNumeric<int>(node, "GunnerId1", 0);
            m_GunnerItemId_2 = DBCUtil.ExtractNumeric<int>(node, "GunnerId2", 0);
            m_GunnerItemId_3 = DBCUtil.ExtractNumeric<int>(node, "GunnerId3", 0);
            // 对应的数量
            m_ItemNum_1 = DBCUtil.ExtractNumeric<int>(node, "Number1", 0);
            m_ItemNum_2 = DBCUtil.ExtractNumeric<int>(node, "Number2", 0);
            // Counts are read once here and reused for all four classes by PreProcessVipData.
            m_ItemNum_3 = DBCUtil.ExtractNumeric<int>(node, "Number3", 0);
            // 购体力
            m_Stamina = DBCUtil.ExtractNumeric<int>(node, "Stamina", 0);
            // 购金币
            m_BuyGold = DBCUtil.ExtractNumeric<int>(node, "Gold", 0);
            // 购买夺宝次数
            m_IsAddOneTreasureTime = DBCUtil.ExtractBool(node, "TreasureTime", false);
            // 购PVP挑战次数
            m_PvPTime = DBCUtil.ExtractNumeric<int>(node, "PvPTime", 0);
            // 购精英挑战次数
            m_EliteTime = DBCUtil.ExtractNumeric<int>(node, "EliteTime", 0);
            // 购伙伴战挑战次数
            m_PartnerCombatTime = DBCUtil.ExtractNumeric<int>(node, "PartnerTime", 0);
            // 购天赋战次数
            m_TalentCombatTime = DBCUtil.ExtractNumeric<int>(node, "TalentTime", 0);
            // 解锁VIP商店
            m_IsOpenVipStore = DBCUtil.ExtractBool(node, "VIPShop", false);
            // 解锁VIP商店的抽卡功能
            m_IsOpenVipDraw = DBCUtil.ExtractBool(node, "VIPDraw", false);
            // 解锁VIP商店扫荡功能
            m_IsOpenVipSweep = DBCUtil.ExtractBool(node, "VIPSweep", false);
            // 解锁VIP商店10次扫荡功能
            m_IsOpenVipTenSweep = DBCUtil.ExtractBool(node, "VIPTentSweep", false);
            // 额外免费刷新次数
            m_RefreshStoreNum = DBCUtil.ExtractNumeric<int>(node, "FreeRefreshVIPShop", 0);

            // This call must come after every field above is set, because it reads m_ItemCount and
            // all slot fields. It also replaces the eight lists, so reloading the same object
            // drops the previous lists.
            PreProcessVipData();
            // Returns true on every path through this method.
            return true;
        }

        /// <summary>
        /// 从二进制文件读取数据
        /// </summary>
        /// <param name="table">数据组</param>
        /// <param name="index">index</param>
        /// <returns>Boolean</returns>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Copies the bytes at index into a VipRecord value. Its fields hold what
            // DBCUtil.SetValue returned in AddToBinary, and each is passed with the table to the
            // extract call of the matching type.
            VipRecord record = GetRecord(table, index);

            // VIP等级
            m_VipLevel = DBCUtil.ExtractInt(table, record.VipLevel, 0);
            // 需要钻石
            m_DiamondsRequired = DBCUtil.ExtractInt(table, record.DiamondsRequired, 0);
            // 购买的礼包数
            m_ItemCount = DBCUtil.ExtractInt(table, record.ItemCount, 0);
            // 战士购买的礼包
            m_WarriorItemId_1 = DBCUtil.ExtractInt(table, record.WarriorItemId1, 0);
            // Binary order is slot-major, unlike the DBC reads: all four class ids of slot 1 come
            // first, then its count, matching the VipRecord field order.
            m_RogueItemId_1 = DBCUtil.ExtractInt(table, record.RogueItemId1, 0);
            m_MageItemId_1 = DBCUtil.ExtractInt(table, record.MageItemId1, 0);
            m_GunnerItemId_1 = DBCUtil.ExtractInt(table, record.GunnerItemId1, 0);
            m_ItemNum_1 = DBCUtil.ExtractInt(table, record.ItemNum1, 0);

            // Slot 2 group, read in the same class order and followed by its count.
            m_WarriorItemId_2 = DBCUtil.ExtractInt(table, record.WarriorItemId2, 0);
            m_RogueItemId_2 = DBCUtil.ExtractInt(table, record.RogueItemId2, 0);
            m_MageItemId_2 = DBCUtil.ExtractInt(table, record.MageItemId2, 0);
            m_GunnerItemId_2 = DBCUtil.ExtractInt(table, record.GunnerItemId2, 0);
            m_ItemNum_2 = DBCUtil.ExtractInt(table, record.ItemNum2, 0);

            // Slot 3 group; the record fields after it continue with Stamina.
            m_WarriorItemId_3 = DBCUtil.ExtractInt(table, record.WarriorItemId3, 0);
            m_RogueItemId_3 = DBCUtil.ExtractInt(table, record.RogueItemId3, 0);
            m_MageItemId_3 = DBCUtil.ExtractInt(table, record.MageItemId3, 0);
            m_GunnerItemId_3 = DBCUtil.ExtractInt(table, record.GunnerItemId3, 0);
            m_ItemNum_3 = DBCUtil.ExtractInt(table, record.ItemNum3, 0);
            // 购体力
            m_Stamina = DBCUtil.ExtractInt(table, record.Stamina, 0);
            // 购金币
            m_BuyGold = DBCUtil.ExtractInt(table, record.BuyGold, 0);
            // 购买夺宝次数
            m_IsAddOneTreasureTime = DBCUtil.ExtractBool(table, record.IsAddOneTreasureTime, false);
            // 购PVP挑战次数
            m_PvPTime = DBCUtil.ExtractInt(table, record.PvPTime, 0);
            // 购精英挑战次数
            m_EliteTime = DBCUtil.ExtractInt(table, record.EliteTime, 0);
            // 购伙伴战挑战次数
            m_PartnerCombatTime = DBCUtil.ExtractInt(table, record.PartnerCombatTime, 0);
            // 购天赋战次数
            m_TalentCombatTime = DBCUtil.ExtractInt(table, record.TalentCombatTime, 0);
            // 解锁VIP商店
            m_IsOpenVipStore = DBCUtil.ExtractBool(table, record.IsOpenVipStore, false);
            // 解锁VIP商店的抽卡功能
            m_IsOpenVipDraw = DBCUtil.ExtractBool(table, record.IsOpenVipDraw, false);
            // 解锁VIP商店扫荡功能
            m_IsOpenVipSweep = DBCUtil.ExtractBool(table, record.IsOpenVipSweep, false);
            // 解锁VIP商店10次扫荡功能
            m_IsOpenVipTenSweep = DBCUtil.ExtractBool(table, record.IsOpenVipTenSweep, false);
            // 额外免费刷新次数
            m_RefreshStoreNum = DBCUtil.ExtractInt(table, record.RefreshStoreNum, 0);

            // This is the same rebuild as in the DBC path, so both sources yield the same lists
            // for equal field values.
            PreProcessVipData();
            return true;
        }


        /// <summary>
        /// 写入到BinaryTable
        /// </summary>
        /// <param name="table">BinaryTable</param>
        public void AddToBinary(BinaryTable table)
        {
            // Each field goes through DBCUtil.SetValue with the table, and boolean flags land in
            // int record fields. Stored byte order comes from the VipRecord declaration, not from
            // this initializer. A new field must be added to the struct, this initializer and
            // CollectDataFromBinary together.
            VipRecord record = new VipRecord()
            {
                // VIP等级
                VipLevel = DBCUtil.SetValue(table, m_VipLevel, 0),
                // 需要钻石
                DiamondsRequired = DBCUtil.SetValue(table, m_DiamondsRequired, 0),
                // 购买的礼包数
                ItemCount = DBCUtil.SetValue(table, m_ItemCount, 0),
                // 战士购买的礼包
                WarriorItemId1 = DBCUtil.SetValue(table, m_WarriorItemId_1, 0),
                RogueItemId1 = DBCUtil.SetValue(table, m_RogueItemId_1, 0),
                MageItemId1 = DBCUtil.SetValue(table, m_MageItemId_1, 0),
                GunnerItemId1 = DBCUtil.SetValue(table, m_GunnerItemId_1, 0),
                ItemNum1 = DBCUtil.SetValue(table, m_ItemNum_1, 0),

                WarriorItemId2 = DBCUtil.SetValue(table, m_WarriorItemId_2, 0),
                RogueItemId2 = DBCUtil.SetValue(table, m_RogueItemId_2, 0),
                MageItemId2 = DBCUtil.SetValue(table, m_MageItemId_2, 0),
                GunnerItemId2 = DBCUtil.SetValue(table, m_GunnerItemId_2, 0),
                ItemNum2 = DBCUtil.SetValue(table, m_ItemNum_2, 0),

                WarriorItemId3 = DBCUtil.SetValue(table, m_WarriorItemId_3, 0),
                RogueItemId3 = DBCUtil.SetValue(table, m_RogueItemId_3, 0),
                MageItemId3 = DBCUtil.SetValue(table, m_MageItemId_3, 0),
                GunnerItemId3 = DBCUtil.SetValue(table, m_GunnerItemId_3, 0),
                ItemNum3 = DBCUtil.SetValue(table, m_ItemNum_3, 0),
                // 购体力
                Stamina = DBCUtil.SetValue(table, m_Stamina, 0),
                // 购金币
                BuyGold = DBCUtil.SetValue(table, m_BuyGold, 0),
                // 购买夺宝次数
                IsAddOneTreasureTime = DBCUtil.SetValue(table, m_IsAddOneTreasureTime, false),
                // 购PVP挑战次数
                PvPTime = DBCUtil.SetValue(table, m_PvPTime, 0),
                // 购精英挑战次数
                EliteTime = DBCUtil.SetValue(table, m_EliteTime, 0),
                // 购伙伴战挑战次数
                PartnerCombatTime = DBCUtil.SetValue(table, m_PartnerCombatTime, 0),
                // 购天赋战次数
                TalentCombatTime = DBCUtil.SetValue(table, m_TalentCombatTime, 0),
                // 解锁VIP商店
                IsOpenVipStore = DBCUtil.SetValue(table, m_IsOpenVipStore, false),
                // 解锁VIP商店的抽卡功能
                IsOpenVipDraw = DBCUtil.SetValue(table, m_IsOpenVipDraw, false),
                // 解锁VIP商店扫荡功能
                IsOpenVipSweep = DBCUtil.SetValue(table, m_IsOpenVipSweep, false),
                // 解锁VIP商店10次扫荡功能
                IsOpenVipTenSweep = DBCUtil.SetValue(table, m_IsOpenVipTenSweep, false),
                // 额外免费刷新次数
                RefreshStoreNum = DBCUtil.SetValue(table, m_RefreshStoreNum, 0),
            };

            // 写入到table之中
            byte[] buffer = StructToBytes(record);
            // The record is appended, so its index equals the previous record count: a table
            // holding two records stores this one at index 2, and that is the index
            // CollectDataFromBinary would need to read it back.
            table.Records.Add(buffer);
        }

        /// <summary>
        /// 获得Id
        /// </summary>
        /// <returns>Id</returns>
        public int GetId()
        {
            // The VIP level doubles as the id, so two rows with the same level share one id in the
            // manager.
            return m_VipLevel;
        }

        /// <summary>
        /// 读取二进制数据结构
        /// </summary>
        /// <param name="binaryTable">BinaryTable</param>
        /// <param name="index">index</param>
        /// <returns>VipRecord</returns>
        private VipRecord GetRecord(BinaryTable binaryTable, int index)
        {
            // index must lie within Records. The array is pinned by the fixed block below so its
            // address stays put while the struct is read.
            byte[] data = binaryTable.Records[index];
            unsafe
            {
                fixed (byte* pByte = data)
                {
                    // Dereferencing copies sizeof(VipRecord) bytes, which is 30 ints or 120 bytes,
                    // into a struct value that stays valid after the fixed block ends.
                    VipRecord retRecord = *((VipRecord*)pByte);
                    // The struct is returned by value, so later changes to the byte array don't
                    // reach it.
                    return retRecord;
                }
            }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="data">结构体</param>
        /// <returns>byte[]</returns>
        private static unsafe byte[] StructToBytes(VipRecord data)
        {
            // The buffer is sized from the struct itself, 120 bytes for the 30 int fields, so each
            // stored record has the length GetRecord reads.
            byte[] buffer = new byte[sizeof(VipRecord)];
            unsafe
            {
                fixed (byte* pByte = buffer)
                {
                    // Writing through the cast pointer copies every struct field into the pinned
                    // buffer in declaration order.
                    VipRecord* pData = (VipRecord*)pByte;
                    *pData = data;
                }
            }
            // The new array goes to the caller, and AddToBinary stores it in table.Records.
            return buffer;
        }

        /// <summary>
        /// 预处理VIP数据
        /// </summary>
        private void PreProcessVipData()
        {
            // 战士购买的礼包Id
            m_WarriorItemIdList = new List<int>(); 
            // 战士购买的礼包数量
            m_WarriorItemNumList = new List<int>(); 
            // 游侠购买的礼包Id
            m_RogueItemIdList = new List<int>(); 
            // 游侠购买的礼包数量
            m_RogueItemNumList = new List<int>(); 
            // 法师购买的礼包Id
            m_MageItemIdList = new List<int>(); 
            // 法师购买的礼包数量
            m_MageItemNumList = new List<int>(); 
            // 炮手购买的礼包Id
            m_GunnerItemIdList = new List<int>(); 
            // 炮手购买的礼包数量
            m_GunnerItemNumList = new List<int>(); 

            // 战士购买的礼包Id
            DBCUtil.ExtractValues<int>(m_WarriorItemIdList, m_ItemCount, new int[] { m_WarriorItemId_1, m_WarriorItemId_2, m_WarriorItemId_3 }); 
            // 战士购买的礼包数量
            DBCUtil.ExtractValues<int>(m_WarriorItemNumList, m_ItemCount, new int[] { m_ItemNum_1, m_ItemNum_2, m_ItemNum_3 }); 
            // 游侠购买的礼包Id
            DBCUtil.ExtractValues<int>(m_RogueItemIdList, m_ItemCount, new int[] { m_RogueItemId_1, m_RogueItemId_2, m_RogueItemId_3 });
            // 游侠购买的礼包数量
            DBCUtil.ExtractValues<int>(m_RogueItemNumList, m_ItemCount, new int[] { m_ItemNum_1, m_ItemNum_2, m_ItemNum_3 }); 
            // 法师购买的礼包Id
            DBCUtil.ExtractValues<int>(m_MageItemIdList, m_ItemCount, new int[] { m_MageItemId_1, m_MageItemId_2, m_MageItemId_3}); 
            // 法师购买的礼包数量
            DBCUtil.ExtractValues<int>(m_MageItemNumList, m_ItemCount, new int[] { m_ItemNum_1, m_ItemNum_2, m_ItemNum_3 }); 
            // 炮手购买的礼包Id
            DBCUtil.ExtractValues<int>(m_GunnerItemIdList, m_ItemCount, new int[] { m_GunnerItemId_1, m_GunnerItemId_2, m_GunnerItemId_3 }); 
            // 炮手购买的礼包数量
            DBCUtil.ExtractValues<int>(m_GunnerItemNumList, m_ItemCount, new int[] { m_ItemNum_1, m_ItemNum_2, m_ItemNum_3 }); 
        }

        /// <summary>
        /// 根据当前英雄Id获得购买的礼品
        /// </summary>
        /// <param name="heroId">英雄Id</param>
        /// <param name="itemIdList">礼品的Id列表</param>
        /// <param name="itemNumList">礼品的数量列表</param>
        public void GetRewardItemByHeroId(int heroId, ref List<int> itemIdList, ref List<int> itemNumList)
        {
            // 初始化礼品列表
            itemIdList = new List<int>();
            // Both outputs start as fresh empty lists, so a heroId that matches no case returns
            // two empty lists and replaces whatever the caller passed in.
            itemNumList = new List<int>();
            switch (heroId)
            {
                case (int)EFreeHeroType.HERO_WARRIOR:
                    // A matched case hands out this object's own lists, not copies, so changes
                    // made by the caller alter the stored config. They are null if neither collect
                    // method has run on this object.
                    itemIdList = m_WarriorItemIdList;
                    itemNumList = m_WarriorItemNumList;
                    break;
                case (int)EFreeHeroType.HERO_ROUGE:
                    itemIdList = m_RogueItemIdList;
                    itemNumList = m_RogueItemNumList;
                    break;
                case (int)EFreeHeroType.HERO_MAGE:
                    itemIdList = m_MageItemIdList;
                    itemNumList = m_MageItemNumList;
                    break;
                case (int)EFreeHeroType.HERO_GUNNER:
                    itemIdList = m_GunnerItemIdList;
                    itemNumList = m_GunnerItemNumList;
                    break;
            }
        }

        /// <summary>
        /// 二进制结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        unsafe private struct VipRecord
        {
            // VIP等级
            internal int VipLevel;
            // 需要钻石
            internal int DiamondsRequired;
            // 购买的礼包数
            internal int ItemCount;
            // 战士购买的礼包
            internal int WarriorItemId1;
            /// <summary>
            /// Slot 1 group: four class ids, then the shared count, in the same order AddToBinary
            /// and CollectDataFromBinary use.
            /// </summary>
            internal int RogueItemId1;
            internal int MageItemId1;
            internal int GunnerItemId1;
            internal int ItemNum1;

            /// <summary>
            /// Slot 2 group, in the same order.
            /// </summary>
            internal int WarriorItemId2;
            internal int RogueItemId2;
            internal int MageItemId2;
            internal int GunnerItemId2;
            internal int ItemNum2;

            /// <summary>
            /// Slot 3 group. Reordering any field in this struct changes the byte layout of stored
            /// records, and they then no longer read back as written.
            /// </summary>
            internal int WarriorItemId3;
            internal int RogueItemId3;
            internal int MageItemId3;
            internal int GunnerItemId3;
            internal int ItemNum3;
            // 购体力
            internal int Stamina;
            // 购金币
            internal int BuyGold;
            // 购买夺宝次数
            internal int IsAddOneTreasureTime;
            // 购PVP挑战次数
            internal int PvPTime;
            // 购精英挑战次数
            internal int EliteTime;
            // 购伙伴战挑战次数
            internal int PartnerCombatTime;
            // 购天赋战次数
            internal int TalentCombatTime;
            // 解锁VIP商店
            internal int IsOpenVipStore;
            // 解锁VIP商店的抽卡功能
            internal int IsOpenVipDraw;
            // 解锁VIP商店扫荡功能
            internal int IsOpenVipSweep;
            // 解锁VIP商店10次扫荡功能
            internal int IsOpenVipTenSweep;
            // 额外免费刷新次数
            internal int RefreshStoreNum;
        }
    }
}

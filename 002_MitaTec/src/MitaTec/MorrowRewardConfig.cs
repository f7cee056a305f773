/*
 * Holds one row of the next-day reward table and fills it either from a text table row or from a
 * fixed-size binary record; it can also append itself to a binary table. Both load paths set the
 * same fields in the same order and then call LoadFollowInfo, which regroups the four numbered
 * reward slots into per-class item id lists and a count list. In the binary form every field is a
 * plain int: numbers are stored directly, while the bool, strings and float list are stored as the
 * int that DBCUtil.SetValue returned for them, which the matching Extract call resolves against
 * the same table. GetItemIdListByHeroId then picks one of the per-class lists by hero id.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace MitaTec
{
    /// <summary>
    /// “次日奖励”的数据结构，读取自表格。
    /// </summary>
    public sealed class MorrowRewardConfig : IData2
    {
        #region IData接口

        /// <summary>
        /// 按表格记录顺序读取数据。
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Columns are addressed by the position tags "#1#" to "#33#", in the same order as the
            // fields of T_MorrowReward; the last argument is the default handed to DBCUtil for
            // that column: 0, false, an empty string or a null list.
            Id = DBCUtil.ExtractNumeric<int>(node, "#1#", 0);
            BornGet = DBCUtil.ExtractBool(node, "#2#", false);
            LevelLimit = DBCUtil.ExtractNumeric<int>(node, "#3#", 0);
            Day = DBCUtil.ExtractNumeric<int>(node, "#4#", 0);
            m_GetAfterDays = DBCUtil.ExtractNumeric<int>(node, "#5#", 0);
            FollowId = DBCUtil.ExtractNumeric<int>(node, "#6#", 0);
            ItemCount = DBCUtil.ExtractNumeric<int>(node, "#7#", 0);
            m_WarriorItem0 = DBCUtil.ExtractNumeric<int>(node, "#8#", 0);
            m_RogueItem0 = DBCUtil.ExtractNumeric<int>(node, "#9#", 0);
            m_MageItem0 = DBCUtil.ExtractNumeric<int>(node, "#10#", 0);
            m_GunnerItem0 = DBCUtil.ExtractNumeric<int>(node, "#11#", 0);
            m_Count0 = DBCUtil.ExtractNumeric<int>(node, "#12#", 0);
            m_WarriorItem1 = DBCUtil.ExtractNumeric<int>(node, "#13#", 0);
            m_RogueItem1 = DBCUtil.ExtractNumeric<int>(node, "#14#", 0);
            m_MageItem1 = DBCUtil.ExtractNumeric<int>(node, "#15#", 0);
            m_GunnerItem1 = DBCUtil.ExtractNumeric<int>(node, "#16#", 0);
            m_Count1 = DBCUtil.ExtractNumeric<int>(node, "#17#", 0);
            m_WarriorItem2 = DBCUtil.ExtractNumeric<int>(node, "#18#", 0);
            m_RogueItem2 = DBCUtil.ExtractNumeric<int>(node, "#19#", 0);
            m_MageItem2 = DBCUtil.ExtractNumeric<int>(node, "#20#", 0);
            m_GunnerItem2 = DBCUtil.ExtractNumeric<int>(node, "#21#", 0);
            m_Count2 = DBCUtil.ExtractNumeric<int>(node, "#22#", 0);
            m_WarriorItem3 = DBCUtil.ExtractNumeric<int>(node, "#23#", 0);
            m_RogueItem3 = DBCUtil.ExtractNumeric<int>(node, "#24#", 0);
            m_MageItem3 = DBCUtil.ExtractNumeric<int>(node, "#25#", 0);
            m_GunnerItem3 = DBCUtil.ExtractNumeric<int>(node, "#26#", 0);
            m_Count3 = DBCUtil.ExtractNumeric<int>(node, "#27#", 0);
            HeadAtlas = DBCUtil.ExtractString(node, "#28#", "");
            HeadName = DBCUtil.ExtractString(node, "#29#", "");
            Dialog = DBCUtil.ExtractString(node, "#30#", "");
            ButtonName1 = DBCUtil.ExtractString(node, "#31#", "");
            ButtonName2 = DBCUtil.ExtractString(node, "#32#", "");
            // m_ModelPos defaults to null rather than an empty list, so readers of this field must
            // allow for null.
            m_ModelPos = DBCUtil.ExtractNumericList<float>(node, "#33#", null);


            // Must run after ItemCount and every slot field have been set, because it rebuilds the
            // derived lists from them. After it runs, the method reports success unconditionally.
            LoadFollowInfo();

            return true;
        }

        /// <summary>
        /// 按二进制格式文件的记录存储顺序读取数据。
        /// </summary>
        /// <param name="table">二进制数据表</param>
        /// <param name="index">记录号</param>
        /// <returns>是否读取成功</returns>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Each header field holds either the number itself or the int that SetValue produced
            // for it, so every Extract call here must receive the same table the record came from.
            T_MorrowReward header = Read(table, index);
            Id = DBCUtil.ExtractInt(table, header.Id, 0);
            BornGet = DBCUtil.ExtractBool(table, header.BornGet, false);
            LevelLimit = DBCUtil.ExtractInt(table, header.LevelLimit, 0);
            Day = DBCUtil.ExtractInt(table, header.Day, 0);
            m_GetAfterDays = DBCUtil.ExtractInt(table, header.m_GetAfterDays, 0);
            FollowId = DBCUtil.ExtractInt(table, header.FollowId, 0);
            ItemCount = DBCUtil.ExtractInt(table, header.ItemCount, 0);
            m_WarriorItem0 = DBCUtil.ExtractInt(table, header.m_WarriorItem0, 0);
            m_RogueItem0 = DBCUtil.ExtractInt(table, header.m_RogueItem0, 0);
            m_MageItem0 = DBCUtil.ExtractInt(table, header.m_MageItem0, 0);
            m_GunnerItem0 = DBCUtil.ExtractInt(table, header.m_GunnerItem0, 0);
            m_Count0 = DBCUtil.ExtractInt(table, header.m_Count0, 0);
            m_WarriorItem1 = DBCUtil.ExtractInt(table, header.m_WarriorItem1, 0);
            m_RogueItem1 = DBCUtil.ExtractInt(table, header.m_RogueItem1, 0);
            m_MageItem1 = DBCUtil.ExtractInt(table, header.m_MageItem1, 0);
            m_GunnerItem1 = DBCUtil.ExtractInt(table, header.m_GunnerItem1, 0);
            m_Count1 = DBCUtil.ExtractInt(table, header.m_Count1, 0);
            m_WarriorItem2 = DBCUtil.ExtractInt(table, header.m_WarriorItem2, 0);
            m_RogueItem2 = DBCUtil.ExtractInt(table, header.m_RogueItem2, 0);
            m_MageItem2 = DBCUtil.ExtractInt(table, header.m_MageItem2, 0);
            m_GunnerItem2 = DBCUtil.ExtractInt(table, header.m_GunnerItem2, 0);
            m_Count2 = DBCUtil.ExtractInt(table, header.m_Count2, 0);
            m_WarriorItem3 = DBCUtil.ExtractInt(table, header.m_WarriorItem3, 0);
            m_RogueItem3 = DBCUtil.ExtractInt(table, header.m_RogueItem3, 0);
            m_MageItem3 = DBCUtil.ExtractInt(table, header.m_MageItem3, 0);
            m_GunnerItem3 = DBCUtil.ExtractInt(table, header.m_GunnerItem3, 0);
            m_Count3 = DBCUtil.ExtractInt(table, header.m_Count3, 0);
            HeadAtlas = DBCUtil.ExtractString(table, header.HeadAtlas, "");
            HeadName = DBCUtil.ExtractString(table, header.HeadName, "");
            Dialog = DBCUtil.ExtractString(table, header.Dialog, "");
            ButtonName1 = DBCUtil.ExtractString(table, header.ButtonName1, "");
            ButtonName2 = DBCUtil.ExtractString(table, header.ButtonName2, "");
            // As in the text path, an absent list yields null, not an empty list.
            m_ModelPos = DBCUtil.ExtractFloatList(table, header.m_ModelPos, null);


            // Called last for the same reason as in CollectDataFromDBC: the derived lists depend
            // on the fields just read.
            LoadFollowInfo();

            return true;
        }

        /// <summary>
        /// Appends this row as one new record at the end of table.Records. SetValue receives the
        /// table, so the ints it returns are only meaningful when read back with that same table.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            T_MorrowReward header = new T_MorrowReward()
            {
                Id = DBCUtil.SetValue(table, Id, 0),
                BornGet = DBCUtil.SetValue(table, BornGet, false),
                LevelLimit = DBCUtil.SetValue(table, LevelLimit, 0),
                Day = DBCUtil.SetValue(table, Day, 0),
                m_GetAfterDays = DBCUtil.SetValue(table, m_GetAfterDays, 0),
                FollowId = DBCUtil.SetValue(table, FollowId, 0),
                ItemCount = DBCUtil.SetValue(table, ItemCount, 0),
                m_WarriorItem0 = DBCUtil.SetValue(table, m_WarriorItem0, 0),
                m_RogueItem0 = DBCUtil.SetValue(table, m_RogueItem0, 0),
                m_MageItem0 = DBCUtil.SetValue(table, m_MageItem0, 0),
                m_GunnerItem0 = DBCUtil.SetValue(table, m_GunnerItem0, 0),
                m_Count0 = DBCUtil.SetValue(table, m_Count0, 0),
                m_WarriorItem1 = DBCUtil.SetValue(table, m_WarriorItem1, 0),
                m_RogueItem1 = DBCUtil.SetValue(table, m_RogueItem1, 0),
                m_MageItem1 = DBCUtil.SetValue(table, m_MageItem1, 0),
                m_GunnerItem1 = DBCUtil.SetValue(table, m_GunnerItem1, 0),
                m_Count1 = DBCUtil.SetValue(table, m_Count1, 0),
                m_WarriorItem2 = DBCUtil.SetValue(table, m_WarriorItem2, 0),
                m_RogueItem2 = DBCUtil.SetValue(table, m_RogueItem2, 0),
                m_MageItem2 = DBCUtil.SetValue(table, m_MageItem2, 0),
                m_GunnerItem2 = DBCUtil.SetValue(table, m_GunnerItem2, 0),
                m_Count2 = DBCUtil.SetValue(table, m_Count2, 0),
                m_WarriorItem3 = DBCUtil.SetValue(table, m_WarriorItem3, 0),
                m_RogueItem3 = DBCUtil.SetValue(table, m_RogueItem3, 0),
                m_MageItem3 = DBCUtil.SetValue(table, m_MageItem3, 0),
                m_GunnerItem3 = DBCUtil.SetValue(table, m_GunnerItem3, 0),
                m_Count3 = DBCUtil.SetValue(table, m_Count3, 0),
                HeadAtlas = DBCUtil.SetValue(table, HeadAtlas, ""),
                HeadName = DBCUtil.SetValue(table, HeadName, ""),
                Dialog = DBCUtil.SetValue(table, Dialog, ""),
                ButtonName1 = DBCUtil.SetValue(table, ButtonName1, ""),
                ButtonName2 = DBCUtil.SetValue(table, ButtonName2, ""),
                m_ModelPos = DBCUtil.SetValue(table, m_ModelPos, (float[])null),
            };

            // The record is exactly sizeof(T_MorrowReward) bytes: 33 ints, which is 132 bytes.
            byte[] data = GetBinary(header);
            table.Records.Add(data);
        }

        /// <summary>
        /// Returns the table's Id column.
        /// </summary>
        public int GetId()
        {
            return Id;
        }
        #endregion

        #region IO接口
        /// <summary>
        /// Reinterprets the bytes of record index as a T_MorrowReward without any per-field
        /// parsing. The record must be at least sizeof(T_MorrowReward) bytes long, which holds for
        /// records written by GetBinary.
        /// </summary>
        private unsafe T_MorrowReward Read(BinaryTable table, int index)
        {
            byte[] data = table.Records[index];
            fixed (byte* p = data)
            {
                // The fixed block pins the array so the pointer stays valid while the struct is
                // copied out by value.
                return *(T_MorrowReward*)p;
            }
        }

        private static unsafe byte[] GetBinary(T_MorrowReward header)
        {
            // Sized from the struct itself, so adding a field to T_MorrowReward grows every
            // written record to match.
            byte[] data = new byte[sizeof(T_MorrowReward)];
            fixed (byte* p = data)
            {
                // Writes the whole struct into the pinned array in one assignment; the byte order
                // of its fields follows the declaration order.
                T_MorrowReward* q = (T_MorrowReward*)p;
                *q = header;
            }

            return data;
        }

        /// <summary>
        /// Sequential layout fixes the order of the fields in memory, so the byte layout of stored
        /// records follows this declaration. Reordering, inserting or removing a field changes how
        /// records already in binary files are read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct T_MorrowReward
        {
            internal int Id;
            /// <summary>
            /// The bool is kept as an int, so that every field has the same 4-byte width.
            /// </summary>
            internal int BornGet;
            internal int LevelLimit;
            internal int Day;
            internal int m_GetAfterDays;
            internal int FollowId;
            internal int ItemCount;
            internal int m_WarriorItem0;
            internal int m_RogueItem0;
            internal int m_MageItem0;
            internal int m_GunnerItem0;
            internal int m_Count0;
            internal int m_WarriorItem1;
            internal int m_RogueItem1;
            internal int m_MageItem1;
            internal int m_GunnerItem1;
            internal int m_Count1;
            internal int m_WarriorItem2;
            internal int m_RogueItem2;
            internal int m_MageItem2;
            internal int m_GunnerItem2;
            internal int m_Count2;
            internal int m_WarriorItem3;
            internal int m_RogueItem3;
            internal int m_MageItem3;
            internal int m_GunnerItem3;
            internal int m_Count3;
            /// <summary>
            /// The string fields and m_ModelPos hold the int that SetValue returned, not the text
            /// or floats themselves.
            /// </summary>
            internal int HeadAtlas;
            internal int HeadName;
            internal int Dialog;
            internal int ButtonName1;
            internal int ButtonName2;
            internal int m_ModelPos;
        }
        #endregion

        #region 数据
        public int Id;
        public bool BornGet;
        public int LevelLimit;
        public int Day;
        public int m_GetAfterDays;
        public int FollowId;
        /// <summary>
        /// Passed as the count to every ExtractValues call in LoadFollowInfo.
        /// </summary>
        public int ItemCount;
        /// <summary>
        /// Each of the slots 0 to 3 holds one item id for each of the four classes plus one shared
        /// count.
        /// </summary>
        public int m_WarriorItem0;
        public int m_RogueItem0;
        public int m_MageItem0;
        public int m_GunnerItem0;
        public int m_Count0;
        public int m_WarriorItem1;
        public int m_RogueItem1;
        public int m_MageItem1;
        public int m_GunnerItem1;
        public int m_Count1;
        public int m_WarriorItem2;
        public int m_RogueItem2;
        public int m_MageItem2;
        public int m_GunnerItem2;
        public int m_Count2;
        public int m_WarriorItem3;
        public int m_RogueItem3;
        public int m_MageItem3;
        public int m_GunnerItem3;
        public int m_Count3;
        public string HeadAtlas;
        public string HeadName;
        public string Dialog;
        public string ButtonName1;
        public string ButtonName2;
        public List<float> m_ModelPos;

        /// <summary>
        /// These lists are derived, not loaded: LoadFollowInfo fills them from ItemCount and the
        /// slot fields.
        /// </summary>
        public List<int> WarriorItemIdList; 
        public List<int> RogueItemIdList; 
        public List<int> MageItemIdList; 
        public List<int> GunnerItemList; 
        public List<int> ItemCountList;

        public List<float> ModelPos;
        #endregion

        #region 辅助方法
        void LoadFollowInfo()
        {
            // Fresh lists are created on every call, so loading a row again replaces the earlier
            // contents instead of appending to them.
            WarriorItemIdList = new List<int>();
            RogueItemIdList = new List<int>();
            MageItemIdList = new List<int>();
            GunnerItemList = new List<int>();
            ItemCountList = new List<int>();

            // All five calls pass the same ItemCount and list the slots in the order 0 to 3, so
            // the four class lists and ItemCountList are all built the same way.
            DBCUtil.ExtractValues<int>(WarriorItemIdList, ItemCount, new int[] {
                m_WarriorItem0,
                m_WarriorItem1,
                m_WarriorItem2,
                m_WarriorItem3
            });

            DBCUtil.ExtractValues<int>(RogueItemIdList, ItemCount, new int[] {
                m_RogueItem0,
                m_RogueItem1,
                m_RogueItem2,
                m_RogueItem3
            });

            DBCUtil.ExtractValues<int>(MageItemIdList, ItemCount, new int[] {
                m_MageItem0,
                m_MageItem1,
                m_MageItem2,
                m_MageItem3
            });

            DBCUtil.ExtractValues<int>(GunnerItemList, ItemCount, new int[] {
                m_GunnerItem0,
                m_GunnerItem1,
                m_GunnerItem2,
                m_GunnerItem3
            });

            // The counts come from the shared m_Count slots, so all four class lists use this one
            // count list.
            DBCUtil.ExtractValues<int>(ItemCountList, ItemCount, new int[] {
                m_Count0,
                m_Count1,
                m_Count2,
                m_Count3
            });
        }

        /// <summary>
        /// Maps the hero id to a class list: 1 gives the Warrior list, 2 Rogue, 3 Mage and 4
        /// Gunner. The list stored on this config is returned directly, so a caller that changes it
        /// changes the config too. Any other id returns a new empty list.
        /// </summary>
        public List<int> GetItemIdListByHeroId(int heorId)
        {
            List<int> result = new List<int>();
            // For example, heroId 3 yields MageItemIdList, while 0 or 5 match no case and leave
            // the empty list created above.
            switch (heorId)
            {
                case 1:
                    result = WarriorItemIdList;
                    break;
                case 3:
                    result = MageItemIdList;
                    break;
                case 2:
                    result = RogueItemIdList;
                    break;
                case 4:
                    result = GunnerItemList;
                    break;
            }

            return result;
        }
        #endregion 
    }
}

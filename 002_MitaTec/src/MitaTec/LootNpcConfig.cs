/*
 * Each LootNpcConfig instance describes one NPC opponent: hero id, nickname, level, fight score
 * and four lists of raw strings, each string holding numbers separated by '*'. Rows load from a
 * text table or a binary record like the other config rows. After either load, CreateList parses
 * every raw string into ints and builds typed entries in EquipInfo, XSoulInfo, PartnerInfo and
 * SkillInfo. Only the raw string lists are written back by AddToBinary, so the typed lists are
 * rebuilt on every load. The constructor creates the typed lists before any load, so CreateList
 * can add to them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public  sealed class  LootNpcConfig : IData2
    {
        public int Id;
        public int HeroId;
        public string Nickname;
        public int Level;
        public int FightScore;
        /// <summary>
        /// Each entry is a '*'-separated run of integers, such as "1001*5*2". The parsed results
        /// end up in EquipInfo.
        /// </summary>
        public List<string> m_EquipInfo;
        public List<string> m_XSoulInfo;
        public List<string> m_PartnerInfo;
        public List<string> m_SkillInfo;
        /// <summary>
        /// Filled only by CreateList, which appends to these lists and never clears them.
        /// </summary>
        public List<LootItemInfo> EquipInfo;
        public List<LootXSoulInfo> XSoulInfo;
        public List<LootPartnerInfo> PartnerInfo;
        public List<LootSkillInfo> SkillInfo;


        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            HeroId = DBCUtil.ExtractNumeric<int>(node, "heroId", 0);
            Nickname = DBCUtil.ExtractString(node, "nickname", "");
            Level = DBCUtil.ExtractNumeric<int>(node, "level", 0);
            FightScore = DBCUtil.ExtractNumeric<int>(node, "fightScore", 0);
            // The fallback for each list is null, yet CreateList iterates over all four lists, so
            // each one must be non-null by the time CreateList runs.
            m_EquipInfo = DBCUtil.ExtractStringList(node, "equipInfo", (string[])null);
            m_XSoulInfo = DBCUtil.ExtractStringList(node, "xsoulInfo", (string[])null);
            m_PartnerInfo = DBCUtil.ExtractStringList(node, "partnerInfo", (string[])null);
            m_SkillInfo = DBCUtil.ExtractStringList(node, "skillInfo", (string[])null);

            // Must run after all four raw lists are assigned, because it reads every one of them.
            CreateList();
            return true;
        }
       
        /// <summary>
        /// Reads the BinData at position index, resolves the scalar columns and the four string
        /// lists through the table, and then rebuilds the typed lists.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinData data = ConvertTo(table, index);
            Id = DBCUtil.ExtractInt(table, data.id, 0);
            HeroId = DBCUtil.ExtractInt(table, data.heroId, 0);
            Nickname = DBCUtil.ExtractString(table, data.nickname, "");
            Level = DBCUtil.ExtractInt(table, data.level, 0);
            FightScore = DBCUtil.ExtractInt(table, data.fightScore, 0);
            m_EquipInfo = DBCUtil.ExtractStringList(table, data.equipInfo, (string[])null);
            m_XSoulInfo = DBCUtil.ExtractStringList(table, data.xsoulInfo, (string[])null);
            m_PartnerInfo = DBCUtil.ExtractStringList(table, data.partnerInfo, (string[])null);
            m_SkillInfo = DBCUtil.ExtractStringList(table, data.skillInfo, (string[])null);
            CreateList();
            return true;
        }

        /// <summary>
        /// Stores the raw string lists rather than the typed objects, which CreateList re-derives
        /// when the row is loaded.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            BinData data = new BinData 
            { 
                id = DBCUtil.SetValue(table, Id, 0), 
                heroId = DBCUtil.SetValue(table, HeroId, 0), 
                nickname = DBCUtil.SetValue(table, Nickname, ""), 
                level = DBCUtil.SetValue(table, Level, 0), 
                fightScore = DBCUtil.SetValue(table, FightScore, 0), 
                equipInfo = DBCUtil.SetValue(table,m_EquipInfo,(string[])null),
                xsoulInfo = DBCUtil.SetValue(table, m_XSoulInfo, (string[])null),
                partnerInfo = DBCUtil.SetValue(table, m_PartnerInfo, (string[])null),
                skillInfo = DBCUtil.SetValue(table, m_SkillInfo, (string[])null),
            };
            byte[] record = TransTo(data);
            table.Records.Add(record);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// The sequential layout fixes the record format at nine ints, or 36 bytes, in declared
        /// order. Changing the fields or their order makes existing records unreadable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct BinData
        {
            internal int id;
            internal int heroId;
            internal int nickname;
            internal int level;
            internal int fightScore;
            internal int equipInfo;
            internal int xsoulInfo;
            internal int partnerInfo;
            internal int skillInfo;
        }
        /// <summary>
        /// Copies the first 36 bytes of record i into a BinData while the array is pinned, so each
        /// record must be at least that long.
        /// </summary>
        unsafe BinData ConvertTo(BinaryTable table, int i)
        {
            byte[] record = table.Records[i];
            fixed (byte* p = record)
                return *(BinData*)p;
        }
        /// <summary>
        /// Produces a fresh 36-byte array holding the struct, mirroring ConvertTo.
        /// </summary>
        static unsafe byte[] TransTo(BinData x)
        {
            byte[] arr = new byte[sizeof(BinData)];
            fixed (byte* p = arr)
                *(BinData*)p = x;
            return arr;
        }

        /// <summary>
        /// For every raw string in each of the four lists, it splits on '*', turns the parts into
        /// ints and passes them to the matching builder. A null result is skipped. Example:
        /// "1001*5*2" in m_EquipInfo becomes a LootItemInfo with ItemId 1001, Level 5 and
        /// AppendProperty 2.
        /// </summary>
        void CreateList()
        {
            foreach (string str in m_EquipInfo)
            {
                List<int> listNum = ConvertToNumberList(str, '*');
                LootItemInfo item_info = CreateLootItem(listNum);
                if (item_info != null)
                {
                    EquipInfo.Add(item_info);
                }
            }

            foreach(string str in m_XSoulInfo)
            {
                List<int> listNum = ConvertToNumberList(str, '*');
                LootXSoulInfo xsoul_info = CreateLootXSoulInfo(listNum);
                if(xsoul_info != null)
                {
                    XSoulInfo.Add(xsoul_info);
                }
            }
            foreach (string str in m_PartnerInfo)
            {
                List<int> listNum = ConvertToNumberList(str, '*');
               LootPartnerInfo item_info = CreatePartnerInfo(listNum);
                if (item_info != null)
                {
                    PartnerInfo.Add(item_info);
                }
            }
            foreach (string str in m_SkillInfo)
            {
                List<int> listNum = ConvertToNumberList(str, '*');
                LootSkillInfo item_info = CreateSkillInfo(listNum);
                if (item_info != null)
                {
                    SkillInfo.Add(item_info);
                }
            }

        }
        /// <summary>
        /// Reads position 0 as Id, 1 as Level and 2 as EquipPos. Missing later positions leave
        /// those members unset, and numbers past the third are ignored. An empty list returns null.
        /// </summary>
        LootSkillInfo CreateSkillInfo(List<int> array)
        {
            LootSkillInfo skillInfo = null;
            if(array.Count > 0)
            {
                skillInfo = new LootSkillInfo();
                skillInfo.Id = array[0];
                if(array.Count >=2)
                {
                    skillInfo.Level = array[1];
                }
                if(array.Count >=3)
                {
                    skillInfo.EquipPos = array[2];
                }
            }
            return skillInfo;
        }
        /// <summary>
        /// Reads position 0 as id, 1 as AdditionLevel and 2 as SkillStage; extra numbers are
        /// ignored. An empty list returns null.
        /// </summary>
        LootPartnerInfo CreatePartnerInfo(List<int> array)
        {
            LootPartnerInfo partnerInfo = null;
            if (array.Count > 0)
            {
                partnerInfo = new LootPartnerInfo();
                partnerInfo.id = array[0];
                if (array.Count >= 2)
                {
                    partnerInfo.AdditionLevel = array[1];
                }
                if (array.Count >= 3)
                {
                    partnerInfo.SkillStage = array[2];
                }
            }
            return partnerInfo;
        }
        /// <summary>
        /// Reads up to four positions: ItemId, Level, Experience, then ModelLevel. Example: [3001,
        /// 4, 250] sets the first three and leaves ModelLevel unset.
        /// </summary>
        public LootXSoulInfo CreateLootXSoulInfo(List<int> array)
        {
            LootXSoulInfo xsoulInfo = null;
            if (array.Count > 0)
            {
                xsoulInfo = new LootXSoulInfo();
                xsoulInfo.ItemId = array[0];
                if (array.Count >= 2)
                {
                    xsoulInfo.Level = array[1];
                }
                if (array.Count >= 3)
                {
                    xsoulInfo.Experience = array[2];
                }
                if (array.Count >= 4)
                {
                    xsoulInfo.ModelLevel = array[3];
                }
            }
            return xsoulInfo;
        }
        /// <summary>
        /// Reads position 0 as ItemId, 1 as Level and 2 as AppendProperty; anything further is
        /// ignored. An empty list returns null.
        /// </summary>
        public LootItemInfo CreateLootItem(List<int> array)
        {
            LootItemInfo item_info =null;
            if(array.Count>0)
            {
               item_info = new LootItemInfo();
               item_info.ItemId = array[0];
               if(array.Count>=2)
               {
                   item_info.Level = array[1];
               }
               if(array.Count>=3)
               {
                   item_info.AppendProperty = array[2];
               }
            }
            return item_info;
        }
        /// <summary>
        /// Every piece between separators must parse as an int. An empty piece, such as the one
        /// produced by "5**3" or by a trailing '*', makes Int32.Parse throw a FormatException.
        /// Example: "7*3" gives [7, 3].
        /// </summary>
        public List<int> ConvertToNumberList(string str,char split_ch)
        {
            List<int> Numbers = new List<int>();
            string[] array = str.Split(split_ch);
            foreach(string s in array)
            {
                Numbers.Add(Int32.Parse(s));
            }
            return Numbers;
        }
        /// <summary>
        /// The typed lists must exist before either load path calls CreateList, which adds to them.
        /// </summary>
        public LootNpcConfig()
        {
            EquipInfo = new List<LootItemInfo>();
            XSoulInfo = new List<LootXSoulInfo>();
            PartnerInfo = new List<LootPartnerInfo>();
            SkillInfo = new List<LootSkillInfo>();
        }
    }

}

/*
 * Holds one row of a corps tollgate configuration table, plus a provider that loads the whole
 * table. A row is filled either from a text DBC row or from a fixed-size binary record. Both paths
 * end by calling BuildItemLists, which rebuilds the grouped item lists from the four numbered
 * groups of id, count and probability columns. AddToBinary reverses CollectDataFromBinary: each
 * field becomes an int through DBCUtil.SetValue, is packed into BinaryRecord, and is appended as
 * raw bytes. The provider is a shared instance that picks the binary or DBC path for each file and
 * serves rows by id through DataDictionaryMgr2.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.Collections.Generic;

/// <summary>
/// 军团关卡配置类
/// 自动生成代码，不要人为修改
/// </summary>
namespace MitaTec
{
    public sealed class CorpsTollgateConfig : IData2
    {
		public int SceneId;
		public List<int> BossList;
		public int HeroNum;
		/// <summary>
		/// The numbered id, count and probability lists form four parallel groups, _1 to _4.
		/// BuildItemLists passes each set of four, together with HeroNum, to DBCUtil.ExtractValues
		/// to fill the grouped lists below.
		/// </summary>
		public List<int> m_ItemIdList_1;
		public List<int> m_ItemNumList_1;
		public List<int> m_ItemProbList_1;
		public List<int> m_ItemIdList_2;
		public List<int> m_ItemNumList_2;
		public List<int> m_ItemProbList_2;
		public List<int> m_ItemIdList_3;
		public List<int> m_ItemNumList_3;
		public List<int> m_ItemProbList_3;
		public List<int> m_ItemIdList_4;
		public List<int> m_ItemNumList_4;
		public List<int> m_ItemProbList_4;
		public bool OwnTopAward;
		public List<string> MailDic;
		public List<string> TopDic;
		public List<int> BossNpcIdList;
		// 非DBC生成数据，用于程序内别名访问
		public List<List<int>> ItemIds;
		public List<List<int>> ItemNums;
		public List<List<int>> ItemProbs;


        /// <summary>
        /// Binary layout of one row: one int per stored field, in declaration order, giving 19 ints
        /// or 76 bytes. ReadRecord reinterprets raw record bytes as this struct. Adding, removing
        /// or reordering fields therefore shifts the layout, and existing binary tables would read
        /// into the wrong fields. Each slot holds whatever DBCUtil.SetValue returned for that
        /// field, so lists and strings also occupy a single int here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct BinaryRecord
        {
			internal int SceneId;
			internal int BossList;
			internal int HeroNum;
			internal int ItemIdList1;
			internal int ItemNumList1;
			internal int ItemProbList1;
			internal int ItemIdList2;
			internal int ItemNumList2;
			internal int ItemProbList2;
			internal int ItemIdList3;
			internal int ItemNumList3;
			internal int ItemProbList3;
			internal int ItemIdList4;
			internal int ItemNumList4;
			internal int ItemProbList4;
			internal int OwnTopAward;
			internal int MailDic;
			internal int TopDic;
			internal int BossNpcIdList;
        };

        /// <summary>
        /// Creates the three grouped lists once so BuildItemLists has non-null targets. A later
        /// load passes these same list objects again rather than new ones.
        /// </summary>
        public CorpsTollgateConfig()
        {
			ItemIds = new List<List<int>>();
			ItemNums = new List<List<int>>();
			ItemProbs = new List<List<int>>();
        }

		/// <summary>
		/// The last argument of each call (0, null or false) is the same value used for that field
		/// in CollectDataFromBinary and AddToBinary, so both formats agree. The method returns true
		/// regardless of what the row contains.
		/// </summary>
		public bool CollectDataFromDBC(DBC_Row node)
        {
			SceneId = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(72904), 0);
			BossList = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(72922), (int[])null);
			HeroNum = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(72942), 0);
			m_ItemIdList_1 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(72960), (int[])null);
			m_ItemNumList_1 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(72988), (int[])null);
			m_ItemProbList_1 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73018), (int[])null);
			m_ItemIdList_2 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73050), (int[])null);
			m_ItemNumList_2 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73078), (int[])null);
			m_ItemProbList_2 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73108), (int[])null);
			m_ItemIdList_3 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73140), (int[])null);
			m_ItemNumList_3 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73168), (int[])null);
			m_ItemProbList_3 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73198), (int[])null);
			m_ItemIdList_4 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73230), (int[])null);
			m_ItemNumList_4 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73258), (int[])null);
			m_ItemProbList_4 = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73288), (int[])null);
			OwnTopAward = DBCUtil.ExtractBool(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73320), false);
			MailDic = DBCUtil.ExtractStringList(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73346), (string[])null);
			TopDic = DBCUtil.ExtractStringList(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73364), (string[])null);
			BossNpcIdList = DBCUtil.ExtractNumericList<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73380), (int[])null);

			// Must run after HeroNum and all twelve item lists are assigned, because it reads them
			// to rebuild ItemIds, ItemNums and ItemProbs.
			BuildItemLists();

			return true;
        }

		/// <summary>
		/// index selects the entry in table.Records. Each int of the record is resolved back to a
		/// value through the same table, field by field in struct order. Returns true regardless of
		/// the record's contents.
		/// </summary>
		public bool CollectDataFromBinary(BinaryTable table, int index)
        {
			var record = ReadRecord(table, index);
			SceneId = DBCUtil.ExtractInt(table, record.SceneId, 0); // SceneId
			BossList = DBCUtil.ExtractIntList(table, record.BossList, null); // BossList
			HeroNum = DBCUtil.ExtractInt(table, record.HeroNum, 0); // HeroNum
			m_ItemIdList_1 = DBCUtil.ExtractIntList(table, record.ItemIdList1, null); // m_ItemIdList_1
			m_ItemNumList_1 = DBCUtil.ExtractIntList(table, record.ItemNumList1, null); // m_ItemNumList_1
			m_ItemProbList_1 = DBCUtil.ExtractIntList(table, record.ItemProbList1, null); // m_ItemProbList_1
			m_ItemIdList_2 = DBCUtil.ExtractIntList(table, record.ItemIdList2, null); // m_ItemIdList_2
			m_ItemNumList_2 = DBCUtil.ExtractIntList(table, record.ItemNumList2, null); // m_ItemNumList_2
			m_ItemProbList_2 = DBCUtil.ExtractIntList(table, record.ItemProbList2, null); // m_ItemProbList_2
			m_ItemIdList_3 = DBCUtil.ExtractIntList(table, record.ItemIdList3, null); // m_ItemIdList_3
			m_ItemNumList_3 = DBCUtil.ExtractIntList(table, record.ItemNumList3, null); // m_ItemNumList_3
			m_ItemProbList_3 = DBCUtil.ExtractIntList(table, record.ItemProbList3, null); // m_ItemProbList_3
			m_ItemIdList_4 = DBCUtil.ExtractIntList(table, record.ItemIdList4, null); // m_ItemIdList_4
			m_ItemNumList_4 = DBCUtil.ExtractIntList(table, record.ItemNumList4, null); // m_ItemNumList_4
			m_ItemProbList_4 = DBCUtil.ExtractIntList(table, record.ItemProbList4, null); // m_ItemProbList_4
			OwnTopAward = DBCUtil.ExtractBool(table, record.OwnTopAward, false); // OwnTopAward
			MailDic = DBCUtil.ExtractStringList(table, record.MailDic, (string[])null); // MailDic
			TopDic = DBCUtil.ExtractStringList(table, record.TopDic, (string[])null); // TopDic
			BossNpcIdList = DBCUtil.ExtractIntList(table, record.BossNpcIdList, null); // BossNpcIdList

			BuildItemLists();

			return true;
        }

		/// <summary>
		/// Builds one BinaryRecord from the current fields and appends its bytes as a new entry at
		/// the end of table.Records. The grouped lists are not written, since CollectDataFromBinary
		/// rebuilds them on load.
		/// </summary>
		public void AddToBinary(BinaryTable table)
        {
			var data = new BinaryRecord
			{
				SceneId = DBCUtil.SetValue(table, SceneId, 0), // SceneId
				BossList = DBCUtil.SetValue(table, BossList, (int[])null), // BossList
				HeroNum = DBCUtil.SetValue(table, HeroNum, 0), // HeroNum
				ItemIdList1 = DBCUtil.SetValue(table, m_ItemIdList_1, (int[])null), // m_ItemIdList_1
				ItemNumList1 = DBCUtil.SetValue(table, m_ItemNumList_1, (int[])null), // m_ItemNumList_1
				ItemProbList1 = DBCUtil.SetValue(table, m_ItemProbList_1, (int[])null), // m_ItemProbList_1
				ItemIdList2 = DBCUtil.SetValue(table, m_ItemIdList_2, (int[])null), // m_ItemIdList_2
				ItemNumList2 = DBCUtil.SetValue(table, m_ItemNumList_2, (int[])null), // m_ItemNumList_2
				ItemProbList2 = DBCUtil.SetValue(table, m_ItemProbList_2, (int[])null), // m_ItemProbList_2
				ItemIdList3 = DBCUtil.SetValue(table, m_ItemIdList_3, (int[])null), // m_ItemIdList_3
				ItemNumList3 = DBCUtil.SetValue(table, m_ItemNumList_3, (int[])null), // m_ItemNumList_3
				ItemProbList3 = DBCUtil.SetValue(table, m_ItemProbList_3, (int[])null), // m_ItemProbList_3
				ItemIdList4 = DBCUtil.SetValue(table, m_ItemIdList_4, (int[])null), // m_ItemIdList_4
				ItemNumList4 = DBCUtil.SetValue(table, m_ItemNumList_4, (int[])null), // m_ItemNumList_4
				ItemProbList4 = DBCUtil.SetValue(table, m_ItemProbList_4, (int[])null), // m_ItemProbList_4
				OwnTopAward = DBCUtil.SetValue(table, OwnTopAward, false), // OwnTopAward
				MailDic = DBCUtil.SetValue(table, MailDic, (string[])null), // MailDic
				TopDic = DBCUtil.SetValue(table, TopDic, (string[])null), // TopDic
				BossNpcIdList = DBCUtil.SetValue(table, BossNpcIdList, (int[])null), // BossNpcIdList
			};
			var record = ToBytes(data);
			table.Records.Add(record);
        }

        /// <summary>
        /// SceneId doubles as this row's id, so two rows with the same SceneId report the same id.
        /// </summary>
        public int GetId()
        {
			return SceneId;
        }

		/// <summary>
		/// fixed pins the byte array while its start is read as a BinaryRecord. The struct is
		/// copied out by value before the pin ends. The array must hold at least
		/// sizeof(BinaryRecord) bytes.
		/// </summary>
		unsafe BinaryRecord ReadRecord(BinaryTable table, int index)
        {
			var data = table.Records[index];
			fixed (byte* ptr = data)
            {
				return *(BinaryRecord*)ptr;
            }
        }

		/// <summary>
		/// Allocates exactly sizeof(BinaryRecord) bytes (76 here) and writes the struct into them,
		/// the same size ReadRecord later reads back.
		/// </summary>
		unsafe static byte[] ToBytes(BinaryRecord data)
        {
			var bytes = new byte[sizeof(BinaryRecord)];
			fixed (byte* ptr = bytes)
            {
				var dest = (BinaryRecord*)ptr;
				*dest = data;
            }
			return bytes;
        }

		/// <summary>
		/// All three calls receive the same HeroNum, so the id, count and probability groupings are
		/// built alike and stay aligned index for index.
		/// </summary>
		void BuildItemLists()
        {
			DBCUtil.ExtractValues(ItemIds, HeroNum, m_ItemIdList_1, m_ItemIdList_2, m_ItemIdList_3, m_ItemIdList_4);
			DBCUtil.ExtractValues(ItemNums, HeroNum, m_ItemNumList_1, m_ItemNumList_2, m_ItemNumList_3, m_ItemNumList_4);
			DBCUtil.ExtractValues(ItemProbs, HeroNum, m_ItemProbList_1, m_ItemProbList_2, m_ItemProbList_3, m_ItemProbList_4);
        }
    }
}
namespace MitaTec
{
    /// <summary>
    /// Wraps a DataDictionaryMgr2 of CorpsTollgateConfig rows. s_Instance is created during static
    /// initialisation and reached through Instance, although the public constructor also permits
    /// separate instances.
    /// </summary>
    public sealed class CorpsTollgateConfigProvider
    {
        DataDictionaryMgr2<CorpsTollgateConfig> m_DataDictMgr;

        private static CorpsTollgateConfigProvider s_Instance = new CorpsTollgateConfigProvider();

        /// <summary>
        /// LoadForClient and LoadForServer differ only in the file key they pass to Load.
        /// </summary>
        public void LoadForClient()
        {
			Load(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73410));
        }

        public void LoadForServer()
        {
            Load(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73486));
        }

        /// <summary>
        /// The binary check uses the absolute path built by HomePath, while the manager receives
        /// the original file argument. Any file that fails the binary check goes to the DBC reader.
        /// </summary>
        public void Load(string file)
        {
			// 首先判断是DBC还是BINARY文件
			if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
				m_DataDictMgr.CollectDataFromBinary(file);
            }
			else
            {
				m_DataDictMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            m_DataDictMgr.Clear();
        }

        public DataDictionaryMgr2<CorpsTollgateConfig> CorpsTollgateConfigMgr
        {
            get { return m_DataDictMgr; }
        }

        public int GetCorpsTollgateConfigCount()
        {
            return m_DataDictMgr.GetDataCount();
        }

        /// <summary>
        /// Returns whatever the manager holds for id; nothing here checks for a missing row.
        /// </summary>
        public CorpsTollgateConfig GetCorpsTollgateConfig(int id)
        {
            return m_DataDictMgr.GetDataById(id);
        }

        public static CorpsTollgateConfigProvider Instance
        {
            get { return s_Instance; }
        }

        public CorpsTollgateConfigProvider()
        {
            m_DataDictMgr = new DataDictionaryMgr2<CorpsTollgateConfig>();
        }
    }
}

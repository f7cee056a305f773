/*
 * Holds one row of a custom shop item table, with four price and duration options, plus a provider
 * that loads the table. Rows come from a DBC row or a fixed 64-byte binary record. Both paths
 * finish with BuildTerms, which copies the four numbered price and term fields into indexable
 * arrays and turns m_HideItem into a bool. AddToBinary writes the stored fields back through
 * DBCUtil.SetValue in the order BinaryRecord defines. The provider is a shared instance that
 * chooses binary or DBC loading for each file and looks rows up by id.
 */
using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// 自定义商店物品配置表
/// 自动生成代码，不要人为修改
/// </summary>
namespace MitaTec
{
    public sealed class CustomShopConfig : IData2
    {
        /// <summary>
        /// 翅膀界面发给时装购买/显隐事件的编号：打开购买面板的提示编号，显隐的时装位(EnumFashionIndex)
        /// </summary>
        public enum Myidx
        {
            shopping_fashion = 0,
            openbuy_fashion = 2,
        }

        /// <summary>
        /// 购买时长的选择：0 为普通时长，4 为永久；1-3 为 m_ItemTerm 的序号
        /// </summary>
        public enum TimeType
        {
            chooseNormalTime = 0,
            chooseForever = 4,
        }

		/// <summary>
		/// Number of price/term options. It matches the four numbered column pairs and the length 4
		/// used for m_ItemTerm and m_Price in the constructor.
		/// </summary>
		public const int c_TermNum = 4;
		public int m_Id;
		public int m_Rank;
		public int m_Price_1;
		public int m_ItemTerm_1;
		public int m_Price_2;
		public int m_ItemTerm_2;
		public int m_Price_3;
		public int m_ItemTerm_3;
		public int m_Price_4;
		public int m_ItemTerm_4;
		public int m_CurrencyType;
		public int m_VipLimited;
		public int m_HideItem;
		public int m_IsCanBuy;
		public string m_AchievePath;
		public string m_CompoundDescription;
		/// <summary>
		/// Derived arrays, stored in neither format. Indexes 0 to 3 hold options _1 to _4, filled
		/// by BuildTerms after each load.
		/// </summary>
		public int[] m_ItemTerm;
		public int[] m_Price;
		/// <summary>
		/// Derived from m_HideItem: any nonzero value, such as 1 or -1, gives true, and 0 gives
		/// false.
		/// </summary>
		public bool m_IsHideItem;


        /// <summary>
        /// Binary layout of one row: 16 ints, or 64 bytes, one per stored field in this order.
        /// Reordering or resizing it changes how existing records are read. The derived arrays and
        /// m_IsHideItem have no slot.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct BinaryRecord
        {
			internal int Id;
			internal int Rank;
			internal int Price1;
			internal int ItemTerm1;
			internal int Price2;
			internal int ItemTerm2;
			internal int Price3;
			internal int ItemTerm3;
			internal int Price4;
			internal int ItemTerm4;
			internal int CurrencyType;
			internal int VipLimited;
			internal int HideItem;
			internal int IsCanBuy;
			internal int AchievePath;
			internal int CompoundDescription;
        };

        /// <summary>
        /// Allocates the arrays once with length 4 so BuildTerms can write indexes 0 to 3. A reload
        /// overwrites the same arrays in place.
        /// </summary>
        public CustomShopConfig()
        {
			m_ItemTerm = new int[4];
			m_Price = new int[4];
        }

		/// <summary>
		/// m_Rank is the only numeric field given 999 instead of 0. The same 999 appears in the
		/// binary reader and writer, and the two strings use "" on every path. Returns true
		/// regardless of the row's contents.
		/// </summary>
		public bool CollectDataFromDBC(DBC_Row node)
        {
			m_Id = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(56980), 0);
			m_Rank = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(61580), 999);
			m_Price_1 = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73572), 0);
			m_ItemTerm_1 = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73590), 0);
			m_Price_2 = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73614), 0);
			m_ItemTerm_2 = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73632), 0);
			m_Price_3 = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73656), 0);
			m_ItemTerm_3 = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73674), 0);
			m_Price_4 = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73698), 0);
			m_ItemTerm_4 = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73716), 0);
			m_CurrencyType = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(68864), 0);
			m_VipLimited = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73740), 0);
			m_HideItem = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73766), 0);
			m_IsCanBuy = DBCUtil.ExtractNumeric<int>(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73788), 0);
			m_AchievePath = DBCUtil.ExtractString(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73808), "");
			m_CompoundDescription = DBCUtil.ExtractString(node, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73834), "");

			// Must follow the loading of all eight price/term fields and m_HideItem, since it
			// copies them into the derived members.
			BuildTerms();

			return true;
        }

		/// <summary>
		/// Reads the record at index and resolves each int through the table in the same order as
		/// BinaryRecord, then rebuilds the derived members.
		/// </summary>
		public bool CollectDataFromBinary(BinaryTable table, int index)
        {
			var record = ReadRecord(table, index);
			m_Id = DBCUtil.ExtractInt(table, record.Id, 0); // m_Id
			m_Rank = DBCUtil.ExtractInt(table, record.Rank, 999); // m_Rank
			m_Price_1 = DBCUtil.ExtractInt(table, record.Price1, 0); // m_Price_1
			m_ItemTerm_1 = DBCUtil.ExtractInt(table, record.ItemTerm1, 0); // m_ItemTerm_1
			m_Price_2 = DBCUtil.ExtractInt(table, record.Price2, 0); // m_Price_2
			m_ItemTerm_2 = DBCUtil.ExtractInt(table, record.ItemTerm2, 0); // m_ItemTerm_2
			m_Price_3 = DBCUtil.ExtractInt(table, record.Price3, 0); // m_Price_3
			m_ItemTerm_3 = DBCUtil.ExtractInt(table, record.ItemTerm3, 0); // m_ItemTerm_3
			m_Price_4 = DBCUtil.ExtractInt(table, record.Price4, 0); // m_Price_4
			m_ItemTerm_4 = DBCUtil.ExtractInt(table, record.ItemTerm4, 0); // m_ItemTerm_4
			m_CurrencyType = DBCUtil.ExtractInt(table, record.CurrencyType, 0); // m_CurrencyType
			m_VipLimited = DBCUtil.ExtractInt(table, record.VipLimited, 0); // m_VipLimited
			m_HideItem = DBCUtil.ExtractInt(table, record.HideItem, 0); // m_HideItem
			m_IsCanBuy = DBCUtil.ExtractInt(table, record.IsCanBuy, 0); // m_IsCanBuy
			m_AchievePath = DBCUtil.ExtractString(table, record.AchievePath, ""); // m_AchievePath
			m_CompoundDescription = DBCUtil.ExtractString(table, record.CompoundDescription, ""); // m_CompoundDescription

			BuildTerms();

			return true;
        }

		/// <summary>
		/// Writes only the sixteen stored fields; the arrays and m_IsHideItem are rebuilt on load.
		/// A field added here needs a matching slot in BinaryRecord and matching reads in both
		/// Collect methods.
		/// </summary>
		public void AddToBinary(BinaryTable table)
        {
			var data = new BinaryRecord
			{
				Id = DBCUtil.SetValue(table, m_Id, 0), // ID
				Rank = DBCUtil.SetValue(table, m_Rank, 999), // Rank
				Price1 = DBCUtil.SetValue(table, m_Price_1, 0), // m_Price_1
				ItemTerm1 = DBCUtil.SetValue(table, m_ItemTerm_1, 0), // m_ItemTerm_1
				Price2 = DBCUtil.SetValue(table, m_Price_2, 0), // m_Price_2
				ItemTerm2 = DBCUtil.SetValue(table, m_ItemTerm_2, 0), // m_ItemTerm_2
				Price3 = DBCUtil.SetValue(table, m_Price_3, 0), // m_Price_3
				ItemTerm3 = DBCUtil.SetValue(table, m_ItemTerm_3, 0), // m_ItemTerm_3
				Price4 = DBCUtil.SetValue(table, m_Price_4, 0), // m_Price_4
				ItemTerm4 = DBCUtil.SetValue(table, m_ItemTerm_4, 0), // m_ItemTerm_4
				CurrencyType = DBCUtil.SetValue(table, m_CurrencyType, 0), // m_CurrencyType
				VipLimited = DBCUtil.SetValue(table, m_VipLimited, 0), // m_VipLimited
				HideItem = DBCUtil.SetValue(table, m_HideItem, 0), // m_HideItem
				IsCanBuy = DBCUtil.SetValue(table, m_IsCanBuy, 0), // m_IsCanBuy
				AchievePath = DBCUtil.SetValue(table, m_AchievePath, ""), // m_AchievePath
				CompoundDescription = DBCUtil.SetValue(table, m_CompoundDescription, ""), // m_CompoundDescription
			};
			var record = ToBytes(data);
			table.Records.Add(record);
        }

        /// <summary>
        /// m_Id serves as this row's id.
        /// </summary>
        public int GetId()
        {
			return m_Id;
        }

		/// <summary>
		/// Pins the record bytes and copies a BinaryRecord out of them by value. The entry must be
		/// at least 64 bytes long.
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
		/// Produces exactly sizeof(BinaryRecord) bytes, 64 here, the size ReadRecord expects.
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
		/// Index i of each array holds option i+1. For example, m_Price_2 = 300 and m_ItemTerm_2 =
		/// 7 land in m_Price[1] and m_ItemTerm[1].
		/// </summary>
		void BuildTerms()
        {
			m_ItemTerm[0] = m_ItemTerm_1;
			m_ItemTerm[1] = m_ItemTerm_2;
			m_ItemTerm[2] = m_ItemTerm_3;
			m_ItemTerm[3] = m_ItemTerm_4;

			m_Price[0] = m_Price_1;
            m_Price[1] = m_Price_2;
            m_Price[2] = m_Price_3;
            m_Price[3] = m_Price_4;

			m_IsHideItem = m_HideItem != 0 ? true : false;
        }
    }
}
namespace MitaTec
{
    /// <summary>
    /// Same loader pattern as the corps provider, over CustomShopConfig rows, with a shared
    /// instance created during static initialisation.
    /// </summary>
    public sealed class CustomShopConfigProvider
    {
        DataDictionaryMgr2<CustomShopConfig> m_DataDictMgr;

        private static CustomShopConfigProvider s_Instance = new CustomShopConfigProvider();

        public void LoadForClient()
        {
			Load(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73876));
        }

        public void LoadForServer()
        {
            Load(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(73924));
        }

        /// <summary>
        /// The binary check tests the absolute path, while the manager gets the original argument.
        /// Anything failing that check is read as DBC.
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

        public DataDictionaryMgr2<CustomShopConfig> CustomShopConfigMgr
        {
            get { return m_DataDictMgr; }
        }

        public int GetCustomShopConfigCount()
        {
            return m_DataDictMgr.GetDataCount();
        }

        /// <summary>
        /// Returns whatever the manager holds for id, without a check for a missing row.
        /// </summary>
        public CustomShopConfig GetCustomShopConfig(int id)
        {
            return m_DataDictMgr.GetDataById(id);
        }

        public static CustomShopConfigProvider Instance
        {
            get { return s_Instance; }
        }

        public CustomShopConfigProvider()
        {
            m_DataDictMgr = new DataDictionaryMgr2<CustomShopConfig>();
        }
    }
}

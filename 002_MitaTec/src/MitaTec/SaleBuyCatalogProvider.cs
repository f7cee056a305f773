/*
 * Loads sale and buy catalog entries into SaleBuyCatalog records and serves them through one
 * shared SaleBuyCatalogProvider. Provider.Load reads the binary table when BinaryTable.IsValid
 * accepts the file's absolute path, and otherwise parses DBC rows. Either way each record fills
 * the same six fields. AddToBinary goes the other way, packing a record's fields into a fixed-size
 * byte record and appending it to a table.
 */
namespace MitaTec
{
	public sealed class SaleBuyCatalog:IData2
	{
		public int m_Id;

		public int Level;

		public bool m_HasChild;

		public int m_ParentId;

		public string m_Name;

		public int m_ItemTypeId;

		/// <summary>
		/// Reads each column by name and falls back to a default: -1 for the item type, 0 for the
		/// other numbers. It always returns true, so no row is rejected here.
		/// </summary>
		public bool CollectDataFromDBC(DBC_Row node)
		{
			m_Id = DBCUtil.ExtractNumeric<int>(node, "物品目录ID", 0);
			Level = DBCUtil.ExtractNumeric<int>(node, "lv", 0);
			m_HasChild = DBCUtil.ExtractBool(node, "是否有子列表", false);
			m_ParentId = DBCUtil.ExtractNumeric<int>(node, "父列表的物品目录ID", 0);
			m_Name = DBCUtil.ExtractString(node, "目录名称", "");
			m_ItemTypeId = DBCUtil.ExtractNumeric<int>(node, "itemtypeid", -1);
			return true;
		}

		/// <summary>
		/// Sequential layout keeps the six int fields in declared order, so GetBinary and
		/// GetBinaryObj agree on a 24-byte record shape.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		private struct BinaryRecord
		{
			internal int Id;

			internal int Level;

			internal int HasChild;

			internal int ParentId;

			internal int Name;

			internal int ItemTypeId;
		}

		/// <summary>
		/// Copies the start of the stored byte array into a BinaryRecord through a pointer, so the
		/// array must hold at least sizeof(BinaryRecord) bytes.
		/// </summary>
		private SaleBuyCatalog.BinaryRecord GetBinaryObj(BinaryTable table, int index)
		{
			byte[] array = table.Records[index];
			SaleBuyCatalog.BinaryRecord result;
			unsafe
			{
				fixed (byte* ptr = array)
				{
					result = *(SaleBuyCatalog.BinaryRecord*)ptr;
				}
			}
			return result;
		}

		/// <summary>
		/// Each record field is an int handed to DBCUtil along with the table, so even the name is
		/// stored as an int entry rather than as inline text.
		/// </summary>
		public bool CollectDataFromBinary(BinaryTable table, int index)
		{
			SaleBuyCatalog.BinaryRecord binaryObj = GetBinaryObj(table, index);
			m_Id = DBCUtil.ExtractInt(table, binaryObj.Id, 0);
			Level = DBCUtil.ExtractInt(table, binaryObj.Level, 0);
			m_HasChild = DBCUtil.ExtractBool(table, binaryObj.HasChild, false);
			m_ParentId = DBCUtil.ExtractInt(table, binaryObj.ParentId, 0);
			m_Name = DBCUtil.ExtractString(table, binaryObj.Name, "");
			m_ItemTypeId = DBCUtil.ExtractInt(table, binaryObj.ItemTypeId, -1);
			return true;
		}

		private unsafe static byte[] GetBinary(SaleBuyCatalog.BinaryRecord dbcStruct)
		{
			byte[] array = new byte[sizeof(SaleBuyCatalog.BinaryRecord)];
			fixed (byte* ptr = array)
			{
				SaleBuyCatalog.BinaryRecord* ptr2 = (SaleBuyCatalog.BinaryRecord*)ptr;
				*ptr2 = dbcStruct;
			}
			return array;
		}

		/// <summary>
		/// Each field goes through SetValue with the same default that CollectDataFromBinary uses
		/// when reading it back.
		/// </summary>
		public void AddToBinary(BinaryTable table)
		{
			SaleBuyCatalog.BinaryRecord dbcStruct = new SaleBuyCatalog.BinaryRecord
			{
				Id = DBCUtil.SetValue(table, this.m_Id, 0),
				Level = DBCUtil.SetValue(table, this.Level, 0),
				HasChild = DBCUtil.SetValue(table, this.m_HasChild, false),
				ParentId = DBCUtil.SetValue(table, this.m_ParentId, 0),
				Name = DBCUtil.SetValue(table, this.m_Name, ""),
				ItemTypeId = DBCUtil.SetValue(table, this.m_ItemTypeId, -1)
			};
			byte[] binary = SaleBuyCatalog.GetBinary(dbcStruct);
			table.Records.Add(binary);
		}

		public int GetId()
		{
			return this.m_Id;
		}
	}

	public sealed class SaleBuyCatalogProvider
	{
		private DataDictionaryMgr2<SaleBuyCatalog> m_dataDictMgr = new DataDictionaryMgr2<SaleBuyCatalog>();

		public void LoadForClient()
		{
			this.Load("Config/SaleBuyCatalog.bin");
		}

		/// <summary>
		/// The validity check uses the absolute path, while the manager is given the file name as
		/// passed in.
		/// </summary>
		public void Load(string file)
		{
			if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
			{
				this.m_dataDictMgr.CollectDataFromBinary(file);
			}
			else
			{
				this.m_dataDictMgr.CollectDataFromDBC(file);
			}
		}

		public void Save(string file)
		{
		}

		public void Clear()
		{
			this.m_dataDictMgr.Clear();
		}

		public DataDictionaryMgr2<SaleBuyCatalog> SaleBuyCatalogMgr
		{
			get
			{
				return this.m_dataDictMgr;
			}
		}

		public int GetSaleBuyCatalogCount()
		{
			return this.m_dataDictMgr.GetDataCount();
		}

		public SaleBuyCatalog GetSaleBuyCatalog(int id)
		{
			return this.m_dataDictMgr.GetDataById(id);
		}

		public static SaleBuyCatalogProvider Instance
		{
			get
			{
				return SaleBuyCatalogProvider.ms_instance;
			}
		}

		/// <summary>
		/// Created when the class is initialised, and Instance always returns this same object.
		/// </summary>
		private static SaleBuyCatalogProvider ms_instance = new SaleBuyCatalogProvider();
	}
}

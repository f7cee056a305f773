/*
 * Holds one weighted entry of a drop pool: the item id and name, how many are given, the entry's
 * weight, a broadcast type and a roll count. It loads from a text-table row or from a binary
 * record in the same way as the other IData2 types, and both load paths finish by calling
 * PostProcess, which is empty here. GetItemName looks up the item through ItemConfigProvider and
 * returns its name through Dict.
 */
using System;
using System.Runtime.InteropServices; 


namespace MitaTec
{
	/// <summary>
	/// DropPoolConfig 的摘要说明。
	/// </summary>
	public sealed class DropPoolConfig : IData2
	{
		//ID
		public int id;

		//掉落组Id
		public int DropPoolId;

		//注释
		public string Comment;

		//掉落物品Id
		public int ItemId;

		//掉落物品名称
		public string ItemName;

		//物品个数
		public int ItemNum;

		//权重
		public int Weight;

		//广播类型，0为不广播，1为玩家死亡战场广播
		public int NotifyType;

		//抽奖次数
		public int RollNum;

		/// <summary>
		/// Column mapping is crossed: the id field comes from the DropPoolID column and DropPoolId
		/// comes from the ID column. GetId therefore returns the DropPoolID value, while
		/// DropPoolConfigProvider groups entries by the ID column. Always returns true.
		/// </summary>
		public bool CollectDataFromDBC(DBC_Row node)
		{
			//掉落规则ID
			id = DBCUtil.ExtractNumeric<int>(node, "DropPoolID", 0);

			//掉落组Id
			DropPoolId = DBCUtil.ExtractNumeric<int>(node, "ID", 0);

			//备注
			Comment = DBCUtil.ExtractString(node , "备注" , "");

			//掉落物品Id
			ItemId = DBCUtil.ExtractNumeric<int>(node, "OutID", 0);

			//掉落物品名称
			ItemName = DBCUtil.ExtractString(node , "OutName" , "");

			//物品个数
			ItemNum = DBCUtil.ExtractNumeric<int>(node, "Num", 0);

			//权重
			Weight = DBCUtil.ExtractNumeric<int>(node, "Weight", 0);
            
            NotifyType = DBCUtil.ExtractNumeric<int>(node, "Type", 0);

			// RollNum is read from the column named Out.
			RollNum = DBCUtil.ExtractNumeric<int>(node, "Out", 0);
			// Both load paths call PostProcess last, so anything placed in it runs after every
			// field is filled.
			PostProcess();

			return true;
		}
		/// <summary>
		/// Nine 4-byte ints make a 36-byte record; Comment and ItemName are stored as ints that
		/// DBCUtil resolves to strings with the table. The field order here is the binary format.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct DropPoolRecord
		{
			/**
			 * @brief 整表ID（主键，自增长）
			**/
			internal int Id;

			/**
			 * @brief [字段]ID
			**/
			internal int DropPoolId;

			/**
			 * @brief [字段]注释
			**/
			internal int Comment;

			/**
			 * @brief [字段]掉落物品Id
			**/
			internal int ItemId;

			/**
			 * @brief [字段]掉落物品名称
			**/
			internal int ItemName;

			/**
			 * @brief [字段]物品个数
			**/
			internal int ItemNum;

			/**
			 * @brief [字段]权重
			**/
			internal int Weight;

			/**
			 * @brief [字段]广播类型，0为不广播，1为玩家死亡战场广播
			**/
			internal int NotifyType;

			/**
			 * @brief [字段]抽奖次数
			**/
			internal int RollNum;
		}

		/// <summary>
		/// Copies record index out of the table and converts each field with the same fallbacks as
		/// the text path, then calls PostProcess. Always returns true.
		/// </summary>
		public bool CollectDataFromBinary(BinaryTable table, int index)
		{
			DropPoolRecord record = ReadRecord(table, index);
			this.id = DBCUtil.ExtractInt(table, record.Id, 0);
			this.DropPoolId = DBCUtil.ExtractInt(table, record.DropPoolId, 0);
			this.Comment = DBCUtil.ExtractString(table, record.Comment, "");
			this.ItemId = DBCUtil.ExtractInt(table, record.ItemId, 0);
			this.ItemName = DBCUtil.ExtractString(table, record.ItemName, "");
			this.ItemNum = DBCUtil.ExtractInt(table, record.ItemNum, 0);
			this.Weight = DBCUtil.ExtractInt(table, record.Weight, 0);
			this.NotifyType = DBCUtil.ExtractInt(table, record.NotifyType, 0);
			this.RollNum = DBCUtil.ExtractInt(table, record.RollNum, 0);
			PostProcess();
			 return true;
		}

		/// <summary>
		/// Converts each field with DBCUtil.SetValue against the table; string fields become ints
		/// in the record. The bytes are then appended, so this entry's index in table.Records is
		/// its position in the list.
		/// </summary>
		public void AddToBinary(BinaryTable table)
		{
			DropPoolRecord record = new DropPoolRecord()
			{
				Id = DBCUtil.SetValue(table,this.id,0),
				DropPoolId = DBCUtil.SetValue(table,this.DropPoolId,0),
				Comment = DBCUtil.SetValue(table,this.Comment,""),
				ItemId = DBCUtil.SetValue(table,this.ItemId,0),
				ItemName = DBCUtil.SetValue(table,this.ItemName,""),
				ItemNum = DBCUtil.SetValue(table,this.ItemNum,0),
				Weight = DBCUtil.SetValue(table,this.Weight,0),
				NotifyType = DBCUtil.SetValue(table,this.NotifyType,0),
				RollNum = DBCUtil.SetValue(table,this.RollNum,0),
			};
			 table.Records.Add(RecordToBytes(record));
		}

		public int GetId()
		{
			return this.id;
		}

		private unsafe DropPoolRecord ReadRecord(BinaryTable table, int index)
		{
			// The byte array must hold at least sizeof(DropPoolRecord) bytes; RecordToBytes makes
			// arrays of exactly that size.
			byte[] array = table.Records[index];
			fixed (byte* ptr = array)
				return *(DropPoolRecord*)ptr;
		}

		private static unsafe byte[] RecordToBytes(DropPoolRecord record)
		{
			byte[] array = new byte[sizeof(DropPoolRecord)];

			fixed (byte* numPtr = array)
				*(DropPoolRecord*)numPtr = record;

			return array;
		}

		void PostProcess()
		{

		}

    	/// <summary>
    	/// Returns an empty string and logs an error with both id and ItemId when no ItemConfig
    	/// exists for ItemId. Otherwise it returns Dict.Get applied to the item's m_ItemName.
    	/// </summary>
    	public string GetItemName()
        {
			
            ItemConfig item =  ItemConfigProvider.Instance.GetItemConfig(ItemId);
            if (item == null)
            {
                LogSystem.Error("掉落包{0}的奖励物品ID{1}找不到配置", id, ItemId);
                return "";
            }
            else
            {
	            return Dict.Get(item.m_ItemName);
            }
        }
	}
}

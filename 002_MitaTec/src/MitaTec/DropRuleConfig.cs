/*
 * Holds one drop rule: its ids, a comment, a flat int array of pool-id and count pairs from the
 * SumID column, a pool id for each of four classes, and Dic and ChatDic text. Both load paths end
 * in PostProcess, which turns the flat array into BaseDropPoolCountDic. GetDropNum then draws a
 * weighted random key from that dictionary, using each count as the key's weight.
 */
using System;
using System.Runtime.InteropServices; 
using System.Collections.Generic;


namespace MitaTec
{
	/// <summary>
	/// DropRuleConfig 的摘要说明。
	/// </summary>
	public sealed class DropRuleConfig : IData2
	{
		//ID
		public int id;

		//掉落规则Id
		public int DropRuleId;

		//注释
		public string Comment;

		//基础掉落组数量
		public int[] BaseDropPoolCount;

		//预生成基础掉落组WARRIOR
		public int BaseDropPoolIdWarrior;

		//预生成基础掉落组ROGUE
		public int BaseDropPoolIdRogue;

		//预生成基础掉落组MAGE
		public int BaseDropPoolIdMage;

		//预生成基础掉落组GUNNER
		public int BaseDropPoolIdGunner;


		//掉落包id与掉落包数量关
		public Dictionary<int, int> BaseDropPoolCountDic = new Dictionary<int, int>();

		/// <summary>
		/// As in DropPoolConfig, id comes from the DropPoolID column and DropRuleId from the ID
		/// column, so GetId returns the DropPoolID value. SumID falls back to null, and PostProcess
		/// skips a null array.
		/// </summary>
		public bool CollectDataFromDBC(DBC_Row node)
		{
			//掉落规则ID
			id = DBCUtil.ExtractNumeric<int>(node, "DropPoolID", 0);

			//掉落规则Id
			DropRuleId = DBCUtil.ExtractNumeric<int>(node, "ID", 0);

			//备注
			Comment = DBCUtil.ExtractString(node , "备注" , "");

			//基础掉落组数量
			BaseDropPoolCount = DBCUtil.ExtractNumericArray<int>(node, "SumID", null);

			//预生成基础掉落组WARRIOR
			BaseDropPoolIdWarrior = DBCUtil.ExtractNumeric<int>(node, "Warrior", 0);

			//预生成基础掉落组ROGUE
			BaseDropPoolIdRogue = DBCUtil.ExtractNumeric<int>(node, "Rogue", 0);

			//预生成基础掉落组MAGE
			BaseDropPoolIdMage = DBCUtil.ExtractNumeric<int>(node, "Mage", 0);

			//预生成基础掉落组GUNNER
			BaseDropPoolIdGunner = DBCUtil.ExtractNumeric<int>(node, "Gunner", 0);
            // Dic reads the same 备注 column as Comment, so after a text-table load both hold the
            // same text.
            Dic = DBCUtil.ExtractString(node, "备注", "");
			ChatDic = DBCUtil.ExtractString(node, "Chat", "");
			// Must run after BaseDropPoolCount is set, because it builds BaseDropPoolCountDic from
			// that array.
			PostProcess();

			return true;
		}
		/// <summary>
		/// Ten 4-byte ints. The whole BaseDropPoolCount array is stored in one int that
		/// DBCUtil.ExtractIntArray resolves with the table, and Dic and ChatDic come last. This
		/// order is the binary format.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct DropRuleRecord
		{
			/**
			 * @brief 整表ID（主键，自增长）
			**/
			internal int Id;

			/**
			 * @brief [字段]ID
			**/
			internal int DropRuleId;

			/**
			 * @brief [字段]注释
			**/
			internal int Comment;

			/**
			 * @brief [字段]基础掉落组数量
			**/
			internal int BaseDropPoolCount;

			/**
			 * @brief [字段]预生成基础掉落组WARRIOR
			**/
			internal int BaseDropPoolIdWarrior;

			/**
			 * @brief [字段]预生成基础掉落组ROGUE
			**/
			internal int BaseDropPoolIdRogue;

			/**
			 * @brief [字段]预生成基础掉落组MAGE
			**/
			internal int BaseDropPoolIdMage;

			/**
			 * @brief [字段]预生成基础掉落组GUNNER
			**/
			internal int BaseDropPoolIdGunner;

			/**
			 * @brief [字段]描述
			**/
			internal int Dic;

			/**
			 * @brief [字段]聊天
			**/
			internal int ChatDic;
		}

		public bool CollectDataFromBinary(BinaryTable table, int index)
		{
			DropRuleRecord record = ReadRecord(table, index);
			this.id = DBCUtil.ExtractInt(table, record.Id, 0);
			this.DropRuleId = DBCUtil.ExtractInt(table, record.DropRuleId, 0);
			this.Comment = DBCUtil.ExtractString(table, record.Comment, "");
			// The array falls back to null, the same default that AddToBinary passes.
			this.BaseDropPoolCount = DBCUtil.ExtractIntArray(table, record.BaseDropPoolCount, null);
			this.BaseDropPoolIdWarrior = DBCUtil.ExtractInt(table, record.BaseDropPoolIdWarrior, 0);
			this.BaseDropPoolIdRogue = DBCUtil.ExtractInt(table, record.BaseDropPoolIdRogue, 0);
			this.BaseDropPoolIdMage = DBCUtil.ExtractInt(table, record.BaseDropPoolIdMage, 0);
			this.BaseDropPoolIdGunner = DBCUtil.ExtractInt(table, record.BaseDropPoolIdGunner, 0);
			this.Dic = DBCUtil.ExtractString(table, record.Dic, "");
			this.ChatDic = DBCUtil.ExtractString(table, record.ChatDic, "");
			PostProcess();
			 return true;
		}

		/// <summary>
		/// The cast on the null default makes the call use the int-array overload of SetValue, so
		/// the array is stored through the table as a single int in the record.
		/// </summary>
		public void AddToBinary(BinaryTable table)
		{
			DropRuleRecord record = new DropRuleRecord()
			{
				Id = DBCUtil.SetValue(table,this.id,0),
				DropRuleId = DBCUtil.SetValue(table,this.DropRuleId,0),
				Comment = DBCUtil.SetValue(table,this.Comment,""),
				BaseDropPoolCount = DBCUtil.SetValue(table,this.BaseDropPoolCount,(int[])null),
				BaseDropPoolIdWarrior = DBCUtil.SetValue(table,this.BaseDropPoolIdWarrior,0),
				BaseDropPoolIdRogue = DBCUtil.SetValue(table,this.BaseDropPoolIdRogue,0),
				BaseDropPoolIdMage = DBCUtil.SetValue(table,this.BaseDropPoolIdMage,0),
				BaseDropPoolIdGunner = DBCUtil.SetValue(table,this.BaseDropPoolIdGunner,0),
				Dic = DBCUtil.SetValue(table,this.Dic,""),
				ChatDic = DBCUtil.SetValue(table,this.ChatDic,""),
			};
			 table.Records.Add(RecordToBytes(record));
		}

		public int GetId()
		{
			return this.id;
		}

		private unsafe DropRuleRecord ReadRecord(BinaryTable table, int index)
		{
			byte[] array = table.Records[index];
			fixed (byte* ptr = array)
				return *(DropRuleRecord*)ptr;
		}

		private static unsafe byte[] RecordToBytes(DropRuleRecord record)
		{
			byte[] array = new byte[sizeof(DropRuleRecord)];

			fixed (byte* numPtr = array)
				*(DropRuleRecord*)numPtr = record;

			return array;
		}
        //聊天

        public string ChatDic;
        
        /// <summary>
        /// Reads the array as key-value pairs, with even positions as pool ids and odd positions as
        /// counts. An unpaired last element is ignored. For example, [101, 2, 102, 1] becomes {101:
        /// 2, 102: 1}. Dictionary.Add throws on a repeated key, so a pool id that appears twice, or
        /// loading the same instance a second time, raises an exception.
        /// </summary>
        void PostProcess()
		{
			if (BaseDropPoolCount != null)
			{
				for (int i = 0; (i + 1) < BaseDropPoolCount.Length; i += 2)
				{
					BaseDropPoolCountDic.Add(BaseDropPoolCount[i], BaseDropPoolCount[i + 1]);
				}
			}
		}
        //描述
        public string Dic;

		/// <summary>
		/// Picks a key from BaseDropPoolCountDic with its value as the weight, and returns that
		/// key. With {101: 2, 102: 1}, the sum is 3; a draw of 0 or 1 returns 101 and a draw of 2
		/// returns 102. It returns 1 when the loop picks nothing, for example when the dictionary
		/// is empty.
		/// </summary>
		public int GetDropNum()
		{
			int sum = 0;
			foreach (var pair in BaseDropPoolCountDic)
				sum += pair.Value;

			int rand = Helper.Random.Next(0, sum);
			int cur = 0;
			foreach (var pair in BaseDropPoolCountDic)
			{
				cur += pair.Value;
				if (cur > rand)
					return pair.Key;
			}
			return 1;
		}
	}

}

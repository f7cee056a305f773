/*
 * Holds one fighting score rank setting row: its id, the maximum rank, and two query counts. Rows
 * are read from a named-column DBC row or a 16-byte binary record, and AddToBinary writes the
 * binary form back. The two binary methods and FightingScoreRankRecord must therefore agree field
 * by field.
 */
using MitaTec;
using System.Runtime.InteropServices;

namespace MitaTec
{
	public sealed class FightingScoreRankConfig : IData2
	{
		public int Id;
		public int MaxRank;
		public int QueryTopCount;
		public int QueryUpCount;

        public bool CollectDataFromDBC(DBC_Row node)
		{
			Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
			// Missing rank and count columns fall back to 1, while a missing Id falls back to 0.
			MaxRank = DBCUtil.ExtractNumeric<int>(node, "MaxRank", 1);
			QueryTopCount = DBCUtil.ExtractNumeric<int>(node, "QueryTopCount", 1);
			QueryUpCount = DBCUtil.ExtractNumeric<int>(node, "QueryUpCount", 1);
			return true;
		}

		public bool CollectDataFromBinary(BinaryTable table, int index)
		{
			FightingScoreRankRecord binary = GetFightingScoreRankBinary(table, index);
			// Record fields pair with class fields by name stem: Id6 with Id, MaxRank2 with
			// MaxRank, and QueryUpCount2 with QueryUpCount. Each read uses the same fallback as
			// the matching write in AddToBinary.
			Id = DBCUtil.ExtractInt(table, binary.Id6, 0);
			MaxRank = DBCUtil.ExtractInt(table, binary.MaxRank2, 1);
			QueryTopCount = DBCUtil.ExtractInt(table, binary.QueryTopCount, 1);
			QueryUpCount = DBCUtil.ExtractInt(table, binary.QueryUpCount2, 1);
			return true;
		}

     
		public void AddToBinary(BinaryTable table)
		{
			byte[] data = GetBytesFromFightingScoreRankBinary(new FightingScoreRankRecord
			{
				Id6 = DBCUtil.SetValue(table, Id, 0),
				MaxRank2 = DBCUtil.SetValue(table, MaxRank, 1),
				QueryTopCount = DBCUtil.SetValue(table, QueryTopCount, 1),
				QueryUpCount2 = DBCUtil.SetValue(table, QueryUpCount, 1),
			});
			table.Records.Add(data);
		}
		
        public int GetId()
        {
            return Id;
        }

        
        #region 序列化操作
		private unsafe FightingScoreRankRecord GetFightingScoreRankBinary(BinaryTable table, int index)
		{
			byte[] data = table.Records[index];
		    FightingScoreRankRecord binary;
			fixed (byte* b = data)
			{
				// Reinterprets the first 16 bytes of the pinned record as the struct, so each
				// stored record must hold at least 16 bytes.
				binary = *((FightingScoreRankRecord*) b);
			}
			return binary;
		}

		private unsafe static byte[] GetBytesFromFightingScoreRankBinary(FightingScoreRankRecord binary)
		{
		    // The buffer is exactly four ints long, which matches what GetFightingScoreRankBinary
		    // reads back.
		    byte[] data = new byte[sizeof (FightingScoreRankRecord)];
			fixed (byte* b = data)
			{
				FightingScoreRankRecord* p = (FightingScoreRankRecord*) b;
			    *p = binary;
			}
			return data;
		}
        #endregion        
	
		#region 自定义数据结构定义
		[StructLayout(LayoutKind.Sequential)]
		struct FightingScoreRankRecord // C#结构
		{
			internal int Id6;
			internal int MaxRank2;
			internal int QueryTopCount;
			internal int QueryUpCount2;
		}
        #endregion
    }
}

/*
 * Describes one field map row: its name, level limit, user copy bounds, scene ids, boss hours,
 * minutes and ids, per-line user counts and introduction text. A row is filled either from a
 * named-column DBC row or from a fixed-size binary record, and AddToBinary writes the binary form
 * back. Because of this, CollectDataFromBinary, AddToBinary and FieldConfigRecord must list the
 * same fields in the same order.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MitaTec;

namespace MitaTec
{
	public sealed class FieldConfig : IData2
	{
		public int m_Id;
		public string m_FieldName;
		public int m_LevelLimit;
		public int m_MinUserCopyNum;
		public int m_MaxUserCopyNum;
		public List<int> m_SceneIds;
		public List<int> m_BossHours;
		public List<int> m_BossMinutes;
		public List<int> m_BossIds;
		public List<int> m_PerLineUserNum;
		public string m_Introduce;

		public bool CollectDataFromDBC(DBC_Row node)
		{
			m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
			m_FieldName = DBCUtil.ExtractString(node, "FieldName", "");
			m_LevelLimit = DBCUtil.ExtractNumeric<int>(node, "LevelLimit", 0);
			m_MinUserCopyNum = DBCUtil.ExtractNumeric<int>(node, "MinUserCopyNum", 0);
			m_MaxUserCopyNum = DBCUtil.ExtractNumeric<int>(node, "MaxUserCopyNum", 0);
			// Null is the fallback for every list column, so a missing list can leave these fields
			// null instead of empty.
			m_SceneIds = DBCUtil.ExtractNumericList<int>(node, "SceneIds", (int[])null);
			m_BossHours = DBCUtil.ExtractNumericList<int>(node, "BossHours", (int[])null);
			m_BossMinutes = DBCUtil.ExtractNumericList<int>(node, "BossMinutes", (int[])null);
			m_BossIds = DBCUtil.ExtractNumericList<int>(node, "BossIds", (int[])null);
			m_PerLineUserNum = DBCUtil.ExtractNumericList<int>(node, "PerLineUserNum", (int[])null);
			m_Introduce = DBCUtil.ExtractString(node, "Introduce", "");
			return true;
		}

		public bool CollectDataFromBinary(BinaryTable table, int index)
		{
			// Each record field is an int produced by DBCUtil.SetValue in AddToBinary. The
			// matching Extract call turns it back into a number, string or list through the same
			// table, using the same fallback that was used when writing.
			FieldConfigRecord record = GetFieldConfigRecord(table, index);
			m_Id = DBCUtil.ExtractInt(table, record.Id, 0);
			m_FieldName = DBCUtil.ExtractString(table, record.FieldName, "");
			m_LevelLimit = DBCUtil.ExtractInt(table, record.LevelLimit, 0);
			m_MinUserCopyNum = DBCUtil.ExtractInt(table, record.MinUserCopyNum, 0);
			m_MaxUserCopyNum = DBCUtil.ExtractInt(table, record.MaxUserCopyNum, 0);
			m_SceneIds = DBCUtil.ExtractIntList(table, record.SceneIds, null);
			m_BossHours = DBCUtil.ExtractIntList(table, record.BossHours, null);
			m_BossMinutes = DBCUtil.ExtractIntList(table, record.BossMinutes, null);
			m_BossIds = DBCUtil.ExtractIntList(table, record.BossIds, null);
			m_PerLineUserNum = DBCUtil.ExtractIntList(table, record.PerLineUserNum, null);
			m_Introduce = DBCUtil.ExtractString(table, record.Introduce, "");
			return true;
		}

		public void AddToBinary(BinaryTable table)
		{
			// Values are encoded against the table first, then the struct is copied to bytes and
			// appended. A record's position in table.Records therefore follows call order, and
			// that position is the index CollectDataFromBinary later reads.
			byte[] data = GetBytesFromFieldConfigRecord(new FieldConfigRecord
			{
				Id = DBCUtil.SetValue(table, m_Id, 0),
				FieldName = DBCUtil.SetValue(table, m_FieldName, ""),
				LevelLimit = DBCUtil.SetValue(table, m_LevelLimit, 0),
				MinUserCopyNum = DBCUtil.SetValue(table, m_MinUserCopyNum, 0),
				MaxUserCopyNum = DBCUtil.SetValue(table, m_MaxUserCopyNum, 0),
				SceneIds = DBCUtil.SetValue(table, m_SceneIds, (int[])null),
				BossHours = DBCUtil.SetValue(table, m_BossHours, (int[])null),
				BossMinutes = DBCUtil.SetValue(table, m_BossMinutes, (int[])null),
				BossIds = DBCUtil.SetValue(table, m_BossIds, (int[])null),
				PerLineUserNum = DBCUtil.SetValue(table, m_PerLineUserNum, (int[])null),
				Introduce = DBCUtil.SetValue(table, m_Introduce, ""),
			});
			table.Records.Add(data);
		}

		public int GetId()
		{
			return m_Id;
		}

		#region 序列化操作
		private unsafe FieldConfigRecord GetFieldConfigRecord(BinaryTable table, int index)
		{
			// Pins the record bytes and reinterprets them as the struct. The array must hold at
			// least sizeof(FieldConfigRecord), which is 11 ints or 44 bytes.
			byte[] data = table.Records[index];
			FieldConfigRecord record;
			fixed (byte* b = data)
			{
				record = *((FieldConfigRecord*) b);
			}
			return record;
		}

		private unsafe static byte[] GetBytesFromFieldConfigRecord(FieldConfigRecord record)
		{
			// The buffer is sized exactly to the struct, so every record written here is 44 bytes
			// long.
			byte[] data = new byte[sizeof (FieldConfigRecord)];
			fixed (byte* b = data)
			{
				FieldConfigRecord* p = (FieldConfigRecord*) b;
				*p = record;
			}
			return data;
		}
		#endregion

		#region 自定义数据结构定义
		/// <summary>
		/// Sequential layout fixes the order of the fields in memory. Inserting, removing or
		/// reordering fields moves where each value sits, so tables written with the old order
		/// would be read wrongly.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct FieldConfigRecord // C#结构
		{
			internal int Id;
			internal int FieldName;
			internal int LevelLimit;
			internal int MinUserCopyNum;
			internal int MaxUserCopyNum;
			internal int SceneIds;
			internal int BossHours;
			internal int BossMinutes;
			internal int BossIds;
			internal int PerLineUserNum;
			internal int Introduce;
		}
		#endregion
	}
}

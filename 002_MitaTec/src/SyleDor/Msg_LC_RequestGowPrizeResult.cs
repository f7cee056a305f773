/*
 * Protobuf-net message carrying a required result code, optional money, gold and prize flag, and a
 * repeated list of nested AwardItemInfo id-and-count pairs. Optional members holding 0 or false
 * are skipped when writing, and read back as those same values when absent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_LC_RequestGowPrizeResult")]
	[Serializable]
	public class Msg_LC_RequestGowPrizeResult : IExtensible
	{
		private int _m_Money = default(int);
		[ProtoMember(1, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"m_Money")]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_Money
		{
			get { return _m_Money; }
			set { _m_Money = value; }
		}

		private int _m_Gold = default(int);
		[ProtoMember(2, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"m_Gold")]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_Gold
		{
			get { return _m_Gold; }
			set { _m_Gold = value; }
		}

		/// <summary>
		/// Each AwardItemInfo is written as its own length-delimited tag-3 entry; callers can only
		/// read the list and add to it, not replace it.
		/// </summary>
		private readonly List<AwardItemInfo> _m_Items = new List<AwardItemInfo>();
		[ProtoMember(3, DataFormat = DataFormat.Default, Name = @"m_Items")]
		public List<AwardItemInfo> m_Items
		{
			get { return _m_Items; }
		}

		private bool _m_IsAcquirePrize = default(bool);
		/// <summary>
		/// A bool at tag 4 is a one-byte varint, so true costs two bytes with its key, and false at
		/// its default costs none.
		/// </summary>
		[ProtoMember(4, IsRequired = false, DataFormat = DataFormat.Default, Name = @"m_IsAcquirePrize")]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool m_IsAcquirePrize
		{
			get { return _m_IsAcquirePrize; }
			set { _m_IsAcquirePrize = value; }
		}

		private int _m_Result;
		/// <summary>
		/// Required even though it is declared last with tag 5, so it is always written, even when
		/// it is 0.
		/// </summary>
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_Result")]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// Nested contract for one awarded entry: m_Id and m_Num are both required signed varints,
		/// so each entry's body is at least four bytes, before the outer tag and length.
		/// </summary>
		[ProtoContract(Name = @"AwardItemInfo")]
		[Serializable]
		public class AwardItemInfo : IExtensible
		{
			private int _m_Id;
			[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_Id")]
			public int m_Id
			{
				get { return _m_Id; }
				set { _m_Id = value; }
			}

			private int _m_Num;
			[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_Num")]
			public int m_Num
			{
				get { return _m_Num; }
				set { _m_Num = value; }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

	}
}

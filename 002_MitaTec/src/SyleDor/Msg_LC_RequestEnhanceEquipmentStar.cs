/*
 * Protobuf-net message returning a required result code, an optional item id, an optional new
 * level and a repeated list of bag items. Optional ints that equal 0 are left off the wire, so a
 * reader cannot tell a 0 from a missing value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_LC_RequestEnhanceEquipmentStar")]
	[Serializable]
	public class Msg_LC_RequestEnhanceEquipmentStar : IExtensible
	{
		private int _m_Result;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_Result")]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}

		/// <summary>
		/// DefaultValue(0) matches the initializer, which lets protobuf-net skip writing 0 and read
		/// a missing field back as 0.
		/// </summary>
		private int _m_ItemID = default(int);
		[ProtoMember(2, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"m_ItemID")]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_ItemID
		{
			get { return _m_ItemID; }
			set { _m_ItemID = value; }
		}

		private int _m_NewEnhanceLv = default(int);
		[ProtoMember(3, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"m_NewEnhanceLv")]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_NewEnhanceLv
		{
			get { return _m_NewEnhanceLv; }
			set { _m_NewEnhanceLv = value; }
		}

		/// <summary>
		/// The list is readonly with no setter: deserialization appends each tag-4 entry to this
		/// same list, and an empty list writes nothing.
		/// </summary>
		private readonly List<ItemDataMsg> _m_BagItems = new List<ItemDataMsg>();
		[ProtoMember(4, DataFormat = DataFormat.Default, Name = @"m_BagItems")]
		public List<ItemDataMsg> m_BagItems
		{
			get { return _m_BagItems; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Protobuf-net message with one required signed item id at tag 1.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_RequestEnhanceEquipmentStar")]
	[Serializable]
	public class Msg_CL_RequestEnhanceEquipmentStar : IExtensible
	{
		/// <summary>
		/// Sent as a plain varint, not zigzag: ids 0 to 127 take one byte, and any negative id
		/// takes ten.
		/// </summary>
		private int _m_ItemID;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_ItemID")]
		public int m_ItemID
		{
			get { return _m_ItemID; }
			set { _m_ItemID = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Protobuf-net message pairing a claimer id with a corps id under tags 1 and 2; both are required,
 * so both are always written.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_CorpsAgreeClaimer")]
	[Serializable]
	public class Msg_CL_CorpsAgreeClaimer : IExtensible
	{
		private ulong _m_ClaimerGuid;
		/// <summary>
		/// TwosComplement writes a plain varint: an id of 300 takes two bytes, while any value at
		/// or above 2^63 takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_ClaimerGuid")]
		public ulong m_ClaimerGuid
		{
			get { return _m_ClaimerGuid; }
			set { _m_ClaimerGuid = value; }
		}

		private ulong _m_CorpsGuid;
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_CorpsGuid")]
		public ulong m_CorpsGuid
		{
			get { return _m_CorpsGuid; }
			set { _m_CorpsGuid = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

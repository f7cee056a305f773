/*
 * Protobuf-net message carrying one required corps id at tag 1, encoded as an unsigned varint.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_QueryCorpsInfo")]
	[Serializable]
	public class Msg_CL_QueryCorpsInfo : IExtensible
	{
		/// <summary>
		/// The backing field starts at 0, and because the field is required, that 0 is still sent
		/// if the id is never set.
		/// </summary>
		private ulong _m_CorpsGuid;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_CorpsGuid")]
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

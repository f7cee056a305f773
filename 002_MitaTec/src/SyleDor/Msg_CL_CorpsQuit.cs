/*
 * Protobuf-net message holding one required corps id at tag 1, encoded as a varint.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_CorpsQuit")]
	[Serializable]
	public class Msg_CL_CorpsQuit : IExtensible
	{
		private ulong _m_CorpsGuid;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_CorpsGuid")]
		public ulong m_CorpsGuid
		{
			get { return _m_CorpsGuid; }
			set { _m_CorpsGuid = value; }
		}

		/// <summary>
		/// Keeps any fields read that the class does not declare, so they survive a round trip; it
		/// is created only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Protobuf-net message naming a target and a corps by unsigned id under tags 1 and 2; both are
 * required.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_CorpsKickout")]
	[Serializable]
	public class Msg_CL_CorpsKickout : IExtensible
	{
		private ulong _m_TargetGuid;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_TargetGuid")]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}

		/// <summary>
		/// Tag numbers, not member names or order, identify fields on the wire, so changing 2 here
		/// breaks peers that still read tag 2.
		/// </summary>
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

/*
 * Protobuf-net message that names its target by unsigned id at tag 1, where Msg_CL_RequestDare
 * names it by nickname.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_RequestDareByGuid")]
	[Serializable]
	public class Msg_CL_RequestDareByGuid : IExtensible
	{
		/// <summary>
		/// Because the field is required, a target id of 0 is still sent.
		/// </summary>
		private ulong _m_TargetGuid;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_TargetGuid")]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

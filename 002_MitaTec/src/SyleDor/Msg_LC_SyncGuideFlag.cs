/*
 * Protobuf-net message holding one required signed 64-bit m_Flag at tag 1.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_LC_SyncGuideFlag")]
	[Serializable]
	public class Msg_LC_SyncGuideFlag : IExtensible
	{
		/// <summary>
		/// Sent as a plain varint: any value with the top bit set, which means any negative value,
		/// takes ten bytes.
		/// </summary>
		private long _m_Flag;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_Flag")]
		public long m_Flag
		{
			get { return _m_Flag; }
			set { _m_Flag = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

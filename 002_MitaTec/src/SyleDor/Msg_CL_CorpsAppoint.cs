/*
 * Protobuf-net message naming a target, a title and a corps under tags 1 to 3; all three are
 * required.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_CorpsAppoint")]
	[Serializable]
	public class Msg_CL_CorpsAppoint : IExtensible
	{
		private ulong _m_TargetGuid;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_TargetGuid")]
		public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}

		/// <summary>
		/// m_Title is a signed int sent as a plain varint, not zigzag, so a negative title such as
		/// -1 costs ten bytes, while values 0 to 127 fit in one.
		/// </summary>
		private int _m_Title;
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_Title")]
		public int m_Title
		{
			get { return _m_Title; }
			set { _m_Title = value; }
		}

		private ulong _m_CorpsGuid;
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_CorpsGuid")]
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

/*
 * Protobuf-net message carrying a single required target nickname at tag 1.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_RequestDare")]
	[Serializable]
	public class Msg_CL_RequestDare : IExtensible
	{
		/// <summary>
		/// Encoded as key byte 10 (tag 1, wire type 2), then a varint length, then the UTF-8 bytes.
		/// </summary>
		private string _m_TargetNickname;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default, Name = @"m_TargetNickname")]
		public string m_TargetNickname
		{
			get { return _m_TargetNickname; }
			set { _m_TargetNickname = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

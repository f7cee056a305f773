/*
 * Sends a required ready flag and an optional Guid. A Guid that equals its default of 0 is omitted
 * from the stream.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CRC_PvpIsReady")]
	public class Msg_CRC_PvpIsReady : global::ProtoBuf.IExtensible
	{
		private bool _IsReady;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="IsReady", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsReady
		{
			get { return _IsReady; }
			set { _IsReady = value; }
		}

		/// <summary>
		/// Because 0 is both the default and the skip value, a sender that leaves Guid at 0
		/// produces the same bytes as one that never sets it.
		/// </summary>
		private ulong _Guid = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong Guid
		{
			get { return _Guid; }
			set { _Guid = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

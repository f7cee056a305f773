/*
 * Carries a single required int, npc_id, under tag 1 for protobuf-net. A value of 0 is still
 * written.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CR_PickUpNpc")]
	public class Msg_CR_PickUpNpc : global::ProtoBuf.IExtensible
	{
		private int _npc_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return _npc_id; }
			set { _npc_id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

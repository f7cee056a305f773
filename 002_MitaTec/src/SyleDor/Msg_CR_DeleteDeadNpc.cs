/*
 * A protobuf-net message holding one integer, npc_id, at tag 1; it stores data only, and the
 * ProtoBuf runtime reads and writes it.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CR_DeleteDeadNpc")]
	public class Msg_CR_DeleteDeadNpc : global::ProtoBuf.IExtensible
	{
		public Msg_CR_DeleteDeadNpc() {}
		
		private int _npc_id;
		/// <summary>
		/// IsRequired makes the runtime write this field even when it is zero; TwosComplement sends
		/// it as a plain varint.
		/// </summary>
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

/*
 * A protobuf-net message with no members, so serializing it writes nothing but the unknown fields
 * kept in its extension store.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CR_GiveUpBattle")]
	public class Msg_CR_GiveUpBattle : global::ProtoBuf.IExtensible
	{
		public Msg_CR_GiveUpBattle() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

/*
 * Declares a protobuf-net message that pairs a required ulong Key with a list of ints named Order
 * under tag 2.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    [global::ProtoBuf.ProtoContract(Name="Msg_LC_LootChangeDefenseOrder")]
    [global::System.Serializable]
    public class Msg_LC_LootChangeDefenseOrder : proto::IExtensible
    {
        public Msg_LC_LootChangeDefenseOrder() 
		{
		}

		private ulong _Key = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Key", DataFormat = proto::DataFormat.TwosComplement)]
        public ulong Key
		{
			get { return _Key; }
			set { _Key = value; }
		}

        private readonly global::System.Collections.Generic.List<int> _Order = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Order is a repeated, unpacked field, so each int gets its own key byte 0x10 plus a
		/// varint. The list [3, 1, 2] therefore takes six bytes, an empty list writes nothing, and
		/// element order is kept on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="Order", DataFormat = proto::DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Order
		{
			get { return _Order; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

/*
 * Declares a protobuf-net message with a single required int Result under tag 1, plus the
 * extension object that keeps any fields this class does not declare.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    [global::ProtoBuf.ProtoContract(Name="Msg_LC_LootOpResult")]
    [global::System.Serializable]
    public class Msg_LC_LootOpResult : proto::IExtensible
    {
        public Msg_LC_LootOpResult() 
		{
		}

		private int _Result = default(int);
		/// <summary>
		/// Because Result is required, Result = 0 is still written as the two bytes 0x08 0x00
		/// instead of being omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Result", DataFormat = proto::DataFormat.TwosComplement)]
        public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

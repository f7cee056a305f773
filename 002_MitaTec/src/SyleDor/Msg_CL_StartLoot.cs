/*
 * Declares a protobuf-net message holding two ulong keys, TargetKey under tag 1 and SelfKey under
 * tag 2. Both are required, so zero keys are still written.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    [global::ProtoBuf.ProtoContract(Name="Msg_CL_StartLoot")]
    [global::System.Serializable]
    public class Msg_CL_StartLoot : proto::IExtensible
    {
        public Msg_CL_StartLoot() 
		{
		}

		private ulong _TargetKey = default(ulong);
		/// <summary>
		/// A ulong varint takes one byte per seven bits, so 100 needs one byte, 300 needs two (0xAC
		/// 0x02), and the full 64-bit range needs up to ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="TargetKey", DataFormat = proto::DataFormat.TwosComplement)]
        public ulong TargetKey
		{
			get { return _TargetKey; }
			set { _TargetKey = value; }
		}

		private ulong _SelfKey = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="SelfKey", DataFormat = proto::DataFormat.TwosComplement)]
        public ulong SelfKey
		{
			get { return _SelfKey; }
			set { _SelfKey = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

/*
 * Declares a protobuf-net message that carries an int DomainType under tag 1 and a ulong Key under
 * tag 2. Both fields are required, so they are written even when zero.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    [global::ProtoBuf.ProtoContract(Name="Msg_CL_OpenDomain")]
    [global::System.Serializable]
    public class Msg_CL_OpenDomain : proto::IExtensible
    {
        public Msg_CL_OpenDomain() 
		{
		}

		private int _DomainType = default(int);
		/// <summary>
		/// TwosComplement on an int writes a plain varint, so 5 takes one byte but -1 takes ten,
		/// because the sign bits are kept.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="DomainType", DataFormat = proto::DataFormat.TwosComplement)]
        public int DomainType
		{
			get { return _DomainType; }
			set { _DomainType = value; }
		}

		private ulong _Key = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="Key", DataFormat = proto::DataFormat.TwosComplement)]
        public ulong Key
		{
			get { return _Key; }
			set { _Key = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

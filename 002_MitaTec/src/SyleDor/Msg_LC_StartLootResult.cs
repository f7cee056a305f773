/*
 * Declares a protobuf-net message with a ulong m_TargetGuid and three ints, m_Sign, m_ResultCode
 * and m_Prime, all required under tags 1 to 4.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    [global::ProtoBuf.ProtoContract(Name="Msg_LC_StartLootResult")]
    [global::System.Serializable]
    public class Msg_LC_StartLootResult : proto::IExtensible
    {
        public Msg_LC_StartLootResult() 
		{
		}

		private ulong _m_TargetGuid = default(ulong);
		/// <summary>
		/// The Name strings repeat the property names with the m_ prefix, and protobuf-net uses
		/// them when it produces a .proto schema. The bytes on the wire depend only on the tag
		/// numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="m_TargetGuid", DataFormat = proto::DataFormat.TwosComplement)]
        public ulong m_TargetGuid
		{
			get { return _m_TargetGuid; }
			set { _m_TargetGuid = value; }
		}

		private int _m_Sign = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="m_Sign", DataFormat = proto::DataFormat.TwosComplement)]
        public int m_Sign
		{
			get { return _m_Sign; }
			set { _m_Sign = value; }
		}

		private int _m_ResultCode = default(int);
		/// <summary>
		/// Because every field is required, a default-constructed instance still writes eight
		/// bytes: four key bytes plus a 0x00 value byte for each field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="m_ResultCode", DataFormat = proto::DataFormat.TwosComplement)]
        public int m_ResultCode
		{
			get { return _m_ResultCode; }
			set { _m_ResultCode = value; }
		}

		private int _m_Prime = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="m_Prime", DataFormat = proto::DataFormat.TwosComplement)]
        public int m_Prime
		{
			get { return _m_Prime; }
			set { _m_Prime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

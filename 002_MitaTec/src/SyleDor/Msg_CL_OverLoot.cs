/*
 * Declares a protobuf-net message with a success flag, two int damage values and an int Sign.
 * Every field is required, so all four are written even when false or zero, and tags 4 and 5 are
 * left unused.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    [global::ProtoBuf.ProtoContract(Name="Msg_CL_OverLoot")]
    [global::System.Serializable]
    public class Msg_CL_OverLoot : proto::IExtensible
    {
        public Msg_CL_OverLoot() 
		{
		}

		private bool _IsSuccess = default(bool);
		/// <summary>
		/// A bool with DataFormat.Default goes out as a one-byte varint, 0 or 1, after the key byte
		/// 0x08 for tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="IsSuccess", DataFormat = proto::DataFormat.Default)]
        public bool IsSuccess
		{
			get { return _IsSuccess; }
			set { _IsSuccess = value; }
		}

		private int _LooterDamage = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="LooterDamage", DataFormat = proto::DataFormat.TwosComplement)]
        public int LooterDamage
		{
			get { return _LooterDamage; }
			set { _LooterDamage = value; }
		}

		private int _DefenderDamage = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="DefenderDamage", DataFormat = proto::DataFormat.TwosComplement)]
        public int DefenderDamage
		{
			get { return _DefenderDamage; }
			set { _DefenderDamage = value; }
		}

		private int _Sign = default(int);
		/// <summary>
		/// Sign keeps tag 6, which gives the key byte (6 &lt;&lt; 3) | 0 = 0x30. Data that arrives
		/// under tag 4 or 5 binds to no property here and is kept in the extension object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="Sign", DataFormat = proto::DataFormat.TwosComplement)]
        public int Sign
		{
			get { return _Sign; }
			set { _Sign = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

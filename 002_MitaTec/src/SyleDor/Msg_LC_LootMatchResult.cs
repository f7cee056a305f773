/*
 * Declares a protobuf-net message in which Result and Money are required, while Income, LootType,
 * IsShow and the nested Target are optional. The optional fields carry a DefaultValue, so a zero,
 * false or null value is left out of the stream and reads back as that same default.
 */
namespace SyleDor
{

using proto = global::ProtoBuf;
using global::System.Linq;
using global::System.IO;
using global::System.Collections.Generic;
using global::System.Text;

    [global::ProtoBuf.ProtoContract(Name="Msg_LC_LootMatchResult")]
    [global::System.Serializable]
    public class Msg_LC_LootMatchResult : proto::IExtensible
    {
        public Msg_LC_LootMatchResult() 
		{
		}

		private int _Result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Result", DataFormat = proto::DataFormat.TwosComplement)]
        public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}

		private int _Money = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="Money", DataFormat = proto::DataFormat.TwosComplement)]
        public int Money
		{
			get { return _Money; }
			set { _Money = value; }
		}

		private int _Income = default(int);
		/// <summary>
		/// Because of DefaultValue(0), Income = 0 writes no bytes at all, whereas Income = 50
		/// writes the key byte 0x18 and one value byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="Income", DataFormat = proto::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int Income
		{
			get { return _Income; }
			set { _Income = value; }
		}

		private int _LootType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="LootType", DataFormat = proto::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int LootType
		{
			get { return _LootType; }
			set { _LootType = value; }
		}

		private bool _IsShow = default(bool);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="IsShow", DataFormat = proto::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsShow
		{
			get { return _IsShow; }
			set { _IsShow = value; }
		}

		private LootInfoMsg _Target = null;
		/// <summary>
		/// Target is a nested LootInfoMsg sent as a length-prefixed block under tag 6. While it is
		/// null nothing is written, and a receiver that reads no tag 6 leaves it null, so callers
		/// check it before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="Target", DataFormat = proto::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue((string)null)]
        public LootInfoMsg Target
		{
			get { return _Target; }
			set { _Target = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

/*
 * A protobuf-net message with six required members in two matching groups: rim_color_1,
 * rim_power_1 and rim_cutvalue_1 at tags 1 to 3, then rim_color_2, rim_power_2 and rim_cutvalue_2
 * at tags 4 to 6. Each group pairs an unsigned integer with two floats, and the ProtoBuf runtime
 * does all encoding.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_SetBlockedShader")]
	public class Msg_RC_SetBlockedShader : global::ProtoBuf.IExtensible
	{
		public Msg_RC_SetBlockedShader() {}
		
		private uint _rim_color_1;
		private float _rim_power_1;
		private float _rim_cutvalue_1;
		private uint _rim_color_2;
		private float _rim_power_2;
		private float _rim_cutvalue_2;
		/// <summary>
		/// The uint goes as an unsigned varint, so 255 takes two bytes and 0xFFFFFFFF five; it
		/// never sign-extends to ten bytes the way a negative int does.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="rim_color_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rim_color_1
		{
			get { return _rim_color_1; }
			set { _rim_color_1 = value; }
		}
		/// <summary>
		/// Each of the two floats in a group takes four fixed bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="rim_power_1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float rim_power_1
		{
			get { return _rim_power_1; }
			set { _rim_power_1 = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="rim_cutvalue_1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float rim_cutvalue_1
		{
			get { return _rim_cutvalue_1; }
			set { _rim_cutvalue_1 = value; }
		}
		/// <summary>
		/// Tag 4 starts the second group, which uses the same formats as tags 1 to 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="rim_color_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rim_color_2
		{
			get { return _rim_color_2; }
			set { _rim_color_2 = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="rim_power_2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float rim_power_2
		{
			get { return _rim_power_2; }
			set { _rim_power_2 = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="rim_cutvalue_2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float rim_cutvalue_2
		{
			get { return _rim_cutvalue_2; }
			set { _rim_cutvalue_2 = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

/*
 * A protobuf-net message with a required obj_id at tag 1 and two required floats,
 * hpmax_coefficient and mpmax_coefficient, at tags 2 and 3. The ProtoBuf runtime reads and writes
 * the properties; unknown tags read in go to the extension store and are written back out.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_UpdateCoefficient")]
	public class Msg_RC_UpdateCoefficient : global::ProtoBuf.IExtensible
	{
		public Msg_RC_UpdateCoefficient() {}
		
		private int _obj_id;
		private float _hpmax_coefficient;
		private float _mpmax_coefficient;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int obj_id
		{
			get { return _obj_id; }
			set { _obj_id = value; }
		}
		/// <summary>
		/// Each coefficient takes four fixed bytes, so 1.0 and 0.5 cost the same as any other
		/// float.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="hpmax_coefficient", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float hpmax_coefficient
		{
			get { return _hpmax_coefficient; }
			set { _hpmax_coefficient = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="mpmax_coefficient", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float mpmax_coefficient
		{
			get { return _mpmax_coefficient; }
			set { _mpmax_coefficient = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}

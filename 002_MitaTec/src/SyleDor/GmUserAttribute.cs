/*
 * Carries seventeen numeric values as one protobuf-net message, and GmUserInfo nests it as its
 * optional tag 7. The first five are ints written as varints and the other twelve are floats
 * written as fixed 32-bit values. Every field is marked required, so each one is written on every
 * serialization even when it is zero. The class has no logic, and the tag numbers in the
 * ProtoMember attributes, not the property names, identify the fields on the wire.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GmUserAttribute")]
	public class GmUserAttribute : global::ProtoBuf.IExtensible
	{
		public GmUserAttribute() {}
		
		/// <summary>
		/// Tags 1 to 17 run in declaration order with no gaps. Changing a tag number breaks
		/// compatibility with data already encoded under the old number, but renaming a property
		/// does not.
		/// </summary>
		private int _m_HpMax;
		/// <summary>
		/// TwosComplement encodes the int as a plain varint. Small non-negative values take one or
		/// two bytes, while any negative value takes ten bytes because it is sign-extended to 64
		/// bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_HpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_HpMax
		{
			get { return _m_HpMax; }
			set { _m_HpMax = value; }
		}
		private int _m_EnergyMax;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_EnergyMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_EnergyMax
		{
			get { return _m_EnergyMax; }
			set { _m_EnergyMax = value; }
		}
		private int _m_Ad;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Ad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Ad
		{
			get { return _m_Ad; }
			set { _m_Ad = value; }
		}
		private int _m_Adp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Adp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Adp
		{
			get { return _m_Adp; }
			set { _m_Adp = value; }
		}
		private int _m_Mdp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Mdp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Mdp
		{
			get { return _m_Mdp; }
			set { _m_Mdp = value; }
		}
		/// <summary>
		/// FixedSize writes this float as four raw bytes, so its wire size does not depend on its
		/// value. The same holds for every float field from tag 6 through tag 17.
		/// </summary>
		private float _m_Cri;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Cri", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_Cri
		{
			get { return _m_Cri; }
			set { _m_Cri = value; }
		}
		private float _m_CriDamage;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_CriDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_CriDamage
		{
			get { return _m_CriDamage; }
			set { _m_CriDamage = value; }
		}
		private float _m_BackHitPow;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_BackHitPow", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_BackHitPow
		{
			get { return _m_BackHitPow; }
			set { _m_BackHitPow = value; }
		}
		private float _m_CrackPow;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"m_CrackPow", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_CrackPow
		{
			get { return _m_CrackPow; }
			set { _m_CrackPow = value; }
		}
		private float _m_FireDamage;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"m_FireDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_FireDamage
		{
			get { return _m_FireDamage; }
			set { _m_FireDamage = value; }
		}
		private float _m_IceDamage;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"m_IceDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_IceDamage
		{
			get { return _m_IceDamage; }
			set { _m_IceDamage = value; }
		}
		private float _m_PoisonDamage;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"m_PoisonDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_PoisonDamage
		{
			get { return _m_PoisonDamage; }
			set { _m_PoisonDamage = value; }
		}
		private float _m_FireResistance;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"m_FireResistance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_FireResistance
		{
			get { return _m_FireResistance; }
			set { _m_FireResistance = value; }
		}
		private float _m_IceResistance;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"m_IceResistance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_IceResistance
		{
			get { return _m_IceResistance; }
			set { _m_IceResistance = value; }
		}
		private float _m_PoisonResistance;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"m_PoisonResistance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_PoisonResistance
		{
			get { return _m_PoisonResistance; }
			set { _m_PoisonResistance = value; }
		}
		private float _m_RealDamage;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"m_RealDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_RealDamage
		{
			get { return _m_RealDamage; }
			set { _m_RealDamage = value; }
		}
		private float _m_DamageResist;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"m_DamageResist", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float m_DamageResist
		{
			get { return _m_DamageResist; }
			set { _m_DamageResist = value; }
		}
		/// <summary>
		/// Fields whose tags this class does not declare, such as a tag 18 in the incoming bytes,
		/// are kept here by protobuf-net and written again on serialization instead of being
		/// dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

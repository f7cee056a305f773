/*
 * Protobuf-net message that bundles six repeated fields under tags 1 to 6: lists of LegacyDataMsg,
 * SkillDataInfo, XSoulDataMsg, ItemDataMsg and SelectedPartnerDataMsg records, plus the int list
 * m_Fashions. Each list is readonly and exposed only through a getter, so callers fill it with
 * Add, and deserialization appends into the existing instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace SyleDor
{
	[ProtoContract(Name = @"Msg_LC_SyncCombatData")]
	[Serializable]
	public class Msg_LC_SyncCombatData : IExtensible
	{
		private readonly List<LegacyDataMsg> _m_Legacys = new List<LegacyDataMsg>();
		[ProtoMember(1, DataFormat = DataFormat.Default, Name = @"m_Legacys")]
		public List<LegacyDataMsg> m_Legacys
		{
			get { return _m_Legacys; }
		}

		private readonly List<SkillDataInfo> _m_Skills = new List<SkillDataInfo>();
		[ProtoMember(2, DataFormat = DataFormat.Default, Name = @"m_Skills")]
		public List<SkillDataInfo> m_Skills
		{
			get { return _m_Skills; }
		}

		private readonly List<XSoulDataMsg> _m_XSouls = new List<XSoulDataMsg>();
		[ProtoMember(3, DataFormat = DataFormat.Default, Name = @"m_XSouls")]
		public List<XSoulDataMsg> m_XSouls
		{
			get { return _m_XSouls; }
		}

		/// <summary>
		/// An empty list writes nothing, so the reader ends up with the same empty list whether or
		/// not the sender had any records.
		/// </summary>
		private readonly List<ItemDataMsg> _m_Equipments = new List<ItemDataMsg>();
		[ProtoMember(4, DataFormat = DataFormat.Default, Name = @"m_Equipments")]
		public List<ItemDataMsg> m_Equipments
		{
			get { return _m_Equipments; }
		}

		private readonly List<SelectedPartnerDataMsg> _m_PartnerDatas = new List<SelectedPartnerDataMsg>();
		[ProtoMember(5, DataFormat = DataFormat.Default, Name = @"m_PartnerDatas")]
		public List<SelectedPartnerDataMsg> m_PartnerDatas
		{
			get { return _m_PartnerDatas; }
		}

		/// <summary>
		/// Not marked as packed, so each int goes out as its own key-and-varint pair: three values
		/// of 5 take six bytes.
		/// </summary>
		private readonly List<int> _m_Fashions = new List<int>();
		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, Name = @"m_Fashions")]
		public List<int> m_Fashions
		{
			get { return _m_Fashions; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

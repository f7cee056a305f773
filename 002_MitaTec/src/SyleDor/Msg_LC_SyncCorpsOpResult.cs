/*
 * Protobuf-net message reporting a required result code, an optional nickname and two optional int
 * amounts, m_Gold and m_GoldCash. Optional members are written only when they differ from their
 * defaults.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_LC_SyncCorpsOpResult")]
	[Serializable]
	public class Msg_LC_SyncCorpsOpResult : IExtensible
	{
		private int _m_Result;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_Result")]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}

		/// <summary>
		/// Initialised to the same value as its DefaultValue, so an unchanged nickname is skipped
		/// on write and a missing one reads back as that initial value.
		/// </summary>
		private string _m_Nickname = "";
		[ProtoMember(2, IsRequired = false, DataFormat = DataFormat.Default, Name = @"m_Nickname")]
		[System.ComponentModel.DefaultValue("")]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}

		private int _m_Gold = default(int);
		[ProtoMember(3, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"m_Gold")]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_Gold
		{
			get { return _m_Gold; }
			set { _m_Gold = value; }
		}

		/// <summary>
		/// If both amounts are 0, nothing is written for tags 3 and 4; a value of 200 takes three
		/// bytes with its key.
		/// </summary>
		private int _m_GoldCash = default(int);
		[ProtoMember(4, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"m_GoldCash")]
		[System.ComponentModel.DefaultValue(default(int))]
		public int m_GoldCash
		{
			get { return _m_GoldCash; }
			set { _m_GoldCash = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

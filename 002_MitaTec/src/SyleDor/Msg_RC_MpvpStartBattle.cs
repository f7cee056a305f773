/*
 * Carries three required fields: an int BattleLeftMs, a countdown flag and an int CountDownLeftMs.
 * All three are written on every serialize, whatever their values.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_MpvpStartBattle")]
	public class Msg_RC_MpvpStartBattle : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// If the value is a count of milliseconds, as the name suggests, the int range tops out at
		/// 2,147,483,647, roughly 24.8 days.
		/// </summary>
		private int _BattleLeftMs;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="BattleLeftMs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BattleLeftMs
		{
			get { return _BattleLeftMs; }
			set { _BattleLeftMs = value; }
		}

		private bool _IsNeedCountDown;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="IsNeedCountDown", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsNeedCountDown
		{
			get { return _IsNeedCountDown; }
			set { _IsNeedCountDown = value; }
		}

		/// <summary>
		/// This is required even when IsNeedCountDown is false, so a value is sent in that case
		/// too. For example, 0 costs one varint byte.
		/// </summary>
		private int _CountDownLeftMs;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="CountDownLeftMs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CountDownLeftMs
		{
			get { return _CountDownLeftMs; }
			set { _CountDownLeftMs = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

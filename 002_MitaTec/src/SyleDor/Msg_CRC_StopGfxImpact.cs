/*
 * Names a target id and an impact index for protobuf-net; both fields are required, so each
 * serialization writes both even when they are 0.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_CRC_StopGfxImpact")]
	public class Msg_CRC_StopGfxImpact : IExtensible
	{
		/// <summary>
		/// Both ids are TwosComplement varints: 5 takes one byte after its tag, while any negative
		/// id takes ten.
		/// </summary>
		private int _target_id;
	    private int _impact_index_id;
	    private IExtension extensionObject;
		
		public Msg_CRC_StopGfxImpact()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="target_id", DataFormat=DataFormat.TwosComplement)]
		public int target_id
		{
			get
			{
				return this._target_id;
			}
			set
			{
				this._target_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="impact_index_id", DataFormat=DataFormat.TwosComplement)]
		public int impact_index_id
		{
			get
			{
				return this._impact_index_id;
			}
			set
			{
				this._impact_index_id = value;
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}

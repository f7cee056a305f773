/*
 * Single-flag protobuf-net message; is_force is required, so false is sent explicitly as a varint
 * 0 rather than left out.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_CR_Quit")]
	public class Msg_CR_Quit : IExtensible
	{
		private bool _is_force;
        private IExtension extensionObject;
		
		public Msg_CR_Quit()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="is_force", DataFormat=DataFormat.Default)]
		public bool is_force
		{
			get
			{
				return this._is_force;
			}
			set
			{
				this._is_force = value;
			}
		}
		
		/// <summary>
		/// Keeps unknown fields so they survive a read and re-write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}

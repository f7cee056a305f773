/*
 * Single-flag protobuf-net message whose required is_debug is written on every serialization,
 * encoded as a one-byte varint 0 or 1 after its tag.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_CR_SwitchDebug")]
	public class Msg_CR_SwitchDebug : IExtensible
	{
		private bool _is_debug;

	    /// <summary>
	    /// Stays null until protobuf-net requests it with createIfMissing set to true.
	    /// </summary>
	    private IExtension extensionObject;
		
		public Msg_CR_SwitchDebug()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="is_debug", DataFormat= DataFormat.Default)]
		public bool is_debug
		{
			get
			{
				return this._is_debug;
			}
			set
			{
				this._is_debug = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}

/*
 * Pairs a controller id with a controlled id and a control_or_release flag as a protobuf-net
 * message. All three members are required, so a default instance still serializes as ids 0 and 0
 * with the flag false.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_ControlObject")]
	public class Msg_RC_ControlObject : IExtensible
	{
		private int _controller_id;
        private int _controlled_id;
        private bool _control_or_release;
        private IExtension extensionObject;
		
		public Msg_RC_ControlObject()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="controller_id", DataFormat=DataFormat.TwosComplement)]
		public int controller_id
		{
			get
			{
				return this._controller_id;
			}
			set
			{
				this._controller_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="controlled_id", DataFormat=DataFormat.TwosComplement)]
		public int controlled_id
		{
			get
			{
				return this._controlled_id;
			}
			set
			{
				this._controlled_id = value;
			}
		}
		
		/// <summary>
		/// Written even when false because it is required, so the receiver gets an explicit value
		/// instead of relying on a default.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="control_or_release", DataFormat=DataFormat.Default)]
		public bool control_or_release
		{
			get
			{
				return this._control_or_release;
			}
			set
			{
				this._control_or_release = value;
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}

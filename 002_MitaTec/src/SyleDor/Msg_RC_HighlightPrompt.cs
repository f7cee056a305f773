/*
 * Sends a dict_id string plus an ordered list of string arguments through protobuf-net, with each
 * argument written as a separate tag-2 entry.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_HighlightPrompt")]
	public class Msg_RC_HighlightPrompt : IExtensible
	{
	  private string _dict_id;
        /// <summary>
        /// Created in the constructor and exposed without a setter; entries keep the order they
        /// were added in, duplicates are kept, and an empty list writes nothing.
        /// </summary>
        private readonly List<string> _argument;
        private IExtension extensionObject;
		
		public Msg_RC_HighlightPrompt()
		{
			this._argument = new List<string>();
		}
		
		[ProtoMember(1, IsRequired=true, Name="dict_id", DataFormat=DataFormat.Default)]
		public string dict_id
		{
			get
			{
				return this._dict_id;
			}
			set
			{
				this._dict_id = value;
			}
		}
		
		[ProtoMember(2, Name="argument", DataFormat=DataFormat.Default)]
		public List<string> argument
		{
			get
			{
				return this._argument;
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}

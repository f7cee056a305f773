/*
 * Carries a list of per-object debug entries as one protobuf-net message. Each entry is the nested
 * DebugSpaceInfo contract, written as its own length-delimited record under tag 1, one record per
 * list item in list order. An empty list writes nothing for tag 1, so an empty message serializes
 * to zero bytes apart from any kept unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_DebugSpaceInfo")]
	public class Msg_RC_DebugSpaceInfo : IExtensible
	{
		/// <summary>
		/// Readonly and created in the constructor, so the getter never returns null and
		/// protobuf-net appends decoded entries to this same list.
		/// </summary>
		private readonly List<Msg_RC_DebugSpaceInfo.DebugSpaceInfo> _space_infos;

        private IExtension extensionObject;
		
		public Msg_RC_DebugSpaceInfo()
		{
			this._space_infos = new List<Msg_RC_DebugSpaceInfo.DebugSpaceInfo>();
		}
		
		[ProtoMember(1, Name="space_infos", DataFormat=DataFormat.Default)]
		public List<Msg_RC_DebugSpaceInfo.DebugSpaceInfo> space_infos
		{
			get
			{
				return this._space_infos;
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[Serializable]
		[ProtoContract(Name="DebugSpaceInfo")]
		public class DebugSpaceInfo : IExtensible
		{
			private int _obj_id;
            private bool _is_player;
            private float _pos_x;
            private float _pos_z;
            private float _face_dir;
            private IExtension extensionObject;
			
			public DebugSpaceInfo()
			{
			}
			
			[ProtoMember(1, IsRequired=true, Name="obj_id", DataFormat=DataFormat.TwosComplement)]
			public int obj_id
			{
				get
				{
					return this._obj_id;
				}
				set
				{
					this._obj_id = value;
				}
			}
			
			[ProtoMember(2, IsRequired=true, Name="is_player", DataFormat=DataFormat.Default)]
			public bool is_player
			{
				get
				{
					return this._is_player;
				}
				set
				{
					this._is_player = value;
				}
			}
			
			/// <summary>
			/// FixedSize floats take four bytes each regardless of value, so pos_x, pos_z and
			/// face_dir together cost fifteen bytes per entry, counting their one-byte tags.
			/// </summary>
			[ProtoMember(3, IsRequired=true, Name="pos_x", DataFormat=DataFormat.FixedSize)]
			public float pos_x
			{
				get
				{
					return this._pos_x;
				}
				set
				{
					this._pos_x = value;
				}
			}
			
			[ProtoMember(4, IsRequired=true, Name="pos_z", DataFormat=DataFormat.FixedSize)]
			public float pos_z
			{
				get
				{
					return this._pos_z;
				}
				set
				{
					this._pos_z = value;
				}
			}
			
			[ProtoMember(5, IsRequired=true, Name="face_dir", DataFormat=DataFormat.FixedSize)]
			public float face_dir
			{
				get
				{
					return this._face_dir;
				}
				set
				{
					this._face_dir = value;
				}
			}
			
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}
	}
}

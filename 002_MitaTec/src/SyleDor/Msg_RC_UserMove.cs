/*
 * Reports a role's movement state as a protobuf-net message. role_id is required, while is_moving,
 * move_direction and the integer position pair are optional. The optional members are held in
 * nullable fields and read back as false or 0 when absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_UserMove")]
	public class Msg_RC_UserMove : IExtensible
	{
		private int _role_id;
        /// <summary>
        /// A value of false matches the declared default, so protobuf-net leaves it off the wire
        /// and the reader gets false from the unset field; stopped and unreported therefore decode
        /// alike.
        /// </summary>
        private bool? _is_moving;
        private int? _move_direction;
        /// <summary>
        /// Positions are ints sent as TwosComplement varints, so a negative coordinate such as -1
        /// costs ten bytes, while 0 is omitted entirely as the default.
        /// </summary>
        private int? _cur_pos_x;
        private int? _cur_pos_z;
        private IExtension extensionObject;
		
		public Msg_RC_UserMove()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="role_id", DataFormat=DataFormat.TwosComplement)]
		public int role_id
		{
			get
			{
				return this._role_id;
			}
			set
			{
				this._role_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=false, Name="is_moving", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool is_moving
		{
			get
			{
				return this._is_moving.GetValueOrDefault();
			}
			set
			{
				this._is_moving = new bool?(value);
			}
		}
		
		[ProtoMember(3, IsRequired=false, Name="move_direction", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int move_direction
		{
			get
			{
				return this._move_direction.GetValueOrDefault();
			}
			set
			{
				this._move_direction = new int?(value);
			}
		}
		
		[ProtoMember(4, IsRequired=false, Name="cur_pos_x", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int cur_pos_x
		{
			get
			{
				return this._cur_pos_x.GetValueOrDefault();
			}
			set
			{
				this._cur_pos_x = new int?(value);
			}
		}
		
		[ProtoMember(5, IsRequired=false, Name="cur_pos_z", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int cur_pos_z
		{
			get
			{
				return this._cur_pos_z.GetValueOrDefault();
			}
			set
			{
				this._cur_pos_z = new int?(value);
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}

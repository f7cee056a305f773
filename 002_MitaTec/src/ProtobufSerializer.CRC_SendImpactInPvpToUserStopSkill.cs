public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{

	/// <summary>
	/// Merges one encoded message into obj, or into a new instance when obj is null, and never
	/// returns null. The loop reads field headers until ReadFieldHeader returns 0 at the end of the
	/// message or sub-item. Each known number from 1 to 11 sets one member, so fields may arrive in
	/// any order and a repeated number keeps its last value. Members whose field is absent keep
	/// whatever obj already held.
	/// </summary>
	private static SyleDor.Msg_CRC_SendImpactToEntityInPvp ReadMsg_CRC_SendImpactToEntityInPvp(SyleDor.Msg_CRC_SendImpactToEntityInPvp obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// The nested inequality checks work as a switch on the field number; each else branch
			// handles one known number, checked from 1 upward.
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (field != 10)
												{
													if (field != 11)
													{
														// Reached only for field numbers outside 1 to 11.
														// The instance is created first so
														// AppendExtensionData has an object to store the
														// unread field on, and the writer's
														// AppendExtensionData can emit it again instead of
														// dropping it.
														if (obj == null)
														{
															obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
															ProtoBuf.ProtoReader.NoteObject(obj, reader);
														}
														reader.AppendExtensionData(obj);
													}
													else
													{
														if (obj == null)
														{
															obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
															ProtoBuf.ProtoReader.NoteObject(obj, reader);
														}
														// hit_count_id is the only 64-bit signed member
														// here; as a varint it can take up to ten bytes on
														// the wire.
														obj.hit_count_id = reader.ReadInt64();
													}
												}
												else
												{
													if (obj == null)
													{
														obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
														ProtoBuf.ProtoReader.NoteObject(obj, reader);
													}
													obj.hit_count = reader.ReadInt32();
												}
											}
											else
											{
												if (obj == null)
												{
													obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
													ProtoBuf.ProtoReader.NoteObject(obj, reader);
												}
												obj.target_dir = reader.ReadInt32();
											}
										}
										else
										{
											if (obj == null)
											{
												obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
												ProtoBuf.ProtoReader.NoteObject(obj, reader);
											}
											// target_pos, like sender_pos, is read as an unsigned
											// 64-bit varint rather than a 32-bit value.
											obj.target_pos = reader.ReadUInt64();
										}
									}
									else
									{
										if (obj == null)
										{
											obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
											ProtoBuf.ProtoReader.NoteObject(obj, reader);
										}
										obj.sender_dir = reader.ReadInt32();
									}
								}
								else
								{
									if (obj == null)
									{
										obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
										ProtoBuf.ProtoReader.NoteObject(obj, reader);
									}
									obj.sender_pos = reader.ReadUInt64();
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								obj.duration = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							obj.skill_index_id = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						obj.impact_index_id = reader.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.target_id = reader.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.sender_id = reader.ReadInt32();
			}
		}
		// With an empty payload the loop body never runs, so the instance is created here and a
		// zero-byte message decodes to a new object with its initial values rather than to null.
		if (obj == null)
		{
			obj = new SyleDor.Msg_CRC_SendImpactToEntityInPvp();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes the five members as varint fields 1 to 5 in ascending field-number order, then any
	/// extension data kept from an earlier read. Only role_id is omitted when zero. The other four
	/// are always written, so a zero skill_index_id still costs two bytes: tag 0x10 ((2 &lt;&lt; 3)
	/// | 0) followed by value 0x00.
	/// </summary>
	private static void WriteMsg_CRC_Skill(SyleDor.Msg_CRC_Skill obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact message type is accepted; an instance of a derived type is rejected
		// through ThrowUnexpectedSubtype before anything is written.
		if (obj.GetType() != typeof(SyleDor.Msg_CRC_Skill))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_Skill), obj.GetType());
		}
		// Members are read once into locals. The writes below follow field numbers, not the order
		// of these reads.
		int role_id = obj.role_id;
		ulong stand_pos = obj.stand_pos;
		int face_direction = obj.face_direction;
		int want_face_dir = obj.want_face_dir;
		int skill_index_id = obj.skill_index_id;
		// A zero role_id is skipped. On reading, a missing field 1 leaves role_id at whatever the
		// target object held, which for a new instance is its initial value.
		if (role_id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(role_id, writer);
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(skill_index_id, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt64(stand_pos, writer);
		// WriteInt32 with Variant sign-extends to 64 bits, so a negative direction takes ten value
		// bytes while small non-negative ones take one.
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(face_direction, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(want_face_dir, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirror of WriteMsg_CRC_Skill. It sets fields 1 to 5 by number in any order and keeps other
	/// numbers as extension data. It returns a new instance when obj is null, even for an empty
	/// payload.
	/// </summary>
	private static SyleDor.Msg_CRC_Skill ReadMsg_CRC_Skill(SyleDor.Msg_CRC_Skill obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (obj == null)
								{
									obj = new SyleDor.Msg_CRC_Skill();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									obj = new SyleDor.Msg_CRC_Skill();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								obj.want_face_dir = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new SyleDor.Msg_CRC_Skill();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							obj.face_direction = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new SyleDor.Msg_CRC_Skill();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						obj.stand_pos = reader.ReadUInt64();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_Skill();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.skill_index_id = reader.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_Skill();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.role_id = reader.ReadInt32();
			}
		}
		// An empty payload creates the instance here so the caller never receives null.
		if (obj == null)
		{
			obj = new SyleDor.Msg_CRC_Skill();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes target_id and impact_index_id as varint fields 1 and 2, always, even when zero. For
	/// example, target_id 5 and impact_index_id 2 produce the bytes 08 05 10 02, followed by any
	/// stored extension data.
	/// </summary>
	private static void WriteMsg_CRC_StopGfxImpact(SyleDor.Msg_CRC_StopGfxImpact obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SyleDor.Msg_CRC_StopGfxImpact))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_StopGfxImpact), obj.GetType());
		}
		int target_id = obj.target_id;
		int impact_index_id = obj.impact_index_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(target_id, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(impact_index_id, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads fields 1 and 2 into target_id and impact_index_id. Any other number is kept as
	/// extension data, and a missing field leaves the existing member value.
	/// </summary>
	private static SyleDor.Msg_CRC_StopGfxImpact ReadMsg_CRC_StopGfxImpact(SyleDor.Msg_CRC_StopGfxImpact obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_StopGfxImpact();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_StopGfxImpact();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.impact_index_id = reader.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_StopGfxImpact();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.target_id = reader.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new SyleDor.Msg_CRC_StopGfxImpact();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Same rule as WriteMsg_CRC_Skill: role_id is written only when non-zero, while skill_index_id
	/// is always written. A message with role_id 0 and skill_index_id 0 therefore encodes as just
	/// 10 00.
	/// </summary>
	private static void WriteMsg_CRC_StopSkill(SyleDor.Msg_CRC_StopSkill obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SyleDor.Msg_CRC_StopSkill))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_StopSkill), obj.GetType());
		}
		int role_id = obj.role_id;
		int skill_index_id = obj.skill_index_id;
		if (role_id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(role_id, writer);
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(skill_index_id, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirror of WriteMsg_CRC_StopSkill, with role_id from field 1 and skill_index_id from field 2.
	/// Absent fields keep obj's values, so an omitted zero role_id is only restored as zero when
	/// the target starts with zero.
	/// </summary>
	private static SyleDor.Msg_CRC_StopSkill ReadMsg_CRC_StopSkill(SyleDor.Msg_CRC_StopSkill obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_StopSkill();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_StopSkill();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.skill_index_id = reader.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_StopSkill();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.role_id = reader.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new SyleDor.Msg_CRC_StopSkill();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes m_MsgId as length-delimited field 1 when non-null, then each m_Args element as its
	/// own nested field-2 record, then any stored extension data.
	/// </summary>
	private static void WriteMsg_CRC_StoryMessage(SyleDor.Msg_CRC_StoryMessage obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SyleDor.Msg_CRC_StoryMessage))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_StoryMessage), obj.GetType());
		}
		string m_MsgId = obj.m_MsgId;
		System.Collections.Generic.List<SyleDor.Msg_CRC_StoryMessage.MessageArg> m_Args = obj.m_Args;
		if (m_MsgId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(m_MsgId, writer);
		}
		// A null list writes nothing, and so does an empty one. A two-element list produces two
		// separate records tagged 0x12 ((2 << 3) | 2) rather than one packed block.
		if (m_Args != null)
		{
			System.Collections.Generic.List<SyleDor.Msg_CRC_StoryMessage.MessageArg>.Enumerator enumerator = m_Args.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SyleDor.Msg_CRC_StoryMessage.MessageArg arg = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested write so the element is emitted
				// as one length-prefixed record that the reader can bound with its own
				// StartSubItem.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(arg, writer);
				WriteMsg_CRC_StoryMessage_MessageArg(arg, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirror of WriteMsg_CRC_StoryMessage. Field 1 sets m_MsgId, each run of field-2 records is
	/// decoded element by element, and any other number is kept as extension data.
	/// </summary>
	private static SyleDor.Msg_CRC_StoryMessage ReadMsg_CRC_StoryMessage(SyleDor.Msg_CRC_StoryMessage obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_StoryMessage();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_StoryMessage();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// When the target already has an m_Args list, elements are appended to it, so
					// reading into a populated object extends that list rather than replacing it.
					System.Collections.Generic.List<SyleDor.Msg_CRC_StoryMessage.MessageArg> list = obj.m_Args;
					if (list == null)
					{
						list = new System.Collections.Generic.List<SyleDor.Msg_CRC_StoryMessage.MessageArg>();
					}
					int fieldNumber;
					// The do/while first consumes the element whose header the outer loop just
					// read. TryReadFieldHeader then continues only while the next header carries
					// the same field number. Any other number stops the loop unconsumed, and the
					// outer while picks it up.
					do
					{
						fieldNumber = reader.FieldNumber;
						// StartSubItem limits the reader to this element's length prefix, so the
						// nested ReadFieldHeader loop ends at the element boundary. EndSubItem
						// returns to the outer message.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each element is decoded into a fresh instance by passing null; existing
						// elements are never merged into.
						SyleDor.Msg_CRC_StoryMessage.MessageArg item = ReadMsg_CRC_StoryMessage_MessageArg(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_StoryMessage();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// The result is assigned only when non-null, so a null from ReadString leaves
				// m_MsgId unchanged.
				string text = reader.ReadString();
				if (text != null)
				{
					obj.m_MsgId = text;
				}
			}
		}
		if (obj == null)
		{
			obj = new SyleDor.Msg_CRC_StoryMessage();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// val_type is always written as varint field 1, even when zero. str_val is written as field 2
	/// only when non-null. The minimum output is therefore 08 00 plus any extension data.
	/// </summary>
	private static void WriteMsg_CRC_StoryMessage_MessageArg(SyleDor.Msg_CRC_StoryMessage.MessageArg obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SyleDor.Msg_CRC_StoryMessage.MessageArg))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_StoryMessage.MessageArg), obj.GetType());
		}
		int val_type = obj.val_type;
		string str_val = obj.str_val;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(val_type, writer);
		if (str_val != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(str_val, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes one story argument: field 1 goes to val_type, field 2 to str_val when ReadString
	/// returns non-null, and any other number is kept as extension data.
	/// </summary>
	private static SyleDor.Msg_CRC_StoryMessage.MessageArg ReadMsg_CRC_StoryMessage_MessageArg(SyleDor.Msg_CRC_StoryMessage.MessageArg obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_StoryMessage.MessageArg();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_StoryMessage.MessageArg();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string text = reader.ReadString();
					if (text != null)
					{
						obj.str_val = text;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_StoryMessage.MessageArg();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.val_type = reader.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new SyleDor.Msg_CRC_StoryMessage.MessageArg();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes 13 fields in number order. The integers and follow_dead use varints, the three
	/// coordinates use Fixed32, and the two strings are skipped when null. Every non-string field
	/// is written even when zero or false, so the smallest encoding is 31 bytes: 2 bytes each for
	/// fields 1 to 5 and 7 to 9, plus 5 bytes each for fields 10 to 12.
	/// </summary>
	private static void WriteMsg_CRC_SummonNpc(SyleDor.Msg_CRC_SummonNpc obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SyleDor.Msg_CRC_SummonNpc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_SummonNpc), obj.GetType());
		}
		int npc_id = obj.npc_id;
		int owner_id = obj.owner_id;
		int summon_owner_id = obj.summon_owner_id;
		int owner_skillid = obj.owner_skillid;
		int link_id = obj.link_id;
		string model_prefab = obj.model_prefab;
		int skill_id = obj.skill_id;
		int ai_id = obj.ai_id;
		bool follow_dead = obj.follow_dead;
		float pos_x = obj.pos_x;
		float pos_y = obj.pos_y;
		float pos_z = obj.pos_z;
		string ai_params = obj.ai_params;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(npc_id, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(owner_id, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(summon_owner_id, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(owner_skillid, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(link_id, writer);
		// model_prefab and ai_params are the only members that can be left out entirely, and only
		// when null.
		if (model_prefab != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(model_prefab, writer);
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(skill_id, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(ai_id, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
		// WriteBoolean stores false as varint 0 and true as varint 1, so this field always takes
		// two bytes.
		ProtoBuf.ProtoWriter.WriteBoolean(follow_dead, writer);
		// Fixed32 gives each coordinate exactly four value bytes whatever its magnitude. The
		// header for field 10 is the single byte 0x55 ((10 << 3) | 5).
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(pos_x, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(pos_y, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(pos_z, writer);
		if (ai_params != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(ai_params, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirror of WriteMsg_CRC_SummonNpc for field numbers 1 to 13. Numbers 10 to 12 are read with
	/// ReadSingle to match the Fixed32 writes, the two strings are assigned only when non-null, and
	/// any other number is kept as extension data.
	/// </summary>
	private static SyleDor.Msg_CRC_SummonNpc ReadMsg_CRC_SummonNpc(SyleDor.Msg_CRC_SummonNpc obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (field != 10)
												{
													if (field != 11)
													{
														if (field != 12)
														{
															if (field != 13)
															{
																if (obj == null)
																{
																	obj = new SyleDor.Msg_CRC_SummonNpc();
																	ProtoBuf.ProtoReader.NoteObject(obj, reader);
																}
																reader.AppendExtensionData(obj);
															}
															else
															{
																if (obj == null)
																{
																	obj = new SyleDor.Msg_CRC_SummonNpc();
																	ProtoBuf.ProtoReader.NoteObject(obj, reader);
																}
																// A null result leaves ai_params as it was; only a
																// non-null string replaces it.
																string text2 = reader.ReadString();
																if (text2 != null)
																{
																	obj.ai_params = text2;
																}
															}
														}
														else
														{
															if (obj == null)
															{
																obj = new SyleDor.Msg_CRC_SummonNpc();
																ProtoBuf.ProtoReader.NoteObject(obj, reader);
															}
															obj.pos_z = reader.ReadSingle();
														}
													}
													else
													{
														if (obj == null)
														{
															obj = new SyleDor.Msg_CRC_SummonNpc();
															ProtoBuf.ProtoReader.NoteObject(obj, reader);
														}
														obj.pos_y = reader.ReadSingle();
													}
												}
												else
												{
													if (obj == null)
													{
														obj = new SyleDor.Msg_CRC_SummonNpc();
														ProtoBuf.ProtoReader.NoteObject(obj, reader);
													}
													obj.pos_x = reader.ReadSingle();
												}
											}
											else
											{
												if (obj == null)
												{
													obj = new SyleDor.Msg_CRC_SummonNpc();
													ProtoBuf.ProtoReader.NoteObject(obj, reader);
												}
												obj.follow_dead = reader.ReadBoolean();
											}
										}
										else
										{
											if (obj == null)
											{
												obj = new SyleDor.Msg_CRC_SummonNpc();
												ProtoBuf.ProtoReader.NoteObject(obj, reader);
											}
											obj.ai_id = reader.ReadInt32();
										}
									}
									else
									{
										if (obj == null)
										{
											obj = new SyleDor.Msg_CRC_SummonNpc();
											ProtoBuf.ProtoReader.NoteObject(obj, reader);
										}
										obj.skill_id = reader.ReadInt32();
									}
								}
								else
								{
									if (obj == null)
									{
										obj = new SyleDor.Msg_CRC_SummonNpc();
										ProtoBuf.ProtoReader.NoteObject(obj, reader);
									}
									// Same null rule as ai_params: model_prefab changes only when
									// a non-null string is read.
									string text3 = reader.ReadString();
									if (text3 != null)
									{
										obj.model_prefab = text3;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new SyleDor.Msg_CRC_SummonNpc();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								obj.link_id = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new SyleDor.Msg_CRC_SummonNpc();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							obj.owner_skillid = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new SyleDor.Msg_CRC_SummonNpc();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						obj.summon_owner_id = reader.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new SyleDor.Msg_CRC_SummonNpc();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					obj.owner_id = reader.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_SummonNpc();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.npc_id = reader.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new SyleDor.Msg_CRC_SummonNpc();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// user_id is always written, even when zero, unlike role_id in the StopSkill and Skill
	/// writers. The shortest output is therefore the two bytes 08 00.
	/// </summary>
	private static void WriteMsg_CRC_UserStopSkill(SyleDor.Msg_CRC_UserStopSkill obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SyleDor.Msg_CRC_UserStopSkill))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_UserStopSkill), obj.GetType());
		}
		int user_id = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(user_id, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads field 1 into user_id and keeps every other number as extension data. When no fields
	/// are present, a new instance is returned.
	/// </summary>
	private static SyleDor.Msg_CRC_UserStopSkill ReadMsg_CRC_UserStopSkill(SyleDor.Msg_CRC_UserStopSkill obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_UserStopSkill();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new SyleDor.Msg_CRC_UserStopSkill();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.user_id = reader.ReadInt32();
			}
		}
		// Guarantees a non-null result for an empty payload, as in the other readers.
		if (obj == null)
		{
			obj = new SyleDor.Msg_CRC_UserStopSkill();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}

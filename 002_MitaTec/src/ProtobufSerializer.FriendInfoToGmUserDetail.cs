/*
 * Converts the game's friend and GM user message types to and from the protobuf wire format
 * through protobuf-net's low-level ProtoReader and ProtoWriter API, for a TypeModel subclass. Each
 * Write method rejects subclasses, writes known fields in ascending field-number order as a header
 * followed by a value, and then appends any stored extension data. Each Read method loops over
 * field headers until the reader reports 0, creates and registers the target object on first need,
 * assigns fields by number, and passes unknown numbers to extension data. Enums are mapped to
 * explicit wire numbers, and any other value throws. GmUserDetail nests GmProperty items as
 * length-delimited sub-messages, so its methods call the GmProperty pair between StartSubItem and
 * EndSubItem.
 */
using System;
using SyleDor;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Passing null builds a new FriendInfoForMsg, and passing an instance merges the stream into
	/// it. Fields map as 1 Guid, 2 Nickname, 3 HeroId, 4 Level, 5 FightingScore, 6 IsOnline, 7
	/// IsBlack, 8 VipMedalId. A field number that appears twice is assigned twice, so the last
	/// occurrence wins.
	/// </summary>
	private static FriendInfoForMsg ReadFriendInfoForMsg(FriendInfoForMsg friendInfoForMsg, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop, so this method reads only its own bounded region.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											// An unrecognised field number still needs an object
											// to hold the data. AppendExtensionData consumes the
											// field's payload, so the next ReadFieldHeader starts
											// on a fresh header.
											if (friendInfoForMsg == null)
											{
												friendInfoForMsg = new FriendInfoForMsg();
												// Each branch registers a newly created instance
												// with the reader right after construction, before
												// any field value is assigned to it.
												ProtoReader.NoteObject(friendInfoForMsg, source);
											}
											source.AppendExtensionData(friendInfoForMsg);
										}
										else
										{
											if (friendInfoForMsg == null)
											{
												friendInfoForMsg = new FriendInfoForMsg();
												ProtoReader.NoteObject(friendInfoForMsg, source);
											}
											// Fields 3, 4, 5 and 8 are read as plain int32
											// varints, which must match the int32 writes on the
											// sending side.
											int vipMedalId = source.ReadInt32();
											friendInfoForMsg.VipMedalId = vipMedalId;
										}
									}
									else
									{
										if (friendInfoForMsg == null)
										{
											friendInfoForMsg = new FriendInfoForMsg();
											ProtoReader.NoteObject(friendInfoForMsg, source);
										}
										// Protobuf booleans are varints, and ReadBoolean turns the
										// decoded number into true or false.
										bool isBlack = source.ReadBoolean();
										friendInfoForMsg.IsBlack = isBlack;
									}
								}
								else
								{
									if (friendInfoForMsg == null)
									{
										friendInfoForMsg = new FriendInfoForMsg();
										ProtoReader.NoteObject(friendInfoForMsg, source);
									}
									bool isOnline = source.ReadBoolean();
									friendInfoForMsg.IsOnline = isOnline;
								}
							}
							else
							{
								if (friendInfoForMsg == null)
								{
									friendInfoForMsg = new FriendInfoForMsg();
									ProtoReader.NoteObject(friendInfoForMsg, source);
								}
								int fightingScore = source.ReadInt32();
								friendInfoForMsg.FightingScore = fightingScore;
							}
						}
						else
						{
							if (friendInfoForMsg == null)
							{
								friendInfoForMsg = new FriendInfoForMsg();
								ProtoReader.NoteObject(friendInfoForMsg, source);
							}
							int level = source.ReadInt32();
							friendInfoForMsg.Level = level;
						}
					}
					else
					{
						if (friendInfoForMsg == null)
						{
							friendInfoForMsg = new FriendInfoForMsg();
							ProtoReader.NoteObject(friendInfoForMsg, source);
						}
						int heroId = source.ReadInt32();
						friendInfoForMsg.HeroId = heroId;
					}
				}
				else
				{
					if (friendInfoForMsg == null)
					{
						friendInfoForMsg = new FriendInfoForMsg();
						ProtoReader.NoteObject(friendInfoForMsg, source);
					}
					string nickname = source.ReadString();
					// The null check means a null from ReadString never clears a Nickname that a
					// merged-into instance already held.
					if (nickname != null)
					{
						friendInfoForMsg.Nickname = nickname;
					}
				}
			}
			else
			{
				if (friendInfoForMsg == null)
				{
					friendInfoForMsg = new FriendInfoForMsg();
					ProtoReader.NoteObject(friendInfoForMsg, source);
				}
				// Field 1 is decoded as an unsigned 64-bit varint, so values above long.MaxValue
				// are kept without a sign change.
				ulong guid = source.ReadUInt64();
				friendInfoForMsg.Guid = guid;
			}
		}
		// A message with no fields at all, such as a zero-length sub-item, still returns a fresh
		// default object rather than null.
		if (friendInfoForMsg == null)
		{
			friendInfoForMsg = new FriendInfoForMsg();
			ProtoReader.NoteObject(friendInfoForMsg, source);
		}
		return friendInfoForMsg;
	}

	/// <summary>
	/// The exact type check throws for any subclass, because only GmProperty's own two fields would
	/// be written. A null Key or Value is left out of the output entirely, and a reader then leaves
	/// that property untouched.
	/// </summary>
	private static void WriteGmProperty(GmProperty gmProperty, ProtoWriter dest)
	{
		if (gmProperty.GetType() != typeof(GmProperty))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GmProperty), gmProperty.GetType());
		}
		string key = gmProperty.Key;
		if (key != null)
		{
			// WireType.String is protobuf's length-delimited type, and the writer emits the byte
			// length before the UTF-8 text.
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(key, dest);
		}
		string value = gmProperty.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		// Extension data goes after the known fields, so unknown fields captured by ReadGmProperty
		// are sent back out when the object is written again.
		ProtoWriter.AppendExtensionData(gmProperty, dest);
	}

	/// <summary>
	/// Field 1 sets Key and field 2 sets Value. ReadGmUserDetail calls this with null for each list
	/// element, so each call yields a new object.
	/// </summary>
	private static GmProperty ReadGmProperty(GmProperty gmProperty, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (gmProperty == null)
					{
						gmProperty = new GmProperty();
						ProtoReader.NoteObject(gmProperty, source);
					}
					// Numbers other than 1 and 2 are consumed into extension data instead of
					// causing an error.
					source.AppendExtensionData(gmProperty);
				}
				else
				{
					if (gmProperty == null)
					{
						gmProperty = new GmProperty();
						ProtoReader.NoteObject(gmProperty, source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						gmProperty.Value = value;
					}
				}
			}
			else
			{
				if (gmProperty == null)
				{
					gmProperty = new GmProperty();
					ProtoReader.NoteObject(gmProperty, source);
				}
				string key = source.ReadString();
				if (key != null)
				{
					gmProperty.Key = key;
				}
			}
		}
		if (gmProperty == null)
		{
			gmProperty = new GmProperty();
			ProtoReader.NoteObject(gmProperty, source);
		}
		return gmProperty;
	}

	/// <summary>
	/// The enum is written as field 1 with varint encoding, using fixed wire numbers rather than
	/// the enum's underlying values: Success becomes 1 and Failed becomes 2. For Failed, the tag
	/// byte (1&lt;&lt;3)|0 = 8 is followed by the varint 2.
	/// </summary>
	private static void WriteGmResultEnum(GmResultEnum gmResultEnum, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (gmResultEnum != GmResultEnum.Success)
		{
			if (gmResultEnum != GmResultEnum.Failed)
			{
				// Any value other than the two known members reaches ThrowEnumException, so a new
				// member added to GmResultEnum also needs a case here.
				ProtoWriter.ThrowEnumException(dest, gmResultEnum);
			}
			else
			{
				ProtoWriter.WriteInt32(2, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(1, dest);
		}
	}

	/// <summary>
	/// The incoming parameter is ignored, and the result depends only on the number read. 1 maps to
	/// Success, 2 maps to Failed, and any other number, including 0, goes to ThrowEnumException.
	/// </summary>
	private static GmResultEnum ReadGmResultEnum(GmResultEnum gmResultEnum, ProtoReader source)
	{
		GmResultEnum result;
		int num = source.ReadInt32();
		if (num != 1)
		{
			if (num != 2)
			{
				source.ThrowEnumException(typeof(GmResultEnum), num);
				// This assignment exists only because C# definite assignment requires result to
				// have a value on this path.
				result = default(GmResultEnum);
			}
			else
			{
				result = GmResultEnum.Failed;
			}
		}
		else
		{
			result = GmResultEnum.Success;
		}
		return result;
	}

	/// <summary>
	/// Online becomes 1, Offline becomes 2 and Banned becomes 3, written as a field-1 varint. Any
	/// other value goes to ThrowEnumException, so this mapping and ReadGmStateEnum must be changed
	/// together.
	/// </summary>
	private static void WriteGmStateEnum(GmStateEnum gmStateEnum, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (gmStateEnum == GmStateEnum.Online)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if (gmStateEnum == GmStateEnum.Offline)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else
		{
			if (gmStateEnum != GmStateEnum.Banned)
			{
				ProtoWriter.ThrowEnumException(dest, gmStateEnum);
			}
			else
			{
				ProtoWriter.WriteInt32(3, dest);
			}
		}
	}

	/// <summary>
	/// This is the inverse of WriteGmStateEnum: 1 gives Online, 2 gives Offline and 3 gives Banned.
	/// Any other number goes to ThrowEnumException, and the incoming parameter is ignored.
	/// </summary>
	private static GmStateEnum ReadGmStateEnum(GmStateEnum gmStateEnum, ProtoReader source)
	{
		GmStateEnum result;
		int num = source.ReadInt32();
		if (num != 1)
		{
			if (num != 2)
			{
				if (num != 3)
				{
					source.ThrowEnumException(typeof(GmStateEnum), num);
					// This assignment only gives result a value on the throwing path, as C#
					// definite assignment requires.
					result = default(GmStateEnum);
				}
				else
				{
					result = GmStateEnum.Banned;
				}
			}
			else
			{
				result = GmStateEnum.Offline;
			}
		}
		else
		{
			result = GmStateEnum.Online;
		}
		return result;
	}

	/// <summary>
	/// All seventeen fields are written unconditionally, including zeros. For example, m_HpMax =
	/// 100 produces tag 8 ((1&lt;&lt;3)|0) followed by the varint 100. Fields 1–5 are int32
	/// varints, and fields 6–17 are floats.
	/// </summary>
	private static void WriteGmUserAttribute(GmUserAttribute gmUserAttribute, ProtoWriter dest)
	{
		if (gmUserAttribute.GetType() != typeof(GmUserAttribute))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GmUserAttribute), gmUserAttribute.GetType());
		}
		int hpMax = gmUserAttribute.m_HpMax;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(hpMax, dest);
		int energyMax = gmUserAttribute.m_EnergyMax;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(energyMax, dest);
		int ad = gmUserAttribute.m_Ad;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(ad, dest);
		int adp = gmUserAttribute.m_Adp;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(adp, dest);
		int mdp = gmUserAttribute.m_Mdp;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(mdp, dest);
		float cri = gmUserAttribute.m_Cri;
		// Fixed32 stores each float as exactly four bytes, with tag (6<<3)|5 = 53 here. This must
		// stay paired with ReadSingle in ReadGmUserAttribute.
		ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(cri, dest);
		float criDamage = gmUserAttribute.m_CriDamage;
		ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(criDamage, dest);
		float backHitPow = gmUserAttribute.m_BackHitPow;
		ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(backHitPow, dest);
		float crackPow = gmUserAttribute.m_CrackPow;
		ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(crackPow, dest);
		float fireDamage = gmUserAttribute.m_FireDamage;
		ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(fireDamage, dest);
		float iceDamage = gmUserAttribute.m_IceDamage;
		ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(iceDamage, dest);
		float poisonDamage = gmUserAttribute.m_PoisonDamage;
		ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(poisonDamage, dest);
		float fireResistance = gmUserAttribute.m_FireResistance;
		ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(fireResistance, dest);
		float iceResistance = gmUserAttribute.m_IceResistance;
		ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(iceResistance, dest);
		float poisonResistance = gmUserAttribute.m_PoisonResistance;
		ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(poisonResistance, dest);
		float realDamage = gmUserAttribute.m_RealDamage;
		ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(realDamage, dest);
		float damageResist = gmUserAttribute.m_DamageResist;
		ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(damageResist, dest);
		ProtoWriter.AppendExtensionData(gmUserAttribute, dest);
	}

	/// <summary>
	/// Field numbers match WriteGmUserAttribute, with 1–5 read as int32 and 6–17 read as single. A
	/// field missing from the stream keeps whatever value the passed instance or the new instance
	/// already had.
	/// </summary>
	private static GmUserAttribute ReadGmUserAttribute(GmUserAttribute gmUserAttribute, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (num != 11)
													{
														if (num != 12)
														{
															if (num != 13)
															{
																if (num != 14)
																{
																	if (num != 15)
																	{
																		if (num != 16)
																		{
																			// Numbers above 17, or 0-less unknown numbers, are
																			// kept as extension data so they survive a rewrite.
																			if (num != 17)
																			{
																				if (gmUserAttribute == null)
																				{
																					gmUserAttribute = new GmUserAttribute();
																					ProtoReader.NoteObject(gmUserAttribute, source);
																				}
																				source.AppendExtensionData(gmUserAttribute);
																			}
																			else
																			{
																				if (gmUserAttribute == null)
																				{
																					gmUserAttribute = new GmUserAttribute();
																					ProtoReader.NoteObject(gmUserAttribute, source);
																				}
																				// ReadSingle reads the four-byte Fixed32 payload
																				// that the writer produced for field 17.
																				float damageResist = source.ReadSingle();
																				gmUserAttribute.m_DamageResist = damageResist;
																			}
																		}
																		else
																		{
																			if (gmUserAttribute == null)
																			{
																				gmUserAttribute = new GmUserAttribute();
																				ProtoReader.NoteObject(gmUserAttribute, source);
																			}
																			float realDamage = source.ReadSingle();
																			gmUserAttribute.m_RealDamage = realDamage;
																		}
																	}
																	else
																	{
																		if (gmUserAttribute == null)
																		{
																			gmUserAttribute = new GmUserAttribute();
																			ProtoReader.NoteObject(gmUserAttribute, source);
																		}
																		float poisonResistance = source.ReadSingle();
																		gmUserAttribute.m_PoisonResistance = poisonResistance;
																	}
																}
																else
																{
																	if (gmUserAttribute == null)
																	{
																		gmUserAttribute = new GmUserAttribute();
																		ProtoReader.NoteObject(gmUserAttribute, source);
																	}
																	float iceResistance = source.ReadSingle();
																	gmUserAttribute.m_IceResistance = iceResistance;
																}
															}
															else
															{
																if (gmUserAttribute == null)
																{
																	gmUserAttribute = new GmUserAttribute();
																	ProtoReader.NoteObject(gmUserAttribute, source);
																}
																float fireResistance = source.ReadSingle();
																gmUserAttribute.m_FireResistance = fireResistance;
															}
														}
														else
														{
															if (gmUserAttribute == null)
															{
																gmUserAttribute = new GmUserAttribute();
																ProtoReader.NoteObject(gmUserAttribute, source);
															}
															float poisonDamage = source.ReadSingle();
															gmUserAttribute.m_PoisonDamage = poisonDamage;
														}
													}
													else
													{
														if (gmUserAttribute == null)
														{
															gmUserAttribute = new GmUserAttribute();
															ProtoReader.NoteObject(gmUserAttribute, source);
														}
														float iceDamage = source.ReadSingle();
														gmUserAttribute.m_IceDamage = iceDamage;
													}
												}
												else
												{
													if (gmUserAttribute == null)
													{
														gmUserAttribute = new GmUserAttribute();
														ProtoReader.NoteObject(gmUserAttribute, source);
													}
													float fireDamage = source.ReadSingle();
													gmUserAttribute.m_FireDamage = fireDamage;
												}
											}
											else
											{
												if (gmUserAttribute == null)
												{
													gmUserAttribute = new GmUserAttribute();
													ProtoReader.NoteObject(gmUserAttribute, source);
												}
												float crackPow = source.ReadSingle();
												gmUserAttribute.m_CrackPow = crackPow;
											}
										}
										else
										{
											if (gmUserAttribute == null)
											{
												gmUserAttribute = new GmUserAttribute();
												ProtoReader.NoteObject(gmUserAttribute, source);
											}
											float backHitPow = source.ReadSingle();
											gmUserAttribute.m_BackHitPow = backHitPow;
										}
									}
									else
									{
										if (gmUserAttribute == null)
										{
											gmUserAttribute = new GmUserAttribute();
											ProtoReader.NoteObject(gmUserAttribute, source);
										}
										float criDamage = source.ReadSingle();
										gmUserAttribute.m_CriDamage = criDamage;
									}
								}
								else
								{
									if (gmUserAttribute == null)
									{
										gmUserAttribute = new GmUserAttribute();
										ProtoReader.NoteObject(gmUserAttribute, source);
									}
									float cri = source.ReadSingle();
									// Field 6 arrives as a Fixed32 float, unlike fields 1–5, which
									// are varints.
									gmUserAttribute.m_Cri = cri;
								}
							}
							else
							{
								if (gmUserAttribute == null)
								{
									gmUserAttribute = new GmUserAttribute();
									ProtoReader.NoteObject(gmUserAttribute, source);
								}
								int mdp = source.ReadInt32();
								gmUserAttribute.m_Mdp = mdp;
							}
						}
						else
						{
							if (gmUserAttribute == null)
							{
								gmUserAttribute = new GmUserAttribute();
								ProtoReader.NoteObject(gmUserAttribute, source);
							}
							int adp = source.ReadInt32();
							gmUserAttribute.m_Adp = adp;
						}
					}
					else
					{
						if (gmUserAttribute == null)
						{
							gmUserAttribute = new GmUserAttribute();
							ProtoReader.NoteObject(gmUserAttribute, source);
						}
						int ad = source.ReadInt32();
						gmUserAttribute.m_Ad = ad;
					}
				}
				else
				{
					if (gmUserAttribute == null)
					{
						gmUserAttribute = new GmUserAttribute();
						ProtoReader.NoteObject(gmUserAttribute, source);
					}
					int energyMax = source.ReadInt32();
					gmUserAttribute.m_EnergyMax = energyMax;
				}
			}
			else
			{
				if (gmUserAttribute == null)
				{
					gmUserAttribute = new GmUserAttribute();
					ProtoReader.NoteObject(gmUserAttribute, source);
				}
				int hpMax = source.ReadInt32();
				gmUserAttribute.m_HpMax = hpMax;
			}
		}
		// A GmUserAttribute message with no fields still returns a default-filled instance.
		if (gmUserAttribute == null)
		{
			gmUserAttribute = new GmUserAttribute();
			ProtoReader.NoteObject(gmUserAttribute, source);
		}
		return gmUserAttribute;
	}

	/// <summary>
	/// The six int fields are always written. The two time strings, fields 6 and 7, are written
	/// only when they are not null. Output follows field-number order, so GoldCash (field 8) comes
	/// after the strings even though it is an int.
	/// </summary>
	private static void WriteGmUserBasic(GmUserBasic gmUserBasic, ProtoWriter dest)
	{
		if (gmUserBasic.GetType() != typeof(GmUserBasic))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GmUserBasic), gmUserBasic.GetType());
		}
		int heroId = gmUserBasic.m_HeroId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(heroId, dest);
		int level = gmUserBasic.m_Level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(level, dest);
		int vip = gmUserBasic.m_Vip;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(vip, dest);
		int money = gmUserBasic.m_Money;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(money, dest);
		int gold = gmUserBasic.m_Gold;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(gold, dest);
		string createTime = gmUserBasic.m_CreateTime;
		// Skipping a null string means a reader leaves m_CreateTime at whatever the target object
		// already had.
		if (createTime != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(createTime, dest);
		}
		string lastLogoutTime = gmUserBasic.m_LastLogoutTime;
		if (lastLogoutTime != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(lastLogoutTime, dest);
		}
		int goldCash = gmUserBasic.m_GoldCash;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt32(goldCash, dest);
		// Any extension data collected by ReadGmUserBasic is written after field 8.
		ProtoWriter.AppendExtensionData(gmUserBasic, dest);
	}

	/// <summary>
	/// Field numbers mirror WriteGmUserBasic: 1 HeroId, 2 Level, 3 Vip, 4 Money, 5 Gold, 6
	/// CreateTime, 7 LastLogoutTime and 8 GoldCash.
	/// </summary>
	private static GmUserBasic ReadGmUserBasic(GmUserBasic gmUserBasic, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (gmUserBasic == null)
											{
												gmUserBasic = new GmUserBasic();
												ProtoReader.NoteObject(gmUserBasic, source);
											}
											source.AppendExtensionData(gmUserBasic);
										}
										else
										{
											if (gmUserBasic == null)
											{
												gmUserBasic = new GmUserBasic();
												ProtoReader.NoteObject(gmUserBasic, source);
											}
											int goldCash = source.ReadInt32();
											gmUserBasic.m_GoldCash = goldCash;
										}
									}
									else
									{
										if (gmUserBasic == null)
										{
											gmUserBasic = new GmUserBasic();
											ProtoReader.NoteObject(gmUserBasic, source);
										}
										string lastLogoutTime = source.ReadString();
										// The null check keeps an existing m_LastLogoutTime rather
										// than overwriting it with null.
										if (lastLogoutTime != null)
										{
											gmUserBasic.m_LastLogoutTime = lastLogoutTime;
										}
									}
								}
								else
								{
									if (gmUserBasic == null)
									{
										gmUserBasic = new GmUserBasic();
										ProtoReader.NoteObject(gmUserBasic, source);
									}
									string createTime = source.ReadString();
									if (createTime != null)
									{
										gmUserBasic.m_CreateTime = createTime;
									}
								}
							}
							else
							{
								if (gmUserBasic == null)
								{
									gmUserBasic = new GmUserBasic();
									ProtoReader.NoteObject(gmUserBasic, source);
								}
								int gold = source.ReadInt32();
								gmUserBasic.m_Gold = gold;
							}
						}
						else
						{
							if (gmUserBasic == null)
							{
								gmUserBasic = new GmUserBasic();
								ProtoReader.NoteObject(gmUserBasic, source);
							}
							int money = source.ReadInt32();
							gmUserBasic.m_Money = money;
						}
					}
					else
					{
						if (gmUserBasic == null)
						{
							gmUserBasic = new GmUserBasic();
							ProtoReader.NoteObject(gmUserBasic, source);
						}
						int vip = source.ReadInt32();
						gmUserBasic.m_Vip = vip;
					}
				}
				else
				{
					if (gmUserBasic == null)
					{
						gmUserBasic = new GmUserBasic();
						ProtoReader.NoteObject(gmUserBasic, source);
					}
					int level = source.ReadInt32();
					gmUserBasic.m_Level = level;
				}
			}
			else
			{
				if (gmUserBasic == null)
				{
					gmUserBasic = new GmUserBasic();
					ProtoReader.NoteObject(gmUserBasic, source);
				}
				int heroId = source.ReadInt32();
				gmUserBasic.m_HeroId = heroId;
			}
		}
		// An empty GmUserBasic message produces a default instance rather than null.
		if (gmUserBasic == null)
		{
			gmUserBasic = new GmUserBasic();
			ProtoReader.NoteObject(gmUserBasic, source);
		}
		return gmUserBasic;
	}

	/// <summary>
	/// DetailName is field 1, written only when it is not null. Each Properties element is written
	/// as its own field-2 entry, giving a repeated, non-packed layout. A null list writes no field
	/// 2, and an empty list writes nothing either.
	/// </summary>
	private static void WriteGmUserDetail(GmUserDetail gmUserDetail, ProtoWriter dest)
	{
		if (gmUserDetail.GetType() != typeof(GmUserDetail))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GmUserDetail), gmUserDetail.GetType());
		}
		string detailName = gmUserDetail.DetailName;
		if (detailName != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(detailName, dest);
		}
		System.Collections.Generic.List<GmProperty> properties = gmUserDetail.Properties;
		if (properties != null)
		{
			System.Collections.Generic.List<GmProperty> list = properties;
			int i = 0;
			while (i < list.Count)
			{
				GmProperty gmProperty = list[i];
				// The field-2 header with WireType.String marks the element as a length-delimited
				// nested message.
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// The token from StartSubItem must be passed to the matching EndSubItem after the
				// nested fields are written. This lets the writer fill in the sub-item's byte
				// length.
				SubItemToken token = ProtoWriter.StartSubItem(gmProperty, dest);
				ProtobufSerializer.WriteGmProperty(gmProperty, dest);
				ProtoWriter.EndSubItem(token, dest);
				i++;
			}
		}
		ProtoWriter.AppendExtensionData(gmUserDetail, dest);
	}

	/// <summary>
	/// Field 1 sets DetailName, and each field-2 entry adds one GmProperty to the Properties list.
	/// Other numbers go to extension data.
	/// </summary>
	private static GmUserDetail ReadGmUserDetail(GmUserDetail gmUserDetail, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (gmUserDetail == null)
					{
						gmUserDetail = new GmUserDetail();
						ProtoReader.NoteObject(gmUserDetail, source);
					}
					source.AppendExtensionData(gmUserDetail);
				}
				else
				{
					if (gmUserDetail == null)
					{
						gmUserDetail = new GmUserDetail();
						ProtoReader.NoteObject(gmUserDetail, source);
					}
					System.Collections.Generic.List<GmProperty> list = gmUserDetail.Properties;
					if (list == null)
					{
						list = new System.Collections.Generic.List<GmProperty>();
					}
					// The current field number is saved so the do/while can keep reading while the
					// next header is also field 2. For example, three consecutive properties are
					// read in one pass. If field 1 sits between them, the outer loop reaches this
					// branch again and continues with gmUserDetail.Properties.
					int fieldNumber = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<GmProperty> list2 = list;
						// StartSubItem limits the reader to this element's length prefix, so
						// ReadGmProperty's loop ends at the element boundary. EndSubItem then
						// returns the reader to the outer message.
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Passing null makes ReadGmProperty create a new GmProperty for every
						// element instead of merging into an existing one.
						GmProperty item = ProtobufSerializer.ReadGmProperty(null, source);
						ProtoReader.EndSubItem(token, source);
						list2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (gmUserDetail == null)
				{
					gmUserDetail = new GmUserDetail();
					ProtoReader.NoteObject(gmUserDetail, source);
				}
				// Field 1 is read as a length-delimited string, and a null result leaves
				// DetailName unchanged.
				string detailName = source.ReadString();
				if (detailName != null)
				{
					gmUserDetail.DetailName = detailName;
				}
			}
		}
		// An empty GmUserDetail message returns a new default instance rather than null.
		if (gmUserDetail == null)
		{
			gmUserDetail = new GmUserDetail();
			ProtoReader.NoteObject(gmUserDetail, source);
		}
		return gmUserDetail;
	}
}

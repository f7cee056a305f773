/*
 * Reads and writes, with protobuf-net's ProtoReader and ProtoWriter, the nested parts of the
 * expedition reset result message: the partner entry, the player image with its gem sub-entries,
 * and the tollgate entry. Each writer first rejects any subclass of its exact type. It then emits
 * fields in ascending field number, skips scalars that hold their default value, writes each list
 * element as its own record, and ends by appending stored unknown fields. Each reader loops over
 * field headers until ReadFieldHeader returns zero and dispatches on the field number. It creates
 * its target lazily on the first field, or at the end if none arrived, and passes unknown fields
 * to extension data. The tollgate writer calls the image writer, which in turn calls the gem
 * writer, so all three levels go into one stream.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SyleDor;

public sealed partial class ProtobufSerializer : TypeModel {
	/// <summary>
	/// Merges an ExpeditionPartner from the reader into the given instance, or into a new one when
	/// null is passed. Field 1 fills Id and field 2 fills Hp, both read as Int32 varints. Any other
	/// field number is kept as extension data rather than dropped.
	/// </summary>
	static Msg_LC_ExpeditionResetResult.ExpeditionPartner ReadExpeditionResetResultPartner(Msg_LC_ExpeditionResetResult.ExpeditionPartner partner, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
		// ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			if (field == 1) {
				// The instance is built only when the first field arrives. NoteObject registers it
				// with the reader before any of its fields are assigned.
				if (partner == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner created = new SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					partner = created;
				}
				number = reader.ReadInt32();
				partner.Id = number;
				continue;
			}
			if (field == 2) {
				if (partner == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner created = new SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					partner = created;
				}
				number = reader.ReadInt32();
				partner.Hp = number;
				continue;
			}
			// Unknown field numbers still need an instance to hold them, so one is created here as
			// well before the raw field is appended.
			if (partner == null) {
				SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner created = new SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				partner = created;
			}
			reader.AppendExtensionData(partner);
		}
		// An empty input leaves the loop at once. A fresh default partner is returned instead of
		// null, so callers always get an object.
		if (partner == null) {
			SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner created = new SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			partner = created;
		}
		return partner;
	}

	/// <summary>
	/// Writes an ImageDataMsg as fields 1 to 17. The caller has already written the field header
	/// and opened the sub-item, as the tollgate writer does for field 6.
	/// </summary>
	static void WriteExpeditionResetResultImageDataMsg(Msg_LC_ExpeditionResetResult.ImageDataMsg image, ProtoBuf.ProtoWriter writer) {
		// Only the exact ImageDataMsg type is accepted. A derived instance throws here before any
		// bytes are written, because this code writes only the base fields.
		if ((object)image.GetType() != (object)typeof(SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg), image.GetType());
		}

		// A zero Guid is not written at all, so a reader sees a missing field 1 and leaves Guid at
		// its default. HeroId, Level, FightingScore, TitleId and VipMedalId follow the same rule
		// below.
		ulong guid = image.Guid;
		if (guid != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(guid, writer);
		}

		int heroId = image.HeroId;
		if (heroId != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
		}

		string nickname = image.Nickname;
		// A null Nickname and an empty Nickname are both omitted, so after a round trip an empty
		// name can come back as whatever the target held before.
		if (nickname != null && !(nickname == "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(nickname, writer);
		}

		int level = image.Level;
		if (level != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		}

		int fightingScore = image.FightingScore;
		if (fightingScore != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(fightingScore, writer);
		}

		// A null list writes nothing. Each element gets its own field-6 header with wire type
		// String, so a list of three items produces three separate records.
		List<SyleDor.ItemDataMsg> equipInfo = image.EquipInfo;
		if (equipInfo != null) {
			foreach (SyleDor.ItemDataMsg item in equipInfo) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				// StartSubItem and EndSubItem around the nested call make the element a
				// length-delimited value. WriteItemDataMsg must therefore write only the element's
				// own fields.
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteItemDataMsg(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		// Skill, legacy, partner, xsoul, talent and fashion lists below repeat the pattern for
		// fields 7 to 12, each delegating to its own nested writer.
		List<SyleDor.SkillDataInfo> skillInfo = image.SkillInfo;
		if (skillInfo != null) {
			foreach (SyleDor.SkillDataInfo skill in skillInfo) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
				SkillDataInfoSerialize23Method(skill, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		List<SyleDor.LegacyDataMsg> legacyInfo = image.LegacyInfo;
		if (legacyInfo != null) {
			foreach (SyleDor.LegacyDataMsg legacy in legacyInfo) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(legacy, writer);
				SerializeLegacyDataMsg(legacy, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		List<SyleDor.PartnerDataMsg> partners = image.Partners;
		if (partners != null) {
			foreach (SyleDor.PartnerDataMsg partner in partners) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(partner, writer);
				WritePartnerDataMsg(partner, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		List<SyleDor.XSoulDataMsg> xSouls = image.XSouls;
		if (xSouls != null) {
			foreach (SyleDor.XSoulDataMsg xSoul in xSouls) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(xSoul, writer);
				SerializeLengthPrefixedXSoulDataMsg(xSoul, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		List<SyleDor.TalentDataMsg> talents = image.Talents;
		if (talents != null) {
			foreach (SyleDor.TalentDataMsg talent in talents) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(talent, writer);
				TalentDataMsgSerialize24Method(talent, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		List<SyleDor.FashionSynMsg> fashions = image.Fashions;
		if (fashions != null) {
			foreach (SyleDor.FashionSynMsg fashion in fashions) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(fashion, writer);
				WriteFashionSynMsg(fashion, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		int titleId = image.TitleId;
		if (titleId != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(titleId, writer);
		}

		// Gems use field 14 and go through WriteExpeditionResetResultGemInfo, which is defined
		// further down.
		List<SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo> gems = image.Gems;
		if (gems != null) {
			foreach (SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo gem in gems) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gem, writer);
				WriteExpeditionResetResultGemInfo(gem, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		int vipMedalId = image.VipMedalId;
		if (vipMedalId != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(vipMedalId, writer);
		}

		// Magics are written unpacked, one varint record per value. For field 16 the header is (16
		// << 3) | 0 = 128, encoded as the two bytes 0x80 0x01. A list [5, 7] therefore becomes
		// 0x80 0x01 0x05 0x80 0x01 0x07.
		List<int> magics = image.Magics;
		if (magics != null) {
			foreach (int magic in magics) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(magic, writer);
			}
		}

		// Refines follow the same unpacked layout as Magics, using field number 17.
		List<int> refines = image.Refines;
		if (refines != null) {
			foreach (int refine in refines) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(refine, writer);
			}
		}

		// Fields that a reader stored as extension data on this image are written back last, after
		// all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(image, writer);
	}

	/// <summary>
	/// Merges an ImageDataMsg from the reader. Passing an existing instance adds to it, and passing
	/// null creates one on the first field. Scalar fields overwrite previous values, while list
	/// fields append to the list read from the property.
	/// </summary>
	static Msg_LC_ExpeditionResetResult.ImageDataMsg ReadExpeditionResetResultImageDataMsg(Msg_LC_ExpeditionResetResult.ImageDataMsg image, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			SubItemToken token;
			if (field == 1) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				ulong guid = reader.ReadUInt64();
				image.Guid = guid;
				continue;
			}
			if (field == 2) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				number = reader.ReadInt32();
				image.HeroId = number;
				continue;
			}
			if (field == 3) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				// ReadString's result is assigned only when it is non-null, so the existing
				// Nickname is otherwise kept.
				string nickname = reader.ReadString();
				if (nickname != null) {
					image.Nickname = nickname;
				}
				continue;
			}
			if (field == 4) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				number = reader.ReadInt32();
				image.Level = number;
				continue;
			}
			if (field == 5) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				number = reader.ReadInt32();
				image.FightingScore = number;
				continue;
			}
			if (field == 6) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				// A null EquipInfo property is replaced here with a new local list, and the parsed
				// items are added to that local list.
				List<SyleDor.ItemDataMsg> equipInfo = image.EquipInfo;
				if (equipInfo == null) {
					equipInfo = new List<SyleDor.ItemDataMsg>();
				}
				// FieldNumber is captured so that TryReadFieldHeader below consumes the next
				// header only if it repeats field 6.
				number = reader.FieldNumber;
				// Consecutive field-6 records are read in one pass. Each record is a
				// length-delimited ItemDataMsg, parsed by ReadItemDataMsg from null between
				// StartSubItem and EndSubItem. A record of another field number breaks the loop
				// and is handled on the next pass of the outer while.
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.ItemDataMsg item = ReadItemDataMsg(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					equipInfo.Add(item);
				}
				while (reader.TryReadFieldHeader(number));
				continue;
			}
			if (field == 7) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				List<SyleDor.SkillDataInfo> skillInfo = image.SkillInfo;
				if (skillInfo == null) {
					skillInfo = new List<SyleDor.SkillDataInfo>();
				}
				// Fields 7 to 12 and 14 repeat this collect-while-same-field loop, each with its
				// own nested reader.
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.SkillDataInfo skill = Merge23Method(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					skillInfo.Add(skill);
				}
				while (reader.TryReadFieldHeader(number));
				continue;
			}
			if (field == 8) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				List<SyleDor.LegacyDataMsg> legacyInfo = image.LegacyInfo;
				if (legacyInfo == null) {
					legacyInfo = new List<SyleDor.LegacyDataMsg>();
				}
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.LegacyDataMsg legacy = DeserializeLegacyDataMsg(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					legacyInfo.Add(legacy);
				}
				while (reader.TryReadFieldHeader(number));
				continue;
			}
			if (field == 9) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				List<SyleDor.PartnerDataMsg> partners = image.Partners;
				if (partners == null) {
					partners = new List<SyleDor.PartnerDataMsg>();
				}
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.PartnerDataMsg partner = ReadPartnerDataMsg(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					partners.Add(partner);
				}
				while (reader.TryReadFieldHeader(number));
				continue;
			}
			if (field == 10) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				List<SyleDor.XSoulDataMsg> xSouls = image.XSouls;
				if (xSouls == null) {
					xSouls = new List<SyleDor.XSoulDataMsg>();
				}
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.XSoulDataMsg xSoul = DeserializeLengthPrefixedXSoulDataMsg(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					xSouls.Add(xSoul);
				}
				while (reader.TryReadFieldHeader(number));
				continue;
			}
			if (field == 11) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				List<SyleDor.TalentDataMsg> talents = image.Talents;
				if (talents == null) {
					talents = new List<SyleDor.TalentDataMsg>();
				}
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.TalentDataMsg talent = DeserializeLengthPrefixedTalentDataMsg(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					talents.Add(talent);
				}
				while (reader.TryReadFieldHeader(number));
				continue;
			}
			if (field == 12) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				List<SyleDor.FashionSynMsg> fashions = image.Fashions;
				if (fashions == null) {
					fashions = new List<SyleDor.FashionSynMsg>();
				}
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.FashionSynMsg fashion = ReadFashionSynMsg(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					fashions.Add(fashion);
				}
				while (reader.TryReadFieldHeader(number));
				continue;
			}
			if (field == 13) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				number = reader.ReadInt32();
				image.TitleId = number;
				continue;
			}
			if (field == 14) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				List<SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo> gems = image.Gems;
				if (gems == null) {
					gems = new List<SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo>();
				}
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo gem = ReadExpeditionResetResultGemInfo(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					gems.Add(gem);
				}
				while (reader.TryReadFieldHeader(number));
				continue;
			}
			if (field == 15) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				number = reader.ReadInt32();
				image.VipMedalId = number;
				continue;
			}
			// The values variable is shared by the two packable int lists, Magics (16) and Refines
			// (17).
			List<int> values;
			if (field == 16) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				values = image.Magics;
				if (values == null) {
					values = new List<int>();
				}
				// Both encodings are accepted. A varint wire type means the unpacked form that
				// this file's writer produces, read one value per header. WireType.String means
				// the packed form, a single length-prefixed run of varints.
				if (reader.WireType != WireType.String) {
					number = reader.FieldNumber;
					do {
						values.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(number));
				}
				else {
					// In the packed branch HasSubValue stays true until the sub-item's length is
					// used up. For example, a length of 2 followed by bytes 0x05 0x07 adds 5 and
					// then 7.
					SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
						values.Add(reader.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(packed, reader);
				}
				continue;
			}
			if (field == 17) {
				if (image == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					image = created;
				}
				values = image.Refines;
				if (values == null) {
					values = new List<int>();
				}
				if (reader.WireType != WireType.String) {
					number = reader.FieldNumber;
					do {
						values.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(number));
				}
				else {
					SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
						values.Add(reader.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(packed, reader);
				}
				continue;
			}
			// Any field number above 17, or not matched above, is stored as extension data, and
			// the writer later replays it.
			if (image == null) {
				SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				image = created;
			}
			reader.AppendExtensionData(image);
		}

		// When the stream held no fields, a new default image is returned, so the result is never
		// null.
		if (image == null) {
			SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			image = created;
		}

		return image;
	}

	/// <summary>
	/// Writes a GemInfo whose only known field is the ItemId list, field 1, followed by any stored
	/// extension data.
	/// </summary>
	static void WriteExpeditionResetResultGemInfo(Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo gem, ProtoBuf.ProtoWriter writer) {
		if ((object)gem.GetType() != (object)typeof(SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo), gem.GetType());
		}

		// Each item id is written as its own varint record under field 1. A null list writes
		// nothing, and an empty list gives the same bytes as a null one.
		List<int> itemIds = gem.ItemId;
		if (itemIds != null) {
			foreach (int itemId in itemIds) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
			}
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(gem, writer);
	}

	/// <summary>
	/// Merges a GemInfo, appending every field-1 value to the list read from ItemId. It accepts
	/// both unpacked and packed encodings, and keeps other fields as extension data.
	/// </summary>
	static Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo ReadExpeditionResetResultGemInfo(Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo gem, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (gem == null) {
					SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					gem = created;
				}
				List<int> itemIds = gem.ItemId;
				if (itemIds == null) {
					itemIds = new List<int>();
				}
				// Unpacked values arrive as one varint per header. TryReadFieldHeader(number)
				// keeps reading while the next header is also field 1.
				if (reader.WireType != WireType.String) {
					int number = reader.FieldNumber;
					do {
						itemIds.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(number));
				}
				else {
					// Packed values arrive as one length-delimited block. Its varints are read
					// until the block's length is consumed, and EndSubItem then moves the reader
					// past the block.
					SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
						itemIds.Add(reader.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(packed, reader);
				}
				continue;
			}
			// Unknown fields force creation of the gem so their raw bytes have an owner for
			// AppendExtensionData.
			if (gem == null) {
				SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				gem = created;
			}
			reader.AppendExtensionData(gem);
		}

		// An empty gem message still yields a new default GemInfo rather than null.
		if (gem == null) {
			SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo created = new SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			gem = created;
		}

		return gem;
	}

	/// <summary>
	/// Writes a TollgateDataForMsg. It covers the type, the finish flag, three repeated lists, the
	/// nested user images, and finally any stored extension data.
	/// </summary>
	static void WriteExpeditionResetResultTollgateDataForMsg(Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgate, ProtoBuf.ProtoWriter writer) {
		if ((object)tollgate.GetType() != (object)typeof(SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg), tollgate.GetType());
		}

		int type = tollgate.Type;
		if (type != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(type, writer);
		}

		// A false IsFinish is omitted just as a zero Type is. Only true writes field 2, as a
		// one-byte varint.
		bool isFinish = tollgate.IsFinish;
		if (isFinish) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(isFinish, writer);
		}

		// Every award flag, including false ones, is written as its own field-3 varint record. The
		// number of entries therefore survives a round trip, unlike the single IsFinish flag.
		List<bool> acceptedAwards = tollgate.IsAcceptedAward;
		if (acceptedAwards != null) {
			foreach (bool accepted in acceptedAwards) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(accepted, writer);
			}
		}

		// Enemy ids (field 4) and enemy attributes (field 5) are written unpacked, one record per
		// element, in list order.
		List<int> enemies = tollgate.EnemyArray;
		if (enemies != null) {
			foreach (int enemy in enemies) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(enemy, writer);
			}
		}

		List<int> enemyAttrs = tollgate.EnemyAttrArray;
		if (enemyAttrs != null) {
			foreach (int enemyAttr in enemyAttrs) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(enemyAttr, writer);
			}
		}

		// Each user image is a length-delimited field-6 record whose body comes from
		// WriteExpeditionResetResultImageDataMsg. Its own nested lists, gems included, are written
		// inside that record.
		List<SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg> userImages = tollgate.UserImageArray;
		if (userImages != null) {
			foreach (SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg userImage in userImages) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(userImage, writer);
				WriteExpeditionResetResultImageDataMsg(userImage, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}

		// Extension data goes last, after the image records, just as in the other two writers in
		// this file.
		ProtoBuf.ProtoWriter.AppendExtensionData(tollgate, writer);
	}
}

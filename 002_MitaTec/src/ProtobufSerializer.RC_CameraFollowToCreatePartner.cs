/*
 * Encodes and decodes camera, camp, scene-change, client-error, object-control, NPC-creation and
 * partner-creation messages with protobuf-net's low-level ProtoWriter and ProtoReader. Each writer
 * first rejects any instance whose runtime type is not exactly the message type. It then writes
 * every known field as a header followed by a value, in ascending field-number order, and ends by
 * replaying stored extension data. Each reader loops over field headers until it gets 0, creates
 * the instance when the first field arrives, routes unknown field numbers into extension data, and
 * never returns null. Readers are given for all but the partner message; nested positions travel
 * as length-delimited sub-items, and the NPC and partner writers omit several integer fields when
 * they are zero.
 */
using ProtoBuf.Meta;
using System;
using ProtoBuf;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes obj_id as varint field 1 and is_immediately as varint field 2. A follow message with
	/// obj_id 300 and is_immediately true therefore encodes as 08 AC 02 10 01, before any extension
	/// bytes. a must be non-null, because GetType on a null reference throws.
	/// </summary>
	private static void iofdnu4AUT4(SyleDor.Msg_RC_CameraFollow a,ProtoBuf.ProtoWriter b)
	{
		// The exact-type check makes a derived instance fail here rather than being written
		// silently with only the base message's fields.
		if (a.GetType() != typeof(SyleDor.Msg_RC_CameraFollow))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CameraFollow), a.GetType());
		}
		int loc_obj_id;
		loc_obj_id = a.obj_id;
		// The header must come before the value; field number and wire type combine into the tag 1
		// << 3 | 0 = 8. The field is written even when obj_id is 0, so a zero id still costs two
		// bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		// WriteInt32 emits a varint: 300 becomes AC 02, and a negative id is sign-extended to ten
		// bytes.
		ProtoBuf.ProtoWriter.WriteInt32(loc_obj_id, b);
		bool loc_is_immediately;
		loc_is_immediately = a.is_immediately;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		// true goes out as the single byte 01 and false as 00; both are always sent.
		ProtoBuf.ProtoWriter.WriteBoolean(loc_is_immediately, b);
		// Written last, so unknown fields the reader stored on this instance are written back
		// after the known ones and survive a read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Merges fields into a, or into a new instance when a is null, and returns whichever instance
	/// received them. Callers must use the return value rather than assume a was filled.
	/// </summary>
	private static SyleDor.Msg_RC_CameraFollow grgdnWUpHb5(SyleDor.Msg_RC_CameraFollow a,ProtoBuf.ProtoReader b)
	{
		int num;
		// ReadFieldHeader yields the next field number and 0 at the end of the message or current
		// sub-item, which ends the loop. A repeated field simply overwrites the earlier one, so
		// obj_id 5 followed by obj_id 7 leaves 7.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					// Each case creates the instance lazily, so whichever field arrives first
					// triggers construction. NoteObject records the new instance with the reader
					// before any field is set on it.
					if (a == null)
					{
						SyleDor.Msg_RC_CameraFollow loc_tmp_SyleDor_Msg_RC_CameraFollow;
						loc_tmp_SyleDor_Msg_RC_CameraFollow = new SyleDor.Msg_RC_CameraFollow();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraFollow, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraFollow;
					}
					int loc_tmp_int;
					// ReadInt32 decodes the varint produced by WriteInt32, including the ten-byte
					// form used for negative values.
					loc_tmp_int = b.ReadInt32();
					a.obj_id = loc_tmp_int;
					// continue goes back to the header loop; no case falls through into another.
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraFollow loc_tmp_SyleDor_Msg_RC_CameraFollow;
						loc_tmp_SyleDor_Msg_RC_CameraFollow = new SyleDor.Msg_RC_CameraFollow();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraFollow, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraFollow;
					}
					bool loc_tmp_bool;
					loc_tmp_bool = b.ReadBoolean();
					a.is_immediately = loc_tmp_bool;
					continue;
				}

				// An unrecognised field number, such as a field 3 from a newer sender, is stored
				// as extension data on the instance instead of being discarded. The writer's
				// AppendExtensionData later replays it.
				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraFollow loc_tmp_SyleDor_Msg_RC_CameraFollow;
						loc_tmp_SyleDor_Msg_RC_CameraFollow = new SyleDor.Msg_RC_CameraFollow();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraFollow, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraFollow;
					}
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		// An empty payload never enters the loop, so this final check is what turns zero bytes
		// into a default instance instead of null.
		if (a == null)
		{
			SyleDor.Msg_RC_CameraFollow loc_tmp_SyleDor_Msg_RC_CameraFollow;
			loc_tmp_SyleDor_Msg_RC_CameraFollow = new SyleDor.Msg_RC_CameraFollow();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraFollow, b);
			a = loc_tmp_SyleDor_Msg_RC_CameraFollow;
		}
		return a;
	}
	/// <summary>
	/// Writes height as a four-byte Fixed32 float in field 1 and smooth_lag as a varint in field 2.
	/// With its header, the float always takes five bytes, even at 0.0.
	/// </summary>
	private static void R6SdngW78P4(SyleDor.Msg_RC_CameraHeight a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_CameraHeight))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CameraHeight), a.GetType());
		}
		float loc_height;
		loc_height = a.height;
		// The Fixed32 tag for field 1 is 1 << 3 | 5 = 13 (0x0D); the reader's ReadSingle for case
		// 1 expects this same four-byte form.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(loc_height, b);
		int loc_smooth_lag;
		loc_smooth_lag = a.smooth_lag;
		// smooth_lag is a plain varint, so values from 0 to 127 take one byte while a negative lag
		// is sign-extended to ten.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_smooth_lag, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Follows the same lazy-creation, overwrite-on-repeat and extension-data pattern as
	/// grgdnWUpHb5. A field absent from the stream keeps whatever value a already had, or the
	/// constructor default when the instance is new.
	/// </summary>
	private static SyleDor.Msg_RC_CameraHeight PvAdnkSf9eX(SyleDor.Msg_RC_CameraHeight a,ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraHeight loc_tmp_SyleDor_Msg_RC_CameraHeight;
						loc_tmp_SyleDor_Msg_RC_CameraHeight = new SyleDor.Msg_RC_CameraHeight();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraHeight, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraHeight;
					}
					float loc_tmp_float;
					loc_tmp_float = b.ReadSingle();
					a.height = loc_tmp_float;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraHeight loc_tmp_SyleDor_Msg_RC_CameraHeight;
						loc_tmp_SyleDor_Msg_RC_CameraHeight = new SyleDor.Msg_RC_CameraHeight();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraHeight, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraHeight;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.smooth_lag = loc_tmp_int;
					continue;
				}

				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraHeight loc_tmp_SyleDor_Msg_RC_CameraHeight;
						loc_tmp_SyleDor_Msg_RC_CameraHeight = new SyleDor.Msg_RC_CameraHeight();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraHeight, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraHeight;
					}
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		// Guarantees a non-null result when the stream held no fields at all.
		if (a == null)
		{
			SyleDor.Msg_RC_CameraHeight loc_tmp_SyleDor_Msg_RC_CameraHeight;
			loc_tmp_SyleDor_Msg_RC_CameraHeight = new SyleDor.Msg_RC_CameraHeight();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraHeight, b);
			a = loc_tmp_SyleDor_Msg_RC_CameraHeight;
		}
		return a;
	}
	/// <summary>
	/// Writes the look-at point as three Fixed32 floats in fields 1 to 3, then is_immediately as a
	/// varint bool in field 4. The known part is therefore always 5 + 5 + 5 + 2 = 17 bytes.
	/// </summary>
	private static void eBUdnKChuD6(SyleDor.Msg_RC_CameraLookat a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_CameraLookat))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CameraLookat), a.GetType());
		}
		float loc_x;
		loc_x = a.x;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(loc_x, b);
		float loc_y;
		loc_y = a.y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(loc_y, b);
		float loc_z;
		loc_z = a.z;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(loc_z, b);
		bool loc_is_immediately;
		loc_is_immediately = a.is_immediately;
		// Field 4 is sent even when false, as 20 00, so the reader always sees an explicit value.
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteBoolean(loc_is_immediately, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Reads x, y and z independently. A stream carrying only field 2 changes y alone and leaves x
	/// and z as they were in a, or at their defaults in a new instance.
	/// </summary>
	private static SyleDor.Msg_RC_CameraLookat FX6dnQXV4E7(SyleDor.Msg_RC_CameraLookat a,ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraLookat loc_tmp_SyleDor_Msg_RC_CameraLookat;
						loc_tmp_SyleDor_Msg_RC_CameraLookat = new SyleDor.Msg_RC_CameraLookat();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraLookat, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraLookat;
					}
					float loc_tmp_float;
					loc_tmp_float = b.ReadSingle();
					a.x = loc_tmp_float;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraLookat loc_tmp_SyleDor_Msg_RC_CameraLookat;
						loc_tmp_SyleDor_Msg_RC_CameraLookat = new SyleDor.Msg_RC_CameraLookat();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraLookat, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraLookat;
					}
					float loc_tmp_float;
					loc_tmp_float = b.ReadSingle();
					a.y = loc_tmp_float;
					continue;
				}
				case 3:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraLookat loc_tmp_SyleDor_Msg_RC_CameraLookat;
						loc_tmp_SyleDor_Msg_RC_CameraLookat = new SyleDor.Msg_RC_CameraLookat();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraLookat, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraLookat;
					}
					float loc_tmp_float;
					loc_tmp_float = b.ReadSingle();
					a.z = loc_tmp_float;
					continue;
				}
				case 4:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraLookat loc_tmp_SyleDor_Msg_RC_CameraLookat;
						loc_tmp_SyleDor_Msg_RC_CameraLookat = new SyleDor.Msg_RC_CameraLookat();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraLookat, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraLookat;
					}
					bool loc_tmp_bool;
					loc_tmp_bool = b.ReadBoolean();
					a.is_immediately = loc_tmp_bool;
					continue;
				}

				// Field numbers above 4 fall here and are kept as extension data rather than
				// rejected.
				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraLookat loc_tmp_SyleDor_Msg_RC_CameraLookat;
						loc_tmp_SyleDor_Msg_RC_CameraLookat = new SyleDor.Msg_RC_CameraLookat();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraLookat, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraLookat;
					}
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		if (a == null)
		{
			SyleDor.Msg_RC_CameraLookat loc_tmp_SyleDor_Msg_RC_CameraLookat;
			loc_tmp_SyleDor_Msg_RC_CameraLookat = new SyleDor.Msg_RC_CameraLookat();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraLookat, b);
			a = loc_tmp_SyleDor_Msg_RC_CameraLookat;
		}
		return a;
	}
	/// <summary>
	/// Mirrors R6SdngW78P4 with yaw in place of height: a Fixed32 float in field 1 and smooth_lag
	/// as a varint in field 2.
	/// </summary>
	private static void e69dnNVXKud(SyleDor.Msg_RC_CameraYaw a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_CameraYaw))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CameraYaw), a.GetType());
		}
		float loc_yaw;
		loc_yaw = a.yaw;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(loc_yaw, b);
		int loc_smooth_lag;
		loc_smooth_lag = a.smooth_lag;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_smooth_lag, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Reads back the two fields written by e69dnNVXKud. A value sent under any other field number
	/// lands in extension data, not in yaw.
	/// </summary>
	private static SyleDor.Msg_RC_CameraYaw W1sdnFWneq5(SyleDor.Msg_RC_CameraYaw a,ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraYaw loc_tmp_SyleDor_Msg_RC_CameraYaw;
						loc_tmp_SyleDor_Msg_RC_CameraYaw = new SyleDor.Msg_RC_CameraYaw();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraYaw, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraYaw;
					}
					float loc_tmp_float;
					loc_tmp_float = b.ReadSingle();
					a.yaw = loc_tmp_float;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraYaw loc_tmp_SyleDor_Msg_RC_CameraYaw;
						loc_tmp_SyleDor_Msg_RC_CameraYaw = new SyleDor.Msg_RC_CameraYaw();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraYaw, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraYaw;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.smooth_lag = loc_tmp_int;
					continue;
				}

				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CameraYaw loc_tmp_SyleDor_Msg_RC_CameraYaw;
						loc_tmp_SyleDor_Msg_RC_CameraYaw = new SyleDor.Msg_RC_CameraYaw();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraYaw, b);
						a = loc_tmp_SyleDor_Msg_RC_CameraYaw;
					}
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		if (a == null)
		{
			SyleDor.Msg_RC_CameraYaw loc_tmp_SyleDor_Msg_RC_CameraYaw;
			loc_tmp_SyleDor_Msg_RC_CameraYaw = new SyleDor.Msg_RC_CameraYaw();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CameraYaw, b);
			a = loc_tmp_SyleDor_Msg_RC_CameraYaw;
		}
		return a;
	}
	/// <summary>
	/// Writes obj_id and camp_id as varint fields 1 and 2, both unconditionally. A camp_id of 0 is
	/// still sent explicitly, unlike the zero-skipped camp_id in the NPC writers.
	/// </summary>
	private static void aS3dn40YTlg(SyleDor.Msg_RC_CampChanged a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_CampChanged))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CampChanged), a.GetType());
		}
		int loc_obj_id;
		loc_obj_id = a.obj_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_obj_id, b);
		int loc_camp_id;
		loc_camp_id = a.camp_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_camp_id, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Each header is dispatched by number, so a stream carrying camp_id before obj_id reads the
	/// same as the writer's order.
	/// </summary>
	private static SyleDor.Msg_RC_CampChanged lBqdnbceftx(SyleDor.Msg_RC_CampChanged a,ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CampChanged loc_tmp_SyleDor_Msg_RC_CampChanged;
						loc_tmp_SyleDor_Msg_RC_CampChanged = new SyleDor.Msg_RC_CampChanged();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CampChanged, b);
						a = loc_tmp_SyleDor_Msg_RC_CampChanged;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.obj_id = loc_tmp_int;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CampChanged loc_tmp_SyleDor_Msg_RC_CampChanged;
						loc_tmp_SyleDor_Msg_RC_CampChanged = new SyleDor.Msg_RC_CampChanged();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CampChanged, b);
						a = loc_tmp_SyleDor_Msg_RC_CampChanged;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.camp_id = loc_tmp_int;
					continue;
				}

				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CampChanged loc_tmp_SyleDor_Msg_RC_CampChanged;
						loc_tmp_SyleDor_Msg_RC_CampChanged = new SyleDor.Msg_RC_CampChanged();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CampChanged, b);
						a = loc_tmp_SyleDor_Msg_RC_CampChanged;
					}
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		if (a == null)
		{
			SyleDor.Msg_RC_CampChanged loc_tmp_SyleDor_Msg_RC_CampChanged;
			loc_tmp_SyleDor_Msg_RC_CampChanged = new SyleDor.Msg_RC_CampChanged();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CampChanged, b);
			a = loc_tmp_SyleDor_Msg_RC_CampChanged;
		}
		return a;
	}
	/// <summary>
	/// A single-field message: main_scene_id goes in varint field 1, followed by extension data.
	/// For example, scene 12 encodes as 08 0C.
	/// </summary>
	private static void YTZdn2EiD2n(SyleDor.Msg_RC_ChangeScene a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_ChangeScene))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_ChangeScene), a.GetType());
		}
		int loc_main_scene_id;
		loc_main_scene_id = a.main_scene_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_main_scene_id, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Any field other than 1 goes to extension data, so streams carrying extra fields are accepted
	/// without error.
	/// </summary>
	private static SyleDor.Msg_RC_ChangeScene SpJdnYaNF5U(SyleDor.Msg_RC_ChangeScene a,ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_ChangeScene loc_tmp_SyleDor_Msg_RC_ChangeScene;
						loc_tmp_SyleDor_Msg_RC_ChangeScene = new SyleDor.Msg_RC_ChangeScene();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ChangeScene, b);
						a = loc_tmp_SyleDor_Msg_RC_ChangeScene;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.main_scene_id = loc_tmp_int;
					continue;
				}

				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_ChangeScene loc_tmp_SyleDor_Msg_RC_ChangeScene;
						loc_tmp_SyleDor_Msg_RC_ChangeScene = new SyleDor.Msg_RC_ChangeScene();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ChangeScene, b);
						a = loc_tmp_SyleDor_Msg_RC_ChangeScene;
					}
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		if (a == null)
		{
			SyleDor.Msg_RC_ChangeScene loc_tmp_SyleDor_Msg_RC_ChangeScene;
			loc_tmp_SyleDor_Msg_RC_ChangeScene = new SyleDor.Msg_RC_ChangeScene();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ChangeScene, b);
			a = loc_tmp_SyleDor_Msg_RC_ChangeScene;
		}
		return a;
	}
	/// <summary>
	/// Writes ErrorCode as varint field 1, unconditionally. A code of 0 still sends 08 00, and a
	/// negative code is sign-extended to ten bytes.
	/// </summary>
	private static void BA4dn64ucHm(SyleDor.Msg_RC_ClientError a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_ClientError))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_ClientError), a.GetType());
		}
		int loc_Error_Code;
		loc_Error_Code = a.ErrorCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_Error_Code, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Returns a default instance, with ErrorCode at its constructor value, when the payload is
	/// empty.
	/// </summary>
	private static SyleDor.Msg_RC_ClientError NfJdnj6l37Q(SyleDor.Msg_RC_ClientError a,ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_ClientError loc_tmp_SyleDor_Msg_RC_ClientError;
						loc_tmp_SyleDor_Msg_RC_ClientError = new SyleDor.Msg_RC_ClientError();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ClientError, b);
						a = loc_tmp_SyleDor_Msg_RC_ClientError;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.ErrorCode = loc_tmp_int;
					continue;
				}

				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_ClientError loc_tmp_SyleDor_Msg_RC_ClientError;
						loc_tmp_SyleDor_Msg_RC_ClientError = new SyleDor.Msg_RC_ClientError();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ClientError, b);
						a = loc_tmp_SyleDor_Msg_RC_ClientError;
					}
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		if (a == null)
		{
			SyleDor.Msg_RC_ClientError loc_tmp_SyleDor_Msg_RC_ClientError;
			loc_tmp_SyleDor_Msg_RC_ClientError = new SyleDor.Msg_RC_ClientError();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ClientError, b);
			a = loc_tmp_SyleDor_Msg_RC_ClientError;
		}
		return a;
	}
	/// <summary>
	/// Writes controller_id and controlled_id as varints in fields 1 and 2 and the
	/// control_or_release flag as a varint bool in field 3, all unconditionally. A release (false)
	/// therefore still sends 18 00.
	/// </summary>
	private static void ATqdnJcHbGY(SyleDor.Msg_RC_ControlObject a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_ControlObject))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_ControlObject), a.GetType());
		}
		int loc_controller_id;
		loc_controller_id = a.controller_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_controller_id, b);
		int loc_controlled_id;
		loc_controlled_id = a.controlled_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_controlled_id, b);
		bool loc_control_or_release;
		loc_control_or_release = a.control_or_release;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteBoolean(loc_control_or_release, b);
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Sets the three fields independently. When merging into an existing a, a stream missing field
	/// 3 leaves control_or_release at its prior value; false is only guaranteed for a new instance.
	/// </summary>
	private static SyleDor.Msg_RC_ControlObject S4Edn9wiE9Q(SyleDor.Msg_RC_ControlObject a,ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_ControlObject loc_tmp_SyleDor_Msg_RC_ControlObject;
						loc_tmp_SyleDor_Msg_RC_ControlObject = new SyleDor.Msg_RC_ControlObject();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ControlObject, b);
						a = loc_tmp_SyleDor_Msg_RC_ControlObject;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.controller_id = loc_tmp_int;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_ControlObject loc_tmp_SyleDor_Msg_RC_ControlObject;
						loc_tmp_SyleDor_Msg_RC_ControlObject = new SyleDor.Msg_RC_ControlObject();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ControlObject, b);
						a = loc_tmp_SyleDor_Msg_RC_ControlObject;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.controlled_id = loc_tmp_int;
					continue;
				}
				case 3:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_ControlObject loc_tmp_SyleDor_Msg_RC_ControlObject;
						loc_tmp_SyleDor_Msg_RC_ControlObject = new SyleDor.Msg_RC_ControlObject();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ControlObject, b);
						a = loc_tmp_SyleDor_Msg_RC_ControlObject;
					}
					bool loc_tmp_bool;
					loc_tmp_bool = b.ReadBoolean();
					a.control_or_release = loc_tmp_bool;
					continue;
				}

				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_ControlObject loc_tmp_SyleDor_Msg_RC_ControlObject;
						loc_tmp_SyleDor_Msg_RC_ControlObject = new SyleDor.Msg_RC_ControlObject();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ControlObject, b);
						a = loc_tmp_SyleDor_Msg_RC_ControlObject;
					}
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		if (a == null)
		{
			SyleDor.Msg_RC_ControlObject loc_tmp_SyleDor_Msg_RC_ControlObject;
			loc_tmp_SyleDor_Msg_RC_ControlObject = new SyleDor.Msg_RC_ControlObject();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_ControlObject, b);
			a = loc_tmp_SyleDor_Msg_RC_ControlObject;
		}
		return a;
	}
	/// <summary>
	/// Writes fields 1, 2, 4 and 5 unconditionally, cur_pos as field 3 only when non-null, and
	/// fields 6 to 10 only when non-zero.
	/// </summary>
	private static void q2hdn5Di2ql(SyleDor.Msg_RC_CreateNpc a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_CreateNpc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CreateNpc), a.GetType());
		}
		int loc_npc_id;
		loc_npc_id = a.npc_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_npc_id, b);
		int loc_unit_id;
		loc_unit_id = a.unit_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_unit_id, b);
		SyleDor.Position loc_cur_pos;
		loc_cur_pos = a.cur_pos;
		// A null cur_pos writes nothing for field 3, so a reader merging into an existing message
		// keeps its old position.
		if (loc_cur_pos != null)
		{
			// Field 3 uses wire type String, the length-delimited form, giving the tag 3 << 3 | 2
			// = 26 (0x1A).
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken loc_token;
			// StartSubItem opens a length-prefixed frame and EndSubItem closes it with the token
			// it returned. WritePosition must do all of its writing between the two calls.
			loc_token = ProtoBuf.ProtoWriter.StartSubItem(loc_cur_pos, b);
			WritePosition(loc_cur_pos, b);
			ProtoBuf.ProtoWriter.EndSubItem(loc_token, b);
		}
		float loc_face_direction;
		loc_face_direction = a.face_direction;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
		// face_direction is sent even at 0.0, unlike the zero-skipped integers that follow
		// link_id.
		ProtoBuf.ProtoWriter.WriteSingle(loc_face_direction, b);
		int loc_link_id;
		loc_link_id = a.link_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_link_id, b);
		int loc_camp_id;
		loc_camp_id = a.camp_id;
		// Zero is treated as absent: camp_id 0 writes no bytes, while camp_id 3 writes 30 03.
		if (loc_camp_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(loc_camp_id, b);
		}
		int loc_owner_id;
		loc_owner_id = a.owner_id;
		if (loc_owner_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(loc_owner_id, b);
		}
		int loc_add_attr_id;
		loc_add_attr_id = a.add_attr_id;
		if (loc_add_attr_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(loc_add_attr_id, b);
		}
		int loc_level;
		loc_level = a.level;
		if (loc_level != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(loc_level, b);
		}
		int loc_hp_rate;
		loc_hp_rate = a.hp_rate;
		// An hp_rate of 0 is skipped like the other optional fields, so a reader merging into an
		// existing instance keeps its old hp_rate instead of receiving 0.
		if (loc_hp_rate != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(loc_hp_rate, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Handles fields 1 to 10 with the same lazy creation as the other readers. Optional fields 6
	/// to 10 keep their prior or default value when the writer skipped them for being zero.
	/// </summary>
	private static SyleDor.Msg_RC_CreateNpc kHadnnPkMUL(SyleDor.Msg_RC_CreateNpc a,ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.npc_id = loc_tmp_int;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.unit_id = loc_tmp_int;
					continue;
				}
				case 3:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					// The position already on a is passed to Merge10Method along with the reader,
					// so an existing cur_pos is handed in rather than discarded before reading.
					SyleDor.Position loc_tmp_cur_pos;
					loc_tmp_cur_pos = a.cur_pos;
					// The token bounds the nested read to the length prefix written by the
					// writer's StartSubItem.
					ProtoBuf.SubItemToken loc_token = ProtoBuf.ProtoReader.StartSubItem(b);
					SyleDor.Position loc_tmp2_SyleDor_Msg_RC_CreateNpc = Merge10Method(loc_tmp_cur_pos,b);
					// EndSubItem pairs with the token from StartSubItem and returns the reader to
					// the outer message's fields.
					ProtoBuf.ProtoReader.EndSubItem(loc_token, b);
					SyleDor.Position loc_tmp_read_pos;
					loc_tmp_read_pos = loc_tmp2_SyleDor_Msg_RC_CreateNpc;
					// Only a non-null result replaces cur_pos, so a null return leaves the
					// previous position in place.
					if (loc_tmp_read_pos != null)
					{
						a.cur_pos = loc_tmp_read_pos;
					}
					continue;
				}
				case 4:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					float loc_tmp_float;
					// ReadSingle reads the four-byte Fixed32 value written for face_direction.
					loc_tmp_float = b.ReadSingle();
					a.face_direction = loc_tmp_float;
					continue;
				}
				case 5:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.link_id = loc_tmp_int;
					continue;
				}
				case 6:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.camp_id = loc_tmp_int;
					continue;
				}
				case 7:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.owner_id = loc_tmp_int;
					continue;
				}
				case 8:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.add_attr_id = loc_tmp_int;
					continue;
				}
				case 9:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					a.level = loc_tmp_int;
					continue;
				}
				case 10:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					int loc_tmp_int;
					loc_tmp_int = b.ReadInt32();
					// hp_rate is set only when field 10 is present; a zero hp_rate never arrives,
					// because the writer omits it.
					a.hp_rate = loc_tmp_int;
					continue;
				}

				default:
				{
					if (a == null)
					{
						SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
						loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
						ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
						a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
					}
					// Unknown NPC fields are kept as extension data, which q2hdn5Di2ql writes back
					// after hp_rate.
					b.AppendExtensionData(a);
					continue;
				}
			}
		}
		// A zero-length NPC payload yields a new instance with every field at its default and
		// cur_pos untouched by any merge.
		if (a == null)
		{
			SyleDor.Msg_RC_CreateNpc loc_tmp_SyleDor_Msg_RC_CreateNpc;
			loc_tmp_SyleDor_Msg_RC_CreateNpc = new SyleDor.Msg_RC_CreateNpc();
			ProtoBuf.ProtoReader.NoteObject(loc_tmp_SyleDor_Msg_RC_CreateNpc, b);
			a = loc_tmp_SyleDor_Msg_RC_CreateNpc;
		}
		return a;
	}
	/// <summary>
	/// Uses the same layout as q2hdn5Di2ql for fields 1 to 8. Fields 1, 2, 4 and 5 are always
	/// written, cur_pos only when non-null, and camp_id, owner_id and add_attr_id only when
	/// non-zero; nothing is written for field numbers 9 or 10.
	/// </summary>
	private static void yD8dnLXJBsR(SyleDor.Msg_RC_CreatePartner a,ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(SyleDor.Msg_RC_CreatePartner))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CreatePartner), a.GetType());
		}
		int loc_npc_id;
		loc_npc_id = a.npc_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_npc_id, b);
		int loc_unit_id;
		loc_unit_id = a.unit_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(loc_unit_id, b);
		SyleDor.Position loc_cur_pos;
		loc_cur_pos = a.cur_pos;
		if (loc_cur_pos != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken loc_token;
			loc_token = ProtoBuf.ProtoWriter.StartSubItem(loc_cur_pos, b);
			// The partner's position uses the same framing as the NPC writer, so the same
			// StartSubItem and EndSubItem pairing applies.
			WritePosition(loc_cur_pos, b);
			ProtoBuf.ProtoWriter.EndSubItem(loc_token, b);
		}
		float loc_face_direction;
		loc_face_direction = a.face_direction;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(loc_face_direction, b);
		int loc_link_id;
		loc_link_id = a.link_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
		// link_id is the last field this writer sends unconditionally, even when it is 0.
		ProtoBuf.ProtoWriter.WriteInt32(loc_link_id, b);
		int loc_camp_id;
		loc_camp_id = a.camp_id;
		if (loc_camp_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(loc_camp_id, b);
		}
		int loc_owner_id;
		loc_owner_id = a.owner_id;
		// owner_id 0 emits nothing, while owner_id 1 emits 38 01 (tag 7 << 3 | 0 = 56).
		if (loc_owner_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(loc_owner_id, b);
		}
		int loc_add_attr_id;
		loc_add_attr_id = a.add_attr_id;
		if (loc_add_attr_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(loc_add_attr_id, b);
		}
		// Extension data follows the last known field, as in every other writer here.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
}

/*
 * Hand-coded protobuf-net serializers for a set of result messages, built on ProtoWriter and
 * ProtoReader. Each Write method first rejects any object whose runtime type is not exactly the
 * expected one. It then emits every field as a numbered header and value, and finally re-emits any
 * unknown fields kept in extension data. Each Read method loops over field headers until the
 * reader returns zero, creates the object when the first field arrives, and stores unrecognized
 * field numbers as extension data. Nested messages and list elements are framed by paired
 * StartSubItem/EndSubItem calls and handed to the per-type Write/Read methods, so field numbers on
 * both sides must match for a round trip to restore values.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtobufSerializer : TypeModel
{
		/// <summary>
		/// All five int fields are written even when zero, so a default value still costs bytes.
		/// For example, m_Money = 0 becomes tag byte 0x08 (field 1 &lt;&lt; 3 | Variant 0) followed
		/// by 0x00. Under the protobuf int32 rules, a negative value becomes a ten-byte varint.
		/// </summary>
		private static void WriteAddAssetsResult (SyleDor.Msg_LC_AddAssetsResult obj, ProtoWriter writer)
		{
			// Only the exact type passes; a derived instance makes ThrowUnexpectedSubtype throw,
			// because this writer knows only the base type's fields.
			if (((object)obj.GetType () != (object)typeof(SyleDor.Msg_LC_AddAssetsResult))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_AddAssetsResult), obj.GetType ());
			}
			int num2 = obj.m_Money;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)1), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num2), writer);
			int num3 = obj.m_Gold;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)2), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num3), writer);
			int num4 = obj.m_Exp;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)3), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num4), writer);
			int num5 = obj.m_Stamina;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)4), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num5), writer);
			int num6 = obj.m_Result;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)5), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num6), writer);
			// Writes out the unknown fields that a Read method stored on the object, so fields
			// this code does not know survive a read-then-write pass.
			ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible)obj), writer);
		}

		/// <summary>
		/// Fields are consumed until ReadFieldHeader returns 0, which marks the end of the message
		/// or of the current sub-item. A non-null obj is filled in place. A field number that
		/// appears twice overwrites the earlier value, so the last one wins.
		/// </summary>
		private static SyleDor.Msg_LC_AddAssetsResult ReadAddAssetsResult (SyleDor.Msg_LC_AddAssetsResult obj, ProtoReader reader)
		{
			int num;
			while ((((int)(num = reader.ReadFieldHeader ())) > 0)) {
				int num2;
				if (((int)num == 1)) {
					// Creation waits for the first field so that a caller-supplied instance is
					// reused. NoteObject registers a new instance with the reader right after
					// construction, before any of its members are set.
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddAssetsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.m_Money = ((int)num2);
				} else if (((int)num == 2)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddAssetsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.m_Gold = ((int)num2);
				} else if (((int)num == 3)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddAssetsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.m_Exp = ((int)num2);
				} else if (((int)num == 4)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddAssetsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.m_Stamina = ((int)num2);
				} else if (((int)num == 5)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddAssetsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.m_Result = ((int)num2);
				} else {
					// An unrecognized number, such as a field 6 from a wider schema, is kept as
					// extension data instead of being dropped, so WriteAddAssetsResult can send it
					// on again.
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddAssetsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					reader.AppendExtensionData (((ProtoBuf.IExtensible)obj));
				}
			}
			// When the input is empty (the first header read is 0), a fresh instance with default
			// members is returned, so the result is never null.
			if ((obj == null)) {
				obj = new SyleDor.Msg_LC_AddAssetsResult ();
				ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
			}
			return obj;
		}

		/// <summary>
		/// Field 1 is skipped when the nick is null or empty, and field 2 when m_FriendInfo is
		/// null, while m_Result is always written. A reader of such output leaves the skipped
		/// members at whatever its target instance already holds.
		/// </summary>
		private static void WriteAddFriendResult (SyleDor.Msg_LC_AddFriendResult obj, ProtoWriter writer)
		{
			if (((object)obj.GetType () != (object)typeof(SyleDor.Msg_LC_AddFriendResult))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_AddFriendResult), obj.GetType ());
			}
			string text4 = obj.m_TargetNick;
			if (((object)text4 != null)
                 && !((string.Empty == text4))) {
						// Strings are length-delimited: tag 0x0A (1 << 3 | String 2), then the
						// UTF-8 byte length as a varint, then the bytes.
						ProtoBuf.ProtoWriter.WriteFieldHeader (((int)1), ProtoBuf.WireType.String, writer);
						ProtoBuf.ProtoWriter.WriteString (((string)text4), writer);
			}
			SyleDor.FriendInfoForMsg fi5 = obj.m_FriendInfo;
			if (fi5 != null) {
							ProtoBuf.ProtoWriter.WriteFieldHeader (((int)2), ProtoBuf.WireType.String, writer);
				// The token from StartSubItem must be passed to EndSubItem after the nested write
				// so the writer can complete the length prefix of field 2. The nested fields must
				// be written between these two calls and nowhere else.
				ProtoBuf.SubItemToken val = ProtoBuf.ProtoWriter.StartSubItem (((System.Object)fi5), writer);
				WriteFriendInfoForMsg (fi5, writer);
							ProtoBuf.ProtoWriter.EndSubItem (val, writer);
			}
			int num2 = obj.m_Result;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)3), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num2), writer);
			ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible)obj), writer);
		}
			
		private static SyleDor.Msg_LC_AddFriendResult ReadAddFriendResult (SyleDor.Msg_LC_AddFriendResult obj, ProtoReader reader)
		{
			int num;
			// Field numbers 1 to 3 mirror WriteAddFriendResult; any other number falls through to
			// extension data.
			while ((((int)(num = reader.ReadFieldHeader ())) > 0)) {
				if (((int)num == 1)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddFriendResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					// A null string is not assigned, so m_TargetNick keeps its current value in
					// that case.
					string text = reader.ReadString ();
					if (((object)text != null)) {
						obj.m_TargetNick = text;
					}
				} else if (((int)num == 2)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddFriendResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					// The existing m_FriendInfo is passed to ReadFriendInfoForMsg, so a second
					// field 2 entry is merged into the same nested object instead of replacing it.
					// The returned object is stored only when it is non-null.
					SyleDor.FriendInfoForMsg fi = obj.m_FriendInfo;
					// StartSubItem bounds the reader to the nested message, so the header loop
					// inside ReadFriendInfoForMsg stops at its end. EndSubItem with the same token
					// then returns the reader to the outer message.
					ProtoBuf.SubItemToken val = ProtoBuf.ProtoReader.StartSubItem (reader);
					SyleDor.FriendInfoForMsg fi2 = ReadFriendInfoForMsg (fi, reader);
					ProtoBuf.ProtoReader.EndSubItem (val, reader);
					SyleDor.FriendInfoForMsg fi3 = fi2;
					if ((fi3 != null)) {
						obj.m_FriendInfo = fi3;
					}
				} else if (((int)num == 3)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddFriendResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					int num2 = reader.ReadInt32 ();
					obj.m_Result = ((int)num2);
				} else {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddFriendResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					reader.AppendExtensionData (((ProtoBuf.IExtensible)obj));
				}
			}
			if ((obj == null)) {
				obj = new SyleDor.Msg_LC_AddFriendResult ();
				ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
			}
			return obj;
		}
			
		/// <summary>
		/// Fields 1 to 5 are always written. Field 6 is written only when m_Exp is non-zero, field
		/// 7 only when m_IsCanTrade is true, and field 8 only for a non-null, non-empty string. A
		/// reader reusing an instance therefore keeps its old m_Exp, m_IsCanTrade and m_CreateTime
		/// whenever the sender had 0, false or an empty string.
		/// </summary>
		private static void WriteAddItemResult (SyleDor.Msg_LC_AddItemResult obj, ProtoWriter writer)
		{
			if (((object)obj.GetType () != (object)typeof(SyleDor.Msg_LC_AddItemResult))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_AddItemResult), obj.GetType ());
			}
			// The GUID is an unsigned varint of up to ten bytes. For example, 300 is written as
			// tag 0x08 followed by 0xAC 0x02.
			ulong num3 = obj.m_ItemGuid;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)1), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt64 (((System.UInt64)num3), writer);
			int num4 = obj.m_ItemId;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)2), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num4), writer);
			int num5 = obj.m_RandomProperty;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)3), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num5), writer);
			int num6 = obj.m_Result;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)4), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num6), writer);
			int num7 = obj.m_ItemCount;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)5), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num7), writer);
			int num8 = obj.m_Exp;
			if (((int)num8 != 0)) {
							ProtoBuf.ProtoWriter.WriteFieldHeader (((int)6), ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32 (((int)num8), writer);
			}
			bool flag9 = obj.m_IsCanTrade;
			// A true value becomes tag 0x38 (7 << 3 | 0) followed by the single byte 0x01; false
			// writes nothing at all.
			if (((bool)flag9)) {
							ProtoBuf.ProtoWriter.WriteFieldHeader (((int)7), ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteBoolean (((bool)flag9), writer);
			}
			string text10 = obj.m_CreateTime;
			if (((object)text10 != null)
                 && !((string.Empty == text10))) {
						ProtoBuf.ProtoWriter.WriteFieldHeader (((int)8), ProtoBuf.WireType.String, writer);
						ProtoBuf.ProtoWriter.WriteString (((string)text10), writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible)obj), writer);
		}

		/// <summary>
		/// Field numbers 1 to 8 match WriteAddItemResult. Fields 6 to 8 may be absent in that
		/// writer's output, and then the returned object keeps its prior or default values for
		/// them.
		/// </summary>
		private static SyleDor.Msg_LC_AddItemResult ReadAddItemResult (SyleDor.Msg_LC_AddItemResult obj, ProtoReader reader)
		{
			int num;
			while ((((int)(num = reader.ReadFieldHeader ())) > 0)) {
				ulong guid;
				if (((int)num == 1)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddItemResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					guid = reader.ReadUInt64 ();
					obj.m_ItemGuid = ((ulong)guid);
				} else {
					int num2;
					if (((int)num == 2)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemResult ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_ItemId = ((int)num2);
					} else if (((int)num == 3)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemResult ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_RandomProperty = ((int)num2);
					} else if (((int)num == 4)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemResult ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_Result = ((int)num2);
					} else if (((int)num == 5)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemResult ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_ItemCount = ((int)num2);
					} else if (((int)num == 6)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemResult ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_Exp = ((int)num2);
					} else if (((int)num == 7)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemResult ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						bool flag = reader.ReadBoolean ();
						obj.m_IsCanTrade = ((bool)flag);
					} else if (((int)num == 8)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemResult ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						// A null result leaves m_CreateTime unchanged; an empty string is stored
						// as is.
						string text = reader.ReadString ();
						if (((object)text != null)) {
							obj.m_CreateTime = text;
						}
					} else {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemResult ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						reader.AppendExtensionData (((ProtoBuf.IExtensible)obj));
					}
				}
			}
			if ((obj == null)) {
				obj = new SyleDor.Msg_LC_AddItemResult ();
				ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
			}
			return obj;
		}

		/// <summary>
		/// Each list element is written as its own field 1 entry with its own header. For example,
		/// three items produce three 0x0A-tagged length-delimited blocks, then the field 2 result.
		/// A null list and an empty list both write nothing for field 1, so a reader cannot tell
		/// them apart.
		/// </summary>
		private static void WriteAddItemsResult (SyleDor.Msg_LC_AddItemsResult obj, ProtoWriter writer)
		{
			if (((object)obj.GetType () != (object)typeof(SyleDor.Msg_LC_AddItemsResult))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_AddItemsResult), obj.GetType ());
			}
			List<SyleDor.Msg_LC_AddItemsResult.ItemInstance> list4 = obj.Items;
			if (((object)list4 != null)) {
						List<SyleDor.Msg_LC_AddItemsResult.ItemInstance>.Enumerator enumerator = list4.GetEnumerator ();
				while (enumerator.MoveNext ()) {
					SyleDor.Msg_LC_AddItemsResult.ItemInstance ii5 = enumerator.Current;
								ProtoBuf.ProtoWriter.WriteFieldHeader (((int)1), ProtoBuf.WireType.String, writer);
					// The token returned here must go back to EndSubItem once
					// WriteAddItemsResultItemInstance has finished, so the element's length prefix
					// is completed before the next header.
					ProtoBuf.SubItemToken val = ProtoBuf.ProtoWriter.StartSubItem (((System.Object)ii5), writer);
					WriteAddItemsResultItemInstance (ii5, writer);
								ProtoBuf.ProtoWriter.EndSubItem (val, writer);
				}
			}
			int num6 = obj.m_Result;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)2), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num6), writer);
			ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible)obj), writer);
		}

		/// <summary>
		/// Field 1 entries accumulate into a list and field 2 is a plain int. Unknown fields are
		/// kept as extension data, as in the other readers.
		/// </summary>
		private static SyleDor.Msg_LC_AddItemsResult ReadAddItemsResult (SyleDor.Msg_LC_AddItemsResult obj, ProtoReader reader)
		{
			int num;
			while ((((int)(num = reader.ReadFieldHeader ())) > 0)) {
				List<SyleDor.Msg_LC_AddItemsResult.ItemInstance> ii;
				int num2;
				if (((int)num == 1)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddItemsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					// Items are appended to the list already held by obj rather than replacing it,
					// so reading into an existing instance adds to the items it already has.
					ii = obj.Items;
					if ((ii == null)) {
						ii = new List<SyleDor.Msg_LC_AddItemsResult.ItemInstance> ();
					}
					// num2 is reused to hold the current field number (1), which the loop below
					// compares against.
					num2 = reader.FieldNumber;
					// The element whose header was just read is taken first. Reading continues
					// while the next header is field 1 again, so a run of consecutive items is
					// consumed in one pass. Items separated by other fields re-enter this branch
					// and are appended to the same list.
					do {
						List<SyleDor.Msg_LC_AddItemsResult.ItemInstance> ii3 = ii;
						ProtoBuf.SubItemToken val = ProtoBuf.ProtoReader.StartSubItem (reader);
						// Passing null makes each element a new instance rather than a merge into
						// an earlier one.
						SyleDor.Msg_LC_AddItemsResult.ItemInstance ii2 = ReadAddItemsResultItemInstance (null, reader);
						ProtoBuf.ProtoReader.EndSubItem (val, reader);
						ii3.Add (ii2);
					} while (reader.TryReadFieldHeader (((int)num2)));
				} else if (((int)num == 2)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddItemsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.m_Result = ((int)num2);
				} else {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddItemsResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					reader.AppendExtensionData (((ProtoBuf.IExtensible)obj));
				}
			}
			if ((obj == null)) {
				obj = new SyleDor.Msg_LC_AddItemsResult ();
				ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
			}
			return obj;
		}

		/// <summary>
		/// Unlike in WriteAddItemResult, every numeric and bool field is written here even when it
		/// is zero or false. m_CreateTime is written whenever it is non-null, so an empty string
		/// still produces tag 0x3A and length 0x00. Fields are numbered 1 to 7 because this type
		/// has no result field.
		/// </summary>
		private static void WriteAddItemsResultItemInstance (SyleDor.Msg_LC_AddItemsResult.ItemInstance obj, ProtoWriter writer)
		{
			if (((object)obj.GetType () != (object)typeof(SyleDor.Msg_LC_AddItemsResult.ItemInstance))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_AddItemsResult.ItemInstance), obj.GetType ());
			}
			ulong num2 = obj.m_ItemGuid;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)1), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt64 (((System.UInt64)num2), writer);
			int num3 = obj.m_ItemId;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)2), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num3), writer);
			int num4 = obj.m_RandomProperty;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)3), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num4), writer);
			int num5 = obj.m_ItemCount;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)4), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num5), writer);
			int num6 = obj.m_Exp;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)5), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num6), writer);
			bool flag7 = obj.m_IsCanTrade;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)6), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteBoolean (((bool)flag7), writer);
			string text8 = obj.m_CreateTime;
			if (((object)text8 != null)) {
							ProtoBuf.ProtoWriter.WriteFieldHeader (((int)7), ProtoBuf.WireType.String, writer);
							ProtoBuf.ProtoWriter.WriteString (((string)text8), writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible)obj), writer);
		}

		/// <summary>
		/// Field numbers 1 to 7 must match WriteAddItemsResultItemInstance. Because this reader
		/// runs inside the sub-item opened by ReadAddItemsResult, its header loop ends at the
		/// element's boundary, not at the end of the outer message.
		/// </summary>
		private static SyleDor.Msg_LC_AddItemsResult.ItemInstance ReadAddItemsResultItemInstance (SyleDor.Msg_LC_AddItemsResult.ItemInstance obj, ProtoReader reader)
		{
			int num;
			while ((((int)(num = reader.ReadFieldHeader ())) > 0)) {
				ulong guid;
				if (((int)num == 1)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					guid = reader.ReadUInt64 ();
					obj.m_ItemGuid = ((ulong)guid);
				} else {
					int num2;
					if (((int)num == 2)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_ItemId = ((int)num2);
					} else if (((int)num == 3)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_RandomProperty = ((int)num2);
					} else if (((int)num == 4)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_ItemCount = ((int)num2);
					} else if (((int)num == 5)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						num2 = reader.ReadInt32 ();
						obj.m_Exp = ((int)num2);
					} else if (((int)num == 6)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						bool flag = reader.ReadBoolean ();
						obj.m_IsCanTrade = ((bool)flag);
					} else if (((int)num == 7)) {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						string text = reader.ReadString ();
						if (((object)text != null)) {
							obj.m_CreateTime = text;
						}
					} else {
						if ((obj == null)) {
							obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
							ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
						}
						reader.AppendExtensionData (((ProtoBuf.IExtensible)obj));
					}
				}
			}
			if ((obj == null)) {
				obj = new SyleDor.Msg_LC_AddItemsResult.ItemInstance ();
				ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
			}
			return obj;
		}

		/// <summary>
		/// Slot is always written as field 1. Each ItemLefts element becomes a separate field 2
		/// entry written by WriteItemLeftMsg. Result and Experience are written only when non-zero.
		/// The members here are accessed without the m_ prefix used by the other types.
		/// </summary>
		private static void WriteAddTalentExperienceResult (SyleDor.Msg_LC_AddTalentExperienceResult obj, ProtoWriter writer)
		{
			if (((object)obj.GetType () != (object)typeof(SyleDor.Msg_LC_AddTalentExperienceResult))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_AddTalentExperienceResult), obj.GetType ());
			}
			int num5 = obj.Slot;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)1), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num5), writer);
			List<SyleDor.ItemLeftMsg> list6 = obj.ItemLefts;
			if (((object)list6 != null)) {
						List<SyleDor.ItemLeftMsg>.Enumerator enumerator = list6.GetEnumerator ();
				while (enumerator.MoveNext ()) {
					SyleDor.ItemLeftMsg ilm7 = enumerator.Current;
								ProtoBuf.ProtoWriter.WriteFieldHeader (((int)2), ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken val = ProtoBuf.ProtoWriter.StartSubItem (((System.Object)ilm7), writer);
					WriteItemLeftMsg (ilm7, writer);
								ProtoBuf.ProtoWriter.EndSubItem (val, writer);
				}
			}
			// When Result is 0, no field 3 appears, and ReadAddTalentExperienceResult leaves its
			// target's Result unchanged, which is 0 on a freshly created instance.
			int num8 = obj.Result;
			if (((int)num8 != 0)) {
							ProtoBuf.ProtoWriter.WriteFieldHeader (((int)3), ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32 (((int)num8), writer);
			}
			int num9 = obj.Experience;
			if (((int)num9 != 0)) {
							ProtoBuf.ProtoWriter.WriteFieldHeader (((int)4), ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32 (((int)num9), writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible)obj), writer);
		}

		/// <summary>
		/// Field 2 is a repeated nested message read through DeserializeItemLeftMsg; the other
		/// known fields are plain int32 varints.
		/// </summary>
		private static SyleDor.Msg_LC_AddTalentExperienceResult ReadAddTalentExperienceResult (SyleDor.Msg_LC_AddTalentExperienceResult obj, ProtoReader reader)
		{
			int num;
			while ((((int)(num = reader.ReadFieldHeader ())) > 0)) {
				int num2;
				if (((int)num == 1)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddTalentExperienceResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.Slot = ((int)num2);
				} else if (((int)num == 2)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddTalentExperienceResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					// As with the Items list, new entries are added to the list obj already holds
					// rather than replacing it.
					List<SyleDor.ItemLeftMsg> list = obj.ItemLefts;
					if ((list == null)) {
						list = new List<SyleDor.ItemLeftMsg> ();
					}
					// Consecutive field 2 entries are read in one do/while pass. Each element is
					// framed by StartSubItem/EndSubItem and built from null, so each one is a
					// separate object.
					num2 = reader.FieldNumber;
					do {
						List<SyleDor.ItemLeftMsg> list2 = list;
						ProtoBuf.SubItemToken val = ProtoBuf.ProtoReader.StartSubItem (reader);
						SyleDor.ItemLeftMsg ilm = DeserializeItemLeftMsg (null, reader);
						ProtoBuf.ProtoReader.EndSubItem (val, reader);
						list2.Add (ilm);
					} while (reader.TryReadFieldHeader (((int)num2)));
				} else if (((int)num == 3)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddTalentExperienceResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.Result = ((int)num2);
				} else if (((int)num == 4)) {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddTalentExperienceResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					num2 = reader.ReadInt32 ();
					obj.Experience = ((int)num2);
				} else {
					if ((obj == null)) {
						obj = new SyleDor.Msg_LC_AddTalentExperienceResult ();
						ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
					}
					reader.AppendExtensionData (((ProtoBuf.IExtensible)obj));
				}
			}
			if ((obj == null)) {
				obj = new SyleDor.Msg_LC_AddTalentExperienceResult ();
				ProtoBuf.ProtoReader.NoteObject (((System.Object)obj), reader);
			}
			return obj;
		}

		/// <summary>
		/// All five fields are written in order 1 to 5 whatever their values. m_UseItemId is an
		/// unsigned 64-bit varint and the others are int32 varints. For example, m_ItemNum = 3
		/// becomes tag 0x18 (3 &lt;&lt; 3) followed by 0x03.
		/// </summary>
		private static void WriteAddXSoulExperienceResult (SyleDor.Msg_LC_AddXSoulExperienceResult obj, ProtoWriter writer)
		{
			if (((object)obj.GetType () != (object)typeof(SyleDor.Msg_LC_AddXSoulExperienceResult))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_AddXSoulExperienceResult), obj.GetType ());
			}
			int num4 = obj.m_XSoulPart;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)1), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num4), writer);
			ulong num5 = obj.m_UseItemId;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)2), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteUInt64 (((System.UInt64)num5), writer);
			int num6 = obj.m_ItemNum;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)3), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num6), writer);
			int num7 = obj.m_Result;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)4), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num7), writer);
			int num8 = obj.m_Experience;
					ProtoBuf.ProtoWriter.WriteFieldHeader (((int)5), ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32 (((int)num8), writer);
			// Unknown fields stored on the object are re-emitted after the known ones, as in the
			// other Write methods.
			ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible)obj), writer);
		}
}

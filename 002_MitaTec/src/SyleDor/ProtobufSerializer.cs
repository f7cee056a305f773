/*
 * Decodes one protobuf-encoded user record from a protobuf-net ProtoReader into a
 * Msg_LC_RequestUsersResult.UserInfo. ReadUserInfo reads field headers in a loop and maps field
 * numbers 1 to 18 onto the object's members, choosing the read method by the member's type. The
 * target object is created only when first needed and is registered with the reader through
 * NoteObject. Unrecognised field numbers are passed to AppendExtensionData instead of being
 * assigned. The method returns the caller's instance if one was given, and otherwise a new
 * instance, even when the stream holds no fields.
 */
using SyleDor;

    public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Merges into an existing object when value is non-null, so any member whose field is
        /// absent from the stream keeps its current value. When value is null, a fresh UserInfo is
        /// built and returned.
        /// </summary>
        private static global::SyleDor.Msg_LC_RequestUsersResult.UserInfo ReadUserInfo(global::SyleDor.Msg_LC_RequestUsersResult.UserInfo value, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader yields the next field number, and a result of zero or less ends the
            // loop at the end of the message. Each pass through the loop consumes exactly one
            // field.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                ulong m_Guid;
                switch (num)
                {
                    // Unknown field numbers use break, not continue, so they drop out of the
                    // switch into the extension-data block below. Every known case uses continue,
                    // which skips that block and goes straight to the next header.
                    default:
                        break;
                    case 1:
                        // Each case repeats this lazy creation, so the object exists before its
                        // first assignment whichever field number arrives first. NoteObject is
                        // called right after construction so the reader knows of the new instance
                        // before any member is set.
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Field 1 is read as an unsigned 64-bit integer and stored in m_Guid.
                        m_Guid = source.ReadUInt64();
                        value.m_Guid = m_Guid;
                        continue;
                    case 2:
                        // This int local is declared once and then reused as scratch storage for
                        // every 32-bit integer field, numbers 2 and 7 through 18.
                        int m_HeroId;
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_HeroId = m_HeroId;
                        continue;
                    case 3:
                        string m_Nick;
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_Nick = source.ReadString();
                        // If ReadString returns null, the assignment is skipped and m_Nick keeps
                        // whatever value it already had.
                        if (m_Nick != null)
                        {
                            value.m_Nick = m_Nick;
                        }
                        continue;
                    case 4:
                        // This float local holds field 4 and is reused for fields 5 and 6.
                        float m_X;
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_X = source.ReadSingle();
                        value.m_X = m_X;
                        continue;
                    case 5:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Field 5 reuses the m_X local but stores the value into m_Z. For example,
                        // field 5 carrying 3.5 sets m_Z to 3.5 and leaves the member m_X
                        // unchanged.
                        m_X = source.ReadSingle();
                        value.m_Z = m_X;
                        continue;
                    case 6:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Field 6 goes through the same float local into m_FaceDir.
                        m_X = source.ReadSingle();
                        value.m_FaceDir = m_X;
                        continue;
                    case 7:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Fields 7 through 18 all follow the same pattern: one ReadInt32 into the
                        // shared local, then assignment to a separate member. The case number
                        // alone decides which member receives the value.
                        m_HeroId = source.ReadInt32();
                        value.m_XSoulItemId = m_HeroId;
                        continue;
                    case 8:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_XSoulLevel = m_HeroId;
                        continue;
                    case 9:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_XSoulExp = m_HeroId;
                        continue;
                    case 10:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_XSoulShowLevel = m_HeroId;
                        continue;
                    case 11:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_WingItemId = m_HeroId;
                        continue;
                    case 12:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_WingLevel = m_HeroId;
                        continue;
                    case 13:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_DressedFashionClothId = m_HeroId;
                        continue;
                    case 14:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_DressedFashionWingId = m_HeroId;
                        continue;
                    case 15:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_DressedFashionWeaponId = m_HeroId;
                        continue;
                    case 16:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_TitleId = m_HeroId;
                        continue;
                    case 17:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_VipMedalId = m_HeroId;
                        continue;
                    case 18:
                        if (value == null)
                        {
                            value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        m_HeroId = source.ReadInt32();
                        value.m_RefineId = m_HeroId;
                        continue;
                }
                // An unrecognised field can be the first one in the stream, so the object is
                // created here too before the field is handed on.
                if (value == null)
                {
                    value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Passes the unrecognised field to AppendExtensionData together with the target
                // object, so the reader consumes that field's payload before the next header is
                // read.
                source.AppendExtensionData(value);
            }
            // Covers an empty message, or a stream with no fields, when the caller passed null. In
            // that case a default-initialised instance is returned instead of null.
            if (value == null)
            {
                value = new global::SyleDor.Msg_LC_RequestUsersResult.UserInfo();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Returns the caller's own instance when one was supplied, with its fields updated in
            // place, or otherwise the instance created during the read.
            return value;
        }
    }

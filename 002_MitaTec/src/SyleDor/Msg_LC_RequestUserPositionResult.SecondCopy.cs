/*
 * Protobuf-net message giving one user's id and placement: a ulong at field 1 and three floats at
 * fields 2 to 4. All four are required, so they are written even when zero. Unknown fields are
 * kept in the extension object.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestUserPositionResult")]
  public partial class Msg_LC_RequestUserPositionResult : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// TwosComplement on a ulong gives a plain varint, so ids at or above 2^63 take the full ten
    /// bytes.
    /// </summary>
    private ulong _User;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"User", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_User
    {
      get { return _User; }
      set { _User = value; }
    }

    private float _X;
    /// <summary>
    /// FixedSize stores each float as a four-byte fixed32 value, whatever the coordinate is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float m_X
    {
      get { return _X; }
      set { _X = value; }
    }

    private float _Z;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float m_Z
    {
      get { return _Z; }
      set { _Z = value; }
    }

    private float _FaceDir;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"FaceDir", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float m_FaceDir
    {
      get { return _FaceDir; }
      set { _FaceDir = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    }

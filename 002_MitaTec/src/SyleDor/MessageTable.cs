using System;
using System.Collections.Generic;
using System.IO;

namespace SyleDor
{
  /// <summary>
  /// The room messages on the wire, for both ends of the link: each MessageDefine id with its message
  /// class, and a message as the id (2 bytes, little-endian) followed by its protobuf encoding.
  /// </summary>
  public static class MessageTable
  {
    private static readonly Dictionary<MessageDefine, Type> s_Types = new Dictionary<MessageDefine, Type>();
    private static readonly global::ProtobufSerializer s_Model = new global::ProtobufSerializer();

    static MessageTable()
    {
      // The enum's names are the class names.
      foreach (MessageDefine id in Enum.GetValues(typeof(MessageDefine))) {
        s_Types.Add(id, Type.GetType("SyleDor." + id, true));
      }
    }

    public static Type GetMessageType(MessageDefine id)
    {
      Type type;
      return s_Types.TryGetValue(id, out type) ? type : null;
    }

    public static byte[] Encode(MessageDefine id, object msg)
    {
      if (GetMessageType(id) != msg.GetType()) {
        throw new ArgumentException(string.Format("message {0} is not a {1}", msg.GetType().Name, id));
      }
      MemoryStream data = new MemoryStream();
      data.Write(BitConverter.GetBytes((ushort)id), 0, 2);
      lock (s_Model) {
        s_Model.Serialize(data, msg);
      }
      return data.ToArray();
    }

    /// <summary>The message in data, or null for an id without a class; id is set either way.</summary>
    public static object Decode(byte[] data, out MessageDefine id)
    {
      id = (MessageDefine)BitConverter.ToUInt16(data, 0);
      Type type = GetMessageType(id);
      if (null == type) {
        return null;
      }
      lock (s_Model) {
        return s_Model.Deserialize(new MemoryStream(data, 2, data.Length - 2), null, type);
      }
    }
  }
}

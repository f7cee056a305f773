// Stand-in for the game's lobby server: one WebSocket text message as the client writes it.
using System;
using System.Text;
using LitJson;

namespace LobbyServer
{
    /// <summary>
    /// "&lt;id&gt;|&lt;JSON&gt;" or "&lt;id&gt;|&lt;JSON&gt;|&lt;Base64 protobuf&gt;", the form Messaging2.MessageRouter packs and parses.
    /// </summary>
    public sealed class Frame
    {
        private static readonly ProtobufSerializer s_Model = new ProtobufSerializer();

        public int Id;
        public JsonData Json;
        public byte[] Payload;

        public static Frame Parse(string text)
        {
            int first = text.IndexOf('|');
            if (first <= 0)
                throw new FormatException("no message id: " + text);
            var frame = new Frame { Id = int.Parse(text.Substring(0, first)) };
            int second = text.IndexOf('|', first + 1);
            string json = second > 0 ? text.Substring(first + 1, second - first - 1) : text.Substring(first + 1);
            frame.Json = JsonMapper.ToObject(json);
            if (second > 0)
                frame.Payload = Convert.FromBase64String(text.Substring(second + 1));
            return frame;
        }

        public T Read<T>() where T : class
        {
            if (Payload == null)
                return null;
            return (T)s_Model.Deserialize(new System.IO.MemoryStream(Payload), null, typeof(T));
        }

        public static string Pack(MitaTec.JsonMessageID id, JsonData json, object payload)
        {
            var text = new StringBuilder();
            text.Append((int)id).Append('|').Append(json == null ? "{}" : json.ToJson());
            if (payload != null)
            {
                var stream = new System.IO.MemoryStream();
                s_Model.Serialize(stream, payload);
                text.Append('|').Append(Convert.ToBase64String(stream.ToArray()));
            }
            return text.ToString();
        }
    }
}

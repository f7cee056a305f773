using System;
using System.IO;

namespace SYh2sy0Cc8hsl1ndAG
{
	// The protobuf part of a lobby frame, written and read through the precompiled ProtobufSerializer model.
	// An instance reuses one buffer stream, so it must not be shared between threads: MessageRouter keeps one per thread.
	internal sealed class PayloadSerializer
	{
		private readonly ProtobufSerializer m_Model = new ProtobufSerializer();
		private readonly MemoryStream m_Buffer = new MemoryStream();

		// Encodes a message of the model's type list; a type outside the list throws.
		internal byte[] KvVyJSbrM(object message)
		{
			m_Buffer.SetLength(0);
			m_Model.Serialize(m_Buffer, message);
			return m_Buffer.ToArray();
		}
		// Decodes bytes as the given message type.
		internal object gwNdwO7BA(Type type, byte[] data)
		{
			using (MemoryStream stream = new MemoryStream(data))
			{
				return m_Model.Deserialize(stream, null, type);
			}
		}
	}
}

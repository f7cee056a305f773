/*
 * Holds one lobby message: an integer id, a LitJson body and a separate typed payload; only the
 * enum-id constructor creates the Json body, so the int constructor leaves it null.
 */
using LitJson;

namespace LobbyMessaging
{
	internal sealed class LobbyJsonMessage
	{
		internal int MessageId;

		internal JsonData Json;

		internal object ProtoData;

		internal LobbyJsonMessage(int messageId)
		{
			Jggl1CtKOZiSEdL6Cx6.fsWGdVtqlTwmfM9DF8s.pOQm0eLzEqcVJ();
			this.MessageId = -1;
			this.MessageId = messageId;
		}

		internal LobbyJsonMessage(MitaTec.JsonMessageID messageId)
		{
			Jggl1CtKOZiSEdL6Cx6.fsWGdVtqlTwmfM9DF8s.pOQm0eLzEqcVJ();
			this.MessageId = -1;
			this.MessageId = (int)messageId;
			this.Json = new JsonData();
		}
	}
}

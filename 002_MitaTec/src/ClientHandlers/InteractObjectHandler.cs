/*
 * Reads an interaction message and resolves its initiator as a user and its receiver as an NPC;
 * either lookup gives null when the id is missing or the character is of another kind.
 */
using MitaTec;
using Lidgren.Network;

namespace ClientHandlers {
	class InteractObjectHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_CRC_InteractObject message = msg as SyleDor.Msg_CRC_InteractObject;
			if (message == null) {
				return;
			}
			int initiatorId = message.initiator_id;
			int receiverId = message.receiver_id;
			MitaTec.UserInfo initiator = MitaTec.WorldSystem.Instance.GetCharacter(initiatorId) as MitaTec.UserInfo;
			MitaTec.NpcInfo receiver = MitaTec.WorldSystem.Instance.GetCharacter(receiverId) as MitaTec.NpcInfo;
		}
	}
}

/*
 * Asks the character named in the message to rebuild its item skills, but only when that character
 * exists and is a user; other characters are ignored.
 */
using MitaTec;
using Lidgren.Network;

namespace ClientHandlers {
	class RefreshItemSkillsHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_RC_RefreshItemSkills message = msg as SyleDor.Msg_RC_RefreshItemSkills;
			if (message == null) {
				return;
			}
			MitaTec.CharacterInfo character = MitaTec.WorldSystem.Instance.GetCharacter(message.role_id);
			if (character == null) {
				return;
			}
			MitaTec.UserInfo user = character.CastUserInfo();
			if (user != null) {
				user.RefreshItemSkills();
			}
		}
	}
}

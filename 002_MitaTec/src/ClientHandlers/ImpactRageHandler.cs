/*
 * Sets a scene character's rage to the absolute value the server sends; messages for unknown
 * characters are dropped.
 */
using MitaTec;
using Lidgren.Network;

namespace ClientHandlers {
	class ImpactRageHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_RC_ImpactRage message = msg as SyleDor.Msg_RC_ImpactRage;
			if (message != null) {
				MitaTec.CharacterInfo character = MitaTec.WorldSystem.Instance.SceneInfo.GetCharacterInfoById(message.role_id);
				if (character != null) {
					int rage = message.rage;
					character.SetRage(MitaTec.Operate_Type.OT_Absolute, rage);
				}
			}
		}
	}
}

/*
 * Forwards a highlight prompt's dictionary id and its argument list, copied to an array, to the
 * world system for display.
 */
using MitaTec;
using Lidgren.Network;

namespace ClientHandlers {
	class HighlightPromptHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_RC_HighlightPrompt message = msg as SyleDor.Msg_RC_HighlightPrompt;
			if (message == null) {
				return;
			}
			MitaTec.WorldSystem.Instance.HandleHighlightPrompt(message.dict_id, message.argument.ToArray());
		}
	}
}

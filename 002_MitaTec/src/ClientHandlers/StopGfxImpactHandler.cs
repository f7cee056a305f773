/*
 * Stops an impact's visual effect on a character. The impact index is mapped to its id, and if
 * both the scene character and its view exist, the stop call is queued to the graphics side with
 * the view's gfx id rather than run directly.
 */
using MitaTec;
using Lidgren.Network;
using GfxEntities;

namespace ClientHandlers {
	class StopGfxImpactHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_CRC_StopGfxImpact message = msg as SyleDor.Msg_CRC_StopGfxImpact;
			if (message != null) {
				int impactId = MitaTec.SkillConfigProvider.Instance.ImpactIndex2Id(message.impact_index_id);
				MitaTec.CharacterInfo target = MitaTec.WorldSystem.Instance.SceneInfo.GetCharacterInfoById(message.target_id);
				if (target != null) {
					MitaTec.CharacterView targetView = GfxEntityManager.GetInstance().GetCharacterView(target.GetId());
					if (targetView != null) {
						MitaTec.GfxForLogicThread.QueueGfxAction<int, int>(new MitaTec.MyAction<int, int>(GfxModule.Impact.GfxImpactSystem.Instance.StopGfxImpact), targetView.GetGfxID(), impactId);
					}
				}
			}
		}
	}
}

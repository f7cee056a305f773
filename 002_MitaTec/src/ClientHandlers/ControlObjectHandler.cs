/*
 * Handles a server message that makes one character take control of another or release it. On
 * control, both characters must exist and be alive; the controller is then linked to the
 * controlled character and snapped to its 2D position and facing. On release, the link is undone,
 * the controlled character stops moving, and the controller's view is made visible again and the
 * release is logged.
 */
using MitaTec;
using Lidgren.Network;
using Protection;
using GfxEntities;

namespace ClientHandlers {
	class ControlObjectHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_RC_ControlObject message = msg as SyleDor.Msg_RC_ControlObject;
			if (message == null) {
				return;
			}
			// A missing controller ends handling for both the control and the release case.
			MitaTec.CharacterInfo controller = MitaTec.WorldSystem.Instance.GetCharacter(message.controller_id);
			if (controller == null) {
				return;
			}
			MitaTec.CharacterInfo controlled = MitaTec.WorldSystem.Instance.GetCharacter(message.controlled_id);
			if (message.control_or_release) {
				if (controlled != null && !controller.IsDead() && !controlled.IsDead()) {
					MitaTec.CharacterInfo.ControlObject(controller, controlled);
					controller.GetMovementStateInfo().SetPosition2D(controlled.GetMovementStateInfo().GetPosition2D());
					controller.GetMovementStateInfo().SetFaceDir(controlled.GetMovementStateInfo().GetFaceDir());
					return;
				}
				return;
			}
			else {
				MitaTec.CharacterInfo.ReleaseControlObject(controller, controlled);
				if (controlled != null) {
					controlled.GetMovementStateInfo().IsMoving = false;
				}
				if (controller != null) {
					MitaTec.UserView controllerView = GfxEntityManager.GetInstance().GetUserView(message.controller_id);
					if (controllerView != null) {
						controllerView.Visible = true;
						MitaTec.LogSystem.Info(ProtectedStrings.Get(46110), new object[]{controller.GetId(), controller.GetLinkId(), controller.GetMovementStateInfo().GetPosition3D().ToString()});
					}
				}
			}
		}
	}
}

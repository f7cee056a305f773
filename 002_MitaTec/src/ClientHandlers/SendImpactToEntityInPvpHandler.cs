/*
 * Applies an impact in PvP after aligning the target with the pose the message reports for it.
 * Indices become config ids, and a missing target is logged and skipped. When the target has a
 * view, its facing is always applied to both logic and view, while its height is applied only when
 * it is above 100 and the target is not grabbed. The impact is then applied from the decoded
 * sender position and facing.
 */
using MitaTec;
using Lidgren.Network;
using ScriptRuntime;
using Protection;
using GfxEntities;

namespace ClientHandlers {
	class SendImpactToEntityInPvpHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_CRC_SendImpactToEntityInPvp message = msg as SyleDor.Msg_CRC_SendImpactToEntityInPvp;
			if (message == null) {
				return;
			}
			int skillId = MitaTec.SkillConfigProvider.Instance.SkillIndex2Id(message.skill_index_id);
			int impactId = MitaTec.SkillConfigProvider.Instance.ImpactIndex2Id(message.impact_index_id);
			MitaTec.CharacterInfo target = MitaTec.WorldSystem.Instance.SceneInfo.GetCharacterInfoById(message.target_id);
			if (target == null) {
				MitaTec.LogSystem.Info(ProtectedStrings.Get(45688), new object[]{message.target_id});
				return;
			}
			MitaTec.LogSystem.Info(ProtectedStrings.Get(45838), new object[]{message.target_id, impactId, message.sender_id, skillId});
			Vector3 targetPos = Vector3.Zero;
			MitaTec.ProtoHelper.DecodePosition3D(message.target_pos, out targetPos.X, out targetPos.Y, out targetPos.Z);
			float targetDir = MitaTec.ProtoHelper.DecodeFloat(message.target_dir);
			MitaTec.CharacterView targetView = GfxEntityManager.GetInstance().GetCharacterView(target.GetId());
			if (targetView != null) {
				// Only the Y component is taken; X and Z are read back from the local movement
				// state, so a local (10, 0, 5) and a reported Y of 120 give (10, 120, 5) for the
				// view.
				if (targetPos.Y > 100f && !target.IsHaveGfxStateFlag(MitaTec.GfxCharacterState_Type.Grab)) {
					target.GetMovementStateInfo().PositionY = targetPos.Y;
					targetPos = target.GetMovementStateInfo().GetPosition3D();
					MitaTec.GfxForLogicThread.UpdateGameObjectLocalPosition(targetView.GetGfxID(), targetPos.X, targetPos.Y, targetPos.Z);
				}
				target.GetMovementStateInfo().SetFaceDir(targetDir);
				MitaTec.GfxForLogicThread.UpdateGameObjectLocalRotateY(targetView.GetGfxID(), targetDir);
			}
			Vector3 senderPos = Vector3.Zero;
			MitaTec.ProtoHelper.DecodePosition3D(message.sender_pos, out senderPos.X, out senderPos.Y, out senderPos.Z);
			MitaTec.CharacterInfo sender = MitaTec.WorldSystem.Instance.GetCharacter(message.sender_id);
			MitaTec.ImpactSystem.Instance.SendImpactToCharacter(sender, impactId, message.target_id, skillId, message.duration, senderPos, MitaTec.ProtoHelper.DecodeFloat(message.sender_dir));
		}
	}
}

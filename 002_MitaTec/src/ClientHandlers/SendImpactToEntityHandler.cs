/*
 * Applies an impact reported for another entity. Skill and impact indices from the message are
 * mapped to config ids, and the target must be in the scene. The sender's encoded position and
 * facing are decoded, and then the impact system is asked to apply the impact for the given
 * duration. A missing target is logged and skipped.
 */
using MitaTec;
using Lidgren.Network;
using ScriptRuntime;
using Protection;

namespace ClientHandlers {
	class SendImpactToEntityHandler {
		internal static void Execute(object msg, NetConnection conn) {
			SyleDor.Msg_CRC_SendImpactToEntity message = msg as SyleDor.Msg_CRC_SendImpactToEntity;
			if (message == null) {
				return;
			}
			// Messages carry compact indices, and the config provider maps them to the ids the
			// impact system works with.
			int skillId = MitaTec.SkillConfigProvider.Instance.SkillIndex2Id(message.skill_index_id);
			int impactId = MitaTec.SkillConfigProvider.Instance.ImpactIndex2Id(message.impact_index_id);
			MitaTec.CharacterInfo target = MitaTec.WorldSystem.Instance.SceneInfo.GetCharacterInfoById(message.target_id);
			if (target == null) {
				MitaTec.LogSystem.Info(ProtectedStrings.Get(45688), new object[]{message.target_id});
				return;
			}
			MitaTec.LogSystem.Info(ProtectedStrings.Get(45838), new object[]{message.target_id, impactId, message.sender_id, skillId});
			Vector3 senderPos = Vector3.Zero;
			MitaTec.ProtoHelper.DecodePosition3D(message.sender_pos, out senderPos.X, out senderPos.Y, out senderPos.Z);
			MitaTec.CharacterInfo sender = MitaTec.WorldSystem.Instance.GetCharacter(message.sender_id);
			MitaTec.ImpactSystem.Instance.SendImpactToCharacter(sender, impactId, message.target_id, skillId, message.duration, senderPos, MitaTec.ProtoHelper.DecodeFloat(message.sender_dir));
		}
	}
}

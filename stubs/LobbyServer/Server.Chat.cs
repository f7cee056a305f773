// Stand-in for the game's lobby server: chat lines relayed to the other roles' connections, and each role's shield list.
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        // ChatMsgType of the client
        private const int c_WorldChat = 1;
        private const int c_PrivateChat = 2;

        private void ServeChat()
        {
            Serve(JsonMessageID.SendChat, SendChat);
            Serve(JsonMessageID.ChatAddShield, ChatAddShield);
            Serve(JsonMessageID.ChatDelShield, ChatDelShield);
            Serve(JsonMessageID.RequireChatRoleInfo, RequireChatRoleInfo);
            Serve(JsonMessageID.RequireChatShieldList, RequireChatShieldList);
        }

        /// <summary>
        /// A world line goes to every online role that does not shield the sender; a private line to the named role
        /// (unless it shields the sender) and back to the sender; any other kind back to the sender only.
        /// </summary>
        private IEnumerable<string> SendChat(Session session, Role role, Frame frame)
        {
            Msg_CL_SendChat msg = frame.Read<Msg_CL_SendChat>();
            if (msg == null || string.IsNullOrEmpty(msg.m_Content))
                yield break;
            if (msg.m_Type == c_WorldChat)
            {
                string line = Send(JsonMessageID.ChatWorldResult, Obj(), new Msg_LC_ChatWorldResult { m_SenderGuid = role.Guid, m_SenderNickName = role.Nickname, m_SenderHeroId = role.HeroId, m_Content = msg.m_Content });
                foreach (Role other in AllRoles())
                {
                    if (other != role && !other.Shields.Contains(role.Guid))
                        Push(other, line);
                }
                yield return line;
                yield break;
            }
            Role target = msg.m_Type == c_PrivateChat ? FindRole(msg.m_TargetNickName) : null;
            var result = new Msg_LC_ChatResult { m_Type = msg.m_Type, m_SenderGuid = role.Guid, m_SenderNickName = role.Nickname, m_SenderHeroId = role.HeroId, m_Content = msg.m_Content };
            if (target != null)
            {
                result.m_TargetGuid = target.Guid;
                result.m_TargetNickName = target.Nickname;
                result.m_TargetHeroId = target.HeroId;
            }
            string reply = Send(JsonMessageID.ChatResult, Obj(), result);
            if (target != null && target != role && !target.Shields.Contains(role.Guid))
                Push(target, reply);
            yield return reply;
        }

        private IEnumerable<string> ChatAddShield(Session session, Role role, Frame frame)
        {
            Msg_CL_ChatAddShield msg = frame.Read<Msg_CL_ChatAddShield>();
            Role target = msg == null ? null : FindRole(msg.m_TargetGuid);
            var result = new Msg_LC_ChatAddShieldResult { m_TargetGuid = msg == null ? 0 : msg.m_TargetGuid };
            if (target == null)
            {
                result.m_Result = (int)AddShieldResult.AddShieldResult_Error_Target_Offline;
            }
            else if (target == role)
            {
                result.m_Result = (int)AddShieldResult.AddShieldResult_Error_Self_Shield;
            }
            else if (role.Shields.Contains(target.Guid))
            {
                result.m_Result = (int)AddShieldResult.AddShieldResult_Error_Has_Shield;
            }
            else
            {
                role.Shields.Add(target.Guid);
                result.m_Result = (int)AddShieldResult.Ok;
                result.m_TargetNickName = target.Nickname;
                result.m_ShieldInfo = ShieldInfo(target);
            }
            yield return Send(JsonMessageID.ChatAddShieldResult, Obj(), result);
        }

        private IEnumerable<string> ChatDelShield(Session session, Role role, Frame frame)
        {
            Msg_CL_ChatDelShield msg = frame.Read<Msg_CL_ChatDelShield>();
            ulong guid = msg == null ? 0 : msg.m_TargetGuid;
            int result = role.Shields.Remove(guid) ? (int)DelShieldResult.Ok : (int)DelShieldResult.DelShieldResult_Error_Not_Exist;
            yield return Send(JsonMessageID.ChatDelShieldResult, Obj(), new Msg_LC_ChatDelShieldResult { m_TargetGuid = guid, m_Result = result });
        }

        private IEnumerable<string> RequireChatRoleInfo(Session session, Role role, Frame frame)
        {
            Msg_CL_RequireChatRoleInfo msg = frame.Read<Msg_CL_RequireChatRoleInfo>();
            Role target = msg == null ? null : FindRole(msg.m_TargetGuid);
            if (target == null)
                yield break;
            yield return Send(JsonMessageID.ChatRoleInfoReturn, Obj(), new Msg_LC_ChatRoleInfoReturn { m_TargetGuid = target.Guid, m_TargetNickName = target.Nickname, m_TargetLevel = target.Level, m_HeroId = target.HeroId, m_IsShield = role.Shields.Contains(target.Guid), m_IsOnline = target.Online != null });
        }

        private IEnumerable<string> RequireChatShieldList(Session session, Role role, Frame frame)
        {
            var result = new Msg_LC_ChatShieldListReturn();
            foreach (ulong guid in role.Shields)
            {
                Role target = FindRole(guid);
                if (target != null)
                    result.m_ShieldInfoList.Add(ShieldInfo(target));
            }
            yield return Send(JsonMessageID.ChatShieldListReturn, Obj(), result);
        }

        private static ChatShieldInfoForMsg ShieldInfo(Role role)
        {
            return new ChatShieldInfoForMsg { Guid = role.Guid, Nickname = role.Nickname, HeroId = role.HeroId, Level = role.Level, IsOnline = role.Online != null };
        }
    }
}

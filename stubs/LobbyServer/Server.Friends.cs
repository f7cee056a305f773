// Stand-in for the game's lobby server: each role's friend list, and dares and team invitations passed on to the other role.
using System.Collections.Generic;
using LitJson;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        private void ServeFriends()
        {
            Serve(JsonMessageID.AddFriend, AddFriend);
            Serve(JsonMessageID.RequestDareByGuid, RequestDareByGuid);
            Serve(JsonMessageID.PinviteTeam, PinviteTeam);
        }

        /// <summary>The target (by guid, else by name) joins the role's friends, once.</summary>
        private IEnumerable<string> AddFriend(Session session, Role role, Frame frame)
        {
            Msg_CL_AddFriend msg = frame.Read<Msg_CL_AddFriend>() ?? new Msg_CL_AddFriend();
            Role target = msg.m_TargetGuid != 0 ? FindRole(msg.m_TargetGuid) : FindRole(msg.m_TargetNick);
            var result = new Msg_LC_AddFriendResult { m_TargetNick = target != null ? target.Nickname : msg.m_TargetNick };
            if (target == null || target == role)
            {
                result.m_Result = (int)AddFriendResult.AddFriendResult_Error_NoThisPlayer;
            }
            else if (role.Friends.Contains(target.Guid))
            {
                result.m_Result = (int)AddFriendResult.AddFriendResult_You_Has_Friend;
            }
            else
            {
                role.Friends.Add(target.Guid);
                result.m_Result = (int)AddFriendResult.AddFriendResult_Success;
                result.m_FriendInfo = FriendInfo(target);
            }
            yield return Send(JsonMessageID.AddFriendResult, Obj(), result);
        }
    
        /// <summary>The dare reaches the target if it is online; the challenger learns whether it did.</summary>
        private IEnumerable<string> RequestDareByGuid(Session session, Role role, Frame frame)
        {
            Msg_CL_RequestDareByGuid msg = frame.Read<Msg_CL_RequestDareByGuid>() ?? new Msg_CL_RequestDareByGuid();
            Role target = FindRole(msg.m_TargetGuid);
            bool sent = target != null && target != role && target.Online != null;
            if (sent)
                Push(target, Send(JsonMessageID.RequestDare, Obj(), new Msg_LC_RequestDare { m_ChallengerNickname = role.Nickname }));
            int result = (int)(sent ? GeneralOperationResult.GOR_Succeeded : GeneralOperationResult.GOR_ERROR);
            yield return Send(JsonMessageID.RequestDareResult, Obj(), new Msg_LC_RequestDareResult { m_Nickname = target != null ? target.Nickname : "", m_Result = result });
        }

        /// <summary>The invitation to the sender's team goes to the invited role's connection.</summary>
        private IEnumerable<string> PinviteTeam(Session session, Role role, Frame frame)
        {
            Msg_CL_PinviteTeam msg = frame.Read<Msg_CL_PinviteTeam>() ?? new Msg_CL_PinviteTeam();
            Role target = FindRole(msg.m_SecondGuid);
            if (target != null && target != role)
            {
                JsonData json = Obj();
                json[Key.Guid] = (long)target.Guid;
                Push(target, Send(JsonMessageID.PinviteTeam, json, new Msg_LC_SyncPinviteTeam { m_LeaderNick = role.Nickname, m_Sponsor = role.Nickname }));
            }
            yield break;
        }
    }
}

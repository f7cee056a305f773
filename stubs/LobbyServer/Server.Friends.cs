// Stand-in for the game's lobby server: each role's friend list.
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        private void ServeFriends()
        {
            Serve(JsonMessageID.AddFriend, AddFriend);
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
    }
}

// Stand-in for the game's lobby server: where each role is in its city, and who else is there.
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        private void ServeCity()
        {
            Serve(JsonMessageID.ChangeScene, ChangeScene);
            Serve(JsonMessageID.UpdatePosition, UpdatePosition);
            Serve(JsonMessageID.RequestUsers, RequestUsers);
            Serve(JsonMessageID.RequestUserPosition, RequestUserPosition);
            Serve(JsonMessageID.PushDelayData, PushDelayData);
        }

        private IEnumerable<string> ChangeScene(Session session, Role role, Frame frame)
        {
            Msg_CL_ChangeScene msg = frame.Read<Msg_CL_ChangeScene>();
            if (msg != null)
                role.SceneId = msg.m_SceneId;
            yield break;
        }

        private IEnumerable<string> UpdatePosition(Session session, Role role, Frame frame)
        {
            Msg_CL_UpdatePosition msg = frame.Read<Msg_CL_UpdatePosition>();
            if (msg != null)
            {
                role.X = msg.m_X;
                role.Z = msg.m_Z;
                role.FaceDir = msg.m_FaceDir;
            }
            yield break;
        }

        /// <summary>The other online roles in the asker's scene that it does not show yet, at most the count it asks for.</summary>
        private IEnumerable<string> RequestUsers(Session session, Role role, Frame frame)
        {
            Msg_CL_RequestUsers msg = frame.Read<Msg_CL_RequestUsers>() ?? new Msg_CL_RequestUsers();
            var result = new Msg_LC_RequestUsersResult();
            foreach (Role other in AllRoles())
            {
                if (result.m_Users.Count >= msg.m_Count)
                    break;
                if (other == role || other.Online == null || other.SceneId != role.SceneId || msg.m_AlreadyExists.Contains(other.Guid))
                    continue;
                result.m_Users.Add(new Msg_LC_RequestUsersResult.UserInfo { m_Guid = other.Guid, m_HeroId = other.HeroId, m_Nick = other.Nickname, m_X = other.X, m_Z = other.Z, m_FaceDir = other.FaceDir });
            }
            yield return Send(JsonMessageID.RequestUsersResult, Obj(), result);
        }

        private IEnumerable<string> RequestUserPosition(Session session, Role role, Frame frame)
        {
            Msg_CL_RequestUserPosition msg = frame.Read<Msg_CL_RequestUserPosition>();
            Role other = msg == null ? null : FindRole(msg.m_User);
            if (other != null)
                yield return Send(JsonMessageID.RequestUserPositionResult, Obj(), new Msg_LC_RequestUserPositionResult { m_User = other.Guid, m_X = other.X, m_Z = other.Z, m_FaceDir = other.FaceDir });
        }

        // the client's measured round trip, nothing to answer
        private IEnumerable<string> PushDelayData(Session session, Role role, Frame frame)
        {
            yield break;
        }
    }
}

// Stand-in for the game's lobby server: the answer to a match request (RequestMatch, SinglePVE).
using System.Collections.Generic;
using LitJson;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        // Chosen: how many players one room takes (a pair, as in a 1v1 battle) before the next request opens another.
        public const int RoomSize = 2;
        // The server id the match result shows for each player (this stand-in is one logic server).
        private const int c_LogicServerId = 1;
        // No TeamOperateResult names a refused match; the client clears its wait and shows nothing for this code.
        private const int c_MatchRefused = 3;

        private sealed class MatchRoom
        {
            public int Number;
            public int SceneId;
            public readonly List<Role> Players = new List<Role>();
        }

        private readonly Dictionary<int, MatchRoom> m_OpenRooms = new Dictionary<int, MatchRoom>();
        private int m_NextRoom = 1;

        /// <summary>The room stand-in's port on 127.0.0.1 (start option --room); 0: no room server, room matches are refused.</summary>
        public int RoomPort { get; set; }

        /// <summary>
        /// A single-player PvE request starts its scene on the client alone (no room). A request for a room scene joins
        /// the scene's open room: the match result lists the room's players, and the start names the room stand-in and
        /// the key to the room.
        /// </summary>
        private IEnumerable<string> AnswerMatch(Session session, JsonMessageID id, Frame frame)
        {
            Role role = session.Entered;
            if (id == JsonMessageID.SinglePVE)
            {
                var single = new Msg_LC_StartGameResult();
                single.result = (int)(role != null ? GeneralOperationResult.LC_Succeed : GeneralOperationResult.LC_Failure_Unknown);
                single.scene_type = (int)FirstNumber(frame.Json, "type");
                single.camp_id = (int)CampDef.CAMP_PLAYER;
                single.server_ip = "";
                yield return Send(JsonMessageID.StartGameResult, Obj(), single);
                yield break;
            }
            Msg_CL_RequestMatch request = frame.Read<Msg_CL_RequestMatch>();
            var result = new Msg_LC_MatchResult();
            if (role == null || request == null || RoomPort == 0)
            {
                Log("   match refused" + (RoomPort == 0 ? ": no room stand-in (--room)" : ""));
                result.m_Result = c_MatchRefused;
                yield return Send(JsonMessageID.MatchResult, Obj(), result);
                yield break;
            }
            MatchRoom room;
            lock (m_Lock)
            {
                if (!m_OpenRooms.TryGetValue(request.m_SceneType, out room))
                {
                    room = new MatchRoom { Number = m_NextRoom++, SceneId = request.m_SceneType };
                    m_OpenRooms.Add(room.SceneId, room);
                }
                room.Players.Add(role);
                if (room.Players.Count >= RoomSize)
                    m_OpenRooms.Remove(room.SceneId);
            }
            Log("   " + role.Nickname + " joins room " + room.Number + " of scene " + room.SceneId);
            result.m_Result = (int)TeamOperateResult.OR_Succeed;
            foreach (Role player in room.Players)
            {
                result.m_UserName.Add(player.Nickname);
                result.m_UserLevel.Add(player.Level);
                result.m_UserHeroId.Add(player.HeroId);
                result.m_LogicServerId.Add(c_LogicServerId);
            }
            yield return Send(JsonMessageID.MatchResult, Obj(), result);
            var start = new Msg_LC_StartGameResult();
            start.result = (int)GeneralOperationResult.LC_Succeed;
            start.server_ip = "127.0.0.1";
            start.server_port = (uint)RoomPort;
            start.key = RoomServer.RoomKey.Issue(m_Port, room.Number);
            start.camp_id = (int)CampDef.CAMP_PLAYER;
            start.scene_type = room.SceneId;
            start.match_key = room.Number;
            yield return Send(JsonMessageID.StartGameResult, Obj(), start);
        }
    }
}

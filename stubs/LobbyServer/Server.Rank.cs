// Stand-in for the game's lobby server: the fighting score ranking, over the roles it knows. The client's score
// updates are sent under a hidden event name that nothing publishes, so no score reaches the stand-in: each role
// ranks by its level and shows score 0.
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        private void ServeRanking()
        {
            Serve(JsonMessageID.QueryFightingScoreRank, QueryFightingScoreRank);
        }

        private IEnumerable<string> QueryFightingScoreRank(Session session, Role role, Frame frame)
        {
            var roles = new List<Role>(AllRoles());
            roles.Sort((a, b) => b.Level.CompareTo(a.Level));
            var rank = new Msg_CLC_QueryFightingScoreRank();
            for (int i = 0; i < roles.Count; i++)
            {
                rank.RankEntities.Add(new FightingScoreEntityMsg { Guid = roles[i].Guid, HeroId = roles[i].HeroId, NickName = roles[i].Nickname, Level = roles[i].Level, Rank = i + 1 });
            }
            yield return Send(JsonMessageID.QueryFightingScoreRank, Obj(), rank);
        }
    }
}

/*
 * Looks up fog war team members by role id in a dictionary held by the single Instance;
 * TryGetValue leaves player null when the id is absent, and that null is what callers get.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 迷雾战：按角色id取队伍里的玩家，不在迷雾战队伍里的角色取到null。
    /// </summary>
    public class FogWarSystem
    {
        public static FogWarSystem Instance
        {
            get { return s_Instance; }
        }

        public IPlayer GetTeamData(int id)
        {
            IPlayer player;
            m_TeamData.TryGetValue(id, out player);
            return player;
        }

        private Dictionary<int, IPlayer> m_TeamData = new Dictionary<int, IPlayer>();
        private static FogWarSystem s_Instance = new FogWarSystem();
    }
}

/*
 * A singleton map from character id to GridBar; the Add methods build a bar of one kind, and
 * lookup and removal ignore the kind.
 */
using System.Collections.Generic;
using GridBarView;

namespace GridBarModule
{
    /// <summary>
    /// 格子血条表：按角色id登记玩家、机器人与伙伴的血条。
    /// </summary>
    public sealed class GridBarManager
    {
        public static GridBarManager GetInstance()
        {
            return s_Instance;
        }

        public void AddPlayer(int id)
        {
            Add(id, GridBar.BarKind.Player);
        }
        public void AddRobot(int id)
        {
            Add(id, GridBar.BarKind.Robot);
        }
        public void AddPartner(int id)
        {
            Add(id, GridBar.BarKind.Partner);
        }
        public void RemovePlayer(int id)
        {
            // Removes a bar of any kind, not just a player's; an unknown id is ignored.
            m_Bars.Remove(id);
        }
        public GridBar GetGridBar(int id)
        {
            GridBar bar;
            m_Bars.TryGetValue(id, out bar);
            return bar;
        }

        private void Add(int id, GridBar.BarKind kind)
        {
            // Indexer assignment replaces any bar already held for the id, so adding again resets
            // its visibility and hp to the defaults.
            m_Bars[id] = new GridBar(id, kind);
        }

        private Dictionary<int, GridBar> m_Bars = new Dictionary<int, GridBar>();
        private static GridBarManager s_Instance = new GridBarManager();
    }
}

/*
 * Keeps one RigidCharacter per logic id in a single dictionary, creating each one on first request
 * and reusing it afterwards.
 */
using System.Collections.Generic;
using GameFramework.Phy;

namespace MitaTec
{
    /// <summary>
    /// 逻辑层角色的物理体表：按角色id第一次取时建立，角色离开逻辑时移除。
    /// </summary>
    public sealed class GameLogicAPI
    {
        public static GameLogicAPI Instance
        {
            get { return s_Instance; }
        }

        //取角色自己的物理体
        public RigidCharacter GetCharactersOwnMe(int id)
        {
            RigidCharacter rigid;
            // Later calls with the same id return the same object, so any state set on it lasts
            // until the id is removed.
            if (!m_Characters.TryGetValue(id, out rigid)) {
                rigid = new RigidCharacter(id);
                m_Characters[id] = rigid;
            }
            return rigid;
        }
        /// <summary>
        /// Users and npcs share the one dictionary, so their ids must not overlap, and removing an
        /// absent id does nothing.
        /// </summary>
        public void RemoveUserCharacter(int id)
        {
            m_Characters.Remove(id);
        }
        public void RemoveNpcCharacter(int id)
        {
            m_Characters.Remove(id);
        }

        private Dictionary<int, RigidCharacter> m_Characters = new Dictionary<int, RigidCharacter>();
        private static GameLogicAPI s_Instance = new GameLogicAPI();
    }
}

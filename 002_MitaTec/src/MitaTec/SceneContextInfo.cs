using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// What the characters of one scene share: a lookup of every character in the scene by id.
    /// </summary>
    public class SceneContextInfo
    {
        public NpcManager NpcManager;
        public UserManager UserManager;
        public DashFireSpatial.ISpatialSystem SpatialSystem;
        public SceneLogicInfoManager SceneLogicInfoManager;
        public BlackBoard BlackBoard;
        public HighlightPromptDelegation OnHighlightPrompt;
        // Local time the scene started, set by WorldSystem.
        public long StartTime;

        public NpcInfo AddNpc(Data_Unit unit)
        {
            NpcInfo npc = null != NpcManager ? NpcManager.AddNpc(unit) : null;
            AddCharacter(npc);
            return npc;
        }

        /// <summary>
        /// Ids handed out by GenUniqueId start again from 1.
        /// </summary>
        public void ResetUniqueId()
        {
            m_UniqueId = 0;
        }

        public int GenUniqueId()
        {
            return ++m_UniqueId;
        }

        public void AddCharacter(CharacterInfo info)
        {
            if (info != null)
            {
                m_Characters[info.GetId()] = info;
                info.SceneContext = this;
            }
        }

        public void RemoveCharacter(int id)
        {
            m_Characters.Remove(id);
        }

        public CharacterInfo GetCharacterInfoById(int id)
        {
            CharacterInfo info = null;
            if (!m_Characters.TryGetValue(id, out info))
            {
                // The world adds its users and npcs through the managers themselves.
                if (null != UserManager)
                {
                    info = UserManager.GetUserInfo(id);
                }
                if (null == info && null != NpcManager)
                {
                    info = NpcManager.GetNpcInfo(id);
                }
            }
            return info;
        }

        public void Reset()
        {
            m_Characters.Clear();
        }

        private int m_UniqueId;
        private Dictionary<int, CharacterInfo> m_Characters = new Dictionary<int, CharacterInfo>();
    }
}

using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// What the characters of one scene share: a lookup of every character in the scene by id.
    /// </summary>
    public class SceneContextInfo
    {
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
            m_Characters.TryGetValue(id, out info);
            return info;
        }

        public void Reset()
        {
            m_Characters.Clear();
        }

        private Dictionary<int, CharacterInfo> m_Characters = new Dictionary<int, CharacterInfo>();
    }
}

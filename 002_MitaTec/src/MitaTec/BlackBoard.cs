using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Named values the scene's logics share for the length of a scene (SceneContextInfo.BlackBoard);
    /// cleared when the world is set up again.
    /// </summary>
    public sealed class BlackBoard
    {
        public void SetVariable(string name, object value)
        {
            m_Variables[name] = value;
        }

        public bool TryGetVariable(string name, out object value)
        {
            return m_Variables.TryGetValue(name, out value);
        }

        public void Reset()
        {
            m_Variables.Clear();
        }

        private Dictionary<string, object> m_Variables = new Dictionary<string, object>();
    }
}

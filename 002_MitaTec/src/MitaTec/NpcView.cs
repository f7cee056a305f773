/*
 * A CharacterView that also owns one ShowObject, created with the view and returned by
 * GetShowObject.
 */
namespace MitaTec
{
    /// <summary>
    /// npc表现。
    /// </summary>
    public class NpcView : CharacterView
    {
        public NpcView(int id) : base(id)
        {
        }
        public ShowObject GetShowObject()
        {
            return m_ShowObject;
        }

        private ShowObject m_ShowObject = new ShowObject();
    }
}

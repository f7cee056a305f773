/*
 * Keeps an effect's graphics object id and the id it is linked to; both are set in the constructor
 * and only read afterwards.
 */
namespace MitaTec
{
    /// <summary>
    /// 挂在角色上的特效表现，GfxID是特效对象的id。
    /// </summary>
    public class EffectView
    {
        public EffectView(int gfxId, int linkedId)
        {
            m_GfxID = gfxId;
            m_LinkedId = linkedId;
        }
        public int GetGfxID()
        {
            return m_GfxID;
        }
        public int LinkedId
        {
            get { return m_LinkedId; }
        }

        private int m_GfxID;
        private int m_LinkedId;
    }
}

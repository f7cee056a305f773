namespace MitaTec
{
    /// <summary>
    /// What the screens know of a player shown in the scene: its game object and head-up data.
    /// </summary>
    public class GfxUserInfo
    {
        public int m_ActorId;
        public int m_HeroId;
        public int m_Level;
        public string m_Nick = "";
        public int m_TitleId;
        public int m_VipMedalId;
        public int m_RefineId;
    }
}

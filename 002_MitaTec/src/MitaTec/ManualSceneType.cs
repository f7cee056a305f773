namespace MitaTec
{
    /// <summary>
    /// SceneConfig 的 m_Type / m_SubType 取值
    /// </summary>
    public static class ManualSceneType
    {
        // m_Type
        public const int MainCity = 0;
        public const int MainInstance = 1;
        // m_SubType
        public const int Normal = 0;
        public const int Elite = 1;
        public const int PVP = 2;
        public const int Corps = 3;
    }
}

namespace MitaTec
{
    /// <summary>
    /// Kinds of an npc. NpcInfo.NpcType is the plain int from the npc table, which the world
    /// compares with these constants and with bare numbers (8 is a boss, 10 a scene object).
    /// </summary>
    public static class NpcType
    {
        public const int Normal = 0;
        public const int Partner = 1;
        public const int NT_Teammate = 2;
        public const int NT_Summon = 3;
        public const int Boss = 8;
        public const int NT_SceneObject = 10;
    }
}

namespace MitaTec
{
    /// <summary>
    /// The npc kinds under the names some world code uses; the values are NpcType's.
    /// </summary>
    public static class Npc_Type
    {
        public const int NT_Normal = NpcType.Normal;
        public const int NT_Partner = NpcType.Partner;
        public const int NT_Teammate = NpcType.NT_Teammate;
        public const int NT_Summon = NpcType.NT_Summon;
        public const int NT_Boss = NpcType.Boss;
        public const int NT_SceneObject = NpcType.NT_SceneObject;
    }
}

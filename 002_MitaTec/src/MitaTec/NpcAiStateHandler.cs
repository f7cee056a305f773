namespace MitaTec
{
    /// <summary>
    /// Handles one AI state of an npc for one tick.
    /// </summary>
    public delegate void NpcAiStateHandler(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime);
}

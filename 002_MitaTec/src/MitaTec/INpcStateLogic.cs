/*
 * Contract for per-tick NPC behaviour: Execute gets elapsed time, OnEvent gets an event id and a
 * target.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    [ComVisible(true)]
    public interface INpcStateLogic
    {
        void Execute(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime);
        void OnEvent(NpcInfo npc, int eventId, CharacterInfo target, long deltaTime);
        void UpdateTarget(NpcInfo npc);
    }
}

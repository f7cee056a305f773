/*
 * Two int constants: 0 for an active npc and 1 for one under control.
 */
namespace MitaTec
{
    /// <summary>
    /// Npc在表现层的状态（GfxStateFlag的值）
    /// </summary>
    public static class NpcGfxState
    {
        public const int GFX_STATE_ACTIVE = 0;
        public const int GFX_STATE_CONTROLED = 1;
    }
}

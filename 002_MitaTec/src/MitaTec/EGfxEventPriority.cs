/*
 * Holds the single priority group name, whose value equals its constant name.
 */
namespace MitaTec
{
    public static class EGfxEventPriority
    {
        public const string Normal = "Normal";
    }
}

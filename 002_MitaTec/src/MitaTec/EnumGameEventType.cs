/*
 * Kinds of game event; LootOver, valued 1, is the only member.
 */
namespace MitaTec
{
    public enum EnumGameEventType
    {
        LootOver = 1,
    }
}

// Stand-in for the game's lobby and room servers: the room key the lobby stand-in hands out in StartGameResult and
// the room stand-in checks at the shake-hands.
namespace RoomServer
{
    /// <summary>
    /// A key is the room's number (high 16 bits) and a check of it made with a secret the two stand-ins share (low 16
    /// bits), so the room takes only keys the lobby made.
    /// </summary>
    public static class RoomKey
    {
        // chosen; nothing shows the real servers' scheme
        private const uint c_Secret = 0x5A17C3E9u;

        public static uint Issue(int room)
        {
            return ((uint)room << 16) | Check(room);
        }

        public static bool TryOpen(uint key, out int room)
        {
            room = (int)(key >> 16);
            return room > 0 && (key & 0xFFFFu) == Check(room);
        }

        private static uint Check(int room)
        {
            uint h = ((uint)room * 2654435761u) ^ c_Secret;
            h ^= h >> 15;
            h *= 0x2C1B3C6Du;
            h ^= h >> 12;
            return h & 0xFFFFu;
        }
    }
}

// Stand-in for the game's lobby and room servers: the room key the lobby stand-in hands out in StartGameResult and
// the room stand-in checks at the shake-hands.
namespace RoomServer
{
    /// <summary>
    /// A key is the lobby stand-in's port (high 16 bits) and the number of the room it opened (low 16 bits): lobbies
    /// that name one room stand-in each count their rooms from 1, and their keys stay apart. The room stand-in keeps
    /// its rooms apart by key.
    /// </summary>
    public static class RoomKey
    {
        public static uint Issue(int lobbyPort, int room)
        {
            return ((uint)lobbyPort << 16) | ((uint)room & 0xFFFFu);
        }

        public static bool TryOpen(uint key, out int lobbyPort, out int room)
        {
            lobbyPort = (int)(key >> 16);
            room = (int)(key & 0xFFFFu);
            return lobbyPort > 0 && room > 0;
        }
    }
}

// Stand-in for the Lidgren.Network library (the room-server connection), which no registry serves: the room
// message handlers take the connection as a parameter and call nothing on it.
namespace Lidgren.Network
{
    public class NetConnection
    {
    }
}

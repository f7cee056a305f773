// Stand-in for Lidgren.Network's NetConnection (the room server's UDP library, not served by NuGet):
// the room-server message handlers (002_MitaTec/src/ClientHandlers) take the connection a message
// came on and use none of its members.
namespace Lidgren.Network
{
    public class NetConnection
    {
    }
}

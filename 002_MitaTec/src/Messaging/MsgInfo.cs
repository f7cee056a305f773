/*
 * Declares a handler delegate that receives one lobby JSON message.
 */
namespace Messaging
{
    using ProtoBuf;




    internal delegate void MessageHandler(LobbyMessaging.LobbyJsonMessage msg);
}

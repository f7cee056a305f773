// Stand-in for the Lidgren.Network library: the client end, one connection to a server.
using System.Net;

namespace Lidgren.Network
{
    public class NetClient : NetPeer
    {
        public NetClient(NetPeerConfiguration config) : base(config)
        {
        }

        public NetConnection ServerConnection { get; private set; }

        public NetConnectionStatus ConnectionStatus
        {
            get { return null == ServerConnection ? NetConnectionStatus.Disconnected : ServerConnection.Status; }
        }

        public NetConnection Connect(string host, int port)
        {
            // IPAddress.Parse accepts only a literal address here, unlike Lidgren, which also
            // resolves host names.
            ServerConnection = new NetConnection(this, new IPEndPoint(IPAddress.Parse(host), port));
            ServerConnection.Open();
            return ServerConnection;
        }

        public void SendMessage(NetOutgoingMessage msg, NetDeliveryMethod method)
        {
            if (null != ServerConnection)
            {
                SendMessage(msg, ServerConnection, method);
            }
        }

        public void Disconnect(string reason)
        {
            if (null != ServerConnection)
            {
                ServerConnection.Disconnect(reason);
            }
        }
    }
}

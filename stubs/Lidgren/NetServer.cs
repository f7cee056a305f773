// Stand-in for the Lidgren.Network library: the server end, listening on 127.0.0.1 at the configured port; each
// accepted connection announces itself with a StatusChanged message (Connected).
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Lidgren.Network
{
    public class NetServer : NetPeer
    {
        private TcpListener m_Listener;

        public NetServer(NetPeerConfiguration config) : base(config)
        {
        }

        public override void Start()
        {
            m_Listener = new TcpListener(IPAddress.Loopback, Configuration.Port);
            m_Listener.Start();
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        /// <summary>
        /// In this stub the reason is ignored and connections already accepted stay open, unlike
        /// Lidgren, whose Shutdown disconnects every connection with that reason.
        /// </summary>
        public void Shutdown(string reason)
        {
            m_Listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient socket;
                try
                {
                    socket = m_Listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                socket.NoDelay = true;
                new NetConnection(this, (IPEndPoint)socket.Client.RemoteEndPoint).Attach(socket);
            }
        }
    }
}

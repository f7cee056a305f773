// Stand-in for the Lidgren.Network library: the common part of a client and a server, the queue of incoming
// messages (data and status changes) that the owner reads on its own thread.
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Lidgren.Network
{
    public class NetPeer
    {
        private readonly ConcurrentQueue<NetIncomingMessage> m_Incoming = new ConcurrentQueue<NetIncomingMessage>();

        public NetPeer(NetPeerConfiguration config)
        {
            Configuration = config;
        }

        public NetPeerConfiguration Configuration { get; private set; }

        public virtual void Start()
        {
        }

        public NetOutgoingMessage CreateMessage()
        {
            return new NetOutgoingMessage();
        }

        /// <summary>The next incoming message, or null when none is waiting.</summary>
        public NetIncomingMessage ReadMessage()
        {
            NetIncomingMessage msg;
            return m_Incoming.TryDequeue(out msg) ? msg : null;
        }

        public void SendMessage(NetOutgoingMessage msg, NetConnection recipient, NetDeliveryMethod method)
        {
            recipient.SendData(msg.Data);
        }

        public void SendMessage(NetOutgoingMessage msg, IList<NetConnection> recipients, NetDeliveryMethod method, int sequenceChannel)
        {
            foreach (NetConnection recipient in recipients)
            {
                recipient.SendData(msg.Data);
            }
        }

        internal void Enqueue(NetIncomingMessage msg)
        {
            m_Incoming.Enqueue(msg);
        }
    }
}

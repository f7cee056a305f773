// Stand-in for the Lidgren.Network library (the room-server connection), which no registry serves: one end of a
// connection over a local TCP socket. Each message is a frame: 4-byte length (little-endian), 1-byte kind, payload.
// The kinds are data, ping and pong; the pings measure the round trip, as Lidgren's own pings do, and each pong
// reaches the reader as a ConnectionLatencyUpdated message.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Lidgren.Network
{
    public class NetConnection
    {
        private const byte c_KindData = 0;
        private const byte c_KindPing = 1;
        private const byte c_KindPong = 2;
        /// <summary>
        /// Pings every second whatever the configuration says, unlike Lidgren, whose PingInterval
        /// defaults to four seconds.
        /// </summary>
        private const int c_PingIntervalMs = 1000;

        private readonly NetPeer m_Peer;
        private readonly object m_SendLock = new object();
        private TcpClient m_Socket;
        private NetworkStream m_Stream;
        private Timer m_PingTimer;
        private NetConnectionStatus m_Status = NetConnectionStatus.None;
        private float m_AverageRoundtripTime = 0;

        internal NetConnection(NetPeer peer, IPEndPoint remote)
        {
            m_Peer = peer;
            RemoteEndPoint = remote;
        }

        public IPEndPoint RemoteEndPoint { get; private set; }

        public NetConnectionStatus Status
        {
            get { return m_Status; }
        }

        /// <summary>The round trip in seconds, averaged over the pings (0 until the first pong).</summary>
        public float AverageRoundtripTime
        {
            get { return m_AverageRoundtripTime; }
        }

        public void Disconnect(string reason)
        {
            // The reason goes only into the local StatusChanged message; unlike Lidgren, no bye
            // message carrying it is sent to the other end.
            Close(reason);
        }

        // The client's side: connects in the background, then reads as Attach does.
        internal void Open()
        {
            SetStatus(NetConnectionStatus.InitiatedConnect, null);
            TcpClient socket = new TcpClient();
            socket.NoDelay = true;
            socket.BeginConnect(RemoteEndPoint.Address, RemoteEndPoint.Port, ar =>
            {
                try
                {
                    socket.EndConnect(ar);
                }
                catch (Exception ex)
                {
                    socket.Dispose();
                    SetStatus(NetConnectionStatus.Disconnected, ex.Message);
                    return;
                }
                Attach(socket);
            }, null);
        }

        // A connected socket (accepted by the server or connected by the client): reads frames on its own thread.
        internal void Attach(TcpClient socket)
        {
            if (m_Status == NetConnectionStatus.Disconnected)
            {
                socket.Dispose();
                return;
            }
            m_Socket = socket;
            m_Stream = socket.GetStream();
            SetStatus(NetConnectionStatus.Connected, null);
            m_PingTimer = new Timer(state => Send(c_KindPing, BitConverter.GetBytes(NetTime.Now)), null, 0, c_PingIntervalMs);
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Name = "Lidgren " + RemoteEndPoint;
            reader.Start();
        }

        internal void SendData(byte[] data)
        {
            if (m_Status != NetConnectionStatus.Connected)
            {
                return;
            }
            Send(c_KindData, data);
        }

        private void Send(byte kind, byte[] payload)
        {
            try
            {
                byte[] frame = new byte[5 + payload.Length];
                BitConverter.GetBytes(1 + payload.Length).CopyTo(frame, 0);
                frame[4] = kind;
                payload.CopyTo(frame, 5);
                lock (m_SendLock)
                {
                    m_Stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception ex)
            {
                Close(ex.Message);
            }
        }

        private void ReadLoop()
        {
            try
            {
                byte[] header = new byte[4];
                while (true)
                {
                    ReadFully(header);
                    int length = BitConverter.ToInt32(header, 0);
                    if (length < 1)
                    {
                        throw new InvalidDataException("bad frame length " + length);
                    }
                    byte[] frame = new byte[length];
                    ReadFully(frame);
                    byte[] payload = new byte[length - 1];
                    Array.Copy(frame, 1, payload, 0, payload.Length);
                    if (frame[0] == c_KindPing)
                    {
                        Send(c_KindPong, payload);
                    }
                    else if (frame[0] == c_KindPong)
                    {
                        float rtt = (float)(NetTime.Now - BitConverter.ToDouble(payload, 0));
                        m_AverageRoundtripTime = m_AverageRoundtripTime == 0 ? rtt : m_AverageRoundtripTime * 0.7f + rtt * 0.3f;
                        // This message is always queued here, unlike Lidgren, which delivers
                        // ConnectionLatencyUpdated only when the configuration enables that
                        // message type.
                        m_Peer.Enqueue(new NetIncomingMessage(NetIncomingMessageType.ConnectionLatencyUpdated, this, BitConverter.GetBytes(m_AverageRoundtripTime)));
                    }
                    else
                    {
                        m_Peer.Enqueue(new NetIncomingMessage(NetIncomingMessageType.Data, this, payload));
                    }
                }
            }
            catch (Exception ex)
            {
                Close(ex is EndOfStreamException ? "closed by the other end" : ex.Message);
            }
        }

        private void ReadFully(byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = m_Stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
        }

        private void Close(string reason)
        {
            lock (m_SendLock)
            {
                if (m_Status == NetConnectionStatus.Disconnecting || m_Status == NetConnectionStatus.Disconnected)
                {
                    return;
                }
                m_Status = NetConnectionStatus.Disconnecting;
            }
            if (null != m_PingTimer)
            {
                m_PingTimer.Dispose();
            }
            if (null != m_Socket)
            {
                m_Socket.Dispose();
            }
            SetStatus(NetConnectionStatus.Disconnected, reason);
        }

        // Each change of status reaches the peer's reader as a StatusChanged message: the status byte, then the reason.
        private void SetStatus(NetConnectionStatus status, string reason)
        {
            m_Status = status;
            MemoryStream data = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(data);
            writer.Write((byte)status);
            writer.Write(reason ?? string.Empty);
            m_Peer.Enqueue(new NetIncomingMessage(NetIncomingMessageType.StatusChanged, this, data.ToArray()));
        }
    }
}

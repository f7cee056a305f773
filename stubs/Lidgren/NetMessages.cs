// Stand-in for the Lidgren.Network library: the message, configuration and status types its callers use.
using System;
using System.Diagnostics;
using System.IO;

namespace Lidgren.Network
{
    /// <summary>
    /// Only three kinds, numbered 0 to 2; Lidgren's enum has more kinds with bit-flag values, so
    /// the numbers differ.
    /// </summary>
    public enum NetIncomingMessageType
    {
        StatusChanged,
        Data,
        ConnectionLatencyUpdated,
    }

    public enum NetDeliveryMethod
    {
        Unreliable,
        ReliableOrdered,
    }

    public enum NetConnectionStatus
    {
        None,
        InitiatedConnect,
        Connected,
        Disconnecting,
        Disconnected,
    }

    public class NetPeerConfiguration
    {
        public NetPeerConfiguration(string appIdentifier)
        {
            AppIdentifier = appIdentifier;
        }

        public string AppIdentifier { get; private set; }

        /// <summary>The port a server listens on.</summary>
        public int Port { get; set; }
    }

    public class NetOutgoingMessage
    {
        private readonly MemoryStream m_Data = new MemoryStream();

        internal byte[] Data
        {
            get { return m_Data.ToArray(); }
        }

        public void Write(byte[] source)
        {
            m_Data.Write(source, 0, source.Length);
        }
    }

    public class NetIncomingMessage
    {
        private readonly BinaryReader m_Reader;

        internal NetIncomingMessage(NetIncomingMessageType type, NetConnection sender, byte[] data)
        {
            MessageType = type;
            SenderConnection = sender;
            Data = data;
            m_Reader = new BinaryReader(new MemoryStream(data));
        }

        public NetIncomingMessageType MessageType { get; private set; }

        public NetConnection SenderConnection { get; private set; }

        public byte[] Data { get; private set; }

        /// <summary>
        /// This equals Data.Length here; in Lidgren, Data can be a longer pooled buffer, so only
        /// LengthBytes bounds the message.
        /// </summary>
        public int LengthBytes
        {
            get { return Data.Length; }
        }

        public byte ReadByte()
        {
            return m_Reader.ReadByte();
        }

        public float ReadFloat()
        {
            return m_Reader.ReadSingle();
        }

        public string ReadString()
        {
            return m_Reader.ReadString();
        }
    }

    public static class NetTime
    {
        private static readonly Stopwatch s_Watch = Stopwatch.StartNew();

        /// <summary>Seconds since the library started.</summary>
        public static double Now
        {
            get { return s_Watch.Elapsed.TotalSeconds; }
        }
    }
}

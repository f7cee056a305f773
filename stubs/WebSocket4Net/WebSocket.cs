// Stand-in for WebSocket4Net (the product used a modified build that NuGet does not serve): the members the lobby client calls, over System.Net.WebSockets.
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WebSocket4Net
{
    public enum WebSocketState
    {
        None = -1,
        Connecting = 0,
        Open = 1,
        Closing = 2,
        Closed = 3,
    }

    public delegate void LogHandler(object sender, string msg);

    public class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(string message) { Message = message; }
        public string Message { get; private set; }
    }

    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(byte[] data) { Data = data; }
        public byte[] Data { get; private set; }
    }

    /// <summary>
    /// A client socket on one URL. Open connects in the background; the events fire on pool threads, as the
    /// library's did: Opened once connected, MessageReceived per text message, DataReceived per binary message,
    /// Error on a failure, Closed once when the connection ends (also after a failed Open).
    /// </summary>
    public class WebSocket
    {
        private readonly Uri m_Uri;
        private ClientWebSocket m_Socket;
        private CancellationTokenSource m_Cancel;
        private readonly object m_SendLock = new object();
        private volatile WebSocketState m_State = WebSocketState.None;
        private int m_ClosedRaised;

        public WebSocket(string uri)
        {
            m_Uri = new Uri(uri);
        }

        /// <summary>
        /// This stub never reads this property, so the ClientWebSocket keeps its usual server
        /// certificate checks. In WebSocket4Net, setting it to true accepts an untrusted
        /// certificate.
        /// </summary>
        public bool AllowUnstrustedCertificate { get; set; }
        public bool EnableAutoSendPing { get; set; }
        public int AutoSendPingInterval { get; set; }

        public event EventHandler Opened;
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;
        public event EventHandler<DataReceivedEventArgs> DataReceived;
        public event EventHandler<SuperSocket.ClientEngine.ErrorEventArgs> Error;
        public event LogHandler Log;
        public event EventHandler Closed;

        public WebSocketState State { get { return m_State; } }

        public bool IsSocketConnected
        {
            get { ClientWebSocket socket = m_Socket; return socket != null && socket.State == System.Net.WebSockets.WebSocketState.Open; }
        }

        public void Open()
        {
            if (m_State == WebSocketState.Connecting || m_State == WebSocketState.Open)
                return;
            m_Socket = new ClientWebSocket();
            if (EnableAutoSendPing)
                m_Socket.Options.KeepAliveInterval = TimeSpan.FromSeconds(AutoSendPingInterval);
            m_Cancel = new CancellationTokenSource();
            m_ClosedRaised = 0;
            m_State = WebSocketState.Connecting;
            Task.Run(() => RunAsync(m_Socket, m_Cancel.Token));
        }

        public void Send(string message)
        {
            ClientWebSocket socket = m_Socket;
            if (socket == null || m_State != WebSocketState.Open)
                throw new InvalidOperationException("The socket is not open.");
            byte[] bytes = Encoding.UTF8.GetBytes(message);
            lock (m_SendLock)
            {
                socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None).GetAwaiter().GetResult();
            }
        }

        /// <summary>force: drop the connection at once; otherwise close it with the close handshake.</summary>
        public void Close(bool force)
        {
            ClientWebSocket socket = m_Socket;
            if (socket == null || m_State == WebSocketState.Closed || m_State == WebSocketState.None)
                return;
            m_State = WebSocketState.Closing;
            if (force)
            {
                m_Cancel.Cancel();
                socket.Abort();
            }
            else
            {
                CancellationTokenSource cancel = m_Cancel;
                try { socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).Wait(1000); }
                catch (Exception) { cancel.Cancel(); socket.Abort(); return; }
                // the peer answers the close frame, which ends the receive loop; one that does not is dropped after 2 s
                Task.Delay(2000).ContinueWith(t => { if (m_Socket == socket && m_State != WebSocketState.Closed) { cancel.Cancel(); socket.Abort(); } });
            }
        }

        private async Task RunAsync(ClientWebSocket socket, CancellationToken cancel)
        {
            try
            {
                RaiseLog("connecting " + m_Uri);
                await socket.ConnectAsync(m_Uri, cancel).ConfigureAwait(false);
                m_State = WebSocketState.Open;
                Opened?.Invoke(this, EventArgs.Empty);
                byte[] buffer = new byte[64 * 1024];
                var message = new System.IO.MemoryStream();
                while (!cancel.IsCancellationRequested)
                {
                    WebSocketReceiveResult result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cancel).ConfigureAwait(false);
                    if (result.MessageType == WebSocketMessageType.Close)
                        break;
                    message.Write(buffer, 0, result.Count);
                    if (!result.EndOfMessage)
                        continue;
                    byte[] bytes = message.ToArray();
                    message.SetLength(0);
                    if (result.MessageType == WebSocketMessageType.Text)
                        MessageReceived?.Invoke(this, new MessageReceivedEventArgs(Encoding.UTF8.GetString(bytes)));
                    else
                        DataReceived?.Invoke(this, new DataReceivedEventArgs(bytes));
                }
            }
            catch (Exception ex)
            {
                if (!cancel.IsCancellationRequested && m_Socket == socket)
                    Error?.Invoke(this, new SuperSocket.ClientEngine.ErrorEventArgs(ex));
            }
            finally
            {
                socket.Dispose();
                // a connection that a new Open has replaced leaves the new one's state and events alone (also above)
                if (m_Socket == socket)
                {
                    m_State = WebSocketState.Closed;
                    if (Interlocked.Exchange(ref m_ClosedRaised, 1) == 0)
                        Closed?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private void RaiseLog(string text)
        {
            Log?.Invoke(this, text);
        }
    }
}

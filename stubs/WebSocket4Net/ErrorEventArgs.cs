// Stand-in for SuperSocket.ClientEngine (shipped with WebSocket4Net): the error event argument the lobby client reads.
using System;

namespace SuperSocket.ClientEngine
{
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; private set; }
    }
}

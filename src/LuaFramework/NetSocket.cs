using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// TCP client of the game server. A packet on the wire is a 4-byte big-endian (network order, as
    /// Converter gives) length and then that many bytes: the framing ByteBuffer gives a string. A thread
    /// per connection connects and reads, collecting the bytes in a ByteBuffer and cutting whole
    /// packets from it; the connect result, each packet and the close are queued and delivered on the
    /// main thread, in MonoLinker's onUpdate. The Lua callbacks get the table given with them as self,
    /// and a packet as a Lua string.
    /// </summary>
    public class NetSocket : Net
    {
        /// <summary>
        /// Where the connection is.
        /// </summary>
        public enum State
        {
            None,
            Connecting,
            Connected,
            Closed,
        }

        const int HeaderLength = 4;

        public LuaFunction onConnectResultLua;
        public LuaFunction onConnectCloseLua;
        public Delegates.NotifierBool onConnectResultCS;
        public Delegates.Notifier onConnectCloseCS;
        public Socket clientSocket;
        public State state = State.None;

        LuaTable self;
        LuaFunction onReceiveLua;
        Delegates.NotifierBytes onReceiveCS;
        string host;
        int port;
        readonly Queue<Action> events = new Queue<Action>();

        public NetSocket(int id, Delegates.NotifierBytes onReceive, Delegates.NotifierBool onConnectResult, Delegates.Notifier onConnectClose) : base(id)
        {
            onReceiveCS = onReceive;
            onConnectResultCS = onConnectResult;
            onConnectCloseCS = onConnectClose;
        }

        public NetSocket(int id, LuaTable self, LuaFunction onReceive, LuaFunction onConnectResult, LuaFunction onConnectClose) : base(id)
        {
            this.self = self;
            onReceiveLua = onReceive;
            onConnectResultLua = onConnectResult;
            onConnectCloseLua = onConnectClose;
        }

        public void Connect(string host, int port)
        {
            this.host = host;
            this.port = port;
            Connect();
        }

        /// <summary>
        /// Connects again to the last host and port, closing the connection there is.
        /// </summary>
        public void Connect()
        {
            Close();
            // Once, however often it reconnects.
            MonoLinker.Instance.onUpdate -= Pump;
            MonoLinker.Instance.onUpdate += Pump;
            Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            clientSocket = socket;
            state = State.Connecting;
            string toHost = host;
            int toPort = port;
            new Thread(() => Run(socket, toHost, toPort)) { IsBackground = true, Name = "NetSocket" }.Start();
        }

        /// <summary>
        /// Ends the connection (or the attempt) and reports the close.
        /// </summary>
        public void Close()
        {
            Socket socket = clientSocket;
            if (socket == null)
            {
                return;
            }
            clientSocket = null;
            state = State.Closed;
            socket.SafeClose();
            // SafeClose leaves a socket that is still connecting; this ends the attempt.
            socket.Dispose();
            OnClose();
        }

        public override void Send(byte[] bytes)
        {
            if (state != State.Connected)
            {
                throw new InvalidOperationException("NetSocket " + id + " is not connected");
            }
            ByteBuffer packet = ByteBuffer.Allocate(HeaderLength + bytes.Length);
            packet.WriteInt(bytes.Length).WriteBytes(bytes);
            clientSocket.Send(packet.GetWriteBytes());
        }

        /// <summary>
        /// Closes without reporting, and lets go of the callbacks.
        /// </summary>
        public override void Dispose()
        {
            onReceiveCS = null;
            onConnectResultCS = null;
            onConnectCloseCS = null;
            onReceiveLua = null;
            onConnectResultLua = null;
            onConnectCloseLua = null;
            Close();
            if (MonoLinker.HasInstance)
            {
                MonoLinker.Instance.onUpdate -= Pump;
            }
            lock (events)
            {
                events.Clear();
            }
        }

        /// <summary>
        /// The socket thread: connects, then reads until the connection ends. What it learns is
        /// posted for the main thread, where a socket no longer current is ignored.
        /// </summary>
        void Run(Socket socket, string toHost, int toPort)
        {
            try
            {
                socket.Connect(toHost, toPort);
            }
            catch (Exception)
            {
                Post(() => OnConnectResult(socket, false));
                return;
            }
            Post(() => OnConnectResult(socket, true));
            ByteBuffer received = ByteBuffer.Allocate(4096, true);
            byte[] chunk = new byte[4096];
            try
            {
                int count;
                while ((count = socket.Receive(chunk)) > 0)
                {
                    received.WriteBytes(chunk, count);
                    CutPackets(socket, received);
                }
            }
            catch (Exception)
            {
                // The connection broke or was closed here.
            }
            Post(() => OnRemoteClose(socket));
        }

        /// <summary>
        /// Posts every whole packet in the buffer; a part one stays for the next read.
        /// </summary>
        void CutPackets(Socket socket, ByteBuffer received)
        {
            while (received.ReadableBytes() >= HeaderLength)
            {
                int start = received.GetReadIndex();
                int length = received.ReadInt();
                if (received.ReadableBytes() < length)
                {
                    received.SetReadIndex(start);
                    return;
                }
                byte[] packet = received.ReadBytes(length);
                Post(() => OnReceive(socket, packet));
            }
        }

        void Post(Action action)
        {
            lock (events)
            {
                events.Enqueue(action);
            }
        }

        /// <summary>
        /// Delivers what the socket thread posted, in order; runs on the main thread.
        /// </summary>
        void Pump()
        {
            while (true)
            {
                Action next;
                lock (events)
                {
                    if (events.Count == 0)
                    {
                        return;
                    }
                    next = events.Dequeue();
                }
                next();
            }
        }

        void OnConnectResult(Socket socket, bool ok)
        {
            if (socket != clientSocket)
            {
                return;
            }
            if (ok)
            {
                state = State.Connected;
            }
            else
            {
                clientSocket = null;
                state = State.Closed;
                socket.Dispose();
            }
            if (onConnectResultCS != null)
            {
                onConnectResultCS(ok);
            }
            if (onConnectResultLua != null)
            {
                onConnectResultLua.Call(self, ok);
            }
        }

        void OnReceive(Socket socket, byte[] packet)
        {
            if (socket != clientSocket)
            {
                return;
            }
            if (onReceiveCS != null)
            {
                onReceiveCS(packet);
            }
            if (onReceiveLua != null)
            {
                onReceiveLua.Call(self, new LuaByteBuffer(packet));
            }
        }

        void OnRemoteClose(Socket socket)
        {
            if (socket == clientSocket)
            {
                Close();
            }
        }

        void OnClose()
        {
            if (onConnectCloseCS != null)
            {
                onConnectCloseCS();
            }
            if (onConnectCloseLua != null)
            {
                onConnectCloseLua.Call(self);
            }
        }
    }
}

// Stand-in for the game's TCP server: on loopback, it answers each packet by sending it back.
using System;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Servers
{
    /// <summary>
    /// Takes the client's packets, each a 4-byte big-endian length and then that many bytes, and
    /// sends every one back as it came, on each connection until the client closes it.
    /// </summary>
    public sealed class GameServer : IDisposable
    {
        readonly TcpListener listener;
        public readonly int port;

        public GameServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            this.port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Echo(client));
            }
        }

        static async Task Echo(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                byte[] header = new byte[4];
                try
                {
                    while (true)
                    {
                        await stream.ReadExactlyAsync(header);
                        byte[] body = new byte[BinaryPrimitives.ReadInt32BigEndian(header)];
                        await stream.ReadExactlyAsync(body);
                        await stream.WriteAsync(header);
                        await stream.WriteAsync(body);
                    }
                }
                catch (Exception)
                {
                    // The client closed the connection, or broke the framing.
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}

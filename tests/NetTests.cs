/*
 * Checks NetSocket from Lua against a GameServer and against a raw TcpListener, with callbacks
 * passed to NetSocket.New reporting connects, received packets and closes. Packets are a 4-byte
 * length followed by the body, as Packet builds them. The second test shows that received data and
 * closes reach Lua only while frames run.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LuaFramework;
using Servers;
using Xunit;

public class NetTests
{
    /// <summary>
    /// client is passed as the owner of its methods, so logging self == client as true shows
    /// callbacks receive it as self; the socket is closed once 'second' arrives.
    /// </summary>
    const string Exchange = @"
        log = {}
        local client = {}
        function client:onConnect(ok)
            log[#log + 1] = 'connect ' .. tostring(ok) .. ' ' .. tostring(self == client)
            if ok then
                sock:Send('first')
                sock:Send('second')
            end
        end
        function client:onReceive(data)
            log[#log + 1] = data
            if data == 'second' then sock:Close() end
        end
        function client:onClose() log[#log + 1] = 'closed ' .. tostring(sock.state) end
        sock = LuaFramework.NetSocket.New(1, client, client.onReceive, client.onConnect, client.onClose)
        function connect(port) sock:Connect('127.0.0.1', port) end
        function getLog() return table.concat(log, ',') end";

    /// <summary>
    /// With no owner table, New takes the id and three callbacks; closes counts close callbacks.
    /// </summary>
    const string Collect = @"
        received, closes = {}, 0
        sock = LuaFramework.NetSocket.New(2, function(bytes) received[#received + 1] = bytes end,
            function(ok) end, function() closes = closes + 1 end)
        function connect(port) sock:Connect('127.0.0.1', port) end
        function close() sock:Close() end
        function getReceived() return closes, table.unpack(received) end";

    static string Log(LuaManager lua) => (string)lua.CallFunction("getLog")[0];

    static byte[] Packet(string text)
    {
        byte[] body = Encoding.UTF8.GetBytes(text);
        // For "split" this gives 9 bytes: the length 5 in the first 4, then 5 body bytes.
        return ByteBuffer.Allocate(4 + body.Length).WriteInt(body.Length).WriteBytes(body).GetWriteBytes();
    }

    [Fact]
    public void ScriptsExchangePacketsWithTheGameServer()
    {
        using TestScene scene = new TestScene();
        using GameServer server = new GameServer(WebServer.FreePort());
        LuaManager lua = scene.StartLua(Exchange);

        // A fresh free port with nothing listening makes this first connect fail, logged as
        // connect false.
        lua.CallFunction("connect", WebServer.FreePort());
        Assert.True(TestScene.FramesUntil(() => Log(lua) != ""));
        lua.CallFunction("connect", server.port);
        Assert.True(TestScene.FramesUntil(() => Log(lua).Contains("closed")));
        Assert.Equal("connect false true,connect true true,first,second,closed Closed", Log(lua));
    }

    [Fact]
    public void SplitAndJoinedPacketsArriveWholeInOrderAndOneCloseOnTheFrameLoop()
    {
        using TestScene scene = new TestScene();
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        LuaManager lua = scene.StartLua(Collect);
        lua.CallFunction("connect", ((IPEndPoint)listener.LocalEndpoint).Port);
        using (Socket server = listener.AcceptSocket())
        {
            // One packet in three reads (cut inside its length, then inside its body), then two in one.
            byte[] split = Packet("split");
            // The cuts at 2 and 6 fall inside the 4-byte length and then 2 bytes into the body;
            // the last chunk joins two whole packets.
            foreach (byte[] part in new[] { split[..2], split[2..6], split[6..], Packet("b").Concat(Packet("c")).ToArray() })
            {
                server.Send(part);
                Thread.Sleep(50);
            }
        }
        listener.Stop();
        Thread.Sleep(50);
        // Nothing reaches Lua from the socket thread; it all waits for the frames.
        Assert.Equal(new object[] { 0d }, lua.CallFunction("getReceived"));

        Assert.True(TestScene.FramesUntil(() => (double)lua.CallFunction("getReceived")[0] > 0));
        TestScene.Frames(5);
        lua.CallFunction("close");
        object[] r = lua.CallFunction("getReceived");
        // Five more frames and an explicit close still leave one close counted, and the three
        // bodies arrive whole and in order.
        Assert.Equal(1d, r[0]);
        Assert.Equal(new[] { "split", "b", "c" }, r.Skip(1).Select(b => Encoding.UTF8.GetString((byte[])b)));
    }
}

// Runs the server stand-ins on loopback until stopped (Ctrl+C):
//   dotnet run --project stubs/Servers -- [package folder] [data folder] [port] [game server port]
using System;
using System.IO;

string root = AppContext.BaseDirectory;
string package = args.Length > 0 ? args[0] : Path.Combine(root, "../../../../../src/StreamingAssets");
string data = args.Length > 1 ? args[1] : Path.Combine(root, "data");
int port = args.Length > 2 ? int.Parse(args[2]) : 8080;
int gamePort = args.Length > 3 ? int.Parse(args[3]) : 8081;
using Servers.WebServer web = new Servers.WebServer(package, data, port);
using Servers.GameServer game = new Servers.GameServer(gamePort);
Console.WriteLine("update/login server: " + web.url);
Console.WriteLine("game server: 127.0.0.1:" + game.port);
System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);

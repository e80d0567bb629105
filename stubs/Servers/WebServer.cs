// Stand-in for the game's update, login and language servers: one HTTP server on loopback.
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Servers
{
    /// <summary>
    /// Serves a resource package under its language ("/enu/version.txt", files.txt, each file, and
    /// "0.zip" zipped from the package when asked), answers the login platform's getLoginUrl (the
    /// login URL is this server's /index.php) and getUpNoticeList (data/getUpNoticeList.json), and
    /// serves Language3 texts (/Public/lang/{lang}/{id}.txt from data/lang).
    /// </summary>
    public sealed class WebServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string package, data, language;
        public readonly string url;
        /// <summary>Every request answered, as "GET /enu/version.txt 200".</summary>
        public readonly System.Collections.Concurrent.ConcurrentQueue<string> log = new System.Collections.Concurrent.ConcurrentQueue<string>();

        public WebServer(string packageDir, string dataDir, int port = 0)
        {
            package = Path.GetFullPath(packageDir);
            data = Path.GetFullPath(dataDir);
            language = File.ReadAllLines(Path.Combine(package, "version.txt"))[1].Trim();
            if (port == 0) port = FreePort();
            url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(url + "/");
            listener.Start();
            Task.Run(Serve);
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                try { Answer(ctx); }
                catch (Exception e) { Reply(ctx, 500, Encoding.UTF8.GetBytes(e.Message)); }
            }
        }

        void Answer(HttpListenerContext ctx)
        {
            string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
            if (path == "index.php")
            {
                NameValueCollection query = ctx.Request.QueryString;
                if (ctx.Request.HttpMethod == "POST")
                {
                    using StreamReader reader = new StreamReader(ctx.Request.InputStream);
                    query = System.Web.HttpUtility.ParseQueryString(reader.ReadToEnd());
                }
                if (query["a"] == "getLoginUrl")
                    Reply(ctx, 200, Encoding.UTF8.GetBytes("{\"login_url\":\"" + url + "/index.php\"}"));
                else if (query["a"] == "getUpNoticeList")
                    ReplyFile(ctx, Path.Combine(data, "getUpNoticeList.json"));
                else
                    Reply(ctx, 404, null);
                return;
            }
            if (path.StartsWith("Public/lang/"))
            {
                ReplyFile(ctx, Path.Combine(data, "lang", path.Substring("Public/lang/".Length)));
                return;
            }
            if (!path.StartsWith(language + "/"))
            {
                Reply(ctx, 404, null);
                return;
            }
            string file = path.Substring(language.Length + 1);
            if (file == "0.zip")
                Reply(ctx, 200, ZipPackage());
            else
                ReplyFile(ctx, Path.Combine(package, file));
        }

        byte[] ZipPackage()
        {
            using MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                foreach (string f in Directory.GetFiles(package, "*", SearchOption.AllDirectories))
                    zip.CreateEntryFromFile(f, Path.GetRelativePath(package, f).Replace('\\', '/'));
            }
            return ms.ToArray();
        }

        void ReplyFile(HttpListenerContext ctx, string file)
        {
            string full = Path.GetFullPath(file);
            bool inside = full.StartsWith(package + Path.DirectorySeparatorChar) || full.StartsWith(data + Path.DirectorySeparatorChar);
            if (inside && File.Exists(full)) Reply(ctx, 200, File.ReadAllBytes(full));
            else Reply(ctx, 404, null);
        }

        void Reply(HttpListenerContext ctx, int status, byte[] body)
        {
            log.Enqueue(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + status);
            ctx.Response.StatusCode = status;
            body = body ?? Array.Empty<byte>();
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

/*
 * Runs the full startup against a local WebServer, which serves a copy of the shipped package plus
 * a data folder for login requests. The tests then read the server's request log and the engine's
 * log to see what was fetched and when Lua started. They change the served package, restart
 * through Main.ReStartup, or start the server late, following the version check, partial
 * downloads, language loading and the update notice. Both logs are cleared before a restart so the
 * checks see only that run.
 */
using System.IO;
using System.Linq;
using LuaFramework;
using Servers;
using UnityEngine;
using Xunit;

public class UpdateTests
{
    /// <summary>
    /// These are notice lists for getUpNoticeList.json. An empty list lets startup go straight on,
    /// while one entry shows the notice panel first.
    /// </summary>
    internal const string NoNotice = "{\"upnoticelist\":[]}";
    const string OneNotice = "{\"upnoticelist\":[{\"title\":\"Hello\",\"content\":\"Servers restart at 4\"}]}";

    /// <summary>A copy of the shipped package for the server, and the login data, in the test's folder.</summary>
    internal static WebServer Serve(TestScene scene, string notices, int port = 0)
    {
        // The package is copied only when the folder is missing, so a second Serve keeps changes
        // made to the served files.
        string package = Path.Combine(scene.dir, "server");
        if (!Directory.Exists(package)) CopyPackage(package);
        Directory.CreateDirectory(Path.Combine(scene.dir, "data"));
        File.WriteAllText(Path.Combine(scene.dir, "data", "getUpNoticeList.json"), notices);
        WebServer server = new WebServer(package, Path.Combine(scene.dir, "data"), port);
        // Both the update URL and the login-platform URL point at this server.
        AppConst.realUpdateUrl = AppConst.loginPlatformUrl = server.url;
        return server;
    }

    static void CopyPackage(string to)
    {
        string from = Path.Combine(System.AppContext.BaseDirectory, "Data", "StreamingAssets");
        foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, f));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(f, target);
        }
    }

    /// <summary>
    /// Lua's start is detected from this line in the engine log. The log must be cleared before
    /// each restart, or the old line matches at once.
    /// </summary>
    static bool LuaStarted(TestScene scene) =>
        TestScene.FramesUntil(() => scene.log.Contains("Main.lua: Lua started"));

    /// <summary>
    /// Keeps only GETs under /enu/ and strips that prefix: "GET /enu/version.txt ..." gives
    /// "version.txt".
    /// </summary>
    static string[] Fetched(WebServer server) =>
        server.log.Where(l => l.StartsWith("GET /enu/")).Select(l => l.Split(' ')[1].Substring(5)).ToArray();

    [Fact]
    public void UpdateDownloadsThePackageOnceThenOnlyWhatChanged()
    {
        using TestScene scene = new TestScene(withMain: true);
        using WebServer server = Serve(scene, NoNotice);
        Assert.True(LuaStarted(scene));
        // A first start with nothing stored locally fetches the version, the whole package as
        // 0.zip and the file list. It then writes version 1 to the persistent folder.
        Assert.Equal(new[] { "version.txt", "0.zip", "files.txt" }, Fetched(server));
        string persistent = Path.Combine(Application.persistentDataPath, "enu");
        Assert.Equal("1", File.ReadAllLines(Path.Combine(persistent, "version.txt"))[0]);
        Assert.True(File.Exists(Path.Combine(persistent, "views.unity3d")));

        server.log.Clear();
        scene.log.Clear();
        scene.canvas.GetComponent<Main>().ReStartup();
        Assert.True(LuaStarted(scene));
        // When the server still has the same version, only version.txt is fetched.
        Assert.Equal(new[] { "version.txt" }, Fetched(server));

        // The server gets a new version in which only the main script changed.
        string package = Path.Combine(scene.dir, "server");
        File.AppendAllText(Path.Combine(package, "lua", "Main.lua"), "print('Main.lua: version 2')\n");
        File.WriteAllText(Path.Combine(package, "version.txt"), "2\nenu\n");
        // Rebuilds each files.txt line as name|md5|size from the served files. Only Main.lua's
        // entry differs, so only that file is downloaded.
        File.WriteAllLines(Path.Combine(package, "files.txt"), File.ReadAllLines(Path.Combine(package, "files.txt"))
            .Select(l => l.Split('|')[0]).Select(f => f + "|" + EncryptUtils.md5file(Path.Combine(package, f)) + "|" + new FileInfo(Path.Combine(package, f)).Length));
        server.log.Clear();
        scene.log.Clear();
        scene.canvas.GetComponent<Main>().ReStartup();
        Assert.True(LuaStarted(scene));
        Assert.Equal(new[] { "version.txt", "files.txt", "lua/Main.lua" }, Fetched(server));
        Assert.Contains("Main.lua: version 2", scene.log);
        Assert.Equal("2", File.ReadAllLines(Path.Combine(persistent, "version.txt"))[0]);
    }

    [Fact]
    public void TheStreamingPackageIsExtractedWhenItIsCurrent()
    {
        using TestScene scene = new TestScene(withMain: true);
        using WebServer server = Serve(scene, NoNotice);
        // A streaming package at the server's version is extracted into the persistent folder
        // instead of being downloaded.
        CopyPackage(Application.streamingAssetsPath);
        Assert.True(LuaStarted(scene));
        Assert.Equal(new[] { "version.txt" }, Fetched(server));
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "enu", "lua", "Main.lua")));
    }

    [Fact]
    public void LanguagesComeFromTheirThreeSources()
    {
        using TestScene scene = new TestScene(withMain: true);
        using WebServer server = Serve(scene, NoNotice);
        Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "enu"));
        // Language3.txt holds "--[[id=text]]--" blocks split by \r. The malformed "oops" block is
        // logged with a mention of language3, while 3001 still loads.
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "enu", "Language3.txt"), "\r--[[3001=From the language server]]--\r--[[oops]]--");
        Assert.True(LuaStarted(scene));
        Localization texts = Localization.Instance;
        Assert.Equal("Checking for updates", texts.Get(1001));
        Assert.Equal("Download failed\nPlease retry", texts.Get(1002));   // escapes unescaped
        Assert.Equal("Welcome back,\ncommander", texts.Get(2001));        // a block over two lines
        Assert.Equal("From the language server", texts.Get(3001));
        Assert.Contains("Warning: language注释(不合法):not a text line", scene.log.Select(l => "Warning: " + l));
        Assert.Contains(scene.log, l => l.Contains("language3") && l.Contains("oops"));
    }

    [Fact]
    public void ANoticeHoldsLuaBackUntilItIsClosed()
    {
        using TestScene scene = new TestScene(withMain: true);
        using WebServer server = Serve(scene, OneNotice);
        ViewCore views = null;
        // The notice panel appears once the notice list is fetched. Lua waits while it is open, as
        // the 30 frames without "Lua started" show.
        Assert.True(TestScene.FramesUntil(() => (views = Facade.Instance.viewCore).GetActiveView<PanelUpdateNotice>("PanelUpdateNotice") != null));
        PanelUpdateNotice notice = views.GetActiveView<PanelUpdateNotice>("PanelUpdateNotice");
        Assert.Equal("Hello\nServers restart at 4", notice.text.text);
        TestScene.Frames(30);
        Assert.DoesNotContain("Main.lua: Lua started", scene.log);
        notice.HideSelf();
        Assert.True(LuaStarted(scene));
        // After Lua starts, ControllerUpdate is no longer registered, and the server has received
        // a POST to /index.php.
        Assert.Null(Facade.Instance.controllerCore.GetController("ControllerUpdate"));
        Assert.Contains(server.log, l => l.StartsWith("POST /index.php"));
    }

    [Fact]
    public void WithTheServerDownTheErrorIsShownAndTheRequestRetriedAndWithoutTheLoginPlatformLuaStillStarts()
    {
        using TestScene scene = new TestScene(withMain: true);
        // A free port is chosen with no server behind it, so the first requests fail and the
        // update panel shows the error. The server then starts on that same port, and the retried
        // request lets Lua start without a restart.
        int port = WebServer.FreePort();
        AppConst.realUpdateUrl = "http://127.0.0.1:" + port;
        PanelUpdate panel = null;
        Assert.True(TestScene.FramesUntil(() => (panel = Facade.Instance.viewCore.GetActiveView<PanelUpdate>("PanelUpdate")) != null && panel.text.text != ""));
        Assert.True(panel.text.text.Contains("download error") || panel.text.text.Contains("network"), panel.text.text);
        using WebServer server = Serve(scene, NoNotice, port);
        Assert.True(LuaStarted(scene));

        scene.log.Clear();
        // A login-platform URL with nothing listening does not stop Lua from starting.
        AppConst.loginPlatformUrl = "http://127.0.0.1:" + WebServer.FreePort();
        scene.canvas.GetComponent<Main>().ReStartup();
        Assert.True(LuaStarted(scene));
    }
}

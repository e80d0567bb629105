/*
 * Runs Lua scripts in a fresh TestScene and checks, through LuaManager.CallFunction, that they
 * reach wrapped C# code: string utilities, Regex, XmlDocument, Facade notifications and its GC
 * call, the thread and time managers, and singletons. Each test creates its scene in a using
 * declaration, so it is disposed even when an assertion throws; the download tests also start a
 * web server from UpdateTests beside it. CallFunction returns the Lua results as an object array
 * read by index. Asynchronous work is awaited by stepping frames with TestScene.Frames or
 * FramesUntil.
 */
using System;
using System.IO;
using System.Linq;
using LuaFramework;
using LuaInterface;
using UnityEngine.EventSystems;
using Xunit;

public class LuaTests
{
    /// <summary>
    /// The observer once removes itself while the first post is being delivered, and ping is
    /// registered after it, so pinged shows whether delivery still reaches the later observer.
    /// getPinged's second value is true only if core:gc ran with core as self, which the test
    /// expects after Facade.Instance.GC.
    /// </summary>
    const string Script = @"
        local Regex = System.Text.RegularExpressions.Regex
        pinged = nil
        local function ping(args) pinged = args[0] end
        local function once() LuaFramework.Facade.Instance:RemoveObserver('test.ping', once) end
        LuaFramework.Facade.Instance:AddObserver('test.ping', once)   -- leaves while the first post runs
        LuaFramework.Facade.Instance:AddObserver('test.ping', ping)
        function unwatch() LuaFramework.Facade.Instance:RemoveObserver('test.ping', ping) end
        local doc = System.Xml.XmlDocument.New()
        doc:LoadXml('<views><scene/></views>')
        local ok, err = pcall(LuaFramework.StringUtils.Base64StringToString, '@@')
        function getResults()
            return LuaFramework.StringUtils.IntToTimeStr(7),
                Regex.New('b+'):IsMatch('abbc'),
                Regex.Replace('a1b22', '[0-9]+', function(m) return '<' .. tostring(m) .. '>' end),
                doc.DocumentElement.Name,
                doc.DocumentElement.NodeType == System.Xml.XmlNodeType.Element,
                ok, err
        end
        function getPinged() return pinged, collected end
        local core = { finalize = function(self) end }
        function core:gc() collected = self == core end
        function getCoreInstance() return core end";

    [Fact]
    public void ScriptsReachTheWrappedCode()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(Script);
        object[] r = lua.CallFunction("getResults");
        // IntToTimeStr(7) is expected to give the two-digit "07".
        Assert.Equal("07", r[0]);
        Assert.Equal(true, r[1]);
        Assert.Equal("a<1>b<22>", r[2]);
        Assert.Equal("views", r[3]);
        Assert.Equal(true, r[4]);
        // The pcall of Base64StringToString on '@@' fails, so ok is false and err carries the .NET
        // exception text.
        Assert.Equal(false, r[5]);
        Assert.Contains("FormatException", (string)r[6]);

        Facade.Instance.PostNotification("test.ping", "pong");
        Facade.Instance.GC();
        // The posted body arrives in ping as args, whose index 0 is the string "pong".
        Assert.Equal(new object[] { "pong", true }, lua.CallFunction("getPinged"));
        lua.CallFunction("unwatch");
        Facade.Instance.PostNotification("test.ping", "again");
        // After unwatch, the "again" post must no longer reach ping, so pinged still reads "pong".
        Assert.Equal("pong", lua.CallFunction("getPinged")[0]);
    }

    [Fact]
    public void CallFunctionOfAMissingFunctionIsNull()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua("");
        // Calling a function the script never defined gives null instead of throwing.
        Assert.Null(lua.CallFunction("noSuchFunction"));
    }

    [Fact]
    public void ALuaErrorComesBackAsALuaException()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua("function fail() error('broken here') end");
        LuaException e = Assert.Throws<LuaException>(() => lua.CallFunction("fail"));
        Assert.Contains("broken here", e.Message);
    }

    [Fact]
    public void ThePackagesLuaViewsShowTakeAClickAndGoBack()
    {
        using TestScene scene = new TestScene(withMain: true);
        using Servers.WebServer server = UpdateTests.Serve(scene, UpdateTests.NoNotice);
        // Main.lua logs each view's lifecycle step, so the test waits until PanelIcon has fully
        // appeared before it clicks.
        Assert.True(TestScene.FramesUntil(() => scene.log.Contains("Main.lua: PanelIcon onAppearDone")));
        ViewCore views = Facade.Instance.viewCore;
        ViewBase panel = views.GetActiveView<ViewBase>("PanelIcon");
        Assert.Equal("SceneShop", views.currentScene.attri.name);
        panel.skin.GetComponent<EventTriggerListener>().OnPointerClick(new PointerEventData());
        TestScene.Frames(30);
        Assert.IsType<ScenePortal>(views.currentScene);
        // The panel is expected to be gone once the click has moved the view core to the portal
        // scene.
        Assert.True(panel == null);
        Assert.Equal(new[] { "SceneShop onSetArgs\twelcome", "SceneShop onAppearStart", "SceneShop onAppearDone",
            "PanelIcon onAppearStart", "PanelIcon onAppearDone", "PanelIcon onClick", "PanelIcon onDisappearStart",
            "PanelIcon onDisappearDone", "SceneShop onDisappearStart", "SceneShop onDisappearDone" },
            scene.log.Where(l => l.StartsWith("Main.lua: S") || l.StartsWith("Main.lua: P")).Select(l => l.Substring(10)));
    }

    /// <summary>
    /// BorrowTimer(0.1, 3) is expected to tick three times and then report count 3 and complete
    /// true. stopHours removes the hour callback registered here.
    /// </summary>
    const string WrapsScript = @"
        local facade = LuaFramework.Facade.Instance
        function start(url, to)
            local ev = ThreadEvent.New()
            ev.Key = 'UpdateDownload'
            ev.evParams = { url, to }
            facade:GetManager('ThreadManager'):AddEvent(ev, function(data) downloaded = data.evName .. ' ' .. data.evParam end)
            local timer = facade:GetManager('TimeManager'):BorrowTimer(0.1, 3)
            ticks = 0
            timer.onTimer = function() ticks = ticks + 1 end
            timer.onTimerComplete = function() completed = timer.count .. ' ' .. tostring(timer.complete) end
            timer:Play()
            local points = LuaFramework.TimePointUtils.Instance
            local onHour = LuaFramework.TimePointUtils.OnTimePoint(function() end)
            points:AddCallBackOnHour(onHour)
            function stopHours() points:RemoveCallBack(onHour) end
            return Rome.Map.MapModel.ProvinceNameList.Instance:GetName(1)
        end
        function results() return downloaded, ticks, completed end";

    [Fact]
    public void ScriptsMakeThreadEventsPlayTimersAndReachTheSingletons()
    {
        using TestScene scene = new TestScene();
        using Servers.WebServer server = UpdateTests.Serve(scene, UpdateTests.NoNotice);
        LuaManager lua = scene.StartLua(WrapsScript);
        string to = Path.Combine(scene.dir, "files.txt");
        // start returns GetName(1), which must equal the first line of
        // Resources/ProvinceNameList.txt.
        Assert.Equal(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "ProvinceNameList.txt"))[0],
            lua.CallFunction("start", server.url + "/enu/files.txt", to)[0]);
        // Registering an hour callback is expected to start OnSecondUpdate invoking, and removing
        // it to stop that.
        Assert.True(TimePointUtils.Instance.IsInvoking("OnSecondUpdate"));
        lua.CallFunction("stopHours");
        Assert.False(TimePointUtils.Instance.IsInvoking("OnSecondUpdate"));
        // The download callback sets downloaded. The 20 extra frames then give the 0.1-second
        // timer time to tick.
        Assert.True(TestScene.FramesUntil(() => lua.CallFunction("results")[0] != null));
        TestScene.Frames(20);
        // ticks is a Lua number, so it comes back as the double 3.0.
        Assert.Equal(new object[] { "UpdateDownload " + to, 3.0, "3 true" }, lua.CallFunction("results"));
        // The downloaded files.txt must list the lua/Main.lua entry.
        Assert.Contains("lua/Main.lua|", File.ReadAllText(to));
    }
}

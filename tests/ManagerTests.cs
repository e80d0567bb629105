/*
 * Exercises the framework's managers and helpers from C# and from Lua. Most tests open a TestScene
 * in a using statement, start Lua with a script chunk, call its globals through CallFunction and
 * step the engine with TestScene.Frames so timers, time points, pools and behaviours move on. Lua
 * numbers come back to C# as doubles, hence expected values such as 2.0. Static state outlives a
 * scene, so some tests reset it: the prefs user key and the screen size are put back at the end,
 * and the DateTimeUtils initializer is rerun at the start of one test.
 */
using System.IO;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Proxy type that the proxy test requests by its assembly-qualified name "BagProxy, Tests"; its
/// Awake runs the base Awake before setting cache.
/// </summary>
public class BagProxy : ProxyBase
{
    protected override void Awake() { base.Awake(); cache = true; }
}

public class ManagerTests
{
    const string Timers = @"
        local timers = LuaFramework.Facade.Instance:GetManager('TimeManager')
        function borrow(interval, count) return timers:BorrowTimer(interval, count) end
        function giveBack(timer) timers:ReturnTimer(timer) end";

    [Fact]
    public void ATimerFiresThreeTimesThenCompletes()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(Timers);
        Timer timer = (Timer)lua.CallFunction("borrow", 0.5, 3)[0];
        int ticks = 0, completedAt = 0;
        timer.onTimer = () => ticks++;
        timer.onTimerComplete = () => completedAt = ticks;
        timer.Play();
        // A frame counts as 0.02 s here (the next test reads time 2.6 after 130 frames), so 55
        // frames are 1.1 s: ticks at 0.5 and 1.0, not yet at 1.5.
        TestScene.Frames(55);
        Assert.Equal(2, ticks);
        // 45 more frames reach 2.0 s; the third tick at 1.5 s ends the run, and completedAt of 3
        // shows onTimerComplete runs after that tick's onTimer.
        TestScene.Frames(45);
        Assert.Equal(3, completedAt);
        Assert.True(timer.complete);
        Assert.False(timer.running);

        lua.CallFunction("giveBack", timer);
        // The timer given back is expected to be the next one lent, with its onTimer cleared and
        // its count at zero.
        Timer again = (Timer)lua.CallFunction("borrow", 0.2, 0)[0];
        Assert.Same(timer, again);
        Assert.Null(again.onTimer);
        Assert.Equal(0, again.count);
    }

    [Fact]
    public void ATimerStopsResumesResetsAndGoesBackOnce()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(Timers);
        Timer timer = (Timer)lua.CallFunction("borrow", 1.0, 0)[0];
        timer.Play();
        // 130 frames are 2.6 s, so an interval of 1.0 has ticked at 1.0 and 2.0.
        TestScene.Frames(130);
        Assert.Equal(2, timer.count);
        timer.Stop();
        TestScene.Frames(100);
        Assert.Equal(2, timer.count);
        // While stopped, the 100 frames add nothing: count stays 2 and elapsed time stays 2.6,
        // checked to one decimal.
        Assert.Equal(2.6f, timer.time, 1);
        timer.Play();
        TestScene.Frames(30);    // the rest of the stopped tick
        Assert.Equal(3, timer.count);
        timer.ResetPlay();
        Assert.Equal(0, timer.count);
        // 260 frames are 5.2 s after the reset, so ticks at 1.0 through 5.0 make 5.
        TestScene.Frames(260);   // forever
        Assert.Equal(5, timer.count);

        lua.CallFunction("giveBack", timer);
        // After two give-backs of the same timer, the log is expected to hold a line beginning
        // TimeMgr.ReturnTimer, and the timer ends disabled.
        lua.CallFunction("giveBack", timer);
        Assert.Contains(scene.log, l => l.StartsWith("TimeMgr.ReturnTimer"));
        Assert.False(timer.enabled);
    }

    /// <summary>
    /// fired counts calls of onTime. watch registers a one-shot that removes itself when called,
    /// then onTime for the same seconds, and with fromTables registers onTime a second time through
    /// table arguments, so one reached second adds 2 to fired. It returns a closure that removes
    /// onTime.
    /// </summary>
    const string TimePoints = @"
        fired = 0
        local onTime = LuaFramework.TimePointUtils.OnTimePoint(function() fired = fired + 1 end)
        function watch(points, second, fromTables)
            local seconds = LuaFramework.StringUtils.GetListIntBySplitString(second, string.byte(','))
            local once
            once = LuaFramework.TimePointUtils.OnTimePoint(function() points:RemoveCallBack(once) end)
            points:AddCallBackOnTimePoint(once, nil, nil, nil, nil, seconds)   -- a one-shot, called first
            points:AddCallBackOnTimePoint(onTime, nil, nil, nil, nil, seconds)
            if fromTables then points:AddCallBackOnTimePoint(onTime, {}, {}, {}, {}, {tonumber(second)}) end
            return function() points:RemoveCallBack(onTime) end
        end
        function firedTimes() return fired end";

    [Fact]
    public void ATimePointFiresOnceItsSecondIsReached()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(TimePoints);
        // The next test reruns the DateTimeUtils static initializer so it does not see this value.
        DateTimeUtils.serverTime = 1700000000;    // second 20 of a minute
        LuaFunction stop = (LuaFunction)lua.CallFunction("watch", TimePointUtils.Instance, "22", true)[0];
        TestScene.Frames(60);
        Assert.Equal(0.0, lua.CallFunction("firedTimes")[0]);
        DateTimeUtils.serverTime = 1700000002;
        TestScene.Frames(50);
        // Both registrations of onTime fire once second 22 is reached.
        Assert.Equal(2.0, lua.CallFunction("firedTimes")[0]);
        stop.Call();
        // With the one-shot gone and onTime removed, no callback is left and OnSecondUpdate is
        // expected to stop being invoked.
        Assert.False(TimePointUtils.Instance.IsInvoking("OnSecondUpdate"));
    }

    [Fact]
    public void ATimePointFiresOnTheDeviceClockBeforeServerTimeIsGiven()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(TimePoints);
        // Rerunning the static initializer clears the server time set by the previous test.
        typeof(DateTimeUtils).TypeInitializer.Invoke(null, null);   // no server time given yet
        // Every second from 0 to 59 is watched, so the first second update matches whatever the
        // device clock reads; fromTables is nil, so onTime is registered only once.
        LuaFunction stop = (LuaFunction)lua.CallFunction("watch", TimePointUtils.Instance, string.Join(",", System.Linq.Enumerable.Range(0, 60)))[0];
        TestScene.Frames(1);
        Assert.Equal(1.0, lua.CallFunction("firedTimes")[0]);   // whatever the second
        stop.Call();
    }

    [Fact]
    public void AScriptsPoolHandsOutTakesBackAndKeepsItsSize()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(@"
            function fill(prefab, root)
                local pool = LuaFramework.GameObjectPool.New('coins', prefab, root, 2, 1)
                local a, b, c = pool:Get(), pool:Get(), pool:Get()
                pool:Return(a); pool:Return(b); pool:Return(c)
                return pool, a, b, c
            end");
        GameObject root = new GameObject("Coins");
        object[] got = lua.CallFunction("fill", new GameObject("Coin"), root.transform);
        TestScene.Frames(1);
        Assert.Equal(3, root.transform.childCount);   // the prefab and the two it keeps
        // Unity's == reports a destroyed object as null: the third object given back was destroyed
        // while the first two were kept, inactive.
        Assert.True((GameObject)got[1] != null && (GameObject)got[2] != null && (GameObject)got[3] == null);
        Assert.False(((GameObject)got[1]).activeSelf);
        GameObjectPool pool = (GameObjectPool)got[0];
        // Get hands back b, the last kept object returned, ahead of a.
        Assert.Same(got[2], pool.Get());
        pool.Clear();
        TestScene.Frames(1);
        Assert.Equal(2, root.transform.childCount);
        Object.Destroy(root);
    }

    [Fact]
    public void PoolManagerKeepsNamedPoolsAndPlainObjects()
    {
        using TestScene scene = new TestScene();
        PoolManager pools = Facade.Instance.GetManager<PoolManager>("PoolManager");
        GameObject other = new GameObject("Other");
        GameObjectPool gems = pools.CreateGOPool("gems", new GameObject("Gem"), 1);
        // Creating a pool under a name already in use returns the existing pool, and the other
        // prefab is not used.
        Assert.Same(gems, pools.CreateGOPool("gems", other));
        GameObject gem = pools.GetGO("gems");
        Transform container = gem.transform.parent;
        pools.ReturnGO("gems", gem);
        Assert.Same(gem, pools.GetGO("gems"));
        pools.RemoveGOPool("gems");
        TestScene.Frames(1);
        // Pooled objects sit under a container that RemoveGOPool destroys; Destroy completes at
        // the end of the frame, hence the frame before this check.
        Assert.True(container == null);
        Assert.Null(pools.GetGO("gems"));
        Assert.Contains(scene.log, l => l.Contains("CreatePool"));

        // Plain object pools are keyed by type: GetObj gives null before CreateObjPool, and
        // afterwards an object given back is the next one handed out.
        Assert.Null(pools.GetObj<System.Text.StringBuilder>());
        pools.CreateObjPool<System.Text.StringBuilder>();
        System.Text.StringBuilder sb = pools.GetObj<System.Text.StringBuilder>();
        pools.ReturnObj(sb);
        Assert.Same(sb, pools.GetObj<System.Text.StringBuilder>());
        Object.Destroy(other);
    }

    [Fact]
    public void ALuaBehavioursTableGetsItsCallbacks()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(@"
            calls = {}
            local hero = {}
            function hero:Awake(component) table.insert(calls, 'Awake ' .. tostring(component)) end
            function hero:OnEnable() table.insert(calls, 'OnEnable') end
            function hero:Start() table.insert(calls, 'Start') end
            function hero:Update() table.insert(calls, 'Update') end
            function hero:OnDestroy() table.insert(calls, 'OnDestroy') end
            function getHero() return hero end
            function getCalls() return table.concat(calls, ',') end");
        GameObject go = new GameObject("Hero");
        LuaTable hero = (LuaTable)lua.CallFunction("getHero")[0];
        LuaBehaviour behaviour = LuaBehaviour.Get(go, hero, true);
        // A second Get with the same table returns the existing component rather than adding
        // another.
        Assert.Same(behaviour, LuaBehaviour.Get(go, (LuaTable)lua.CallFunction("getHero")[0]));
        TestScene.Frames(2);
        LuaBehaviour.Remove(go, hero);
        TestScene.Frames(1);
        // Awake receives the component itself, whose tostring is its type name; OnEnable and Start
        // run once, Update three times across the three frames run, and OnDestroy follows Remove.
        Assert.Equal("Awake LuaFramework.LuaBehaviour,OnEnable,Start,Update,Update,Update,OnDestroy", lua.CallFunction("getCalls")[0]);
        Object.Destroy(go);
    }

    [Fact]
    public void RemovingOneLuaBehaviourOrClickLeavesTheOthers()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(@"
            gone, clicks = {}, 0
            local function part(name) return {OnDestroy = function() gone[#gone + 1] = name end} end
            runner, idle = part('runner'), part('idle')
            function parts() return runner, idle, function() clicks = clicks + 1 end end
            function result() return table.concat(gone, ','), clicks end");
        object[] parts = lua.CallFunction("parts");
        GameObject hero = new GameObject("Hero"), jump = new GameObject("Jump");
        Button button = jump.AddComponent<Button>();
        LuaBehaviour runner = LuaBehaviour.Get(hero, (LuaTable)parts[0]);
        LuaBehaviour.Get(hero, (LuaTable)parts[1]);
        // The first onClick invoke counts a click; after RemoveClick the second counts nothing.
        runner.AddClick(jump, (LuaFunction)parts[2]);
        button.onClick.Invoke();
        runner.RemoveClick(jump);
        button.onClick.Invoke();
        // Removing by table picks idle's LuaBehaviour, so only its OnDestroy runs and runner stays
        // on hero.
        LuaBehaviour.Remove(hero, (LuaTable)parts[1]);
        TestScene.Frames(1);
        Assert.Equal(new object[] { "idle", 1.0 }, lua.CallFunction("result"));
        Assert.Same(runner, hero.GetComponent<LuaBehaviour>());
        Object.Destroy(hero);
        Object.Destroy(jump);
    }

    [Fact]
    public void AProxyFetchedByNameIsMadeOnceOnTheProxyRoot()
    {
        using TestScene scene = new TestScene();
        // Asking twice by the same name gives one instance, hosted on a GameObject named
        // ProxyRoot.
        ProxyBase bag = Facade.Instance.proxyCore.GetProxy("BagProxy, Tests");
        Assert.Same(bag, Facade.Instance.proxyCore.GetProxy("BagProxy, Tests"));
        Assert.Equal("ProxyRoot", bag.gameObject.name);
    }

    [Fact]
    public void OutLogWritesTheLogFileAndFpsMeasuresFrames()
    {
        using TestScene scene = new TestScene();
        GameObject debug = new GameObject("Debug");
        FPS fps = debug.AddComponent<FPS>();
        debug.AddComponent<OutLog>();
        Debug.Log("a plain line");
        Debug.LogError("something broke");
        // Ten frames with 40 ms sleeps between them cap the measured rate near 25 per second,
        // inside the 1 to 30 range checked below.
        for (int i = 0; i < 10; i++) { TestScene.Frames(1); System.Threading.Thread.Sleep(40); }
        string[] lines = File.ReadAllLines(Path.Combine(Application.persistentDataPath, "outLog.txt"));
        Assert.Equal("a plain line", lines[1]);
        Assert.Equal("something broke", lines[2]);
        Assert.Contains("OutLogWritesTheLogFileAndFpsMeasuresFrames", lines[3]);
        Assert.InRange((float)typeof(FPS).GetField("f_Fps", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fps), 1f, 30f);
        Assert.Matches(@"^\d+\.\d/\d+\.\dMB$", RuntimeInfo.GetMemoryStr());
        Object.Destroy(debug);
    }

    [Fact]
    public void UserPrefsTakeTheUsersKeyOnceLoggedIn()
    {
        using TestScene scene = new TestScene();
        // With no user key yet, this user-scoped write lands on the plain key volume.
        PlayerPrefsHelper.SetInt("volume", 3, true);
        PlayerPrefsHelper.SetUserKey("1001");
        PlayerPrefsHelper.SetInt("volume", 7, true);
        Assert.Equal(7, PlayerPrefsHelper.GetInt("volume", true));
        // Without the user flag the plain key is read, still 3; missing keys give -1 for ints and
        // null for strings.
        Assert.Equal(3, PlayerPrefsHelper.GetInt("volume"));
        Assert.Equal(-1, PlayerPrefsHelper.GetInt("missing"));
        Assert.Null(PlayerPrefsHelper.GetString("missing"));
        Assert.Contains("1001_volume", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));
        // Clearing the user key keeps later tests from reading prefs under 1001.
        PlayerPrefsHelper.SetUserKey(null);
    }

    [Fact]
    public void ScreenUtilsKeepsTheCameraBetweenTheTwoAspects()
    {
        // 2400x1080 is wider than 2:1, so the camera rect is cut to 2 x 1080 = 2160 wide and
        // centred, leaving (2400 - 2160) / 2 = 120 on each side.
        Screen.width = 2400;
        Screen.height = 1080;
        ScreenUtils.Init();
        Assert.Equal(new Rect(120, 0, 2160, 1080), ScreenUtils.cameraRect);
        Assert.Equal(new Vector2(1500, 750), ScreenUtils.canvasSize);
        Screen.width = 1024;
        Screen.height = 768;
        ScreenUtils.Init();
        // 1024x768 is narrower than 1.7, so cameraHeight is the width over 1.7, about 602.35.
        Assert.Equal(1024 / 1.7f, ScreenUtils.cameraHeight, 2);
        // The screen is set back to 1280x720 for the tests that follow.
        Screen.width = 1280;
        Screen.height = 720;
        ScreenUtils.Init();
    }
}

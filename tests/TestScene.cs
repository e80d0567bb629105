using System;
using System.IO;
using LuaFramework;
using UnityEngine;

/// <summary>
/// The scene the host sets up ("Canvas" with a Canvas, "ViewCamera" with a Camera) and a folder of
/// the test's own for the stand-in's paths; Dispose tears the Facade and the scene down.
/// </summary>
sealed class TestScene : IDisposable
{
    public readonly string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    public readonly GameObject canvas = new GameObject("Canvas");
    readonly GameObject camera = new GameObject("ViewCamera");
    /// <summary>Everything the engine logged while the scene was up.</summary>
    public readonly System.Collections.Generic.List<string> log = new System.Collections.Generic.List<string>();

    public TestScene(bool withMain = false)
    {
        canvas.AddComponent<Canvas>();
        if (withMain) canvas.AddComponent<Main>();
        camera.AddComponent<Camera>();
        Directory.CreateDirectory(dir);
        Application.persistentDataPath = Path.Combine(dir, "persistent");
        Application.streamingAssetsPath = Path.Combine(dir, "streaming");
        Application.logMessageReceived += OnLog;
        // The language's folder under the new persistent path.
        Localization.Instance.Language = "enu";
    }

    void OnLog(string condition, string stackTrace, LogType type) => log.Add(condition);

    /// <summary>Writes lua/Main.lua under the test's folder and starts Lua there as the game does.</summary>
    public LuaManager StartLua(string mainScript)
    {
        Directory.CreateDirectory(Path.Combine(dir, "lua"));
        File.WriteAllText(Path.Combine(dir, "lua", "Main.lua"), mainScript);
        Facade.Instance.InitLua(dir);
        return Facade.Instance.GetManager<LuaManager>("LuaManager");
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.RunFrame();
    }

    /// <summary>Runs frames (a few ms apart, for network replies) until done says so; false after 2000.</summary>
    public static bool FramesUntil(Func<bool> done)
    {
        for (int i = 0; i < 2000; i++)
        {
            if (done()) return true;
            Engine.RunFrame();
            System.Threading.Thread.Sleep(2);
        }
        return done();
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Facade.DisposeInstance();
        UnityEngine.Object.Destroy(canvas);
        UnityEngine.Object.Destroy(camera);
        UnityEngine.Object.Destroy(GameObject.Find("SDKListener"));
        Engine.RunFrame();
        Directory.Delete(dir, true);
    }
}

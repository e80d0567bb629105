// The host's part, as the engine would play the game's scene: "Canvas" (Canvas and Main) and
// "ViewCamera" (Camera); the stand-in's folders are the example's own and the servers are the
// loopback stand-in (dotnet run --project stubs/Servers). It runs frames, shows what the scene
// holds as the game moves on, and taps a notice away as a player would.
//   dotnet run --project example -- [server url] [frames]
using System;
using System.IO;
using System.Linq;
using System.Threading;
using LuaFramework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

string server = args.Length > 0 ? args[0] : "http://127.0.0.1:8080";
int frames = args.Length > 1 ? int.Parse(args[1]) : 1500;
Application.persistentDataPath = Path.Combine(AppContext.BaseDirectory, "Persistent");
AppConst.realUpdateUrl = server;
AppConst.loginPlatformUrl = server;
AppConst.language3TextUrl = server;

GameObject canvas = new GameObject("Canvas");
canvas.AddComponent<Canvas>();
canvas.AddComponent<Main>();
new GameObject("ViewCamera").AddComponent<Camera>();

bool quit = false;
Application.quitting += () => quit = true;
string shown = null, screen = null;
int noticeFrame = -1;
for (int frame = 0; frame < frames && !quit; frame++)
{
    Engine.RunFrame();
    string now = string.Join(", ", Shown().Select(view => view.name));
    if (now != shown)
    {
        shown = now;
        Console.WriteLine("---- frame {0}: language {1}, shown: {2}", frame, Localization.Instance.Language, now);
        foreach (string root in new[] { "FacadeRoot", "ControllerRoot", "Canvas", "SDKListener" })
            Print(GameObject.Find(root), "  ");
    }
    string texts = string.Join(" | ", Shown().SelectMany(view => view.GetComponentsInChildren<Text>()).Select(t => t.text).Where(t => t != ""));
    if (texts != screen)
    {
        screen = texts;
        if (texts != "") Console.WriteLine("---- frame {0}: the screen reads: {1}", frame, texts.Replace("\n", " / "));
    }
    GameObject notice = GameObject.Find("PanelUpdateNotice");
    if (notice != null && noticeFrame < 0) noticeFrame = frame;
    if (notice != null && frame == noticeFrame + 100)
    {
        Console.WriteLine("---- tapping the notice away");
        notice.transform.Find("BGImage").GetComponent<EventTriggerListener>().OnPointerClick(new PointerEventData());
    }
    Thread.Sleep(2);
}

static GameObject[] Shown()
{
    GameObject canvas = GameObject.Find("Canvas");
    return Enumerable.Range(0, canvas.transform.childCount)
        .Select(i => canvas.transform.GetChild(i))
        .SelectMany(layer => Enumerable.Range(0, layer.childCount).Select(i => layer.GetChild(i).gameObject))
        .Where(view => view.activeSelf).ToArray();
}

static void Print(GameObject go, string indent)
{
    if (go == null) return;
    string parts = string.Join(", ", go.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name));
    Console.WriteLine("{0}{1} [{2}]", indent, go.name, parts);
    for (int i = 0; i < go.transform.childCount; i++) Print(go.transform.GetChild(i).gameObject, indent + "  ");
}

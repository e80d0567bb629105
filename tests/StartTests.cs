/*
 * Starts the game through Main and through bare view attributes, then checks what ViewCore shows,
 * how scenes go back and how panels stack. It also checks that ThreadManager runs background work
 * and hands each result to its callback on the main thread. Views are named by csName strings
 * imported from an XML document. Panels are placed under a layer object and pop in with a tween
 * that needs frames to finish.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using LuaFramework;
using UnityEngine;
using Xunit;

public class TestSceneA : ViewBase { }
public class TestSceneB : ViewBase { }
public class TestPanel : ViewBase { }

public class StartTests
{
    [Fact]
    public void StartShowsThePortalAndTheUpdatePanelInTheSystemLanguage()
    {
        using TestScene scene = new TestScene(withMain: true);
        // With no language set, startup picks one from the system, and "enu" is expected here. The
        // update URL points at a free port where no server is started.
        Localization.Instance.Language = null;
        AppConst.realUpdateUrl = "http://127.0.0.1:" + Servers.WebServer.FreePort();
        TestScene.Frames(2);
        ViewCore views = Facade.Instance.viewCore;
        Assert.IsType<ScenePortal>(views.currentScene);
        Assert.NotNull(views.GetActiveView<PanelUpdate>("PanelUpdate"));
        Assert.Equal("enu", Localization.Instance.Language);
        Assert.Equal(11, scene.canvas.transform.childCount);
        Assert.NotNull(Facade.Instance.GetManager<TimerManager>("TimeManager"));
        Assert.True(Facade.Instance.ContainManager("ThreadManager"));
    }

    /// <summary>
    /// TestSceneB lists TestSceneA in backScenes, which GoBackScene returns to. TestPanel's bgStyle
    /// 4 gives a background that closes the panel on click, and showStyle 1 gives the pop tween.
    /// PanelUpdate's bgStyle 1 gives a background with no click listener.
    /// </summary>
    const string TestViews = @"<views><scenes>
        <view csName='TestSceneA, Tests' res='ScenePortal' bgStyle='0' showStyle='0' layerIndex='0' cache='1' />
        <view csName='TestSceneB, Tests' res='ScenePortal' bgStyle='0' showStyle='0' layerIndex='0' cache='1' backScenes='TestSceneA, Tests' />
      </scenes><panels>
        <view csName='TestPanel, Tests' res='PanelUpdate' bgStyle='4' showStyle='1' layerIndex='2' cache='0' />
        <view csName='PanelUpdate' res='PanelUpdate' bgStyle='1' showStyle='0' layerIndex='2' cache='0' />
      </panels></views>";

    [Fact]
    public void ViewsShowHideAndGoBack()
    {
        using TestScene scene = new TestScene();
        ViewCore views = Facade.Instance.viewCore;
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.LoadXml(TestViews);
        views.ImportAttrisFromAssetBundle(doc);

        views.ShowView("TestSceneA, Tests");
        views.ShowView("TestSceneB, Tests");
        Assert.IsType<TestSceneB>(views.currentScene);
        views.GoBackScene();
        Assert.IsType<TestSceneA>(views.currentScene);

        views.ShowView("PanelUpdate");
        views.ShowView("TestPanel, Tests");
        TestPanel panel = views.GetActiveView<TestPanel>("TestPanel, Tests");
        PanelUpdate below = views.GetActiveView<PanelUpdate>("PanelUpdate");
        // The panel sits under the layer object named after its layerIndex. The later panel gets a
        // smaller z than the one below, so it lies in front.
        Assert.Equal("2", panel.transform.parent.name);
        Assert.True(panel.transform.localPosition.z < below.transform.localPosition.z);
        Assert.True(panel.skinTrans.localScale.x < 1f);   // the pop tween starts small
        TestScene.Frames(40);
        Assert.Equal(Vector3.one, panel.skinTrans.localScale);

        // The closing background hides the panel; the modal one below stays.
        panel.transform.Find("BGImage").GetComponent<EventTriggerListener>().OnPointerClick(null);
        TestScene.Frames(40);
        // Unity's overloaded == makes a destroyed object compare equal to null, so this confirms
        // the uncached panel was destroyed.
        Assert.True(panel == null);
        Assert.NotNull(views.GetActiveView<PanelUpdate>("PanelUpdate"));
        Assert.Null(below.transform.Find("BGImage").GetComponent<EventTriggerListener>());
    }

    [Fact]
    public void ThreadManagerResultsComeBackOnTheMainThread()
    {
        using TestScene scene = new TestScene();
        // Builds a zip holding x/y.txt with the text "hello", for the UpdateExtract event to
        // unpack into out.
        string zip = Path.Combine(scene.dir, "a.zip"), to = Path.Combine(scene.dir, "out");
        using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
        {
            using StreamWriter w = new StreamWriter(archive.CreateEntry("x/y.txt").Open());
            w.Write("hello");
        }
        ThreadManager threads = Facade.Instance.GetManager<ThreadManager>("ThreadManager");
        NotiData done = null, failed = null;
        int mainThread = Thread.CurrentThread.ManagedThreadId, calledOn = 0;
        threads.AddEvent(new ThreadEvent { Key = "UpdateExtract", evParams = { zip, to } }, d => { done = d; calledOn = Thread.CurrentThread.ManagedThreadId; });
        // A key with no handler is answered with an evName made of the key plus "Error", here
        // "NothingError".
        threads.AddEvent(new ThreadEvent { Key = "Nothing", evParams = { zip, to } }, d => failed = d);
        // Frames are pumped until both callbacks have fired. The success callback must then have
        // run on the test's own thread.
        Assert.True(TestScene.FramesUntil(() => done != null && failed != null));
        Assert.Equal(mainThread, calledOn);
        Assert.Equal(to, done.evParam);
        Assert.Equal("hello", File.ReadAllText(Path.Combine(to, "x", "y.txt")));
        Assert.Equal("NothingError", failed.evName);
    }
}

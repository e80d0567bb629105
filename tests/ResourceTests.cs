/*
 * Tests the ResourceManager's asset-bundle loading, reference counting and unloading. Some tests
 * read the sample package that ships with the tests; one builds its own bundles as zip files. Each
 * test opens a TestScene and gets the manager from the Facade. It points the manager at a base
 * folder with SetBaseUrl, loads synchronously or through LoadAssetGOAsync, and advances frames
 * with TestScene.Frames so pending loads and timers run. The checks read two counters: abcMap, per
 * bundle and keyed by the lowercase name plus ".unity3d", and acMap, per asset inside a bundle.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// Empty ViewBase subclass so the view XML can name "IconPanel, Tests" as its csName and ShowView
/// can create it by that type name.
/// </summary>
public class IconPanel : ViewBase { }

public class ResourceTests
{
    /// <summary>The ResourceManager reading the shipped package, as ControllerUpdate points it there.</summary>
    internal static ResourceManager Package()
    {
        // The manager is fetched from the Facade on every call, so SetBaseUrl repoints whichever
        // instance the current scene uses.
        ResourceManager res = Facade.Instance.GetManager<ResourceManager>("ResourceManager");
        res.SetBaseUrl(Path.Combine(AppContext.BaseDirectory, "Data", "StreamingAssets"));
        return res;
    }

    /// <summary>
    /// Appends ".unity3d" to each name and returns that ABCounter's cache field, or -1 when the
    /// bundle is absent; for example {1, -1, 1} means the second bundle is no longer loaded at all.
    /// </summary>
    static int[] Counts(ResourceManager res, params string[] bundles) =>
        bundles.Select(b => res.abcMap.TryGetValue(b + ".unity3d", out ABCounter c) ? c.cache : -1).ToArray();

    [Fact]
    public void AViewSkinLoadsAtOnceAndAScriptsAssetLaterBothWithTheirDependency()
    {
        using TestScene scene = new TestScene();
        ResourceManager res = Package();
        LuaManager lua = scene.StartLua(@"
            local shop = {}
            function shop:onLoaded(assets) self.got = assets[0] end
            function getShop() return shop, shop.onLoaded end
            function shopLoaded() return shop.got end");
        XmlDocument doc = new XmlDocument();
        // The single panel entry gives its skin through ab instead of res, so ShowView must load
        // it from the uiicons bundle together with that bundle's dependency.
        doc.LoadXml("<views><scenes/><panels><view csName='IconPanel, Tests' ab='uiicons/Icon' bgStyle='0' showStyle='0' layerIndex='2' cache='2' /></panels></views>");
        Facade.Instance.viewCore.ImportAttrisFromAssetBundle(doc);

        // ShowView loads the skin at once: the skin is already set without a frame passing, unlike
        // the Lua-driven load below, which yields nothing until frames run.
        Facade.Instance.viewCore.ShowView("IconPanel, Tests");
        Assert.NotNull(Facade.Instance.viewCore.GetActiveView<IconPanel>("IconPanel, Tests").skin);
        object[] shop = lua.CallFunction("getShop");
        // The LuaFunction and LuaTable returned by getShop become the callback and its self, so
        // onLoaded stores assets[0] into shop.got.
        res.LoadAssetGOAsync("uishop", "Shop", true, false, true, null, (LuaFunction)shop[1], (LuaTable)shop[0]);
        Assert.Null(lua.CallFunction("shopLoaded")[0]);
        TestScene.Frames(3);
        Assert.Equal("Shop(Clone)", ((GameObject)lua.CallFunction("shopLoaded")[0]).name);
        // uicommon is loaded once, for both bundles.
        Assert.Equal(new[] { 2, 1, 1 }, Counts(res, "uicommon", "uiicons", "uishop"));

        // The dependency stays while uishop still uses it.
        res.UnloadAssetBundle("uiicons");
        // Unloading uiicons drops uicommon from 2 to 1 but keeps it; loading the Texture2D proves
        // its AssetBundle is still readable, not merely counted.
        Assert.Equal(new[] { 1, -1, 1 }, Counts(res, "uicommon", "uiicons", "uishop"));
        Assert.NotNull(res.abcMap["uicommon.unity3d"].ab.LoadAsset<Texture2D>("Frame"));
        res.UnloadAssetBundle("uishop");
        // Unloading uishop releases uicommon's last count as well, so no bundle remains.
        Assert.Empty(res.abcMap);
    }

    [Fact]
    public void CachedAssetsAreCountedAndUnusedBundlesGoTenSecondsAfterTheLastLoad()
    {
        using TestScene scene = new TestScene();
        ResourceManager res = Package();
        // Asking again with the bundle name in different case returns the same Sprite and raises
        // the asset count to 2, because both names map to the key "uiicons.unity3d".
        Sprite coin = res.LoadAsset<Sprite>("uiicons", "Coin", false, true, false);
        Assert.Same(coin, res.LoadAsset<Sprite>("UIIcons", "Coin", false, true, false));
        Assert.Equal(2, res.acMap["uiicons.unity3d"]["Coin"].cache);
        // Each UnloadAsset removes one count; at zero the asset leaves acMap, and so does its
        // bundle's now-empty entry.
        res.UnloadAsset("uiicons", "Coin");
        Assert.Equal(1, res.acMap["uiicons.unity3d"]["Coin"].cache);
        res.UnloadAsset("uiicons", "Coin");
        Assert.Empty(res.acMap);
        // LoadAB with these flags puts every asset of the bundle into acMap; UnloadAsset without
        // an asset name then clears them all at once.
        res.LoadAB("uiicons", false, true);
        Assert.Equal(new[] { "Coin", "Icon" }, res.acMap["uiicons.unity3d"].Keys.OrderBy(k => k));
        res.UnloadAsset("uiicons");
        Assert.Empty(res.acMap);

        // A load 6 s in restarts the 10 s wait for bundles no one keeps.
        TestScene.Frames(300);
        // This load leaves all three bundles at count 0, so they stay only until the unused-bundle
        // timer runs out.
        res.LoadAssetGO("uishop", "Shop", false, false, true);
        TestScene.Frames(250);
        // 250 frames are 5 s after the load and 11 s after the start; a timer counted from the
        // start would already have removed them.
        Assert.Equal(new[] { 0, 0, 0 }, Counts(res, "uicommon", "uiicons", "uishop"));
        TestScene.Frames(260);
        // 260 more frames make 10.2 s since the last load, past the 10 s wait.
        Assert.Empty(res.abcMap);

        // innerLog is on only around Facade.GC, so GC's dump of the bundle counters reaches
        // scene.log; the check expects c=1 for the icon bundle and for its dependency.
        Debugger.innerLog = true;
        res.LoadAssetGO("uiicons", "Icon", true, false, false);
        Facade.Instance.GC();
        Debugger.innerLog = false;
        Assert.Contains(scene.log, l => l.Contains("abc key=uicommon.unity3d c=1\n") && l.Contains("abc key=uiicons.unity3d c=1\n"));
    }

    [Fact]
    public void AMissingBundleIsAnErrorAndNoAsset()
    {
        using TestScene scene = new TestScene();
        // A bundle absent from the package gives null and an error log that names the file with
        // ".unity3d" appended.
        Assert.Null(Package().LoadAssetGO("nosuchbundle", "Icon", true));
        Assert.Contains(scene.log, l => l.Contains("abRealName=nosuchbundle.unity3d"));
    }

    [Fact]
    public void TwoLoadsInOneFrameShareTheirDependenciesAndUnloadingOneKeepsWhatTheOtherUses()
    {
        using TestScene scene = new TestScene();
        // top -> mid -> base and other -> base, each bundle holding a prefab of its name.
        string[] bundles = { "top", "mid", "base", "other" };
        // Each bundle file is a zip holding one entry named after the bundle plus ".prefab".
        foreach (string b in bundles)
            using (ZipArchive zip = ZipFile.Open(Path.Combine(scene.dir, b + ".unity3d"), ZipArchiveMode.Create)) zip.CreateEntry(b + ".prefab");
        // The manifest is a zip named StreamingAssets in the base folder; its
        // AssetBundleManifest.txt has one "bundle: dependency" line per edge.
        using (ZipArchive zip = ZipFile.Open(Path.Combine(scene.dir, "StreamingAssets"), ZipArchiveMode.Create))
        using (StreamWriter w = new StreamWriter(zip.CreateEntry("AssetBundleManifest.txt").Open()))
            w.Write("top.unity3d: mid.unity3d\nmid.unity3d: base.unity3d\nother.unity3d: base.unity3d\n");
        ResourceManager res = Facade.Instance.GetManager<ResourceManager>("ResourceManager");
        res.SetBaseUrl(scene.dir);

        System.Collections.Generic.List<string> loaded = new System.Collections.Generic.List<string>();
        // Both loads start in the same frame, before either finishes, so two chains request base
        // at once.
        foreach (string b in new[] { "top", "other" })
            res.LoadAssetGOAsync(b, b, true, false, false, assets => loaded.Add(assets[0].name), null, null);
        TestScene.Frames(5);
        Assert.Equal(new[] { "other", "top" }, loaded.OrderBy(n => n));
        // base counts 2, once for mid and once for other, while each other bundle counts 1.
        Assert.Equal(new[] { 1, 1, 2, 1 }, Counts(res, bundles));
        res.UnloadAssetBundle("top");
        // Unloading top also removes mid, whose only user it was, and lowers base to 1 for other.
        Assert.Equal(new[] { -1, -1, 1, 1 }, Counts(res, bundles));

        // A load that joins one of the same bundle keeps it when it asks to, though the first did not.
        res.LoadAssetGOAsync("other", "other", false, false, false, null, null, null);
        res.LoadAssetGOAsync("other", "other", true, false, false, null, null, null);
        TestScene.Frames(5);
        Assert.Equal(new[] { -1, -1, 2, 2 }, Counts(res, bundles));
    }
}

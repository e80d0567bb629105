/*
 * Drives LuaFramework utility classes from Lua scripts and from C#: local notifications, XML
 * reading, zip and unzip, a character check, an underlined link and bad-word filtering. Each
 * script is a constant passed to StartLua on a TestScene, and CallFunction returns the Lua results
 * as an object array that the asserts compare. WithPackage also points the ResourceManager at the
 * sample package, for scripts that read assets from bundles. The notification test reads
 * AndroidJavaObject.calls, a static list of the device-side calls recorded as strings.
 */
using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using LuaFramework;
using UnityEngine;
using Xunit;

public class ScriptUtilityTests
{
    /// <summary>Lua on a scene whose ResourceManager reads the shipped sample package.</summary>
    static LuaManager WithPackage(TestScene scene, string script)
    {
        LuaManager lua = scene.StartLua(script);
        // The same package folder that ResourceTests.Package uses.
        Facade.Instance.GetManager<ResourceManager>("ResourceManager").SetBaseUrl(Path.Combine(AppContext.BaseDirectory, "Data", "StreamingAssets"));
        return lua;
    }

    /// <summary>
    /// Sends three notifications, one of them with a negative delay, then cancels id 1, clears all
    /// and sends id 3 again.
    /// </summary>
    const string PushScript = @"
        function push()
            local mgr = LuaFramework.LocalpushMgr.Instance
            mgr:InitNotificationMgr()
            mgr:Send(1, 'Troops ready', 60)
            mgr:Send(2, 'Too late', -5)
            mgr:Cancle(1)
            mgr:ClearAll()
            mgr:Send(3, 'After clearing', 60)
        end";

    [Fact]
    public void LocalpushMgrRegistersUnregistersAndClearsOnTheDevice()
    {
        using TestScene scene = new TestScene();
        // The list is static, so it is cleared first; otherwise calls from earlier tests would be
        // counted.
        AndroidJavaObject.calls.Clear();
        scene.StartLua(PushScript).CallFunction("push");
        // A time already past is not registered; after clearing, new notifications are registered again.
        Assert.Equal(4, AndroidJavaObject.calls.Count);
        // The delay may read 59 or 60 seconds, so the pattern accepts either.
        Assert.Matches(@"^com\.pribevia\.commontool\.AlarmReceiver\.Register\(1, Troops ready, Game, Troops ready, (59|60), False\)$", AndroidJavaObject.calls[0]);
        // Cancle(1) becomes Unregister(1) and ClearAll becomes CancelAll(), recorded in call
        // order.
        Assert.Equal("com.pribevia.commontool.AlarmReceiver.Unregister(1)", AndroidJavaObject.calls[1]);
        Assert.Equal("com.pribevia.commontool.AlarmReceiver.CancelAll()", AndroidJavaObject.calls[2]);
        Assert.StartsWith("com.pribevia.commontool.AlarmReceiver.Register(3, After clearing", AndroidJavaObject.calls[3]);
    }

    /// <summary>
    /// Loads asset 'Views' from bundle 'views', takes child 0 of child 0 (the scenes list) and
    /// returns two attributes of its first node.
    /// </summary>
    const string XmlScript = @"
        function read()
            local XmlUtils = LuaFramework.XmlUtils
            local doc = XmlUtils.LoadXml('views', 'Views')
            local scenes = XmlUtils.GetNodeList(XmlUtils.GetNodeList(doc, 0), 0)
            local portal = XmlUtils.GetNode(scenes, 0)
            return XmlUtils.GetNodeAttributeValue(portal, 'csName'), XmlUtils.GetNodeAttributeValue(portal, 'luaName')
        end";

    [Fact]
    public void XmlUtilsReadsANodesAttributeFromABundle()
    {
        using TestScene scene = new TestScene();
        // The node has no luaName, so the missing attribute comes back as null.
        Assert.Equal(new object[] { "ScenePortal", null }, WithPackage(scene, XmlScript).CallFunction("read"));
    }

    /// <summary>
    /// Zips a folder with a password, unzips it with the same password and an empty fourth
    /// argument, zips and unzips one file without a password, then round-trips a string through
    /// Encode and Decode.
    /// </summary>
    const string ZipScript = @"
        function zip(dir)
            local ZipUtils = LuaFramework.ZipUtils
            return ZipUtils.ZipDirectory(dir .. '/lua', dir .. '/out/lua.zip', 'secret'),
                ZipUtils.UnZip(dir .. '/out/lua.zip', dir .. '/copy', 'secret', ''),
                ZipUtils.Zip(dir .. '/lua/Main.lua', dir .. '/out/main.zip'),
                ZipUtils.UnZip(dir .. '/out/main.zip', dir .. '/single'),
                ZipUtils.Decode(ZipUtils.Encode('so so so so so so so so'))
        end";

    [Fact]
    public void ZipUtilsZipsAndUnzipsAFolderAndRoundTripsBytes()
    {
        using TestScene scene = new TestScene();
        // The nested file checks that the unzipped copy keeps subfolders.
        Directory.CreateDirectory(Path.Combine(scene.dir, "lua", "sub"));
        File.WriteAllText(Path.Combine(scene.dir, "lua", "sub", "b.lua"), "return 2");
        object[] r = scene.StartLua(ZipScript).CallFunction("zip", scene.dir);
        // The first four results are the booleans from the zip and unzip calls; the fifth is the
        // decoded byte array.
        Assert.Equal(new object[] { true, true, true, true }, r.Take(4));
        Assert.Equal("return 2", File.ReadAllText(Path.Combine(scene.dir, "copy", "sub", "b.lua")));
        Assert.Equal(File.ReadAllText(Path.Combine(scene.dir, "lua", "Main.lua")), File.ReadAllText(Path.Combine(scene.dir, "copy", "Main.lua")));
        Assert.True(File.Exists(Path.Combine(scene.dir, "single", "Main.lua")));
        // Decode(Encode(s)) gives back the UTF-8 bytes of s.
        Assert.Equal("so so so so so so so so", System.Text.Encoding.UTF8.GetString((byte[])r[4]));
    }

    [Fact]
    public void UnZipRefusesAWrongPasswordAndEntriesOutsideTheFolder()
    {
        // Runs without a TestScene, so the test makes its own uniquely named temp folder and
        // deletes it at the end.
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "src"));
        File.WriteAllText(Path.Combine(dir, "src", "a.txt"), "a");
        Assert.True(ZipUtils.ZipDirectory(Path.Combine(dir, "src"), Path.Combine(dir, "locked.zip"), "secret"));
        // Both a wrong password and no password return false, and neither writes a.txt.
        Assert.False(ZipUtils.UnZip(Path.Combine(dir, "locked.zip"), Path.Combine(dir, "out"), "wrong"));
        Assert.False(ZipUtils.UnZip(Path.Combine(dir, "locked.zip"), Path.Combine(dir, "out")));
        Assert.False(File.Exists(Path.Combine(dir, "out", "a.txt")));

        // Built by hand with SharpZipLib: the first entry's name climbs out of the target folder
        // with "../", and the second is an ordinary file.
        using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(dir, "evil.zip"))))
        {
            foreach (string name in new[] { "../escaped.txt", "kept.txt" })
            {
                zip.PutNextEntry(new ZipEntry(name));
                zip.Write(new byte[] { 1 }, 0, 1);
            }
        }
        // UnZip reports false for this archive, but the next checks show it skipped only the
        // escaping entry and still wrote kept.txt.
        Assert.False(ZipUtils.UnZip(Path.Combine(dir, "evil.zip"), Path.Combine(dir, "out")));
        Assert.False(File.Exists(Path.Combine(dir, "escaped.txt")));
        Assert.True(File.Exists(Path.Combine(dir, "out", "kept.txt")));
        // A zip file that does not exist also gives false.
        Assert.False(ZipUtils.UnZip(Path.Combine(dir, "missing.zip"), Path.Combine(dir, "out")));
        Directory.Delete(dir, true);
    }

    const string WrongPasswordScript = @"
        function unzip(zip, out) return LuaFramework.ZipUtils.UnZip(zip, out, 'p327', '') end";

    [Fact]
    public void UnZipRefusesAWrongPasswordThatPassesTheOneByteCheck()
    {
        using TestScene scene = new TestScene();
        string zip = Path.Combine(scene.dir, "locked.zip"), output = Path.Combine(scene.dir, "out");
        // a.txt zipped with the password "secret"; "p327" passes its one-byte password check.
        File.WriteAllBytes(zip, Convert.FromBase64String("UEsDBC0ACQgIAJNjjV1Dvrfo//////////8FABQAYS50eHQBABAAAQAAAAAAAAAPAAAAAAAAAEFx5pKySUVBTtPlbV0kX1BLBwhDvrfoDwAAAAAAAAABAAAAAAAAAFBLAQIzAC0ACQgIAJNjjV1Dvrfo//////////8FABQAAAAAAAAAAAAAAAAAAABhLnR4dAEAEAABAAAAAAAAAA8AAAAAAAAAUEsFBgAAAAABAAEARwAAAF4AAAAAAA=="));
        // Lua's false comes back boxed, so it is compared with Equal; a wrong password that passes
        // the one-byte check must still fail and write nothing.
        Assert.Equal(false, scene.StartLua(WrongPasswordScript).CallFunction("unzip", zip, output)[0]);
        Assert.False(File.Exists(Path.Combine(output, "a.txt")));
    }

    /// <summary>
    /// CreateLink(true) runs on the TextLink passed in; the check accepts letters, digits and
    /// Chinese characters and rejects the '!'.
    /// </summary>
    const string TextScript = @"
        function text(link)
            link:CreateLink(true)
            local StringUtils = LuaFramework.StringUtils
            return StringUtils.IsNumAndEnChAndChineseCh('Rome2罗马'), StringUtils.IsNumAndEnChAndChineseCh('罗马!')
        end";

    [Fact]
    public void ChineseTextPassesTheCheckAndALinkIsUnderlinedToItsWidth()
    {
        using TestScene scene = new TestScene();
        GameObject label = new GameObject("Label");
        label.transform.SetParent(scene.canvas.transform, false);
        // The label text is 20 characters, and the Underline child made by CreateLink is expected
        // to hold 20 underscores.
        label.AddComponent<UnityEngine.UI.Text>().text = new string('x', 20);
        Assert.Equal(new object[] { true, false }, scene.StartLua(TextScript).CallFunction("text", label.AddComponent<TextLink>()));
        Assert.Equal(new string('_', 20), label.transform.Find("Underline").GetComponent<UnityEngine.UI.Text>().text);
    }

    /// <summary>
    /// filter replaces each listed word with as many asterisks as it has letters ("darn" becomes
    /// "****"); find returns the word found, or nil. The word list comes from the package, hence
    /// WithPackage.
    /// </summary>
    const string BadWordScript = @"
        function filter(text) return LuaFramework.BadWordUtils.FilterBadWord(text, false) end
        function find(text) return LuaFramework.BadWordUtils.FindBadWord(text, false) end";

    [Fact]
    public void BadWordUtilsMasksTheListedWordsAndLeavesOtherTextAlone()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = WithPackage(scene, BadWordScript);
        Assert.Equal("what a **** day", lua.CallFunction("filter", "what a darn day")[0]);
        Assert.Equal("heck", lua.CallFunction("find", "oh heck")[0]);
        Assert.Equal("a fine day", lua.CallFunction("filter", "a fine day")[0]);
        Assert.Null(lua.CallFunction("find", "a fine day")[0]);
    }
}

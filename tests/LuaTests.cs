using System;
using LuaFramework;
using LuaInterface;
using Xunit;

public class LuaTests
{
    const string Script = @"
        local Regex = System.Text.RegularExpressions.Regex
        pinged = nil
        local function ping(args) pinged = args[0] end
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
        Assert.Equal("07", r[0]);
        Assert.Equal(true, r[1]);
        Assert.Equal("a<1>b<22>", r[2]);
        Assert.Equal("views", r[3]);
        Assert.Equal(true, r[4]);
        Assert.Equal(false, r[5]);
        Assert.Contains("FormatException", (string)r[6]);

        Facade.Instance.PostNotification("test.ping", "pong");
        Facade.Instance.GC();
        Assert.Equal(new object[] { "pong", true }, lua.CallFunction("getPinged"));
        lua.CallFunction("unwatch");
        Facade.Instance.PostNotification("test.ping", "again");
        Assert.Equal("pong", lua.CallFunction("getPinged")[0]);
    }

    [Fact]
    public void CallFunctionOfAMissingFunctionIsNull()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua("");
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
}

/*
 * Checks both directions of the Lua to C# bridge. A Lua script reaches C# members by type name and
 * method name through Facade.SendCommand to "ControllerSDK". A message handed to the SDKListener
 * object arrives in Lua through the core table that getCoreInstance returns.
 */
using LuaFramework;
using UnityEngine;
using Xunit;

public class SdkTests
{
    /// <summary>
    /// The script uses command 1 with a static method's type name and command 2 with a generic
    /// List's type name and instance methods. core:sendCommand stores its three arguments in the
    /// global received, which getReceived reads back.
    /// </summary>
    const string Script = @"
        local facade = LuaFramework.Facade.Instance
        local List = 'System.Collections.Generic.List`1[System.Int32]'
        function callCSharp()
            facade:SendCommand('ControllerSDK', 2, List, 'Add', 5)
            return facade:SendCommand('ControllerSDK', 1, 'LuaFramework.StringUtils', 'IntToTimeStr', 7),
                facade:SendCommand('ControllerSDK', 2, List, 'Contains', 5),
                facade:SendCommand('ControllerSDK', 2, List, 'Contains', 6)
        end
        local core = {}
        function core:sendCommand(ctrl, cmdId, args) received = ctrl .. ':' .. cmdId .. ':' .. tostring(args) end
        function core:gc() end
        function core:finalize() end
        function getCoreInstance() return core end
        function getReceived() return received end";

    [Fact]
    public void LuaCallsCSharpByNameAndSdkMessagesReachLua()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(Script);
        // The first call keeps its List instance for the calls after it.
        Assert.Equal(new object[] { "07", true, false }, lua.CallFunction("callCSharp"));

        GameObject.Find("SDKListener").GetComponent<SDKListener>().Call("LoginCtrl|5|token|x");
        // The message is split on its first two bars only. "LoginCtrl|5|token|x" gives ctrl
        // "LoginCtrl", cmdId 5 and args "token|x", so the arguments may hold bars of their own.
        Assert.Equal("LoginCtrl:5:token|x", lua.CallFunction("getReceived")[0]);
    }
}

/*
 * Lets Lua and C# call each other through numbered commands: ids 1 and 2 have Lua call a static or
 * instance C# method named by class and method strings, and id 11 forwards an argument array to
 * Lua through LuaFacadeManager. Instance calls reuse one object per class name, kept in helperMap
 * and created on first use. Arguments after the two names are converted to each parameter's type
 * with Convert.ChangeType. A persistent SDKListener object splits "ctrl|cmdId|payload" strings
 * passed to its Call method and sends them back to ControllerSDK as command 11, which hands them
 * to Lua.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Reflection;

public class ControllerSDK : LuaFramework.ControllerBase
{
    private Dictionary<string, object> helperMap;
    private GameObject listenerGO;

    protected override void Awake()
    {
        base.Awake();
        cache = true;

        // An existing object named "SDKListener" is reused as it is; only a newly created one gets
        // the SDKListener component added here.
        listenerGO = GameObject.Find("SDKListener");
        if (listenerGO == null)
        {
            listenerGO = new GameObject("SDKListener");
            listenerGO.AddComponent<SDKListener>();
        }
        // Keeps the listener alive across scene loads so incoming messages still have a receiver.
        DontDestroyOnLoad(listenerGO);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override object ExecuteCommand(int cmdId, object[] cmdArgs) 
    {
        switch (cmdId)
        {
            case 1:
                return LuaCallCSStaticMethod(cmdArgs);
            case 2:
                return LuaCallCSMethod(cmdArgs);
            case 11:
                return CSCallLua(cmdArgs);
            default:
                break;
        }
        return null;
    }

    object CSCallLua(object[] cmdArgs)
    {
        // The array is passed on unchanged; from SDKListener it holds the controller name, the
        // command id and, optionally, the payload string.
        LuaFacadeManager.LuaSendCommand(cmdArgs);
        return null;
    }

    object LuaCallCSMethod(object[] cmdArgs)
    {
        string className = cmdArgs[0] as string;
        string methodName = cmdArgs[1] as string;
        // A plain type name resolves only in the calling assembly or mscorlib; types elsewhere
        // need an assembly-qualified name.
        Type type = Type.GetType(className);
        // Finds public methods by name alone, so an overloaded name throws
        // AmbiguousMatchException.
        MethodInfo method = type.GetMethod(methodName);
        if(helperMap == null)
        {
            helperMap = new Dictionary<string, object>();
        }
        object helperObj = null;
        // One helper per class name, so instance state persists between Lua calls;
        // Activator.CreateInstance needs a public parameterless constructor.
        if (helperMap.ContainsKey(className))
        {
            helperObj = helperMap[className];
        } 
        else
        {
            helperObj = Activator.CreateInstance(type);
            helperMap.Add(className, helperObj);
        }
        
        if (cmdArgs.Length == 2)
        {
            return method.Invoke(helperObj, null);
        }
        //-2为去掉类名和方法名的参数数量
        object[] args = new object[cmdArgs.Length - 2];
        ParameterInfo[] paramInfos = method.GetParameters();
        for (int i = 0; i < args.Length; i++)
        {
            // Arguments map by position: for {"Cls","Do",2.0,"x"}, args has length 2 and
            // cmdArgs[2] goes to parameter 0.
            Type paramType = paramInfos[i].ParameterType;
            //这里可能会报ArgumentOutOfRange异常，当C#方法接收的是string参数时，传nil过去Lua会强转为string，真实数据是不为null的，要做特殊判定
            if (paramType.Equals(typeof(string)) || (!paramType.IsInterface && !paramType.IsClass))
            {
                // A Lua number arriving as a double 2.0 becomes the int 2 for an int parameter.
                args[i] = Convert.ChangeType(cmdArgs[i + 2], paramType);
            }
            else
            {
                // The slot stays null and the method is still invoked with it.
                Debug.LogError("LuaCallCSStaticMethod暂不支持引用类型");
            }
        }
        return method.Invoke(helperObj, args);
    }

    /// <summary>
    /// Works like LuaCallCSMethod but invokes on a null target, so the method must be static and no
    /// helper object is created.
    /// </summary>
    object LuaCallCSStaticMethod(object[] cmdArgs)
    {
        string className = cmdArgs[0] as string;
        string methodName = cmdArgs[1] as string;
        Type type = Type.GetType(className);
        MethodInfo method = type.GetMethod(methodName);

        if (cmdArgs.Length == 2)
        {
            return method.Invoke(null, null);
        }
        //-2为去掉类名和方法名的参数数量
        object[] args = new object[cmdArgs.Length - 2];
        ParameterInfo[] paramInfos = method.GetParameters();
        for (int i = 0; i < args.Length; i++)
        {
            Type paramType = paramInfos[i].ParameterType;
            //这里可能会报ArgumentOutOfRange异常，当C#方法接收的是string参数时，传nil过去Lua会强转为string，真实数据是不为null的，要做特殊判定
            if (paramType.Equals(typeof(string)) || (!paramType.IsInterface && !paramType.IsClass))
            {
                args[i] = Convert.ChangeType(cmdArgs[i + 2], paramType);
            }
            else
            {
                Debug.LogError("LuaCallCSStaticMethod暂不支持引用类型");
            }
        }
        return method.Invoke(null, args);
    }
}


/// <summary>
/// SDK消息监听
/// </summary>
class SDKListener : MonoBehaviour 
{
    public void Call(string args) 
    {
        // Messages that arrive before the facade exists are dropped.
        if (!LuaFramework.Facade.hasInstance) return;
        // The limit of 3 keeps later '|' characters in the payload: "Login|5|a|b" gives
        // ["Login","5","a|b"].
        string[] values = args.Split(new char[] { '|' }, 3);
        string luaCtrlName = values[0];//Lua控制器名称
        // The second field must parse as an integer.
        int cmdId = int.Parse(values[1]);//命令ID
        if (values.Length == 2)
        {
            LuaFramework.Facade.Instance.SendCommand("ControllerSDK", 11,
                new object[] { luaCtrlName, cmdId });
            Debug.LogFormat("SDK调用UnityPlayer Call End:luaCtrlName={0},cmdId={1}", luaCtrlName, cmdId);
        }
        else
        {
            LuaFramework.Facade.Instance.SendCommand("ControllerSDK", 11,
                new object[] { luaCtrlName, cmdId, values[2] });
            // Logs the whole raw message, not just the payload.
            Debug.LogFormat("SDK调用UnityPlayer Call End:luaCtrlName={0},cmdId={1},cmdArgs={2}", luaCtrlName, cmdId, args);
        }

    }

}

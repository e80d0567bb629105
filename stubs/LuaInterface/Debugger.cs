// Stand-in for tolua's runtime: the global Debugger logger, writing through the engine's Debug log.
using System;

public static class Debugger
{
    public static bool innerLog;

    public static void Log(string msg) => UnityEngine.Debug.Log(msg);
    public static void LogWarning(string msg) => UnityEngine.Debug.LogWarning(msg);
    public static void LogError(object msg) => UnityEngine.Debug.LogError(msg);
    // With no arguments the text is logged as it is, braces and all.
    public static void LogFormat(string format, params object[] args) =>
        UnityEngine.Debug.Log(args == null || args.Length == 0 ? format : string.Format(format, args));
}

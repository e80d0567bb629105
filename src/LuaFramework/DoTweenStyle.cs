namespace LuaFramework
{
    /// <summary>
    /// How DoTweenPosition and DoTweenScale play: once, over again from the start, or to and fro.
    /// The numbers follow the order their switches name the values in.
    /// </summary>
    public enum DoTweenStyle
    {
        Once,
        Loop,
        PingPong,
    }
}

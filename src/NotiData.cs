/// <summary>
/// Pairs an event name with a single payload object.
/// </summary>
public class NotiData
{
    public string evName;
    public object evParam;
    public NotiData(string name, object param)
    {
        evName = name;
        evParam = param;
    }
}

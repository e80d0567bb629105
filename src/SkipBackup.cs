/// <summary>
/// Keeps downloaded files out of the device's cloud backup. Only iOS backs up the app's files,
/// and this build runs on none, so there is nothing to mark here.
/// </summary>
public static class SkipBackup
{
    public static void Add(string path)
    {
    }
}

using System;

/// <summary>
/// A device's scheduler of local notifications, as LocalpushMgr drives it.
/// </summary>
public interface ILocalPush
{
    /// <summary>Schedules notification id for triggerTime, daily when repeat is set.</summary>
    void Register(int id, string name, string title, string content, DateTime triggerTime, bool repeat);

    void Unregister(int id);

    void ClearAll();
}

/*
 * Schedules and cancels Android local notifications by calling static methods of a Java receiver
 * class through one static AndroidJavaObject.
 */
using UnityEngine;

using System;

public class AndroidLocalPush : ILocalPush
{
    /// <summary>
    /// Static, so constructing any instance, calling ClearAll or disposing any instance replaces or
    /// clears the object that every instance uses.
    /// </summary>
    private static AndroidJavaObject anObj = null;
    public AndroidLocalPush()
    {
        Dispose();
        anObj = new AndroidJavaObject("com.pribevia.commontool.AlarmReceiver");
    }
    public void Register(int id, string name, string title, string content, DateTime triggerTime, bool repeat)
    {
        // Seconds until triggerTime, truncated toward zero: a trigger 90.7 s ahead gives 90, and a
        // time less than a second in the past gives 0 and is still registered.
        int space = (int)(DateTime.Now - triggerTime).TotalSeconds;
        space = -(space);
        if (space < 0)
        {
            return;
        }
        else if (anObj == null)
        {
            return;
        }
        anObj.CallStatic("Register", id, name, title, content, space, repeat);
    }

    public void Unregister(int id)
    {
        if (anObj != null)
        {
            anObj.CallStatic("Unregister", id);
        }
    }

    public void ClearAll()
    {
        if (anObj != null)
        {
            anObj.CallStatic("CancelAll");
        }
        Dispose();
        anObj = new AndroidJavaObject("com.pribevia.commontool.AlarmReceiver");
    }

    public void Dispose()
    {
        if (anObj != null)
        {
            anObj.Dispose();
            anObj = null;
        }
        GC.SuppressFinalize(this);
    }
}

using System.Collections.Generic;
using LuaFramework;
using UnityEngine.UI;

/// <summary>
/// The notice the login server gives before the game starts: its Text shows the notice's title and
/// content, and once it has been closed and hidden, ControllerUpdate starts Lua.
/// </summary>
public class PanelUpdateNotice : ViewBase
{
    public Text text;

    protected override void OnSetArgs()
    {
        base.OnSetArgs();
        if (text == null)
        {
            text = skin.GetComponentInChildren<Text>();
            if (text == null)
            {
                text = skin.AddComponent<Text>();
            }
        }
        Dictionary<string, object> notice = args[0] as Dictionary<string, object>;
        object title, content;
        notice.TryGetValue("title", out title);
        notice.TryGetValue("content", out content);
        text.text = title + "\n" + content;
    }

    protected override void OnDisappearDone()
    {
        base.OnDisappearDone();
        SendCommand("ControllerUpdate", 2, 0f);
    }
}

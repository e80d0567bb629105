/*
 * Shows update progress in one Text. OnInitDone finds or adds the Text, then subscribes three
 * handlers to the progress and message notifications. OnDestroyStart removes them again. Each
 * handler overwrites the text.
 */
using LuaFramework;
using UnityEngine.UI;

/// <summary>
/// The update panel, shown before Lua starts: its Text follows the extraction and download
/// progress and shows the update's messages.
/// </summary>
public class PanelUpdate : ViewBase
{
    public Text text;

    protected override void OnInitDone()
    {
        base.OnInitDone();
        text = skin.GetComponentInChildren<Text>();
        // GetComponentInChildren also searches skin itself. Only when neither skin nor its
        // children have a Text is one added to skin.
        if (text == null)
        {
            text = skin.AddComponent<Text>();
        }
        AddObserver(OnExtractProgress, "EXTRACT_PROGRESS");
        AddObserver(OnUpdateProgress, "UPDATE_PROGRESS");
        AddObserver(OnUpdateMessage, "UPDATE_MESSAGE");
    }

    protected override void OnDestroyStart()
    {
        base.OnDestroyStart();
        RemoveObserver(OnExtractProgress, "EXTRACT_PROGRESS");
        RemoveObserver(OnUpdateProgress, "UPDATE_PROGRESS");
        RemoveObserver(OnUpdateMessage, "UPDATE_MESSAGE");
    }

    void OnExtractProgress(params object[] args)
    {
        // Two args are required; for 3 and 10 this shows "Extract 3/10". Fewer than two throws
        // IndexOutOfRangeException.
        text.text = string.Format("Extract {0}/{1}", args[0], args[1]);
    }

    void OnUpdateProgress(params object[] args)
    {
        text.text = string.Format("Update {0}/{1}", args[0], args[1]);
    }

    void OnUpdateMessage(params object[] args)
    {
        // args[0] must be a string, or null, for this cast to succeed.
        text.text = (string)args[0];
    }
}

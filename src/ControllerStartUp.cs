/*
 * Handles application lifecycle commands: id 1 sets runtime options, picks a default language and
 * then sends command 1 to ControllerUpdate, while ids 2 to 4 find the Main component on the view
 * root and restart, quit or dispose the facade.
 */
using UnityEngine;
using LuaFramework;

public class ControllerStartUp : LuaFramework.ControllerBase
{
    protected override void Awake()
    {
        base.Awake();
        cache = false;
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
                Startup();
                break;
            case 2:
                // Cases 3 and 4 reuse this `main` variable, because a declaration in one switch
                // section is in scope for the whole switch.
                Main main = Facade.Instance.viewCore.layers.root.GetComponent<Main>();
                main.ReStartup();
                break;
            case 3:
                main = Facade.Instance.viewCore.layers.root.GetComponent<Main>();
                main.ApplicationQuit();
                break;
            case 4:
                main = Facade.Instance.viewCore.layers.root.GetComponent<Main>();
                main.DisposeFacade();
                break;
        }
        return null;
    }

    private void Startup()
    {
        // -1 equals SleepTimeout.NeverSleep, which keeps the screen on.
        Screen.sleepTimeout = -1;
        Application.targetFrameRate = 45;
        // With vSync off, targetFrameRate takes effect.
        QualitySettings.vSyncCount = 0;
        Application.runInBackground = true;
        Debugger.innerLog = false;
        SetDefaultLang();
        // Runs after the language is set, so the language is chosen before ControllerUpdate is
        // called.
        SendCommand("ControllerUpdate", 1, null);
    }

    private void SetDefaultLang()
    {
        // A language that is already stored is kept; detection runs only when it is null or empty,
        // e.g. Traditional Chinese gives "cht" and Japanese falls to "enu".
        if (!string.IsNullOrEmpty(CSharpSingle<Localization>.Instance.Language))
        {
            return;
        }
        switch (Application.systemLanguage)
        {
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.Chinese:
                CSharpSingle<Localization>.Instance.Language = "chs";
                break;
            case SystemLanguage.ChineseTraditional:
                CSharpSingle<Localization>.Instance.Language = "cht";
                break;
            default:
                CSharpSingle<Localization>.Instance.Language = "enu";
                break;
        }
    }
}

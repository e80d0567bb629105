using LuaFramework;
using UnityEngine;

/// <summary>
/// The scene's entry script, on the root "Canvas": starting it starts the game. ControllerStartUp
/// reaches it on the root layer for a restart, a quit or to dispose the Facade.
/// </summary>
public class Main : MonoBehaviour
{
    void Start()
    {
        ScreenUtils.Init();
        Facade.Instance.SendCommand("ControllerStartUp", 1);
    }

    /// <summary>
    /// Disposes the Facade with all its managers, controllers and views, then starts again.
    /// </summary>
    public void ReStartup()
    {
        DisposeFacade();
        Facade.Instance.SendCommand("ControllerStartUp", 1);
    }

    public void ApplicationQuit()
    {
        DisposeFacade();
        Application.Quit();
    }

    public void DisposeFacade()
    {
        Facade.DisposeInstance();
    }
}

using LuaFramework;

/// <summary>
/// The entry scene, shown while the game checks and updates its resources; it plays the music its
/// Views definition names.
/// </summary>
public class ScenePortal : ViewBase
{
}

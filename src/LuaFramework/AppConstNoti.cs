namespace LuaFramework
{
    /// <summary>
    /// Names of the notifications the view managers post, in the "Class.Event" form of the others.
    /// </summary>
    public static class AppConstNoti
    {
        /// <summary>Posted with the panel's name once it is shown and initialised.</summary>
        public const string ShowPanel = "ViewPanels.ShowPanel";
        /// <summary>Posted with the panel's name when it starts to hide.</summary>
        public const string HidePanel = "ViewPanels.HidePanel";
        /// <summary>Posted with the name of the scene being left, or null when there was none.</summary>
        public const string SwitchingScene = "ViewScenes.SwitchingScene";
    }
}

namespace LuaFramework
{
    /// <summary>
    /// 应用常量. The constants are the values the AppConst wrap hands to Lua; the static fields are
    /// settings the update and login code reads, which the host may point at its own servers.
    /// </summary>
    public static class AppConst
    {
        public const string extName = ".unity3d";
        public const string streamingAssets = "StreamingAssets";
        public const string updateUrl = "http://cdn.game-host.example/rome/android";
        public const string language3Url = "http://lang.game-host.example";
        public const string gmUrl = "http://gm.game-host.example";
        public const string channel = "HaiWai";
        public const string gmVersion = "1";

        /// <summary>Check the update server and download what changed.</summary>
        public static bool updateMode = true;
        /// <summary>Base of the update server: {realUpdateUrl}/{language}/version.txt, files.txt, 0.zip, each file.</summary>
        public static string realUpdateUrl = updateUrl;
        /// <summary>The login platform asked for the login URL.</summary>
        public static string loginPlatformUrl = "http://login.game.example";
        /// <summary>Where Language3 fetches its texts: {language3TextUrl}/Public/lang/{language}/{id}.txt.</summary>
        public static string language3TextUrl = "http://lang.game.example";

        /// <summary>The login server's URL, as the login platform answered it.</summary>
        public static string loginUrl;
        /// <summary>The version of the resources in use.</summary>
        public static string assetVersion;
    }
}

using UnityEngine;

namespace LuaFramework
{
    public class Clipboard
    {
        /// <summary>
        /// Puts the text on the system clipboard.
        /// </summary>
        public static void CopyTextToClipboard(string text)
        {
            GUIUtility.systemCopyBuffer = text;
        }
    }
}
